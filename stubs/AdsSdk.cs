// Stand-in for the ad, in-app purchase and sign-in SDK: no ad, store or sign-in service is
// reached. Ads print what they would do, a purchase answers unpaid and sign-in fails.
using System;
using UnityEngine;

public class ConsoliAds {
	public static event Action onRewardedVideoAdShownEvent;

	internal static void rewardedVideoAdShown () {
		if (onRewardedVideoAdShownEvent != null)
			onRewardedVideoAdShownEvent ();
	}
}

public static class ConsoliPELDERIXUtills {
	public static void showAd (int sceneIndex) { Debug.Log ("ad: show ad for scene " + sceneIndex); }
	public static void showExitAd () { Debug.Log ("ad: show exit ad"); }
	public static void hideBanner () { Debug.Log ("ad: hide banner"); }
	public static void logScreen (string screenName) { Debug.Log ("ad: log screen " + screenName); }

	public static void showRewardedVideo () {
		Debug.Log ("ad: show rewarded video");
		ConsoliAds.rewardedVideoAdShown ();
	}
}

public interface IGSSInAppPurchases {
	void PurchaseSuccessful (string sku);
	void PurchaseCanceled (string sku);
}

public static class PELDERIXInAppPurchases {
	/// <summary>
	/// No store here: every purchase answers canceled.
	/// </summary>
	public static void PurchaseItem (string sku, IGSSInAppPurchases listener) {
		listener.PurchaseCanceled (sku);
	}
}

public static class GooglePlayCenterWrapper {
	public static event Action onSignInSucceededEvent;
	public static event Action onSignInFailedEvent;

	/// <summary>
	/// No account here: sign-in fails.
	/// </summary>
	public static void beginSignIn () {
		if (onSignInFailedEvent != null)
			onSignInFailedEvent ();
	}

	public static void showLeaderboard (string leaderboardId) { Debug.Log ("sign-in: show leaderboard " + leaderboardId); }
}

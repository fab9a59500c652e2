/// <summary>
/// The game's store settings: its application id and the maker's page of more apps.
/// </summary>
public class AdNetworkID_Android {
	public const string PACKAGE_NAME = "com.galmetra.game";
	public const string MORE_APPS_URL = "https://play.google.com/store/apps/developer?id=Galmetra";
}

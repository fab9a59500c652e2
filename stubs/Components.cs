// Stand-in for the Unity engine's components and assets (cameras, sound, animation, physics
// bodies and colliders, renderers, text, GUI textures): they keep the state the game's scripts
// set, with no rendering, physics simulation or sound output.
using System.Collections.Generic;
using System.IO;

namespace UnityEngine {

	/// <summary>
	/// Orthographic, looking along +z from its position, 64 pixels a unit at 5 units half-height.
	/// </summary>
	public class Camera : Behaviour {
		const float halfHeight = 5;

		float pixelsPerUnit { get { return Screen.height / (2 * halfHeight); } }

		public static Camera main {
			get {
				foreach (GameObject g in GameObject.FindGameObjectsWithTag ("MainCamera"))
					if (g.camera != null)
						return g.camera;
				return null;
			}
		}

		public Vector3 ScreenToWorldPoint (Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3 (c.x + (p.x - Screen.width / 2f) / pixelsPerUnit, c.y + (p.y - Screen.height / 2f) / pixelsPerUnit, c.z + p.z);
		}

		public Vector3 WorldToScreenPoint (Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3 ((p.x - c.x) * pixelsPerUnit + Screen.width / 2f, (p.y - c.y) * pixelsPerUnit + Screen.height / 2f, p.z - c.z);
		}

		public Ray ScreenPointToRay (Vector3 p) {
			return new Ray (ScreenToWorldPoint (new Vector3 (p.x, p.y, 0)), Vector3.forward);
		}
	}

	public class AudioClip : Object {
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public bool loop;
		public bool playOnAwake = true;
		public float volume = 1;
		public bool isPlaying { get; private set; }

		public void Play () { isPlaying = true; }
		public void Pause () { isPlaying = false; }
		public void Stop () { isPlaying = false; }
	}

	public enum WrapMode { Default, Once, Loop }

	public class AnimationState {
		public float speed = 1;
	}

	/// <summary>
	/// Keeps which clip plays; any clip name is taken, as no clips are loaded here.
	/// </summary>
	public class Animation : Behaviour {
		public WrapMode wrapMode;
		public string playingClip { get; private set; }
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();

		public AnimationState this[string clipName] {
			get {
				if (!states.ContainsKey (clipName))
					states[clipName] = new AnimationState ();
				return states[clipName];
			}
		}

		public bool Play (string clipName) {
			playingClip = clipName;
			return true;
		}

		public void Blend (string clipName) { playingClip = clipName; }
		public void Stop () { playingClip = null; }
	}

	public class Rigidbody : Component {
		public float mass = 1;
		public bool useGravity = true;
		public Vector3 velocity;
		public Vector3 angularVelocity;

		public void AddForce (Vector3 force) {
			velocity += force / mass;
		}
	}

	public class Collider : Component {
		public bool enabled = true;
	}

	public class BoxCollider : Collider {
		public Vector3 center;
		public Vector3 size = Vector3.one;
	}

	public class CharacterController : Collider {
		public Vector3 center;

		public void Move (Vector3 motion) {
			transform.position += motion;
		}
	}

	public class Collider2D : Behaviour {
	}

	public class BoxCollider2D : Collider2D {
		public Vector2 size = new Vector2 (1, 1);
	}

	public class Collision {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }

		public Collision (GameObject other) {
			gameObject = other;
		}
	}

	public struct RaycastHit {
		public Collider collider;
		public float distance;
		public Transform transform { get { return collider.transform; } }
	}

	public struct RaycastHit2D {
		public Collider2D collider;

		public static implicit operator bool (RaycastHit2D hit) {
			return hit.collider != null;
		}
	}

	public class Texture : Object {
		public int width;
		public int height;
	}

	public class Sprite : Object {
		public Texture texture;
		public Rect rect { get { return new Rect (0, 0, texture.width, texture.height); } }
		public Rect textureRect { get { return rect; } }
	}

	public class Material {
		public Texture mainTexture;
	}

	public class Renderer : Component {
		public bool enabled = true;
		public Material material = new Material ();
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
	}

	public class TextMesh : Component {
		public string text;
	}

	public class GUISkin : Object {
	}

	public class GUITexture : Behaviour {
		public Rect pixelInset;

		/// <summary>
		/// The screen rectangle at the position's screen fraction plus the inset.
		/// </summary>
		public bool HitTest (Vector3 screenPosition) {
			Vector3 p = transform.position;
			return new Rect (p.x * Screen.width + pixelInset.x, p.y * Screen.height + pixelInset.y, pixelInset.width, pixelInset.height).Contains (screenPosition);
		}
	}

	public static class Resources {
		public static Object Load (string path) {
			return Load (path, typeof(Object));
		}

		/// <summary>
		/// The file under Resources/ beside the build: a .guiskin as a GUISkin, a picture as a
		/// texture, or as a sprite when one is asked for; null if there is none.
		/// </summary>
		public static Object Load (string path, System.Type type) {
			string dir = Path.Combine (System.AppContext.BaseDirectory, "Resources", Path.GetDirectoryName (path));
			string[] files = Directory.Exists (dir) ? Directory.GetFiles (dir, Path.GetFileName (path) + ".*") : new string[0];
			if (files.Length == 0)
				return null;
			string name = Path.GetFileName (path);
			if (files[0].EndsWith (".guiskin"))
				return new GUISkin { name = name };
			byte[] png = File.ReadAllBytes (files[0]);
			Texture texture = new Texture { name = name, width = png[18] << 8 | png[19], height = png[22] << 8 | png[23] };
			if (type == typeof(Sprite))
				return new Sprite { name = name, texture = texture };
			return texture;
		}
	}
}

// Stand-in for the UnityEngine game engine: cameras, lights, audio, colliders, bodies, renderers and GUI textures.
// None of them renders or plays a sound; they keep the state the game's scripts set and read.
using System;

namespace UnityEngine
{
	public sealed class Camera : Behaviour {

		public float orthographicSize = 5;
		public Rect rect = new Rect(0, 0, 1, 1);

		/// <summary>
		/// The enabled camera tagged MainCamera.
		/// </summary>
		public static Camera main {
			get {
				foreach (GameObject go in GameObject.FindGameObjectsWithTag("MainCamera")) {
					Camera c = go.GetComponent<Camera>();
					if (c && c.enabled) return c;
				}
				return null;
			}
		}

		/// <summary>
		/// For an orthographic camera looking along +z: pixels from the bottom left, z the distance ahead.
		/// </summary>
		public Vector3 WorldToScreenPoint (Vector3 position) {
			float height = rect.height * Screen.height;
			float pixels = height / (2 * orthographicSize);
			Vector3 offset = position - transform.position;
			return new Vector3(
				rect.x * Screen.width + rect.width * Screen.width / 2 + offset.x * pixels,
				rect.y * Screen.height + height / 2 + offset.y * pixels,
				offset.z);
		}
	}

	public sealed class Light : Behaviour {
	}

	public sealed class AudioClip : Object {

		public float length;

		/// <summary>
		/// A silent clip: only its name and length.
		/// </summary>
		public static AudioClip Create (string name, int lengthSamples, int channels, int frequency, bool stream) {
			return new AudioClip { name = name, length = lengthSamples / (float)frequency };
		}
	}

	public sealed class AudioSource : Behaviour {

		public AudioClip clip;
		public bool loop;
		public bool mute;
		public bool playOnAwake = true;

		float played = -1;

		public bool isPlaying { get { return played >= 0; } }

		public void Play () {
			if (clip) played = 0;
		}

		public void Stop () {
			played = -1;
		}

		/// <summary>
		/// A clip that does not loop stops after its length.
		/// </summary>
		internal void Advance (float seconds) {
			if (!isPlaying) return;
			played += seconds;
			if (!loop && played >= clip.length) Stop();
		}
	}

	/// <summary>
	/// There is no ground: Move drops the vertical part, as the road would hold the car.
	/// </summary>
	public sealed class CharacterController : Component {

		public void Move (Vector3 motion) {
			transform.position += new Vector3(motion.x, 0, motion.z);
		}
	}

	public sealed class Rigidbody : Component {

		public Vector3 velocity;
		public Vector3 angularVelocity;
	}

	public class Collider : Component {

		public bool enabled = true;
		public bool isTrigger;
	}

	/// <summary>
	/// An axis-aligned box around the object's position.
	/// </summary>
	public sealed class BoxCollider : Collider {

		public Vector3 center;
		public Vector3 size = new Vector3(1, 1, 1);

		internal bool Overlaps (BoxCollider other) {
			Vector3 a = transform.position + center, b = other.transform.position + other.center;
			return Math.Abs(a.x - b.x) < (size.x + other.size.x) / 2
				&& Math.Abs(a.y - b.y) < (size.y + other.size.y) / 2
				&& Math.Abs(a.z - b.z) < (size.z + other.size.z) / 2;
		}
	}

	public sealed class MeshRenderer : Component {

		public Material material;
	}

	public sealed class Shader : Object {

		public static Shader Find (string name) {
			return new Shader { name = name };
		}
	}

	public sealed class Material : Object {

		public Vector2 mainTextureScale = new Vector2(1, 1);
		public Vector2 mainTextureOffset;

		public Material (Shader shader) {
			name = shader.name;
		}

		public Material (Material source) {
			name = source.name;
			mainTextureScale = source.mainTextureScale;
			mainTextureOffset = source.mainTextureOffset;
		}
	}

	public sealed class GUITexture : Behaviour {

		public Rect pixelInset;
	}

	public sealed class GUIText : Behaviour {

		public Vector2 pixelOffset;
	}
}

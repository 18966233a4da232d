// Stand-in for Unity's built-in components: sprites, animator, GUI text, audio and camera. They keep
// what the scripts set; what a phone would play is written as a line on standard output.
using System.Collections.Generic;

namespace UnityEngine {
	/// <summary>A blank placeholder for the art: a name and a size in units.</summary>
	public class Sprite {
		public string name;
		internal Vector2 tamano = new Vector2(1, 1);
		public Sprite(string name) { this.name = name; }
		public Bounds bounds { get { return new Bounds(new Vector3(0, 0, 0), tamano); } }
	}

	public class Renderer : Component {
		public bool enabled = true;
		public virtual Bounds bounds { get { return new Bounds(transform.position, new Vector3(0, 0, 0)); } }
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public Color color = Color.white;
		/// <summary>The sprite's size times the scale, around the position.</summary>
		public override Bounds bounds {
			get {
				Vector3 escala = transform.localScale;
				return new Bounds(transform.position, new Vector3(sprite.tamano.x * escala.x, sprite.tamano.y * escala.y, 0));
			}
		}
	}

	public class Animator : Behaviour {
		internal SortedDictionary<string, bool> bools = new SortedDictionary<string, bool>();
		public float speed = 1;
		public void SetBool(string nombre, bool valor) { bools[nombre] = valor; }
		public bool GetBool(string nombre) { bool valor; return bools.TryGetValue(nombre, out valor) && valor; }
	}

	public class GUIText : Behaviour {
		public string text = "";
		public Vector2 pixelOffset;
		public int fontSize;
	}

	public class AudioClip {
		public string name;
		public AudioClip(string name) { this.name = name; }
	}

	public class AudioSource : Behaviour {
		public AudioClip clip;
		public float volume = 1;
		public bool playOnAwake = true;
		public void Play() {
			System.Console.WriteLine("AudioSource.Play: " + gameObject.name + ", clip " + (clip == null ? "none" : clip.name) + ", volume " + volume);
		}
		public void Stop() { System.Console.WriteLine("AudioSource.Stop: " + gameObject.name); }
	}

	/// <summary>Orthographic camera at (0, 0, -10), half height 5 units, over a 720 × 1280 screen.</summary>
	public class Camera : Behaviour {
		public float orthographicSize = 5;
		public static Camera main {
			get {
				GameObject camara = GameObject.FindGameObjectWithTag("MainCamera");
				return camara == null ? null : camara.GetComponent<Camera>();
			}
		}
		float PixelesPorUnidad { get { return Screen.height / 2f / orthographicSize; } }
		public Vector3 ScreenToWorldPoint(Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3(c.x + (p.x - Screen.width / 2f) / PixelesPorUnidad, c.y + (p.y - Screen.height / 2f) / PixelesPorUnidad, c.z + p.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p) {
			Vector3 c = transform.position;
			return new Vector3((p.x - c.x) * PixelesPorUnidad + Screen.width / 2f, (p.y - c.y) * PixelesPorUnidad + Screen.height / 2f, p.z - c.z);
		}
	}

	public static class Screen {
		public static int width { get { return 720; } }
		public static int height { get { return 1280; } }
	}
}

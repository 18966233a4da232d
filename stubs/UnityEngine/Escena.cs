// Stand-in for Unity's scene objects: GameObject, Component, Behaviour, MonoBehaviour, Transform.
// Objects are kept in creation order; Awake and the other messages are sent by the Motor class.
using System.Collections.Generic;

namespace UnityEngine {
	public class GameObject {
		internal static List<GameObject> todos = new List<GameObject>();
		internal List<Component> componentes = new List<Component>();
		internal bool activo = true;
		public string name;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			todos.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D>(); } }

		/// <summary>After a scene has loaded, the new component's Awake runs at once.</summary>
		public T AddComponent<T>() where T : Component, new() {
			T componente = new T();
			componente.gameObject = this;
			componentes.Add(componente);
			if (activo && !Motor.cargando) Motor.Despertar(componente);
			return componente;
		}

		public T GetComponent<T>() where T : Component {
			foreach (Component c in componentes) {
				if (c is T) return (T)c;
			}
			return null;
		}

		/// <summary>An object activated for the first time gets the Awake it missed.</summary>
		public void SetActive(bool valor) {
			activo = valor;
			if (valor && !Motor.cargando) {
				foreach (Component c in componentes.ToArray()) Motor.Despertar(c);
			}
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			GameObject[] encontrados = FindGameObjectsWithTag(tag);
			return encontrados.Length > 0 ? encontrados[0] : null;
		}

		public static GameObject[] FindGameObjectsWithTag(string tag) {
			return todos.FindAll(g => g.activo && g.tag == tag).ToArray();
		}
	}

	public class Component {
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return gameObject.audio; } }
		public GUIText guiText { get { return gameObject.guiText; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public T GetComponent<T>() where T : Component { return gameObject.GetComponent<T>(); }
		public bool CompareTag(string tag) { return gameObject.tag == tag; }
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool despierto, iniciado;
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;
		public void Rotate(float x, float y, float z) { eulerAngles += new Vector3(x, y, z); }
	}
}

// Stand-in for the Unity engine, not the engine: objects, components, the transform hierarchy and
// messages by name, as far as the game's scripts use them.
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		public string name;

		/// <summary>
		/// Unity's == and bool also count a destroyed object as null; here both compare references
		/// alone.
		/// </summary>
		public static bool operator ==(Object a, Object b){
			return ReferenceEquals(a, b);
		}

		public static bool operator !=(Object a, Object b){
			return !ReferenceEquals(a, b);
		}

		public static implicit operator bool(Object o){
			return !ReferenceEquals(o, null);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public AudioSource audio { get { return GetComponent<AudioSource>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component {
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		// Unity calls its messages by name, whatever their access.
		internal void Call (string method, object value) {
			MethodInfo m = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if(m != null){
				m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new object[]{value}, null);
			}
		}
	}

	public class GameObject : Object {
		internal static List<GameObject> all = new List<GameObject>();
		internal List<Component> components = new List<Component>();
		public string tag = "Untagged";
		public int layer;
		public Transform transform;
		bool active = true;

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }
		public Camera camera { get { return GetComponent<Camera>(); } }
		public Animation animation { get { return GetComponent<Animation>(); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D>(); } }

		// The first object shown in the hierarchy with this name, or null.
		public static GameObject Find (string name) {
			foreach(GameObject g in all){
				if(g.name == name && g.activeInHierarchy){
					return g;
				}
			}
			return null;
		}

		/// <summary>
		/// Unity's SetActive also calls OnEnable or OnDisable on the object's scripts; this stub
		/// only sets the flag.
		/// </summary>
		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T> () where T : Component {
			foreach(Component c in components){
				if(c is T){
					return (T)c;
				}
			}
			return null;
		}

		public void SendMessage (string methodName) {
			SendMessage(methodName, null);
		}

		/// <summary>
		/// Unity by default logs an error when no script has the method; here the message is
		/// silently dropped.
		/// </summary>
		public void SendMessage (string methodName, object value) {
			foreach(Component c in components.ToArray()){
				MonoBehaviour b = c as MonoBehaviour;
				if(b){
					b.Call(methodName, value);
				}
			}
		}
	}

	// No rotation or scale: the world position is the parent's plus the local one.
	public class Transform : Component {
		Transform par;
		public Vector3 localPosition;

		public Vector3 position {
			get { return par == null ? localPosition : par.position + localPosition; }
			set { localPosition = par == null ? value : value - par.position; }
		}

		public Transform parent {
			get { return par; }
			set {
				Vector3 p = position;
				par = value;
				position = p;
			}
		}
	}
}

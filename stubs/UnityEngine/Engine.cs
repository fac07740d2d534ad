// Stand-in for the Unity engine, not the engine: frames, input, scene loading, a box-overlap
// physics step and stored prefs, the least of the engine's work that lets the game's scripts run.
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine {

	public static class Time {
		public static float realtimeSinceStartup, deltaTime, timeScale = 1;
	}

	public enum TouchPhase { Began }

	public struct Touch {
		public TouchPhase phase;
	}

	// The host puts a frame's touches here; they go at the end of the frame.
	public static class Input {
		public static Touch[] touches = new Touch[0];
	}

	public static class AudioListener {
		public static float volume = 1;
		public static bool pause;
	}

	public static class Application {
		// Builds scene n; set by whoever runs the game.
		public static System.Action[] levels;
		public static int loadedLevel;
		static int next = -1;

		public static void LoadLevel (int index) {
			next = index;
		}

		// One frame of 0.02 s: Start where due, then FixedUpdate and physics unless time stands
		// still, then Update, then a pending scene load.
		public static void Frame () {
			// Unlike Unity, where this is wall-clock time, here it advances by exactly 0.02 each
			// frame, so anything timed with it depends only on the number of frames run.
			Time.realtimeSinceStartup += .02f;
			Time.deltaTime = .02f * Time.timeScale;
			foreach(MonoBehaviour b in Behaviours()){
				if(!b.started && b.gameObject.activeInHierarchy){
					b.started = true;
					b.Call("Start", null);
				}
			}
			if(Time.timeScale > 0){
				Each("FixedUpdate");
				Physics2D.Step(Time.deltaTime);
			}
			Each("Update");
			Input.touches = new Touch[0];
			if(next >= 0){
				GameObject.all.Clear();
				Physics2D.contacts.Clear();
				loadedLevel = next;
				next = -1;
				levels[loadedLevel]();
			}
		}

		static List<MonoBehaviour> Behaviours () {
			List<MonoBehaviour> list = new List<MonoBehaviour>();
			foreach(GameObject g in GameObject.all.ToArray()){
				foreach(Component c in g.components){
					if(c is MonoBehaviour){
						list.Add((MonoBehaviour)c);
					}
				}
			}
			return list;
		}

		static void Each (string method) {
			foreach(MonoBehaviour b in Behaviours()){
				if(b.started && b.gameObject.activeInHierarchy){
					b.Call(method, null);
				}
			}
		}
	}

	public static class Physics2D {
		internal static HashSet<(Collider2D, Collider2D)> contacts = new HashSet<(Collider2D, Collider2D)>();

		public static Collider2D OverlapCircle (Vector2 point, float radius, int layerMask) {
			foreach(Collider2D c in Colliders()){
				Vector2 p = c.transform.position;
				float dx = System.Math.Max(System.Math.Abs(point.x - p.x) - c.size.x / 2, 0);
				float dy = System.Math.Max(System.Math.Abs(point.y - p.y) - c.size.y / 2, 0);
				if((layerMask & 1 << c.gameObject.layer) != 0 && dx * dx + dy * dy <= radius * radius){
					return c;
				}
			}
			return null;
		}

		public static Collider2D OverlapArea (Vector2 pointA, Vector2 pointB, int layerMask) {
			Vector2 mid = new Vector2((pointA.x + pointB.x) / 2, (pointA.y + pointB.y) / 2);
			Vector2 size = new Vector2(System.Math.Abs(pointA.x - pointB.x), System.Math.Abs(pointA.y - pointB.y));
			foreach(Collider2D c in Colliders()){
				if((layerMask & 1 << c.gameObject.layer) != 0 && Overlap(mid, size, c)){
					return c;
				}
			}
			return null;
		}

		// Moves each Rigidbody2D by its velocity, then sends enter, stay and exit messages for
		// each pair of colliders, one with a Rigidbody2D, that overlap.
		internal static void Step (float dt) {
			List<Collider2D> cols = Colliders();
			foreach(GameObject g in GameObject.all){
				if(g.activeInHierarchy && g.rigidbody2D){
					Vector2 v = g.rigidbody2D.velocity;
					// Velocity only moves the body: unlike Unity's Rigidbody2D, there is no
					// gravity and no solid collider stops it, so a body keeps whatever velocity
					// the scripts leave it.
					g.transform.position += new Vector3(v.x * dt, v.y * dt, 0);
				}
			}
			HashSet<(Collider2D, Collider2D)> now = new HashSet<(Collider2D, Collider2D)>();
			for(int i = 0; i < cols.Count; i++){
				for(int j = i + 1; j < cols.Count; j++){
					if((cols[i].rigidbody2D || cols[j].rigidbody2D) && Overlap(cols[i].transform.position, cols[i].size, cols[j])){
						now.Add((cols[i], cols[j]));
					}
				}
			}
			foreach((Collider2D, Collider2D) p in now){
				Send(p.Item1, p.Item2, contacts.Contains(p) ? "Stay2D" : "Enter2D");
			}
			foreach((Collider2D, Collider2D) p in contacts){
				if(!now.Contains(p)){
					Send(p.Item1, p.Item2, "Exit2D");
				}
			}
			contacts = now;
		}

		static void Send (Collider2D a, Collider2D b, string kind) {
			if(a.isTrigger || b.isTrigger){
				a.gameObject.SendMessage("OnTrigger" + kind, b);
				b.gameObject.SendMessage("OnTrigger" + kind, a);
			}else{
				a.gameObject.SendMessage("OnCollision" + kind, new Collision2D { gameObject = b.gameObject });
				b.gameObject.SendMessage("OnCollision" + kind, new Collision2D { gameObject = a.gameObject });
			}
		}

		static bool Overlap (Vector2 mid, Vector2 size, Collider2D c) {
			Vector2 p = c.transform.position;
			return System.Math.Abs(mid.x - p.x) <= (size.x + c.size.x) / 2 && System.Math.Abs(mid.y - p.y) <= (size.y + c.size.y) / 2;
		}

		static List<Collider2D> Colliders () {
			List<Collider2D> list = new List<Collider2D>();
			foreach(GameObject g in GameObject.all){
				Collider2D c = g.GetComponent<Collider2D>();
				if(c && g.activeInHierarchy){
					list.Add(c);
				}
			}
			return list;
		}
	}

	// Kept in a plain text file in the working directory, read at first use and written at each
	// change.
	public static class PlayerPrefs {
		const string file = "PlayerPrefs.txt";
		static Dictionary<string, string> prefs;

		public static int GetInt (string key, int defaultValue) {
			string v;
			return Prefs().TryGetValue(key, out v) ? int.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static float GetFloat (string key, float defaultValue) {
			string v;
			return Prefs().TryGetValue(key, out v) ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;
		}

		public static void SetInt (string key, int value) {
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static void SetFloat (string key, float value) {
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static void DeleteKey (string key) {
			if(Prefs().Remove(key)){
				Save();
			}
		}

		static void Set (string key, string value) {
			string old;
			if(!Prefs().TryGetValue(key, out old) || old != value){
				prefs[key] = value;
				Save();
			}
		}

		static Dictionary<string, string> Prefs () {
			if(prefs == null){
				prefs = new Dictionary<string, string>();
				if(File.Exists(file)){
					foreach(string line in File.ReadAllLines(file)){
						int i = line.IndexOf('=');
						prefs[line.Substring(0, i)] = line.Substring(i + 1);
					}
				}
			}
			return prefs;
		}

		static void Save () {
			List<string> lines = new List<string>();
			foreach(KeyValuePair<string, string> p in prefs){
				lines.Add(p.Key + "=" + p.Value);
			}
			File.WriteAllLines(file, lines);
		}
	}
}

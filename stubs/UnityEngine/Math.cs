// Stand-in for the Unity engine, not the engine: the vectors, layer masks and maths the game's
// scripts use.
namespace UnityEngine {

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b){
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a, Vector3 b){
			return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static implicit operator Vector2(Vector3 v){
			return new Vector2(v.x, v.y);
		}
	}

	// One bit per layer.
	public struct LayerMask {
		public int value;

		public static implicit operator int(LayerMask m){
			return m.value;
		}

		public static implicit operator LayerMask(int i){
			return new LayerMask { value = i };
		}
	}

	public static class Mathf {
		public static float Lerp (float a, float b, float t) {
			if(t < 0){
				t = 0;
			}else if(t > 1){
				t = 1;
			}
			return a + (b - a) * t;
		}

		public static float Abs (float f) {
			return System.Math.Abs(f);
		}
	}

	public static class Random {
		static System.Random rnd = new System.Random();

		/// <summary>
		/// Unity's float Range can return max itself; here NextDouble stays below 1, so the result
		/// stays below max.
		/// </summary>
		public static float Range (float min, float max) {
			return min + (float)rnd.NextDouble() * (max - min);
		}
	}
}

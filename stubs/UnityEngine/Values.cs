// Stand-in for the Unity engine: the value types that the project's scripts use.
namespace UnityEngine {
	public record struct Vector3(float x, float y, float z) {
		public static Vector3 operator +(Vector3 a, Vector3 b) {
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator *(Vector3 a, float d) {
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public record struct Quaternion(float x, float y, float z, float w) {
		public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
	}

	public record struct Rect(float x, float y, float width, float height) {
		public bool Contains(Vector3 point) {
			return point.x >= x && point.x < x + width && point.y >= y && point.y < y + height;
		}
	}

	public class GUIContent {
		public string text = "";
		public string tooltip = "";
		public Texture image;

		public GUIContent() {
		}

		public GUIContent(string text) {
			this.text = text;
		}
	}
}

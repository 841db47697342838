// Stand-in for the Unity engine: objects, components and behaviours, with only the members that the
// project's scripts and the example host call.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine {
	public class Object {
		public string name;
		internal bool destroyed;

		/// <summary>A component leaves its object; a game object leaves the scene with its components.</summary>
		public static void Destroy(Object obj) {
			obj.destroyed = true;
			if (obj is Component part)
				part.gameObject.components.Remove(part);
			if (obj is GameObject go) {
				Engine.scene.Remove(go);
				foreach (Component each in go.components)
					each.destroyed = true;
			}
		}

		/// <summary>Puts a copy of the object into the scene, each component copied field for field.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject prefab = (GameObject)original;
			GameObject copy = new GameObject(prefab.name) { tag = prefab.tag };
			foreach (Component part in prefab.components.Where(part => !(part is Transform))) {
				Component clone = (Component)part.MemberwiseClone();
				if (clone is Behaviour behaviour)
					behaviour.started = false;
				copy.Add(clone);
			}
			copy.transform.localScale = prefab.transform.localScale;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static Object[] FindSceneObjectsOfType(Type type) {
			return Engine.scene.SelectMany(go => go.components).Where(type.IsInstanceOfType).ToArray();
		}
	}

	public class GameObject : Object {
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component>();

		/// <summary>The new object joins the loaded scene.</summary>
		public GameObject(string name) {
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.scene.Add(this);
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }

		public T AddComponent<T>() where T : Component, new() {
			return (T)Add(new T());
		}

		public Component AddComponent(string className) {
			return Add((Component)Activator.CreateInstance(Engine.FindType(className)));
		}

		internal Component Add(Component part) {
			part.gameObject = this;
			components.Add(part);
			return part;
		}

		public Component GetComponent(Type type) {
			return components.Find(type.IsInstanceOfType);
		}

		public T GetComponent<T>() where T : Component {
			return (T)GetComponent(typeof(T));
		}

		public Component GetComponent(string className) {
			return components.Find(part => part.GetType().Name == className);
		}

		/// <summary>Calls the message on each of the object's behaviours, disabled ones included.</summary>
		public void SendMessage(string methodName, object value) {
			foreach (MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToArray())
				Engine.Send(behaviour, methodName, value);
		}

		public static GameObject FindGameObjectWithTag(string tag) {
			return Engine.scene.Find(go => go.tag == tag);
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
		public Renderer renderer { get { return GetComponent<Renderer>(); } }
		public Collider collider { get { return GetComponent<Collider>(); } }
		public ConstantForce constantForce { get { return GetComponent<ConstantForce>(); } }

		public Component GetComponent(Type type) {
			return gameObject.GetComponent(type);
		}

		public T GetComponent<T>() where T : Component {
			return gameObject.GetComponent<T>();
		}

		public Component GetComponent(string className) {
			return gameObject.GetComponent(className);
		}
	}

	public class Behaviour : Component {
		public bool enabled = true;
		internal bool started;
	}

	public class MonoBehaviour : Behaviour {
		public void Invoke(string methodName, float time) {
			InvokeRepeating(methodName, time, 0);
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate) {
			Engine.invocations.Add(new Invocation { target = this, method = methodName, time = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke() {
			Engine.invocations.RemoveAll(call => call.target == this);
		}
	}

	public class ScriptableObject : Object {
		public static ScriptableObject CreateInstance(string className) {
			return (ScriptableObject)Activator.CreateInstance(Engine.FindType(className));
		}

		public static T CreateInstance<T>() where T : ScriptableObject, new() {
			return new T();
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;

		public void Translate(Vector3 translation) {
			position += translation;
		}
	}

	public class Rigidbody : Component {
		public bool isKinematic;
		public bool useGravity = true;
		public Vector3 velocity;

		public void AddForce(Vector3 force) {
			velocity += force * Engine.frameTime;
		}

		public void AddForce(float x, float y, float z) {
			AddForce(new Vector3(x, y, z));
		}
	}

	public class ConstantForce : Component {
		public Vector3 force;
	}

	public class Renderer : Component {
		public Material material;
	}

	public class Collider : Component {
	}

	public class Camera : Behaviour {
		public static Camera main { get { return GameObject.FindGameObjectWithTag("MainCamera")?.GetComponent<Camera>(); } }
		public static Camera mainCamera { get { return main; } }

		/// <summary>With no renderer, a hundred pixels make a unit, centred on the camera.</summary>
		public Vector3 ScreenToWorldPoint(Vector3 position) {
			return new Vector3(transform.position.x + (position.x - Screen.width / 2) / 100, transform.position.y + (position.y - Screen.height / 2) / 100, position.z);
		}
	}

	public class GUITexture : Behaviour {
		public Texture texture;
	}

	/// <summary>What the host hands in with OnCollisionEnter and OnCollisionExit: the other object.</summary>
	public class Collision {
		public readonly GameObject gameObject;
		public readonly Collider collider;

		public Collision(GameObject other) {
			gameObject = other;
			collider = other.GetComponent<Collider>();
		}
	}

	public class Texture : Object {
	}

	public class Material : Object {
		public int passCount = 1;
	}

	public class GUISkin : Object {
	}

	public class GUIStyle {
	}

	public class UnityException : Exception {
	}
}

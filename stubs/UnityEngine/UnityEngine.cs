// A stand-in for the Unity engine, not the engine: one scene, only what the scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public sealed class SerializeField : Attribute {
	}

	public sealed class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName) {
		}
	}

	public static class Application {
		public static readonly bool isWebPlayer = false;
	}

	public struct Vector3 {
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static float Distance(Vector3 a, Vector3 b) {
			return new System.Numerics.Vector3(a.x - b.x, a.y - b.y, a.z - b.z).Length();
		}
	}

	public struct Vector2 {
	}

	public struct Quaternion {
	}

	public struct Color {
	}

	public class Object {
		/// <summary>
		/// This stub only checks for null, whereas Unity also gives false for a destroyed object.
		/// </summary>
		public static implicit operator bool(Object obj) {
			return !ReferenceEquals(obj, null);
		}
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> scene = new();
		internal readonly List<Component> components = new();

		public string name;

		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
		}

		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; } = new();

		public void SetActive(bool value) {
			// This stub only sets the flag, whereas Unity also calls OnEnable or OnDisable on the
			// object's scripts.
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			// As in the engine, no field of a [Serializable] class that can be made stays null.
			foreach (FieldInfo field in typeof(T).GetFields(PlayerLoop.Members)) {
				if (field.GetValue(component) == null && field.FieldType.IsDefined(typeof(SerializableAttribute), false) && field.FieldType.GetConstructor(Type.EmptyTypes) != null) {
					field.SetValue(component, Activator.CreateInstance(field.FieldType));
				}
			}
			PlayerLoop.Send(component, "Awake");
			return component;
		}

		public T GetComponent<T>() {
			return components.OfType<T>().FirstOrDefault();
		}
	}

	public class Component : Object {
		internal bool started;

		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public string name {
			get { return gameObject.name; }
		}

		public T GetComponent<T>() {
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform {
		public Vector3 position;
	}

	public class MonoBehaviour : Component {
	}

	public class NavMeshAgent : MonoBehaviour {
		public float stoppingDistance;
		public Vector3 destination;

		public float remainingDistance {
			// This stub gives straight-line distance, whereas Unity gives the remaining length
			// along the agent's computed path.
			get { return Vector3.Distance(transform.position, destination); }
		}

		public bool SetDestination(Vector3 target) {
			// This stub only stores the point, whereas in Unity the agent then plans a path and
			// walks it.
			destination = target;
			return true;
		}
	}

	public static class PlayerLoop {
		internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public static void Update() {
			foreach (GameObject gameObject in GameObject.scene.Where(active => active.activeSelf)) {
				foreach (Component component in gameObject.components) {
					if (!component.started) {
						component.started = true;
						Send(component, "Start");
					}
					Send(component, "Update");
				}
			}
		}

		// Sets a serialized field, as a scene file does.
		public static T Set<T>(this T target, string field, object value) {
			((FieldInfo)Find(target, field)).SetValue(target, value);
			return target;
		}

		internal static void Send(object target, string method) {
			(Find(target, method) as MethodInfo)?.Invoke(target, null);
		}

		private static MemberInfo Find(object target, string name) {
			for (Type type = target.GetType(); type != null; type = type.BaseType) {
				MemberInfo[] found = type.GetMember(name, Members);
				if (found.Length > 0) {
					return found[0];
				}
			}
			return null;
		}
	}
}

// A stand-in for the Unity engine, not the engine: only what the scripts, the tests and the example
// call. It has one scene, draws nothing, and its NavMeshAgent does not walk.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	[AttributeUsage(AttributeTargets.Field)]
	public sealed class SerializeField : Attribute {
	}

	public sealed class AddComponentMenu : Attribute {
		public AddComponentMenu(string menuName) {
		}
	}

	public static class Application {
		/// <summary>
		/// The stand-in is a desktop player.
		/// </summary>
		public static bool isWebPlayer {
			get { return false; }
		}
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
			return (float)Math.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
		}
	}

	public struct Vector2 {
	}

	public struct Quaternion {
	}

	public struct Color {
	}

	public class Object {
		public static implicit operator bool(Object obj) {
			return !ReferenceEquals(obj, null);
		}
	}

	public class GameObject : Object {
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) {
			this.name = name;
			scene.Add(this);
		}

		public string name { get; set; }
		public bool activeSelf { get; private set; } = true;
		public Transform transform { get; } = new Transform();

		public void SetActive(bool value) {
			activeSelf = value;
		}

		/// <summary>
		/// As the engine does, fills each null field of a [Serializable] class that can be made, then
		/// calls Awake.
		/// </summary>
		public T AddComponent<T>() where T : Component, new() {
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			for (Type type = typeof(T); type != null; type = type.BaseType) {
				foreach (FieldInfo field in type.GetFields(Scene.Members)) {
					if (field.GetValue(component) == null && field.FieldType.IsDefined(typeof(SerializableAttribute), false) && field.FieldType.GetConstructor(Type.EmptyTypes) != null) {
						field.SetValue(component, Activator.CreateInstance(field.FieldType));
					}
				}
			}
			Scene.Send(component, "Awake");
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
			get { return Vector3.Distance(transform.position, destination); }
		}

		public bool SetDestination(Vector3 target) {
			destination = target;
			return true;
		}
	}

	public static class PlayerLoop {
		/// <summary>
		/// Plays one frame: Start on a component's first frame, then Update, on every active game object.
		/// </summary>
		public static void Update() {
			foreach (GameObject gameObject in GameObject.scene.Where(active => active.activeSelf)) {
				foreach (Component component in gameObject.components) {
					if (!component.started) {
						component.started = true;
						Scene.Send(component, "Start");
					}
					Scene.Send(component, "Update");
				}
			}
		}
	}

	public static class Scene {
		internal const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		/// <summary>
		/// Sets a serialized field, as a scene file does.
		/// </summary>
		public static T Set<T>(this T target, string field, object value) {
			((FieldInfo)Find(target, field)).SetValue(target, value);
			return target;
		}

		internal static void Send(object target, string method) {
			MethodInfo found = Find(target, method) as MethodInfo;
			if (found != null) {
				found.Invoke(target, null);
			}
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

/*
 * Holds one named argument with one value slot per supported type, filled in through Unity's
 * inspector and read back through getter-only properties. Nothing here ties the name to a slot or
 * records which slot is in use, so callers read the getter for the type they expect.
 */
using System;
using UnityEngine;

namespace elbeRo.StateMachine {
	/// <summary>
	/// Needed so Unity serializes instances held in component fields and shows them in the
	/// inspector.
	/// </summary>
	[System.Serializable]
	public class StateMachineArgument {

		// serialized in the inspector for common Unity objects
		[SerializeField]
		string name;
		[SerializeField]
		GameObject gameObjectValue;
		[SerializeField]
		string stringValue;
		[SerializeField]
		int intValue;
		[SerializeField]
		bool boolValue;
		[SerializeField]
		float floatValue;
		[SerializeField]
		Quaternion quaternionValue;
		[SerializeField]
		Vector2 vector2Value;
		[SerializeField]
		Vector3 vector3Value;
		[SerializeField]
		Color colorValue;

		#region Properties

		/// <summary>
		/// No setters exist, so values come only from serialized data.
		/// </summary>
		public string Name {
			get { return name; }
		}
		public int IntValue {
			get { return intValue; }
		}
		public float FloatValue {
			get { return floatValue; }
		}
		public bool BoolValue {
			get { return boolValue; }
		}
		public string StringValue {
			get { return stringValue; }
		}
		public Vector2 Vector2Value {
			get { return vector2Value; }
		}
		public Vector3 Vector3Value {
			get { return vector3Value; }
		}
		public Quaternion QuaternionValue {
			get { return quaternionValue; }
		}
		public Color ColorValue {
			get { return colorValue; }
		}
		public GameObject GameObjectValue {
			get { return gameObjectValue; }
		}

		#endregion

	}
}

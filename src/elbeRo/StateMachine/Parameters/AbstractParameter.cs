/*
 * Holds a serialized value or, when parameter is set, forwards both reads and writes to that
 * shared parameter, following further links if it forwards too.
 */
using System;
using UnityEngine;

namespace elbeRo.StateMachine.Parameters {
	[Serializable]
	public abstract class AbstractParameter<T> {
		[SerializeField]
		private T value;

		// The state machine's shared parameter that this refers to, or null.
		[SerializeField]
		private AbstractParameter<T> parameter;

		public AbstractParameter<T> Parameter {
			get { return parameter; }
		}

		public T Value {
			// When linked, the own value field is ignored for reads.
			get { return parameter ? parameter.Value : value; }
			set {
				if (parameter) {
					parameter.Value = value;
				} else {
					this.value = value;
				}
			}
		}

		/// <summary>
		/// This is only a reference check, letting if (parameter) test for null.
		/// </summary>
		public static implicit operator bool(AbstractParameter<T> obj) {
			return !ReferenceEquals(obj, null);
		}
	}

	[Serializable]
	public sealed class Vector3Parameter : AbstractParameter<Vector3> {
	}

	[Serializable]
	public sealed class GameObjectParameter : AbstractParameter<GameObject> {
	}

	[Serializable]
	public sealed class TriggerParameter : AbstractParameter<bool> {
	}
}

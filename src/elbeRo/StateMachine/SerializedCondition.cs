/*
 * Conditions are components, so transitions hold them as serialized references.
 */
using UnityEngine;

namespace elbeRo.StateMachine {
	public abstract class SerializedCondition : MonoBehaviour, IStateMachineCondition {
		public abstract bool Validate();
	}
}

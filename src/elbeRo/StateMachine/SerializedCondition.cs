using UnityEngine;

namespace elbeRo.StateMachine {
	/// <summary>
	/// Transitions hold conditions as this type, which the scene can store.
	/// </summary>
	public abstract class SerializedCondition : MonoBehaviour, IStateMachineCondition {
		public abstract bool Validate();
	}
}

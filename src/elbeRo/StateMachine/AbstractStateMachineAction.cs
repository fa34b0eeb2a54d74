/*
 * Base action whose entry and per-frame hooks do nothing unless overridden.
 */
using UnityEngine;

namespace elbeRo.StateMachine {
	public abstract class AbstractStateMachineAction : MonoBehaviour {
		public virtual void OnStateEnter() {
		}

		public virtual void OnStateUpdated() {
		}
	}
}

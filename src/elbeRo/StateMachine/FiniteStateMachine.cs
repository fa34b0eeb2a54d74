/*
 * Start enters the first state, calling OnStateEnter on each of its actions. Each Update then
 * calls OnStateUpdated on the current actions and takes the first transition, in array order,
 * whose conditions all validate.
 */
using System;
using UnityEngine;

namespace elbeRo.StateMachine {
	public sealed class FiniteStateMachine : MonoBehaviour {
		[SerializeField]
		private State[] states;

		public State CurrentState { get; private set; }

		private void Start() {
			Enter(states[0]);
		}

		private void Update() {
			foreach (AbstractStateMachineAction action in CurrentState.actions) {
				action.OnStateUpdated();
			}
			foreach (Transition transition in CurrentState.transitions) {
				// An empty conditions array passes at once, while a null one throws.
				if (Array.TrueForAll(transition.conditions, condition => condition.Validate())) {
					Enter(states[transition.target]);
					// At most one transition is taken per frame.
					return;
				}
			}
		}

		private void Enter(State state) {
			CurrentState = state;
			foreach (AbstractStateMachineAction action in state.actions) {
				action.OnStateEnter();
			}
		}

		[Serializable]
		public class State {
			public AbstractStateMachineAction[] actions = { };
			public Transition[] transitions = { };
		}

		[Serializable]
		public class Transition {
			public SerializedCondition[] conditions;
			// Index into states.
			public int target;
		}
	}
}

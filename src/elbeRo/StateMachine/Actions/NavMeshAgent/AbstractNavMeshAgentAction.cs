/*
 * Actions here reach their object's NavMeshAgent, fetched anew by GetComponent on each access.
 */
namespace elbeRo.StateMachine.Actions.NavMeshAgent {
	using UnityEngine;

	public abstract class AbstractNavMeshAgentAction : AbstractStateMachineAction {
		protected NavMeshAgent Agent {
			get { return GetComponent<NavMeshAgent>(); }
		}
	}
}

/*
 * Conditions here get their object's NavMeshAgent, looked up once and then cached.
 */
namespace elbeRo.StateMachine.Conditions.NavMeshAgent {
	using UnityEngine;

	public abstract class AbstractNavMeshAgentCondition : SerializedCondition {
		private NavMeshAgent cachedNavMeshAgent;

		protected NavMeshAgent CachedNavMeshAgent {
			get {
				// While the cache is empty, every access looks the agent up again.
				if (!cachedNavMeshAgent) {
					cachedNavMeshAgent = GetComponent<NavMeshAgent>();
				}
				return cachedNavMeshAgent;
			}
		}
	}
}

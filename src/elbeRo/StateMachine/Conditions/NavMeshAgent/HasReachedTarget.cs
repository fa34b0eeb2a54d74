namespace elbeRo.StateMachine.Conditions.NavMeshAgent
{
    using UnityEngine;

    /// <summary>
    /// Should this be persistent for if the agent has reach the destination it stays true?
    /// No, it should be real time.
    /// </summary>
    [AddComponentMenu("NavMeshAgent/NavMeshAgent: Reached Target")]
    public sealed class HasReachedTarget : AbstractNavMeshAgentCondition
    {
        /// <summary>
        /// True means the condition holds when the target is reached; false means it holds when not
        /// reached.
        /// </summary>
        [SerializeField]
        private bool equals;

        public override bool Validate()
        {
            // The distance test runs before comparison with equals, and a missing agent fails even
            // when equals is false.
            return CachedNavMeshAgent && CachedNavMeshAgent.remainingDistance <= CachedNavMeshAgent.stoppingDistance == equals;
        }
    }
}

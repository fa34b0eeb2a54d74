/*
 * Steers the agent toward the target object's position, or the fixed destination when no target is
 * set, on state entry and optionally on every update.
 */
namespace elbeRo.StateMachine.Actions.NavMeshAgent
{
    using elbeRo.StateMachine.Parameters;
    using UnityEngine;

    [AddComponentMenu("NavMeshAgent/NavMeshAgent: Set Destination")]
    public sealed class SetDestination : AbstractNavMeshAgentAction
    {
        [SerializeField]
        private Vector3Parameter destination;

        [SerializeField, Parameter(AllowedType = ParameterAttribute.Type.ParameterReference, Optional = ParameterAttribute.OptionalType.Optional)]
        private GameObjectParameter target;

        [SerializeField]
        private bool everyFrame;

        public override void OnStateEnter()
        {
            base.OnStateEnter();
            UpdateDestination();
        }

        public override void OnStateUpdated()
        {
            base.OnStateUpdated();
            // Re-sending the destination each update lets the agent follow a moving target.
            if (this.everyFrame)
                UpdateDestination();
        }

        private void UpdateDestination()
        {
            // Unity's object-to-bool check is false for missing or destroyed objects, so those
            // fall back to the destination vector.
            Agent.SetDestination(this.target.Value ? this.target.Value.transform.position : this.destination.Value);
        }
    }
}

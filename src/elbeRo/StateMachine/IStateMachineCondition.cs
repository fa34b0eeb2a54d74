/*
 * Conditions report through Validate whether a transition may fire.
 */
namespace elbeRo.StateMachine {
	public interface IStateMachineCondition {
		bool Validate();
	}
}

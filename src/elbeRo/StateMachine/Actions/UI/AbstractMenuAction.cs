/*
 * Menu actions carry a serialized menu name that the scene sets.
 */
using UnityEngine;

namespace elbeRo.StateMachine.Actions.UI {
	public abstract class AbstractMenuAction : AbstractStateMachineAction {
		[SerializeField]
		protected string menuName;
	}
}

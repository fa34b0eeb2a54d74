/*
 * State machine action that, on entering its state, deactivates a menu through the menu manager
 * singleton and then sets an optional trigger parameter once deactivation has finished.
 */
using elbeRo.Singleton;
using elbeRo.StateMachine.Parameters;
using elbeRo.UI.Window;
using UnityEngine;

namespace elbeRo.StateMachine.Actions.UI
{
    [AddComponentMenu("UI/Deactivate Menu")]
    public sealed class DeactivateMenu : AbstractMenuAction
    {
        /// <summary>
        /// When true, the menu is hidden synchronously and the trigger is set in the same frame
        /// instead of waiting for the manager's callback.
        /// </summary>
        [SerializeField]
        private bool immediately;

        [SerializeField]
        [Parameter(AllowedType = ParameterAttribute.Type.ParameterReference, Optional = ParameterAttribute.OptionalType.Optional)]
        private TriggerParameter finishedTrigger;

        public override void OnStateEnter()
        {
            base.OnStateEnter();

            // Without a manager instance nothing happens, and the finished trigger is never set.
            if (MenuManager.Instance)
            {
                // Grab the menu
                Menu menu = string.IsNullOrEmpty(this.menuName)? MenuManager.Instance.CurrentMenu : MenuManager.Instance.GetMenu(this.menuName);

                if (!immediately)
                {
                    // The manager is expected to call OnTriggerFinish when deactivation completes.
                    MenuManager.Instance.DeactivateMenu(menu, OnTriggerFinish);
                }
                else
                {
                    MenuManager.Instance.DeactivateMenuImmediately(menu);
                    OnTriggerFinish();
                }
            }
        }

        private void OnTriggerFinish()
        {
            // The trigger is optional, so it is only set when a parameter reference has been
            // assigned.
            if (finishedTrigger.Parameter)
            {
                this.finishedTrigger.Value = true;
            }
        }
    }
}

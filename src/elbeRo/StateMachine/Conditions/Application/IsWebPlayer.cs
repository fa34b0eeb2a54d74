/*
 * A state-machine condition that passes when the runtime's web-player status matches the
 * serialized isWebPlayer setting.
 */
using System;
using UnityEngine;

namespace elbeRo.StateMachine.Conditions.Application
{
    [AddComponentMenu("Application/Application: Is Web Player")]
    public sealed class IsWebPlayer : SerializedCondition,IStateMachineCondition
    {
        [SerializeField]
        bool isWebPlayer = true;

        public override bool Validate()
        {
            // Leaving the flag at false inverts the check, so the condition passes only when not
            // running as a web player.
            return isWebPlayer.Equals(UnityEngine.Application.isWebPlayer);
        }
    }
}

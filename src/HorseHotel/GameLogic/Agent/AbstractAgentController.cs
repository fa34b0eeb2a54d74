/*
 * Base controller that pairs an agent record with an agent, passes animation calls on to the
 * agent, and on disposal clears the controller reference that record and agent each hold.
 */
using System;
using HorseHotel.Data;
using HorseHotel.GameLogic.Horses;
using HorseHotel.GameLogic.Minigames;
using HorseHotel.GameLogic.Minigames.StateMachine;
using UnityEngine;

namespace HorseHotel.GameLogic.Agent
{
    public abstract class AbstractAgentController : IAgentController, IDisposable, IMinigameTarget
    {
        public IAgentRecord Record { get; private set; }

        public IAgent Agent { get; private set; }

        public abstract MinigameRuntime CurrentMinigameRuntime { get; set; }

        public AbstractAgentController(AbstractAgentRecord record, IAgent agent)
        {
            Record = record;
            Agent = agent;
        }


        /// <summary>
        /// Lets a controller be tested directly as a condition: a null reference gives false and
        /// any instance gives true.
        /// </summary>
        public static implicit operator bool(AbstractAgentController obj)
        {
            return !ReferenceEquals(obj, null);
        }

        /// <summary>
        /// Kept consistent with the implicit conversion so both ways of testing give the same
        /// answer.
        /// </summary>
        public static bool operator true(AbstractAgentController obj)
        {
            return !ReferenceEquals(obj, null);
        }

        public static bool operator false(AbstractAgentController obj)
        {
            return ReferenceEquals(obj, null);
        }

        public virtual void TriggerAnimation(string trigger, int index = -1)
        {
            Agent.TriggerAnimation(trigger, index);
        }

        public virtual void PlayAnimation(string name, int index = -1)
        {
            Agent.TriggerAnimation(name, index);
        }

        public virtual void TryInteraction(AbstractHorseAgent agent)
        {
            
        }

        public virtual void Dispose()
        {
            // Each side is checked separately, so Dispose still works when the record or agent was
            // null at construction.
            if (Record != null)
                Record.Controller = null;
            if (Agent != null)
                Agent.Controller = null;
        }
    }
}

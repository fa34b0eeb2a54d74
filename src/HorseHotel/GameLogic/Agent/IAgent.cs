/*
 * Agents hold a controller and take an animation trigger whose optional index defaults to -1.
 */
namespace HorseHotel.GameLogic.Agent {
	public interface IAgent {
		IAgentController Controller { get; set; }

		void TriggerAnimation(string trigger, int index = -1);
	}
}

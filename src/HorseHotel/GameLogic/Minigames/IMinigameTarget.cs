/*
 * Requires implementers to expose a settable current MinigameRuntime reference.
 */
using HorseHotel.GameLogic.Minigames.StateMachine;

namespace HorseHotel.GameLogic.Minigames {
	public interface IMinigameTarget {
		MinigameRuntime CurrentMinigameRuntime { get; set; }
	}
}

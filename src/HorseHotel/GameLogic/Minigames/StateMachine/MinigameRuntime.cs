/*
 * A class with no members or behavior of its own.
 */
namespace HorseHotel.GameLogic.Minigames.StateMachine {
	public class MinigameRuntime {
	}
}

/*
 * An interface with no members that types the controller agents and records hold.
 */
namespace HorseHotel.GameLogic.Agent {
	public interface IAgentController {
	}
}

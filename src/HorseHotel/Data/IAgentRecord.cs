/*
 * Requires each agent record to expose a read-write controller reference.
 */
using HorseHotel.GameLogic.Agent;

namespace HorseHotel.Data {
	public interface IAgentRecord {
		IAgentController Controller { get; set; }
	}
}

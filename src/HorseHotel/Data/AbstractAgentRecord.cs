/*
 * Gives agent records a read-write controller property, implementing IAgentRecord.
 */
using HorseHotel.GameLogic.Agent;

namespace HorseHotel.Data {
	public abstract class AbstractAgentRecord : IAgentRecord {
		public IAgentController Controller { get; set; }
	}
}

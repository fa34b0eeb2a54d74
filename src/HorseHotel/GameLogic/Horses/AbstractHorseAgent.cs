/*
 * An abstract component base deriving from MonoBehaviour that adds no members.
 */
using UnityEngine;

namespace HorseHotel.GameLogic.Horses {
	public abstract class AbstractHorseAgent : MonoBehaviour {
	}
}

using UnityEngine;

namespace elbeRo.UI.Window {
	/// <summary>
	/// A menu is open while its game object is active.
	/// </summary>
	public class Menu : MonoBehaviour {
	}
}

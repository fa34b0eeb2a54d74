/*
 * Looks up menus from a serialized list, by name or by which one is active, and closes them by
 * deactivating their game objects.
 */
using System;
using elbeRo.Singleton;
using UnityEngine;

namespace elbeRo.UI.Window {
	public class MenuManager : Singleton<MenuManager> {
		[SerializeField]
		private Menu[] menus;

		public Menu CurrentMenu {
			// Picks the active menu latest in the array, so array order decides which open menu is
			// current; null if none is open.
			get { return Array.FindLast(menus, menu => menu.gameObject.activeSelf); }
		}

		public Menu GetMenu(string menuName) {
			// The first name match wins; returns null if none matches.
			return Array.Find(menus, menu => menu.name == menuName);
		}

		/// <summary>
		/// Menus here have no closing animation, so onFinished follows at once.
		/// </summary>
		public void DeactivateMenu(Menu menu, Action onFinished) {
			DeactivateMenuImmediately(menu);
			onFinished();
		}

		public void DeactivateMenuImmediately(Menu menu) {
			menu.gameObject.SetActive(false);
		}
	}
}

/*
 * Drives a toggle from the public _used_by_on flag. On enable and on clicks, it passes the flag to
 * the ToggleEffect on the same object and, when the flag is true, calls an info hook.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class Lobby_Create_Game_Toggle_Switch : MonoBehaviour
	{
		private void OnEnable()
		{
			InitDisplay();
		}

		public void OnToggleClicked()
		{
			transform.GetComponent<ToggleEffect>().SetSelectedState(_used_by_on);

			if(_used_by_on)
			{
				DisplayInfo();
			}
		}

		public void InitDisplay()
		{
			// InitDisplay uses SetSelect, while the click paths use SetSelectedState.
			transform.GetComponent<ToggleEffect>().SetSelect(_used_by_on);
			if(_used_by_on)
			{
				DisplayInfo();
			}
		}

		public void ApplyToggleState()
		{
			transform.GetComponent<ToggleEffect>().SetSelectedState(_used_by_on);

			if(_used_by_on)
			{
				// Calls ShowInfoPlaceholder rather than DisplayInfo.
				ShowInfoPlaceholder();
			}
		}

		/// <summary>
		/// Public, so Unity serializes it and it can be set in the Inspector. Nothing in this class
		/// changes it.
		/// </summary>
		public bool _used_by_on = true;

		public void HandleShown()
		{
		}

		public void HandleHidden()
		{
		}

		public void HandleSelected()
		{
		}

		public void HandleDeselected()
		{
		}

		public void HandleToggleClick()
		{
			transform.GetComponent<ToggleEffect>().SetSelectedState(_used_by_on);

			if(_used_by_on)
			{
				DisplayInfo();
			}
		}

		public void DisplayInfo()
		{
		}

		public void ShowInfoPlaceholder()
		{
		}
	}
}

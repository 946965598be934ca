/*
 * Fills a fixed array of sub-item buttons from a list of ring blinds, with slot i taking blind i.
 * Every variant stores the list and then walks the slots; the variants differ only in which slots
 * they turn on and the index they start from.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace RALVEREL
{
	public class Club_NLH_Filter_Expand_Item : MonoBehaviour
	{
		[SerializeField] Club_NLH_Filter_Expand_Sub_Item[] sub_button_list;
		private List<ClubPackets.P_Ring_Blind> _sub_lists = new List<ClubPackets.P_Ring_Blind>();

		public void SetDispHidden(List<ClubPackets.P_Ring_Blind> blinds, int mode)
		{
			// The list is kept by reference, not copied, and a null list throws at the Count check
			// below.
			this._sub_lists = blinds;

			for(int i = 0; i < sub_button_list.Length; i++)
			{
				if (_sub_lists.Count > i)
				{
					// Slots that have data are filled but still turned off, so every slot ends
					// hidden.
					sub_button_list[i].gameObject.SetActive(false);
					sub_button_list[i].SetDisp(_sub_lists[i], mode);
				}
				else
				{
					sub_button_list[i].gameObject.SetActive(false);
				}
			}
		}

		public void SetDispVisibleOnly(List<ClubPackets.P_Ring_Blind> blinds, int mode)
		{
			this._sub_lists = blinds;

			for(int i = 0; i < sub_button_list.Length; i++)
			{
				// Same rule as SetDisp: only slots that have a blind are shown.
				if (_sub_lists.Count > i)
				{
					sub_button_list[i].gameObject.SetActive(true);
					sub_button_list[i].SetDisp(_sub_lists[i], mode);
				}
				else
				{
					sub_button_list[i].gameObject.SetActive(false);
				}
			}
		}

		void Start()
		{

		}

		public void SetDispAllActive(List<ClubPackets.P_Ring_Blind> blinds, int mode)
		{
			this._sub_lists = blinds;
			
			// Starts at index 1, so slot 0 keeps its previous state and data; e.g. 3 blinds and 5
			// slots fills slots 1 and 2 and turns on slots 3 and 4 with whatever they last held.
			for (int i = 0x1; i < sub_button_list.Length; i++)
			{
				if (_sub_lists.Count > i)
				{
					sub_button_list[i].gameObject.SetActive(true);
					sub_button_list[i].SetDisp(_sub_lists[i], mode);
				}
				else
				{
					sub_button_list[i].gameObject.SetActive(true);
				}
			}
		}

		public void SetDisp(List<ClubPackets.P_Ring_Blind> blinds, int mode)
		{
			this._sub_lists = blinds;

			for(int i = 0; i < sub_button_list.Length; i++)
			{
				// For example, 3 blinds and 5 slots shows slots 0 to 2 filled and hides slots 3
				// and 4.
				if (_sub_lists.Count > i)
				{
					sub_button_list[i].gameObject.SetActive(true);
					sub_button_list[i].SetDisp(_sub_lists[i], mode);
				}
				else
				{
					sub_button_list[i].gameObject.SetActive(false);
				}
			}
		}

		public void SetDispFromIndexOne(List<ClubPackets.P_Ring_Blind> blinds, int mode)
		{
			this._sub_lists = blinds;
			
			// Same walk as SetDispAllActive: slot 0 is untouched and every later slot is turned
			// on.
			for (int i = 0x1; i < sub_button_list.Length; i++)
			{
				if (_sub_lists.Count > i)
				{
					sub_button_list[i].gameObject.SetActive(true);
					sub_button_list[i].SetDisp(_sub_lists[i], mode);
				}
				else
				{
					sub_button_list[i].gameObject.SetActive(true);
				}
			}
		}

	}
}

/*
 * Shows one sub-button for each entry of a blind list. It turns on as many serialized sub-buttons
 * as there are entries and hides the rest.
 */
using System.Collections.Generic;
using UnityEngine;
using Com.TheFallenGames.OSA.CustomAdapters.GridView;
using static ClubPackets;

namespace RALVEREL
{
    public class Club_All_Filter_Expand_Item : MonoBehaviour
    {
        [SerializeField]
        Club_All_Filter_Expand_Sub_Item[] sub_button_list;

        // Start is called before the first frame update
        void Start()
        {

        }

        List<P_Ring_Blind> _sub_lists = new List<P_Ring_Blind>();
        public void SetDisp(List<P_Ring_Blind> subLists, int filterType)
        {
            // The caller's list is stored by reference, so later changes the caller makes to it
            // are visible through _sub_lists.
            _sub_lists = subLists;
            for (int i = 0; i < sub_button_list.Length; i++)
            {
                // Entries beyond the serialized buttons are never shown. With 5 buttons and 3
                // entries, buttons 0–2 show entries 0–2 and buttons 3–4 are hidden.
                if (_sub_lists.Count > i)
                {
                    sub_button_list[i].gameObject.SetActive(true);
                    sub_button_list[i].SetDisp(_sub_lists[i], filterType);
                }
                else
                {
                    sub_button_list[i].gameObject.SetActive(false);
                }
            }
        }
    }
}

/*
 * Shows one row of blind sub-buttons: SetDisp gives each blind entry, in order, to the sub-button
 * at the same position with the shared index, and hides the buttons left over.
 */
using UnityEngine;
using System.Collections.Generic;

namespace RALVEREL
{
    public class Club_SHORTDECK_Filter_Expand_Item : MonoBehaviour
    {
        List<ClubPackets.P_Ring_Blind> _sub_lists = new List<ClubPackets.P_Ring_Blind>();
        [SerializeField] Club_SHORTDECK_Filter_Expand_Sub_Item[] sub_button_list;
        void Start() { }

        public void SetDisp(List<ClubPackets.P_Ring_Blind> lists, int index)
        {
            _sub_lists = lists;
            for (int i = 0; i < sub_button_list.Length; i++)
            {
                // Only the first min(list count, button count) entries appear, so with 3 blinds
                // and 5 buttons, buttons 0–2 show and 3–4 hide, and a sixth blind on 5 buttons is
                // not shown.
                if (_sub_lists.Count > i)
                {
                    sub_button_list[i].gameObject.SetActive(true);
                    sub_button_list[i].SetDisp(_sub_lists[i], index);
                }
                else
                {
                    sub_button_list[i].gameObject.SetActive(false);
                }
            }
        }
    }
}

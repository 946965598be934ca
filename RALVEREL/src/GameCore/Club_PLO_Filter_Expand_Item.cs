/*
 * Shows one sub-button for each ring blind entry, up to the number of serialized sub-buttons, and
 * hides the remaining buttons.
 */
using System.Collections.Generic;
using UnityEngine;


namespace RALVEREL
{
    public class Club_PLO_Filter_Expand_Item : MonoBehaviour
    {
        [SerializeField] Club_PLO_Filter_Expand_Sub_Item[] sub_button_list;

        List<ClubPackets.P_Ring_Blind> _sub_lists = new List<ClubPackets.P_Ring_Blind>();          // 중첩 베팅 리스트 (하위 버튼 개수만큼)

        /// <summary>
        /// Keeps the passed list by reference. For example, 3 blinds with 5 buttons shows buttons
        /// 0–2 and hides 3–4, while 7 blinds with 5 buttons shows all five and ignores the last
        /// two.
        /// </summary>
        public void SetDisp(List<ClubPackets.P_Ring_Blind> subLists, int mode)
        {
            _sub_lists = subLists;

            for (var i = 0; i < sub_button_list.Length; i++)
            {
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
    }
}

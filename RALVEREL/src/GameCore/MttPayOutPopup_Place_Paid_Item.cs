/*
 * Shows one row of a payout popup with an entry range and the number of places paid. SetDisp
 * stores the row index and select callback, plays the Pressed or Normal animation, and fills the
 * texts. OnClickBtn hands the stored index back to that callback.
 */
using System;
using static ClubPackets;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class MttPayOutPopup_Place_Paid_Item : MonoBehaviour
    {
        [SerializeField] private Animator _animator;
        [SerializeField] private Text _entries_text;
        [SerializeField] private Text _place_paid_text;

        private int _idx;
        private Action<int> _action_select;

        public void OnClickBtn()
        {
            _action_select(_idx);
        }

        public void SetDisp(int keys, P_Auto_Payout_Step1 lstEntryRange, Action<int> entryRangeAction, int selectIdx)
        {
            _idx = keys;
            _action_select = entryRangeAction;
            // The index and callback are stored before this check, so a null range still leaves a
            // clickable row, while the animation and texts stay unchanged.
            if (lstEntryRange == null)
            {
                return;
            }

            // Only the row whose index matches selectIdx plays Pressed.
            _animator.Play(keys == selectIdx ? "Pressed" : "Normal");

            // A single-value range shows one number, and otherwise both ends are formatted and
            // joined with a tilde.
            if (lstEntryRange.enroll_start == lstEntryRange.enroll_end)
            {
                _entries_text.text = NumberFormatting.FormatGrouped(lstEntryRange.enroll_start);
            }
            else
            {
                _entries_text.text = string.Format("{0}~{1}", NumberFormatting.FormatGrouped(lstEntryRange.enroll_start), NumberFormatting.FormatGrouped(lstEntryRange.enroll_end));
            }

            _place_paid_text.text = NumberFormatting.FormatGrouped(lstEntryRange.prize_cnt);
        }
    }
}

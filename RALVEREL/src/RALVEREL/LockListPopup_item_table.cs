/*
 * One row of the lock list popup. ShowInfo fills the texts from a P_CONN_LockList row and stores
 * the row index and a click callback. Awake routes the check button's clicks to __checkCallback.
 * That method updates the check mark and reports the stored index and new state to the callback.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LockListPopup_item_table : MonoBehaviour
    {
        [SerializeField] private Text _game_type_text = null;

        [SerializeField] private Text _title_text = null;
        [SerializeField] private Text _buyin_text = null;
        [SerializeField] private Text _user_text = null;

        [SerializeField] private CheckButtonEffectEx _check = null;

        /// <summary>
        /// Stays -1 until ShowInfo runs, so a click before then reports index -1.
        /// </summary>
        private int _item_idx = -1;

        //--------------------------------------------------------------------------
        public delegate void ItemClickCallback(int _type, bool _on);
        /// <summary>
        /// May be null; clicks are then only reflected on the check mark.
        /// </summary>
        private ItemClickCallback _callback_click;

        //--------------------------------------------------------------------------
        public void ShowInfo(int _idx, ClubPackets.P_CONN_LockList _row, bool _on, ItemClickCallback _callback_event)
        {
            _item_idx = _idx;

            _callback_click = _callback_event;

            _game_type_text.text = PokerGameExtensions.GetHandHistoryFilterLabel(_row.si_no);

            UiTextHelpers.SetTextTruncated(_title_text, _row.table_name);

            // Cash tables show blinds and the current user count over max seats. Other tables show
            // a buy-in instead.
            if(PokerGameExtensions.IsCashTable(_row.si_no) == true)
            {
                _buyin_text.text = string.Format("<color=#6F6F6F>Blinds</color>   {0}", NumberFormatting.FormatBlindAnte(false, _row.club_no, _row.sb, _row.bb, _row.ante, _row.si_no));

                _user_text.text = string.Format("<color=#6DCA1B>{0}</color> /{1}", NumberFormatting.FormatGrouped(_row.cur_user_cnt), (int)_row.max_seat);
            }
            else
            {
                // An sb of 0 or less shows the freeroll label. Otherwise sb and bb are shown as
                // chip amounts joined by " + ".
                if (_row.sb <= 0)
                    _buyin_text.text = string.Format("<color=#6F6F6F>Buy-in</color>   {0}", Singleton2<LocalizationManager>.Instance.Translate("label_freeroll"));
                else
                    _buyin_text.text = string.Format("<color=#6F6F6F>Buy-in</color>   {0} + {1}", NumberFormatting.FormatClubChip(_row.club_no, _row.sb, ScalingMode.Auto), NumberFormatting.FormatClubChip(_row.club_no, _row.bb, ScalingMode.Auto));

                // Shows ante with its ordinal suffix, then the current user count; for example,
                // ante 3 gives "3" plus the suffix for 3.
                _user_text.text = string.Format("<color=#6DCA1B>{0}{1}</color> / {2}", NumberFormatting.FormatGrouped(_row.ante), NumberFormatting.GetOrdinalSuffixForInt(_row.ante), NumberFormatting.FormatGrouped(_row.cur_user_cnt));
            }

            _check.SetCheck(_on);
        }

        //--------------------------------------------------------------------------
        // Event...
        //--------------------------------------------------------------------------
        void Awake()
        {
            // The hook is set in Awake, so it is in place before any click, even when ShowInfo has
            // not run yet.
            _check._callback_click = __checkCallback;
        }

        //--------------------------------------------------------------------------
        private void __checkCallback(bool _bCheck)
        {
            // Applies the new state to the check first, then forwards it.
            _check.SetCheck(_bCheck);

            if (_callback_click != null)
                _callback_click(_item_idx, _bCheck);
        }

        //--------------------------------------------------------------------------
    }
}

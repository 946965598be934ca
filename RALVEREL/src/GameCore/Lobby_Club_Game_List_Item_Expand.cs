/*
 * Expanded detail view for one club ring-game table in the lobby list, reused through SharedObject
 * pooling. Init attaches it under a parent, hides every visual, and starts loading the table
 * sprite for the game type. SetDisp stores the game data and detail info, shows the seat layout
 * matching the table's seat count, and picks which waitlist button to show. Click handlers either
 * forward entry to the parent list item or send waitlist add and cancel requests for the stored
 * table number. The Draw methods redraw the waitlist buttons from server responses, and OnDisable
 * clears all state so a reused instance starts blank.
 */
using System;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Lobby_Club_Game_List_Item_Expand : SharedObject
    {
        /// <summary>
        /// Index into `_table_seat` for each seat count, equal to 9 minus the seat count. For
        /// example, Max6 is 3 and Max2 is 7.
        /// </summary>
        private enum TableSeatCount : ushort
        {
            Max9 = 0,
            Max8 = 1,
            Max7 = 2,
            Max6 = 3,
            Max5 = 4,
            Max4 = 5,
            Max3 = 6,
            Max2 = 7,
            Invalid = ushort.MaxValue,
        }

        [SerializeField]
        private Table_Seat_Waiting_Player[] _table_seat;

        [SerializeField]
        private GameObject _wait_btn_parent;

        [SerializeField]
        private GameObject _join_waiting;

        [SerializeField]
        private GameObject _join_waiting_wp;
        [SerializeField]
        private Text _join_waiting_wp_text;

        [SerializeField]
        private GameObject _cancel_waiting;
        [SerializeField]
        private Text _cancel_waiting_text;

        [SerializeField]
        private Image _table;
        [SerializeField]
        private Image _table_shadow;

        /// <summary>
        /// `_pk`, `_info` and `_club_no` are set by SetDisp and cleared by Init and OnDisable. The
        /// click handlers read `_pk.table_no`, so they depend on SetDisp having run first.
        /// </summary>
        private ClubPackets._s_club_game_data _pk;

        private ClubPackets3.P_Club_RG_Detail_Update_INFO _info;

        private int _club_no;

        private Lobby_Club_Game_List_Item _parant;

        /// <summary>
        /// The object is deactivated only when the base class accepts it back.
        /// </summary>
        public override bool TryThrowAway<T>(T any)
        {
            var a = base.TryThrowAway(any);
            if (a)
            {
                gameObject.SetActive(false);
            }

            return a;
        }

        public void Init(Lobby_Club_Game_List_Item parant, Transform trans, TableTypeId menu)
        {
            _parant = parant;

            transform.SetParent(trans);
            transform.localPosition = Vector3.zero;
            transform.localScale = Vector3.one;
            // SetParent keeps the world position by default, so the local transform is reset to
            // sit at the parent's origin.
            transform.localRotation = Quaternion.Euler(Vector3.zero);

            var a = transform as RectTransform;

            if (UnityExtensions.IsValid(a))
            {
                a.anchoredPosition = Vector2.zero;
            }

            // Activating the object triggers OnEnable, which hides the table. The lines that
            // follow hide the remaining visuals and clear the stored data.
            gameObject.SetActive(true);

            _pk = null;
            _info = null;
            _club_no = 0;
            if (null != _table_shadow)
                _table_shadow.gameObject.SetActive(false);

            _table.gameObject.SetActive(false);

            _wait_btn_parent.SetActive(false);
            _join_waiting.SetActive(false);
            _join_waiting_wp.SetActive(false);
            _cancel_waiting.SetActive(false);

            for (int i = 0; i < _table_seat.Length; ++i)
            {
                _table_seat[i].gameObject.SetActive(false);
            }

            InitTableImage(menu);
        }

        private void InitTableImage(TableTypeId menu)
        {
            // A zero type means no game type, so no sprite is requested and the table stays
            // hidden.
            if (menu == 0)
            {
                return;
            }

            // Types not listed in the switch keep string.Empty as the name and still reach
            // SetSpriteAsyncData.
            string spriteName = string.Empty;
            switch (menu)
            {
                case TableTypeId.HO_RING:
                    spriteName = "ggi_HH_Table_NLH";
                    break;
                case TableTypeId.OM4_RING:
                case TableTypeId.OM5_RING:
                case TableTypeId.OM6_RING:
                case TableTypeId.OM4HL_RING:
                case TableTypeId.OM5HL_RING:
                case TableTypeId.OM6HL_RING:
                    spriteName = "ggi_HH_Table_PLO";
                    break;
                case TableTypeId.SHO_RING:
                    spriteName = "ggi_HH_Table_ShortDeck";
                    break;
            }

            SetSpriteAsyncData(spriteName, _table);
        }

        private void SetSpriteAsyncData(string spriteName, Image image)
        {
            // The completion callback shows the shadow and the table image together.
            bool pending = Singleton2<ImageLoader>.Instance.QueueSpriteForAddress(spriteName, image, () =>
            {
                if (null != _table_shadow)
                    _table_shadow.gameObject.SetActive(true);

                image.gameObject.SetActive(true);
            }, false);

            // While loading is pending, the image is hidden until the callback shows it. When
            // loading is not pending, the visibility is left unchanged here.
            if (pending)
            {
                image.gameObject.SetActive(false);
            }
        }

        public void SetDisp(int club_no, ClubPackets._s_club_game_data pk, ClubPackets3.P_Club_RG_Detail_Update_INFO info)
        {
            // Any missing input returns early and keeps the previously stored data and visuals.
            if (pk == null || info is null || club_no == 0)
            {
                return;
            }
            _club_no = club_no;

            _pk = pk;
            _info = info;

            // Uses the same type-to-sprite mapping as InitTableImage, but takes the type from the
            // packet's SiteNo.
            TableTypeId menu = pk.SiteNo;
            if (menu == 0)
            {
                return;
            }

            string spriteName = string.Empty;
            switch (menu)
            {
                case TableTypeId.HO_RING:
                    spriteName = "ggi_HH_Table_NLH";
                    break;
                case TableTypeId.OM4_RING:
                case TableTypeId.OM5_RING:
                case TableTypeId.OM6_RING:
                case TableTypeId.OM4HL_RING:
                case TableTypeId.OM5HL_RING:
                case TableTypeId.OM6HL_RING:
                    spriteName = "ggi_HH_Table_PLO";
                    break;
                case TableTypeId.SHO_RING:
                    spriteName = "ggi_HH_Table_ShortDeck";
                    break;
            }

            SetSpriteAsyncData(spriteName, _table);
            // An image that already holds a sprite is shown right away, whether or not the new
            // load is pending.
            if (null != _table.sprite)
            {
                _table.gameObject.SetActive(true);
            }

            // Hides every seat layout, so that only the one matching `max_seat` is shown below.
            for (int i = 0; i < _table_seat.Length; ++i)
            {
                _table_seat[i].gameObject.SetActive(false);
            }

            Table_Seat_Waiting_Player pa = Get_Table_Seat();
            // A seat count outside 2 to 9 returns here, before the waitlist buttons are reset, so
            // they keep their previous state.
            if (null == pa)
            {
                return;
            }

            _wait_btn_parent.SetActive(false);
            _join_waiting.SetActive(false);
            _join_waiting_wp.SetActive(false);
            _cancel_waiting.SetActive(false);

            // Waitlist buttons appear only when the user has no seat at this table. A table that
            // TableManager cannot find counts as having no seat.
            if (!(Singleton2<TableManager>.Instance.TryFindHoldemTableByNo(_pk.table_no, out HoldemTableViewModel table) && table.HasMySeat()))
            {
                // Being registered takes precedence over waitlist state. The cancel button shows
                // the user's queue position, formatted by FormatNumberWithSuffix into the
                // `label_my_position` template.
                if (info.is_reg)
                {
                    _wait_btn_parent.SetActive(true);
                    _cancel_waiting.SetActive(true);
                    _cancel_waiting_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_my_position"), NumberFormatting.FormatNumberWithSuffix(info.reg_order_num));
                }
                else if (info.wait_list_on)
                {
                    // A positive waiting count shows the join variant with the count. A count of
                    // zero shows the plain join button. When the user is not registered and
                    // `wait_list_on` is false, every button stays hidden.
                    if (0 < info.wait_user_cnt)
                    {
                        _wait_btn_parent.SetActive(true);
                        _join_waiting_wp.SetActive(true);
                        _join_waiting_wp_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_waiting_players"), info.wait_user_cnt);
                    }
                    else
                    {
                        _wait_btn_parent.SetActive(true);
                        _join_waiting.SetActive(true);
                    }
                }
            }
            pa.gameObject.SetActive(true);
            // The seat layout receives a tournament flag derived from SiteNo, along with the club
            // number and the detail info.
            pa.SetDisp(PokerGameExtensions.IsTournamentOrSng(_pk.SiteNo), _club_no, info);
        }

        /// <summary>
        /// Returns the layout for `_pk.max_seat`. For example, a max_seat of 6 gives index Max6,
        /// which is 3. It returns null when no data is stored or the count is outside 2 to 9.
        /// </summary>
        private Table_Seat_Waiting_Player Get_Table_Seat()
        {
            if (_pk is null)
            {
                return null;
            }

            switch (_pk.max_seat)
            {
                case 2:
                    return _table_seat[(int)TableSeatCount.Max2];
                case 3:
                    return _table_seat[(int)TableSeatCount.Max3];
                case 4:
                    return _table_seat[(int)TableSeatCount.Max4];
                case 5:
                    return _table_seat[(int)TableSeatCount.Max5];
                case 6:
                    return _table_seat[(int)TableSeatCount.Max6];
                case 7:
                    return _table_seat[(int)TableSeatCount.Max7];
                case 8:
                    return _table_seat[(int)TableSeatCount.Max8];
                case 9:
                    return _table_seat[(int)TableSeatCount.Max9];
                default:
                    return null;
            }
        }

        /// <summary>
        /// Forwards to the parent item's OnClickEnter, but only when the parent is still valid.
        /// </summary>
        public void OnClickEnterParent()
        {
            if (UnityExtensions.IsValid(_parant))
            {
                _parant.OnClickEnter();
            }
        }

        /// <summary>
        /// Like OnClickEnterParent, this forwards to the parent's OnClickEnter rather than sending
        /// a waitlist request.
        /// </summary>
        public void OnClickJoinParent()
        {
            if (UnityExtensions.IsValid(_parant))
            {
                _parant.OnClickEnter();
            }
        }

        public void OnClickEnter()
        {
            if (UnityExtensions.IsValid(_parant))
            {
                _parant.OnClickEnter();
            }
        }

        public void OnClickCancelTable()
        {
            // Cancels the waitlist using the table number stored by SetDisp.
            NetworkHub.Sender.CancelClubRgWaitList(_pk.table_no);
        }

        public void OnClick_Cancle()
        {
            NetworkHub.Sender.CancelClubRgWaitList(_pk.table_no);
        }

        public void OnClickJoinTable()
        {
            // Joins the waitlist, sending both the stored club number and the table number.
            NetworkHub.Sender.AddClubRgWaitList(_club_no, _pk.table_no);
        }

        public void OnClick_Add()
        {
            NetworkHub.Sender.AddClubRgWaitList(_club_no, _pk.table_no);
        }

        /// <summary>
        /// Hides all three buttons, then shows a join variant only when the waitlist is on. A
        /// positive count gets the count variant, otherwise the plain join button is shown.
        /// `_wait_btn_parent` is left as it was, and the response is ignored while the object is
        /// inactive.
        /// </summary>
        public void Draw_P_Club_RG_Detail_Wait_List_Cancel_RES(ClubPackets3.P_Club_RG_Detail_Wait_List_Cancel_RES res)
        {
            if (res == null || !gameObject.activeSelf)
            {
                return;
            }

            _join_waiting.SetActive(false);
            _join_waiting_wp.SetActive(false);
            _cancel_waiting.SetActive(false);

            if (!res.wait_list_on)
            {
                return;
            }

            if (0 < res.wait_user_cnt)
            {
                _join_waiting_wp.SetActive(true);
                _join_waiting_wp_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_waiting_players"), res.wait_user_cnt);
                return;
            }

            _join_waiting.SetActive(true);
        }

        public void Draw_P_Club_RG_Detail_Wait_List_Add_RES(ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES res)
        {
            // Every add-response variant goes through DrawWaitPosition, and they differ only in
            // the button flags and the text template.
            DrawWaitPosition(res, false, true, () => Singleton2<LocalizationManager>.Instance.Translate("label_my_position"));
        }

        public void DrawWaitListAddSlot(ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES res)
        {
            // Unlike the standard add response, the slot variant shows the join button as well as
            // cancel.
            DrawWaitPosition(res, true, true, () => Singleton2<LocalizationManager>.Instance.GetLocalizedText("slotcasino"));
        }

        public void DrawWaitListViewLastIndex(ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES res)
        {
            DrawWaitPosition(res, false, true, () => Singleton2<LocalizationManager>.Instance.GetLocalizedText("ViewLastIndex"));
        }

        public void DrawWaitListPlo(ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES res)
        {
            // This variant shows join and hides cancel, yet it still rewrites the cancel text.
            DrawWaitPosition(res, true, false, () => Singleton2<LocalizationManager>.Instance.Translate("label_plo"));
        }

        public void DrawWaitListOnChange(ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES res)
        {
            DrawWaitPosition(res, false, true, () => Singleton2<LocalizationManager>.Instance.Translate("onChange"));
        }

        /// <summary>
        /// Sets the join and cancel buttons from the flags and always hides the count variant. It
        /// fills `{0}` of the template from `format` with the queue position. For example, with the
        /// template "{0} in line", the suffix form of `reg_order_num` replaces `{0}`. It is skipped
        /// for a null response or an inactive object.
        /// </summary>
        private void DrawWaitPosition(ClubPackets3.P_Club_RG_Detail_Wait_List_Add_RES res, bool joinActive, bool cancelActive, Func<string> format)
        {
            if (res == null || !gameObject.activeSelf)
            {
                return;
            }

            _join_waiting.SetActive(joinActive);
            _join_waiting_wp.SetActive(false);
            _cancel_waiting.SetActive(cancelActive);
            _cancel_waiting_text.text = string.Format(format(), NumberFormatting.FormatNumberWithSuffix(res.reg_order_num));
        }

        private void OnEnable()
        {
            // Hides the table on enable, so a previous sprite is not seen before the new one
            // loads.
            if (null != _table_shadow)
                _table_shadow.gameObject.SetActive(false);

            _table.gameObject.SetActive(false);
        }

        private void OnDisable()
        {
            // Clears all stored data and hides every visual, matching Init, so that a pooled
            // instance shows nothing stale when it is reused.
            _pk = null;
            _info = null;
            _club_no = 0;
            if (null != _table_shadow)
                _table_shadow.gameObject.SetActive(false);

            _table.gameObject.SetActive(false);

            _wait_btn_parent.SetActive(false);
            _join_waiting.SetActive(false);
            _join_waiting_wp.SetActive(false);
            _cancel_waiting.SetActive(false);

            for (int i = 0; i < _table_seat.Length; ++i)
            {
                _table_seat[i].gameObject.SetActive(false);
            }
        }
    }
}

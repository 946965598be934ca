/*
 * Shows a refer-a-friend event popup. ShowPopup applies brand-specific background sprites and
 * colors, then sends the event data request. The reply comes back through ResDataInfo and
 * RecvInfoData, which fill the friend count and starting chips and store the tournament entry and
 * the end time. While the popup is enabled, a per-second tick uses the stored end time to update
 * the countdown. The info button opens tournament info for the stored entry, switches the lobby
 * page and closes the popup.
 */
using System;
using tortenia;
using static ProtocolMessages;
using static ColorPalettes;
using UnityEngine;
using Color = UnityEngine.Color;
using UnityEngine.UI;
using static PokerPackets2;

namespace RALVEREL
{
    public class EventInviteEarnPopup : FullPopupMonoBehaviour
    {
        [SerializeField] private Image _backIcon = null;
        [SerializeField] private Button _infoButton = null;
        [SerializeField] private Button _shareButton = null;
        [SerializeField] private Text _friendCountText = null;
        [SerializeField] private Text _startChipText = null;
        [SerializeField] private Text _endDayText = null;
        [SerializeField] private Text _endTimeText = null;
        [SerializeField] private Image[] _bgImages = null;
        [SerializeField] private Image _bgImage = null;
        [SerializeField] private ScrollRect _scroll = null;

        /// <summary>
        /// Set only when the reply holds exactly one tournament entry, otherwise null, and then the
        /// info button does nothing.
        /// </summary>
        private _s_open_tour_base _data = null;
        /// <summary>
        /// MinValue means no end time has arrived yet, so OnSecond skips updating until a reply is
        /// received.
        /// </summary>
        private DateTime _endTime = DateTime.MinValue;

        public override PopupType2 PopupType { get { return PopupType2.EventInviteEarn; } }

        protected override void Start()
        {
            base.Start();
            _shareButton.onClick.AddListener(OnClick___ShareBtn);
            _infoButton.onClick.AddListener(OnClick___InfoBtn);
        }
        /// <summary>
        /// The countdown listener is attached only while the popup is enabled and removed in
        /// OnDisable, so hidden popups do not update texts.
        /// </summary>
        private void OnEnable()
        {
            TimeEvents.onSecond.AddListener(OnSecond);
        }

        private void OnDisable()
        {
            TimeEvents.onSecond.RemoveListener(OnSecond);
        }

        private void OnClick___ShareBtn()
        {
            DLinkShareHelper.ShareReferAFriend();
        }

        private void OnClick___InfoBtn()
        {
            if (null == _data) {
                return;
            }

            Singleton2<PopupManager3>.Instance.ShowTournamentInfo(-1, _data.tour_no, _data.name, _data.time_start, _data.si_no, _data.name_color, _data.buyin_txt, _data.satellite_group, _data.satellite_stage, false);

            if (Singleton2<GameViewRegistry>.Instance.GetPageController().TryGetMainLobby(out LobbyUISlideController lobby)) {
                lobby.SetPage(LobbyTab.finalStage, false);
            }

            ClosePopup(false);
        }

        private void OnSecond()
        {
            if (_endTime.Equals(DateTime.MinValue)) {
                return;
            }

            // After the end time passes, only the time text changes to the ended message, and the
            // day text keeps its last value.
            if (_endTime < DateTime.Now) {
                _endTimeText.text = Singleton2<LocalizationManager>.Instance.Translate("msg_event_ended");
            } else {
                // Example: with 1 day, 3 h, 5 m and 9 s left, the day label gets 1 and the time
                // text shows 03:05:09, because Hours leaves out whole days.
                TimeSpan sp = _endTime - DateTime.Now;

                _endDayText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_membership_days"), sp.Days);
                _endTimeText.text = string.Format("{0:D2}:{1:D2}:{2:D2}", sp.Hours, sp.Minutes, sp.Seconds);
            }
        }

        public override void ResDataInfo(pk_encoder res)
        {
            base.ResDataInfo(res);

            // Other response types are handled only by the base class.
            if (res is P_Refer_Friend_Event_Bahama_Get_RES resInfo) {
                RecvInfoData(resInfo);
            }
        }

        private void RecvInfoData(P_Refer_Friend_Event_Bahama_Get_RES res)
        {
            // On any error code the earlier data and texts stay as they were.
            if (ErrorCode2.no_error != res.err_cd) {
                return;
            }

            _data = (null != res.tour_info && 1 == res.tour_info.Count) ? res.tour_info[0] : null;
            // The Unix timestamp is converted to local time so it can be compared with
            // DateTime.Now in OnSecond.
            _endTime = TimeHelpers.UnixToLocalDate(res.auto_reg_end_time, false);

            _friendCountText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_paradise_friendcount"),
                res.invited_friend_cnt_of_criteria, res.invited_friend_cnt);

            _startChipText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_paradise_startchips"),
                NumberFormatting.FormatGroupedLong(res.starting_chips));

            // Updates the countdown at once rather than waiting for the next tick.
            OnSecond();
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();

            // The brand picks both the asset bundle and the sprite names, so brand X with three
            // images loads Popup1_X, Popup2_X and Popup3_X.
            string type = _vParam.GetText("brand");

            for (int i = 0; i < _bgImages.Length; i++) {
                string texName = string.Format("Popup{0}_{1}", i + 1, type);
                Sprite sp = Singleton2<AssetBundleManager>.Instance.LoadSprite(type, texName);

                // A missing sprite makes the popup return false before colors are set or data is
                // requested, and images already assigned keep their new sprites.
                if (!UnityExtensions.IsValid(sp)) {
                    Logger.LogError("EventInviteEarnPopup", "Sprite {0} not exist in brand {1}.", new object[] { texName, type });
                    return false;
                }

                _bgImages[i].sprite = sp;
                _bgImages[i].SetNativeSize();
            }

            _bgImage.color = CsvColor.SateItems.GetOrCreate(type).PopupImage.GetColor(Color.black);
            _backIcon.color = CsvColor.SateItems.GetOrCreate(type).BackIcon.GetColor(Color.white);

            // Sent only after all visuals loaded, and the reply arrives through ResDataInfo.
            NetworkHub.Sender.GetReferFriendEventBahama();
            return true;
        }
    }
}

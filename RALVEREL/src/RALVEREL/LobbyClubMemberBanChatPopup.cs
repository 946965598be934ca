/*
 * Popup for choosing how long to block a club member from chat and sending that block to the
 * server. Start wires the confirm button and each period item, then preselects the one-day period.
 * ShowPopup reads the club and member numbers from the popup parameters and picks club or union
 * wording. Confirm sends the selected period once and stays locked until ResDataInfo sees the
 * server reply, which unlocks and closes the popup.
 */
using UnityEngine;
using UnityEngine.UI;
using tortenia;

namespace RALVEREL
{
    public class LobbyClubMemberBanChatPopup : FullPopupMonoBehaviour
    {
        private const BlockDuration DefaultPeriod = BlockDuration.block_1day;
        
        [SerializeField]
        private Text _textTitle;
        [SerializeField]
        private Text _infoText;
        [SerializeField]
        private LobbyClubMemberBanChatItem[] _items;
        [SerializeField]
        private Button _buttonConfirm;

        private int _clubNo;
        private int _memberClubNo;
        private long _memberUserNo;
        
        /// <summary>
        /// Guards against duplicate requests. It is set when a block request is sent, and cleared
        /// on the reply or when no item was selected.
        /// </summary>
        private ActionMarker _marker = new ActionMarker();

        protected override void Start()
        {
            base.Start();
            
            _buttonConfirm.onClick.AddListener(OnClickApply);
            for (int i = 0, count = _items.Length; i < count; ++i)
            {
                // Copies the loop index so each listener captures its own value rather than the
                // shared loop variable.
                int idx = i;
                _items[i].Button.onClick.AddListener(() => OnClickItem(idx));
            }
            
            // 기본값 "1day"
            for (var i = 0; i < _items.Length; ++i)
            {
                // Every item whose period is not the one-day default is explicitly deselected.
                _items[i].SetSelect(_items[i].Period == DefaultPeriod);
            }
        }
        
        public override PopupType2 PopupType => PopupType2.ClubMemberBanChat;

        public override void ResDataInfo(pk_encoder msg)
        {
            if (msg is ClubPackets3.P_Club_Member_Detail_ChatBlock_Set_RES)
            {
                _marker.ClearMark();
                OnClickClose();
            }
        }

        public override bool ShowPopup()
        {
            var rt = transform.GetComponent<RectTransform>();
            if (rt != null)
                UiTextHelpers.ResetOffsets(rt);

            _clubNo = BundleExtensions.GetClubNo(_vParam, 0);
            _memberClubNo = _vParam.GetInt("member_club_no");
            _memberUserNo = _vParam.GetLong("member_user_no");

            // A member whose club number differs from the current club gets the union wording; the
            // same club gets the club wording.
            if (_memberClubNo != _clubNo)
            {
                _textTitle.text = Singleton2<LocalizationManager>.Instance.Translate("title_ban_chat_union");
                _infoText.text = Singleton2<LocalizationManager>.Instance.Translate("msg_chat_ban_info_union");
            }
            else
            {
                _textTitle.text = Singleton2<LocalizationManager>.Instance.Translate("title_ban_chat_club");
                _infoText.text = Singleton2<LocalizationManager>.Instance.Translate("msg_chat_ban_info_club");
            }

            return true;
        }
        
        private void OnClickApply()
        {
            if(_marker.Marked)
                return;
            
            _marker.MarkSetNext();
            
            foreach (var item in _items)
            {
                if (item.IsSelected)
                {
                    NetworkHub.Sender.EditClubMemberChatBlock(_clubNo, _memberClubNo, _memberUserNo, item.Period);
                    // Only the first selected item is sent. The mark stays set so further taps are
                    // ignored until the reply arrives.
                    return;
                }
            }

            _marker.ClearMark();
        }
        
        private void OnClickItem(int index)
        {
            // Tapping the already selected item does nothing; otherwise exactly the tapped item
            // ends up selected.
            if(_items[index].IsSelected)
                return;
            
            for (int i = 0, count = _items.Length; i < count; ++i)
            {
                _items[i].SetSelect(i == index);
            }
        }
    }
}

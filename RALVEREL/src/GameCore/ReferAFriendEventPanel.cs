/*
 * Shows a refer-a-friend event with two invited-friend counts and a scroll of reward tiers built
 * from a server reply. Init hooks the scroll's Initialized event, and ResDataInfo sends the list
 * reply to model building and the reward reply to a tier state change. The models reach the scroll
 * only once both the reply and scroll initialization have happened, in whichever order they
 * arrive. After each display or claim, the shared claimable flag in DataManager is recomputed, and
 * the alert signal is dispatched only if the flag changed.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class ReferAFriendEventPanel : BaseView
    {
        [SerializeField] private ReferAFriendEventScroll _scroll;

        [SerializeField] private Button _shareButton;
        [SerializeField] private Text _friendText;
        [SerializeField] private Text _purchasedText;

        /// <summary>
        /// Rebuilt on each event list reply. The scroll receives both this list and its count.
        /// </summary>
        private readonly List<ReferAFriendEventScroll.ReferFriendEventModel> _models = new List<ReferAFriendEventScroll.ReferFriendEventModel>();

        void Start()
        {
            _shareButton.onClick.AddListener(OnClickShareButton);
        }

        private void SetDisplay()
        {
            _scroll.SetDisp(_models.Count, 0, _models);

            // Recomputed on every display so that a freshly loaded list with claimable tiers
            // raises the alert.
            UpdateReferAFriendShowflag();
        }

        private void OnInitializedScroll()
        {
            SetDisplay();
        }

        private void OnClickShareButton()
        {
            DLinkShareHelper.ShareReferAFriend();
        }

        public override void Enter() => base.Enter();

        /// <summary>
        /// Handles two server replies: the event list, which fills the tiers, and the referrer
        /// reward reply, which marks one tier as claimed.
        /// </summary>
        public override void ResDataInfo(tortenia.pk_encoder resHSCodec)
        {
            if (resHSCodec is ProtocolMessages.P_Refer_Friend_Event_Get_RES getEvent)
            {
                SetResultInfo(getEvent);
            }
            else if (resHSCodec is ProtocolMessages.P_Refer_Friend_Event_Referrer_Reward_RES rewardEvent)
            {
                ExchangeReward(rewardEvent);
            }
        }
        private void SetResultInfo(ProtocolMessages.P_Refer_Friend_Event_Get_RES getEvent)
        {
            _friendText.text = NumberFormatting.FormatGrouped(getEvent.invited_friend_cnt);
            _purchasedText.text = NumberFormatting.FormatGrouped(getEvent.invited_friend_cnt_of_purchased_membership);

            //Data List
            _models.Clear();
            // The list is cleared first, so a repeated reply replaces the tiers instead of
            // appending duplicates.
            foreach (var e in getEvent.event_data_list)
            {
                // isLast is set by comparing the tier's friend_cnt with the number of tiers, not
                // by list position. With 5 tiers, only a tier needing exactly 5 friends is marked
                // last.
                _models.Add(new ReferAFriendEventScroll.ReferFriendEventModel
                {
                    data = e,
                    isLast = e.friend_cnt == getEvent.event_data_list.Count
                });
            }

            // If the scroll is not ready yet, OnInitializedScroll displays the models once
            // initialization finishes.
            if (_scroll.IsInitialized)
            {
                SetDisplay();
            }
        }

        protected virtual void OnScrollSelectionChanged()
        {
            if (_scroll.Data == null)
            {
                return;
            }
            UpdateView();
        }

        protected virtual void OnScrollDataChanged()
        {
            if (_scroll.Data == null)
            {
                return;
            }
            UpdateView();
        }

        private void ExchangeReward(ProtocolMessages.P_Refer_Friend_Event_Referrer_Reward_RES getExchange)
        {
            try
            {
                // The tier is matched by friend_cnt. First throws when nothing matches, and the
                // catch logs that case instead of letting it propagate.
                _scroll.Data
                    .First(x => x.model.data.friend_cnt == getExchange.friend_cnt)
                    .model.data.event_state = ClaimState.claimed;

                // The claimable flag is recomputed after the refresh because the tier that just
                // became claimed may have been the only enable_claim one.
                _scroll.Refresh(false, false);
                UpdateReferAFriendShowflag();
            }
            catch (System.Exception e)
            {
                Logger.LogError("Refer", string.Format("Reward Error {0}", e));
            }
        }

        void UpdateView()
        {
        }

        public override void Init(int clubNo)
        {
            base.Init(clubNo);

            _clubNo = clubNo;
            // The handler covers a list reply that arrives before the scroll is ready, since
            // SetResultInfo displays only when IsInitialized is true.
            _scroll.Initialized += OnInitializedScroll;
        }

        private void UpdateReferAFriendShowflag()
        {
            // The shared flag is updated, and the alert signal sent, only when any tier's
            // claimable state differs from the stored value.
            bool isEnableClaimReward = _scroll.Data.Count(_=> _.model.data.event_state == ClaimState.enable_claim) > 0;
            if (isEnableClaimReward != FSMonoSingleton<DataManager>.Instance.refer_gift_info.is_enable_refer_friend_referrer_reward)
            {
                FSMonoSingleton<DataManager>.Instance.refer_gift_info.is_enable_refer_friend_referrer_reward = isEnableClaimReward;
                EventRouter.Dispatch(SignalNames.UpdateReferAFriendAlert, null);
            }
        }
    }
}

/*
 * Runs the popup shown after a membership purchase. On show it caches whether the KYC flag is set
 * in its parameters. On close it clears the stored trial info and shows a loyalty bonus when a
 * ticket count was passed. It then queues at most one lobby follow-up: the KYC identity popup, or
 * else the refer-a-friend reward.
 */
using UnityEngine;

namespace RALVEREL
{
    public class MemberShip_Purchase_Sucess_Popup : BasePopupMonoBehaviour
    {
        public override PopupType2 PopupType
        {
            get { return PopupType2.Braintree_Membership_Shop; }
        }

        [SerializeField] private bool _kyc_proof_of_identity_popup;

        public override bool ShowPopup()
        {
            RectTransform rect = transform.GetComponent<RectTransform>();
        
            if (rect == null == false)
                UiTextHelpers.ResetOffsets(rect);

            // Read at show time and kept in a field because ClosePopup decides the follow-up from
            // it.
            _kyc_proof_of_identity_popup = _vParam.IsTrue("kyc_proof_of_identity_popup");
            return base.ShowPopup();
        }

        public override void ClosePopup(bool clearNetPops = false)
        {
            base.ClosePopup(clearNetPops);
            // Cleared after the base close on every close path, including OnClickClose.
            DataManager.Instance._membership_trial_info = null;

            if (_vParam.ContainsKey("ticket_cnt"))
            {
                // A missing "is_reward_casino_chip" key counts as false.
                Singleton2<PopupManager3>.Instance.ShowLoyaltyBonus(_vParam.GetInt("ticket_cnt"), _vParam.ContainsKey("is_reward_casino_chip") ? _vParam.IsTrue("is_reward_casino_chip") : false);
            }

            // KYC takes precedence. The referral reward is queued only when the KYC flag is false.
            if (_kyc_proof_of_identity_popup)
            {
                Singleton2<LobbyController>.Instance.MainLobby.AddSorted(new KeyedAction(PopupNoticeType.KYCVerifyYourIdentity, () =>
                {
                    Singleton2<PopupManager3>.Instance.ShowKycVerifyIdentityPopup(true);
                }));
            }
            else if (DataManager.Instance.refer_gift_info.show_referee_yn)
            {
                Singleton2<LobbyController>.Instance.MainLobby.AddSorted(new KeyedAction(PopupNoticeType.refer_a_friend_reward, () =>
                {
                    Singleton2<PopupManager3>.Instance.OpenReferAFriendReward(false, -1, DataManager.Instance.refer_gift_info.referee_reward_cnt);
                }));
            }
        }

        public override void OnClickClose()
        {
            // Plays the click sound before closing, and calls ClosePopup with clearNetPops at its
            // default false.
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            ClosePopup();
        }
    }
}

/*
 * Shows the refer-a-friend event popup. ShowPopup takes the event response passed under the key
 * "data", writes both invite counts with grouped number formatting, and hands the response to the
 * list scroll before the base class displays the popup. Referrer reward responses are forwarded to
 * the scroll. Closing plays a click sound and waits for the move-out animation when an animator is
 * attached. It then sends a notification and closes without a second animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
public class Refer_A_Friend_Event_Popup : BasePopupMonoBehaviour
    {
        public override PopupType2 PopupType => PopupType2.ReferAFriendEvent;

        [SerializeField] private Text _invite_friend_text;
        [SerializeField] private Text _membership_friend_text;
        [SerializeField] private Refer_A_Friend_Event_List_Scroll _scroll;

        public void SetDisp(ProtocolMessages.P_Refer_Friend_Event_Get_RES res)
        {
            _invite_friend_text.text = NumberFormatting.FormatGrouped(res.invited_friend_cnt);
            _membership_friend_text.text = NumberFormatting.FormatGrouped(res.invited_friend_cnt_of_purchased_membership);
            _scroll.SetDisp(res);
        }

        public override bool ShowPopup()
        {
            // Offsets are reset only when a RectTransform is present; the rest of ShowPopup runs
            // either way.
            var rect = GetComponent<RectTransform>();
            if (rect != null)
                UiTextHelpers.ResetOffsets(rect);


            // Each time the popup opens, writes false to the persistent option with this key,
            // which is constructed with a default of true.
            new PersistentBoolOption("Popup_Refer_A_Friend_Mark", true).Value = false;

            // The value stored under "data" must be this response type, or the cast throws before
            // anything is drawn.
            ProtocolMessages.P_Refer_Friend_Event_Get_RES res = (ProtocolMessages.P_Refer_Friend_Event_Get_RES)_vParam.Get("data");
            SetDisp(res);
            return base.ShowPopup();
        }

        /// <summary>
        /// Takes the same steps as SetDisp, so it can be called after the popup is open to redraw
        /// both counts and the list.
        /// </summary>
        public void UpdateInviteCounts(ProtocolMessages.P_Refer_Friend_Event_Get_RES res)
        {
            _invite_friend_text.text = NumberFormatting.FormatGrouped(res.invited_friend_cnt);
            _membership_friend_text.text = NumberFormatting.FormatGrouped(res.invited_friend_cnt_of_purchased_membership);
            _scroll.SetDisp(res);
        }

        public void ApplyReferrerReward(ProtocolMessages.P_Refer_Friend_Event_Referrer_Reward_RES res)
        {
            _scroll.Draw_P_Refer_Friend_Event_Referrer_Reward_RES(res);
        }

        public void ShowReferrerReward(ProtocolMessages.P_Refer_Friend_Event_Referrer_Reward_RES res)
        {
            _scroll.Draw_P_Refer_Friend_Event_Referrer_Reward_RES(res);
        }

        public void Draw_P_Refer_Friend_Event_Referrer_Reward_RES(ProtocolMessages.P_Refer_Friend_Event_Referrer_Reward_RES res)
        {
            _scroll.Draw_P_Refer_Friend_Event_Referrer_Reward_RES(res);
        }

        public void OnClickInviteNow()
        {
            DLinkShareHelper.ShareReferAFriend();
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            StartCoroutine(Co_CloseAnimationAndClosePopup());
        }

        public override void ClosePopup(bool bUseAni = false)
        {
            base.ClosePopup(bUseAni);
        }

        private IEnumerator Co_CloseAnimationAndClosePopup()
        {
            FullScreenPopupOpenAnimator animator = gameObject.GetComponent<FullScreenPopupOpenAnimator>();
            if (animator != null)
            {
                // Closing waits until the move-out coroutine finishes, so the popup stays active
                // through the animation.
                yield return StartCoroutine(animator.MoveOutFullScreen());
            }
            NetworkHub.Sender.SendNotification(0, false);
            // Passes false because the move-out animation, if there is one, has already played.
            ClosePopup(false);
        }
    }
}

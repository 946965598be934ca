/*
 * Full-screen popup shown after a membership is obtained. Both buttons play a click sound and
 * close it through the full-screen slide-out animation when that animator component is present.
 * ShowPopup reads the kyc_proof_of_identity_popup flag from the popup parameters. After the base
 * close, ClosePopup may open the refer-a-friend popup with DataManager's referee reward count, and
 * it queues the identity-verification popup in the main lobby's sorted notice list when the flag
 * was set.
 */
using System.Collections;
using UnityEngine;

namespace RALVEREL
{
    public class GetMemberShipCompletePopup : BasePopupMonoBehaviour
    {
        private bool _kyc_proof_of_identity_popup;

        public override PopupType2 PopupType
        {
            get
            {
                return PopupType2.GetMemberShipCompletePopup;
            }
        }

        public override void ClosePopup(bool isForce = false)
        {
            base.ClosePopup(isForce);

            if (FSMonoSingleton<DataManager>.Instance.refer_gift_info.show_referee_yn == true)
                Singleton2<PopupManager3>.Instance.OpenReferAFriend(FSMonoSingleton<DataManager>.Instance.refer_gift_info.referee_reward_cnt);

            if (_kyc_proof_of_identity_popup == true)
                Singleton2<LobbyController>.Instance.MainLobby.AddSorted(new KeyedAction(PopupNoticeType.KYCVerifyYourIdentity, () => { Singleton2<PopupManager3>.Instance.ShowKycVerifyIdentityPopup(true); }));
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

            StartCoroutine(CO_HideAnimation());
        }

        public void OnClickGetMembership()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

            // Closes through the same animated path as the close button.
            OnClickClose();
        }

        public override bool ShowPopup()
        {
            var rectTransform = transform.GetComponent<RectTransform>();
            if (rectTransform != null)
                UiTextHelpers.ResetOffsets(rectTransform);

            // Stored because the parameter is read at show time but acted on only in ClosePopup.
            _kyc_proof_of_identity_popup = _vParam.IsTrue("kyc_proof_of_identity_popup");

            return true;
        }

        #region Coroutine

        private IEnumerator CO_HideAnimation()
        {
            // Without the animator the popup closes at once; with it, the close waits for the
            // slide-out coroutine to finish.
            if (TryGetComponent(out FullScreenPopupOpenAnimator animator))
                yield return StartCoroutine(animator.MoveOutFullScreen());

            ClosePopup();
        }

        #endregion
    }
}

/*
 * A popup whose button handlers each lead to another PurchaseManager.InitializeStore attempt.
 * ShowPopup resets the RectTransform offsets, checks the serialized references and only then
 * activates the object. The handlers differ in just three ways: the sound event played, the flag
 * passed to ClosePopup, and whether the retry runs right after closing or is queued through
 * NetworkHub.QueueOnActivated before closing. No handler reads the popup's fields.
 */
using UnityEngine;
using RALVEREL;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Iap_InitFailed_Message_Popup : BasePopupMonoBehaviour
    {
        /// <summary>
        /// Fixed per class, not per instance, so every copy of this popup reports the same type.
        /// </summary>
        override public PopupType2 PopupType                    {   get{ return PopupType2.Iap_InitFailed_Message_Popup; } }

        /// <summary>
        /// Read only by ShowPopup: if this or _weblink is unassigned, the popup stays hidden.
        /// </summary>
        [SerializeField] Text                                   _contents;
        [SerializeField] GameObject                             _weblink;

        public void                                             OnClickConfirm()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            // ClosePopup is called before the retry starts, so InitializeStore is invoked after
            // the close request.
            ClosePopup(false);
            Singleton2<PurchaseManager>.Instance.InitializeStore();
        }

        public override bool                                    ShowPopup()
        {
            // GetComponent yields null when the object has no RectTransform; the offset reset is
            // then skipped rather than failing.
            RectTransform               rt = transform.GetComponent<RectTransform>();
            if (null != rt)
                UiTextHelpers.ResetOffsets(rt);
            // Unity's overloaded equality also treats destroyed objects as null. All three values
            // go into one log message, so the missing one can be spotted at once.
            if (null == gameObject ||
                null == _contents ||
                null == _weblink)
            {
                Logger.LogError("Iap_InitFailed_Message_Popup.ShowPopup", $"gameObject : {gameObject}, _contents : {_contents}, _weblink : {_weblink}");
                return false;
            }

            // Reached only after every reference check passes, so a half-wired popup never becomes
            // visible.
            gameObject.SetActive(true);

            return true;
        }

        public void OnClickWebLink() {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            // The retry is handed over as a lambda instead of running here, and it is registered
            // before ClosePopup. This is the reverse of OnClickConfirm's close-then-initialize
            // order.
            NetworkHub.QueueOnActivated(() => Singleton2<PurchaseManager>.Instance.InitializeStore());
            ClosePopup(false);
            NumberFormatting.NoOp("");
        }

		#region 버튼
        public void OnCloseButton() {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.Card_Showdown, -1L);
            ClosePopup(false);
            Singleton2<PurchaseManager>.Instance.InitializeStore();
        }

        public void OnPositiveClose() {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.FlipCard, -1L);
            // Same as OnClickConfirm except for the sound and passing true to ClosePopup.
            ClosePopup(true);
            Singleton2<PurchaseManager>.Instance.InitializeStore();
        }

        public void OnDismissClick() {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.GetLobbyBackBuildIn, -1L);
            ClosePopup(false);
            Singleton2<PurchaseManager>.Instance.InitializeStore();
        }

        public void OnAcceptClose() {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.PopUpLobby_up, -1L);
            ClosePopup(true);
            Singleton2<PurchaseManager>.Instance.InitializeStore();
        }

		public void OnTicketClick() {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.TossCard_Showdown, -1L);
            NetworkHub.QueueOnActivated(() => Singleton2<PurchaseManager>.Instance.InitializeStore());
            ClosePopup(false);
            NumberFormatting.NoOp("telrenia_ticketg2");
        }

        public void OnPageLinkClick() {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_normal, -1L);
            NetworkHub.QueueOnActivated(() => Singleton2<PurchaseManager>.Instance.InitializeStore());
            ClosePopup(false);
            NumberFormatting.NoOp("p8");
        }

        public void OnTableHandsClick() {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.call_click, -1L);
            NetworkHub.QueueOnActivated(() => Singleton2<PurchaseManager>.Instance.InitializeStore());
            ClosePopup(false);
            NumberFormatting.NoOp("label_bp_db_table_hands");
        }

        public void OnShareResultClick() {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.FoldCard, -1L);
            NetworkHub.QueueOnActivated(() => Singleton2<PurchaseManager>.Instance.InitializeStore());
            ClosePopup(true);
            NumberFormatting.NoOp("social_share_mtt_result_content");
        }

        public void OnColorLinkClick() {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.Hand_Equip, -1L);
            NetworkHub.QueueOnActivated(() => Singleton2<PurchaseManager>.Instance.InitializeStore());
            ClosePopup(true);
            NumberFormatting.NoOp("#F0360B");
        }

        /// <summary>
        /// Like OnClickWebLink, this queues the retry before closing, but it passes true to
        /// ClosePopup.
        /// </summary>
        public void OnRaiseLinkClick() {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.Action_Raise, -1L);
            NetworkHub.QueueOnActivated(() => Singleton2<PurchaseManager>.Instance.InitializeStore());
            ClosePopup(true);
            NumberFormatting.NoOp(".iii");
        }
        #endregion
    }
}

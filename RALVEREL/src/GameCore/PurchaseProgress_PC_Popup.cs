/*
 * Sends the user to an external browser page to make a PC purchase, and stays open until the user
 * confirms it is done. ShowPopup reads an integer "type" from the popup parameters and derives the
 * log product type from it. Start reads both stored values, so ShowPopup must run first; if it has
 * not, _type stays 0 and the membership branch is used. Types 1 and 3 send an encoded JSON request
 * with user id, email and item id, and every other type builds the query from the parameters.
 * OnClickLoginComplete opens a result popup for the type, then closes this one through the exit
 * animation.
 */
using System;
using System.Collections;
using RALVEREL.Rum;
using Newtonsoft.Json;
using UnityEngine;

namespace RALVEREL
{
    public class PurchaseProgress_PC_Popup : BasePopupMonoBehaviour
    {
        /// <summary>
        /// Purchase type from the "type" parameter: 1 and 3 select the encoded-request flows, and
        /// every other value selects the membership flow.
        /// </summary>
        private int _type;
        private Packets.ProductType2 _logType;
        
        public override PopupType2 PopupType => PopupType2.PurchaseProgressPCPopup;

        /// <summary>
        /// If the full-screen animator is present, its slide-out runs to the end before ClosePopup
        /// is called; without it, the popup closes at once.
        /// </summary>
        private IEnumerator ClosePopupAfterAnimationEnd()
        {
            var fullScreenAnimator = gameObject.GetComponent<FullScreenPopupOpenAnimator>();
    
            if (fullScreenAnimator != null)
            {
                yield return StartCoroutine(fullScreenAnimator.MoveOutFullScreen());
            }
    
            ClosePopup(false);
        }
        
        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

            // Runs as a coroutine on this object, so the close waits for the animation frames.
            StartCoroutine(ClosePopupAfterAnimationEnd());
        }
    
        public override bool ShowPopup()
        {
            var rectTransform = transform.GetComponent<RectTransform>();
            if (!(rectTransform is null))
            {
                UiTextHelpers.ResetOffsets(rectTransform);
            }

            _type = _vParam.GetInt("type");
            // Example: type 1 or 3 logs as XsollaZero, while type 0 or 2 logs as Xsolla.
            _logType = (1 == _type || 3 == _type) ? Packets.ProductType2.XsollaZero : Packets.ProductType2.Xsolla;
            return true;
        }

        public void OnClickLoginComplete()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

            // Each type calls a different PopupManager3 method, always with NoErr, and the new
            // popup is requested before this one starts closing.
            if (1 == _type)
            {
                Singleton2<PopupManager3>.Instance.ShowPurchaseFail(PurchaseErrorCode.NoErr);
            }
            else if (3 == _type)
            {
                Singleton2<PopupManager3>.Instance.ShowPurchaseFailPopup(PurchaseErrorCode.NoErr);
            }
            else
            {
                Singleton2<PopupManager3>.Instance.ShowPurchaseMembershipFailed(PurchaseErrorCode.NoErr);
            }
            
            OnClickClose();
        }

        private void Start()
        {
            try
            {
                // The start event is sent before any URL work, so a later exception still has a
                // matching start entry.
                ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(_logType, Packets.PurchaseCommand.Click, StepStatus.Start)
                    .AddText("Message", $"type:{_type}")
                    .AddText("Type", "xsolla"), false);
                
                string xsollaUrl = string.Empty;
                if (1 == _type)
                {
                    // Types 1 and 3 build the same request with ver 2; only the p value in the URL
                    // differs.
                    var version = new PurchaseRequest
                    {
                        uid = Singleton2<UserAccount>.Instance.GetUserId(),
                        email = Singleton2<UserAccount>.Instance.GetEmail(),
                        id = _vParam.GetString("item_id"),
                        ver = 2
                    };

                    // Compact JSON is passed through EncodeSessionPayload, and the result goes
                    // into the value query parameter as returned.
                    var xsollaAuthorizationVersionJson = JsonConvert.SerializeObject(version, Formatting.None);
                    var encryptedAesData = NumberFormatting.EncodeSessionPayload(xsollaAuthorizationVersionJson);
                    xsollaUrl = $"{ApiClient.Domains.ExternalWebUrl}/xsolla?p=1&value={encryptedAesData}";
                }
                else if (3 == _type)
                {
                    var version = new PurchaseRequest()
                    {
                        uid = Singleton2<UserAccount>.Instance.GetUserId(),
                        email = Singleton2<UserAccount>.Instance.GetEmail(),
                        id = _vParam.GetString("item_id"),
                        ver = 2
                    };

                    var xsollaAuthorizationVersionJson = JsonConvert.SerializeObject(version, Formatting.None);
                    var encryptedAesData = NumberFormatting.EncodeSessionPayload(xsollaAuthorizationVersionJson);
                    xsollaUrl = $"{ApiClient.Domains.ExternalWebUrl}/xsolla?p=3&value={encryptedAesData}";
                }
                else
                {
                    // Other types pass the whole parameter set to BuildMembershipPurchaseQuery
                    // instead of a serialized request.
                    xsollaUrl = $"{ApiClient.Domains.ExternalWebUrl}/xsolla?value={NumberFormatting.BuildMembershipPurchaseQuery(_vParam)}"; 
                }
                
                ApiClient.OpenInBrowser(xsollaUrl);
                
                // Only the part before '?' is logged, so the encoded payload stays out of the log:
                // ".../xsolla?p=1&value=..." logs as ".../xsolla".
                ProjectExtensions.SendRumLogNow(RumLogData.CreateInAppLog(_logType, Packets.PurchaseCommand.Click, StepStatus.Succeeded)
                    .AddText("Message", $"url:{xsollaUrl.Split('?')[0]}")
                    .AddText("Type", "xsolla"), false);
            }
            catch (Exception ex)
            {
                // A failure in building, encoding or opening the URL is logged here, and the popup
                // stays open.
                ProjectExtensions.SendRumLog(RumLogData.CreateInAppLog(_logType, Packets.PurchaseCommand.Click, StepStatus.Exception).AddExceptionDetail(ex), false);
            }
        }
        
        /// <summary>
        /// Serialized with its property names as the JSON keys, so renaming a property changes the
        /// request payload.
        /// </summary>
        public class PurchaseRequest
        {
            public string uid { get; set; }
            public string email { get; set; }
            public string id { get; set; }
            public int ver { get; set; }
        }

        public class UserSessionInfo
        {
            public string uid { get; set; }
            public string email { get; set; }
            public string grade { get; set; }
            public string login_session_key { get; set; }
            public string exp_dt { get; set; }
            public string ver { get; set; }
        }
    }
}

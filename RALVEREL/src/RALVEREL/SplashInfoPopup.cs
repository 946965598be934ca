/*
 * A splash info popup. ShowPopup returns false when no _vParam is set, but only after the base
 * show has already run. Start makes the more-info button open an external URL read from the
 * localized "link_splash_url" entry.
 */
using Lofelt.NiceVibrations;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class SplashInfoPopup : CenterHorizonPopupMonoBehaviour
    {
        [SerializeReference]
        Button _moreInfoButton;

        public override bool ShowPopup()
        {
            base.ShowPopup();
            if (_vParam == null)
            {
                Logger.LogError("BuyInPopup", "ShowPopup - _vParam is null");
                return false;
            }

            return true;
        }

        protected override void Start()
        {
            base.Start();

            _moreInfoButton.onClick.AddListener(() => ApiClient.OpenExternalUrl(Singleton2<LocalizationManager>.Instance.Translate("link_splash_url")));
        }

        public override PopupType2 PopupType => PopupType2.SplashInfo;
    }
}

/*
 * Opens an external URL when the button is clicked. In LocKey mode _url is a localization key and
 * its translation is opened; in Raw mode _url is opened as written.
 */
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class UIOpenUrlButton : UIMonoBehaviour
    {
        public enum UrlType
        {
            LocKey,
            Raw,
        }

        [SerializeField] private UrlType _type = UrlType.LocKey;

        [SerializeField] private Button _button;

        [SerializeField] private string _url;

        /// <summary>
        /// The click handler is added only here in Awake, so _button must already be assigned when
        /// the object wakes.
        /// </summary>
        void Awake()
        {
            _button.onClick.AddListener(OnClick);
        }

        void OnClick()
        {
            switch (_type)
            {
                case UrlType.LocKey:
                    ApiClient.OpenExternalUrl(Singleton2<LocalizationManager>.Instance.Translate(_url));
                    break;
                case UrlType.Raw:
                    ApiClient.OpenExternalUrl(_url);
                    break;
                default:
                    break;
            }
        }
    }
}

/*
 * Shows one account-linkage button styled for a login provider. Binding copies the view model's
 * AuthType into SnsAuthType once, and the setter paints the button colour, icon, label and
 * description; clicks run the view model's LinkageCommand.
 */
using UnityEngine;
using UnityEngine.UI;
using RALVEREL.CyveRel.AccountLinkage;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Contexts;
using Loxodon.Framework.Commands;

namespace RALVEREL.CyveRel.AccountLinkage
{
    public class AccountLinkagePanel : ViewBase<AccountLinkViewModel>
    {
        /// <summary>
        /// 連携ボタン
        /// </summary>
        [SerializeField] Button _linkageButton;

        /// <summary>
        /// ボタン色変更用Image
        /// </summary>
        [SerializeField] Image _buttonImage;

        /// <summary>
        /// SNS識別用Image
        /// </summary>
        [SerializeField] Image _snsIconImage;

        /// <summary>
        /// 連携ボタンtext
        /// </summary>
        [SerializeField] Text _buttonText;

        /// <summary>
        /// 説明文text
        /// </summary>
        [SerializeField] Text _descText;

        /// <summary>
        /// 認証種別
        /// </summary>
        LoginProvider _snsAuthType;

        /// <summary>
        /// 認証種別
        /// </summary>
        public LoginProvider SnsAuthType
        {
            get { return _snsAuthType; }
            // All UI updates happen on assignment, so the serialized Image and Text fields must be
            // wired before the binding sets this value.
            set
            {
                _snsAuthType = value;
                // The colour is applied for every provider, including ones the switch below does
                // not handle.
                _buttonImage.color = ColorPalettes.SOColor.GetAccountLinkageColor(_snsAuthType);
                switch (_snsAuthType)
                {
                    case LoginProvider.google:
                        // The texts are translated once, when the value is set, and this class
                        // never refreshes them afterwards.
                        _snsIconImage.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_icon_social_google");
                        _buttonText.text = Singleton2<LocalizationManager>.Instance.Translate("btn_google_login");
                        _descText.text = Singleton2<LocalizationManager>.Instance.Translate("info_account_link_google");
                        break;
                    case LoginProvider.facebook:
                        _snsIconImage.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_icon_social_facebook");
                        _buttonText.text = Singleton2<LocalizationManager>.Instance.Translate("btn_facebook_login");
                        _descText.text = Singleton2<LocalizationManager>.Instance.Translate("info_account_link_facebook");
                        break;
                    case LoginProvider.apple:
                        _snsIconImage.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_icon_social_apple");
                        _buttonText.text = Singleton2<LocalizationManager>.Instance.Translate("btn_apple_login");
                        _descText.text = Singleton2<LocalizationManager>.Instance.Translate("info_account_link_apple");
                        break;
                    // Any other provider keeps whatever icon and texts were already shown.
                    default:
                        break;
                }
            }
        }
        protected override void BindRowFields(BindingSet<ViewBase<AccountLinkViewModel>, AccountLinkViewModel> bindingSet)
        {
            // OneTime reads AuthType once, so later changes to AuthType in the view model do not
            // restyle the panel.
            bindingSet.Bind(this).For(v => v.SnsAuthType).To(vm => vm.AuthType).OneTime();
            bindingSet.Bind(_linkageButton).For(v => v.onClick).To(vm => vm.LinkageCommand);
        }
    }
}

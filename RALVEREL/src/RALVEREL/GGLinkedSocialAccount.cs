/*
 * Fills one linked social account row with the provider's icon and the account email. The
 * Facebook, Google and Apple providers each load a fixed sprite from the "Load" atlas. Any other
 * provider keeps the previous sprite. The email always goes through the ellipsizing helper.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class GGLinkedSocialAccount : UIMonoBehaviour
    {
        [SerializeField] private Image  _iconImage;
        [SerializeField] private Text   _emailLabel;

        public LoginProvider2 AccountType { get; private set; }

        /// <summary>
        /// Update data of linked account.
        /// </summary>
        /// <param name="accountType">Account type.</param>
        /// <param name="email">Email.</param>
        public void UpdateUI(LoginProvider2 accountType, string email)
        {
            // Stored before the switch, so a provider without an icon is still recorded.
            AccountType = accountType;

            switch (accountType)
            {
                case LoginProvider2.facebook:
                    _iconImage.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_icon_field_social_facebook_Re");
                    break;
                case LoginProvider2.google:
                    _iconImage.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_icon_field_social_google_Re");
                    break;
                case LoginProvider2.apple:
                    _iconImage.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_icon_field_social_apple_Re");
                    break;
            }
            
            // Passes "..." as the ellipsis marker for the email text.
            UiTextHelpers.SetEllipsizedText(_emailLabel, email, "...");
        }
    }
}

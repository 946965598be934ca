/*
 * Shows the back background, table background and logo of a hand-history table. Display first
 * picks asset keys. Public tables (club number zero) are chosen by bounty, final or normal and get
 * a brand logo. Club tables are chosen by final table, bounty or table type and get a logo for the
 * game variant. Public tables may also get sprites straight from the brand's asset bundle, which
 * then take the place of the keys. Anything still missing is queued on the image loader and fades
 * in once loaded.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGameHandHistoryTableUI : UIMonoBehaviour
    {
        [SerializeField] private Image _back_bg_image;
        [SerializeField] private Image _table_bg_image;
        [SerializeField] private Image _logo_image;
        [SerializeField] private Image _brand_logo_image;
        [SerializeField] private GameObject[] _logo_pko_objs;

        /// <summary>
        /// When the loader accepts the key, the image is hidden until its sprite arrives and the
        /// callback fades it in. Otherwise the image's active state is left as it was.
        /// </summary>
        private void LoadImageWithFade(string key, Image image)
        {
            if (Singleton2<ImageLoader>.Instance.TryQueueSpriteForAddress(key, image, () => FadeInImage(image), true))
            {
                image.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Any running tween is killed first, so a repeated load restarts from alpha 0 and fades to
        /// full over 0.12 seconds. If the tween is killed early, OnKill still leaves the image
        /// opaque white.
        /// </summary>
        private static void FadeInImage(Image image)
        {
            image.gameObject.SetActive(true);
            image.DOKill();
            image.color = new Color(1f, 1f, 1f, 0f);
            image.DOFade(1f, 0.12f).SetEase(Ease.OutQuad).OnKill(() => image.color = Color.white);
        }

        public void Display(InGameHandHistoryPopup.HandHistoryShowData showData, HandHistoryLoader result)
        {
            // The defaults are the NLH ring-game backgrounds and no logo. The branches below
            // overwrite them, and the three sprites stay null on club tables.
            bool isPublic = false;
            string backBgKey = "ggi_HH_Table_NLH_Bg_RingGame";
            string tableBgKey = "ggi_HH_Table_NLH";
            string logoKey = "";
            Sprite brandLogoSprite = null;
            Sprite backBgSprite = null;
            Sprite tableBgSprite = null;

            // The PKO objects show only for progressive bounties, on public and club tables alike.
            foreach (GameObject obj in _logo_pko_objs)
            {
                obj.SetActive(showData.BountyTy == CountryGroup.Progressive);
            }

            if (NumberFormatting.IsZero(showData.ClubNo))
            {
                isPublic = true;
                // Any bounty type other than None2 wins over the final-table flag on public
                // tables.
                if (showData.BountyTy != CountryGroup.None2)
                {
                    backBgKey = "ggi_HH_Table_Bounty_Bg_Tournament";
                    tableBgKey = "ggi_HH_Table_Bounty";
                }
                else if (showData.IsPublicFinal)
                {
                    backBgKey = "ggi_HH_Table_Public_Bg_Final";
                    tableBgKey = "ggi_HH_Table_Public_Final";
                }
                else
                {
                    backBgKey = "ggi_HH_Table_Public_Bg_Normal";
                    tableBgKey = "ggi_HH_Table_Public_Normal";
                }

                // A null or empty brand name leaves logoKey empty, so no logo key is loaded later.
                if (!string.IsNullOrEmpty(showData.BrandName))
                {
                    // The AlraNo brand has its own key with the ggi_ prefix; other brands build a
                    // key from the brand name.
                    if ("AlraNo" == showData.BrandName)
                        logoKey = "ggi_HH_Brand_Logo_AlraNo";
                    else
                        logoKey = string.Format("HH_Brand_Logo_" + showData.BrandName);
                }
                else
                {
                    logoKey = "";
                }

                // These bundle lookups run whatever the bounty type. The back and table sprites
                // choose only between final and normal, so when found they replace the bounty keys
                // chosen above.
                brandLogoSprite = Singleton2<AssetBundleManager>.Instance.LoadSprite(showData.BrandName, string.Format("HH_Brand_Logo_{0}", showData.BrandName));
                backBgSprite = Singleton2<AssetBundleManager>.Instance.LoadSprite(showData.BrandName, showData.IsPublicFinal ? "HH_Table_Public_Bg_Final" : "HH_Table_Public_Bg_Normal");
                tableBgSprite = Singleton2<AssetBundleManager>.Instance.LoadSprite(showData.BrandName, showData.IsPublicFinal ? "HH_Table_Public_Final" : "HH_Table_Public_Normal");
            }
            else
            {
                // Variants not listed here leave logoKey empty, so club tables of those variants
                // show no logo.
                switch (PokerGameExtensions.GetVariant(showData.SiNo))
                {
                    case GameVariant2.Holdem:
                        logoKey = "ggi_HH_table_logo_NLH";
                        break;
                    case GameVariant2.Omaha4:
                        logoKey = "ggi_HH_table_logo_PLO";
                        break;
                    case GameVariant2.Omaha5:
                        logoKey = "ggi_HH_table_logo_PLO5";
                        break;
                    case GameVariant2.Omaha6:
                        logoKey = "ggi_HH_table_logo_PLO6";
                        break;
                    case GameVariant2.Omaha4HL:
                        logoKey = "ggi_HH_table_logo_PLO_Hi-Lo";
                        break;
                    case GameVariant2.Omaha5HL:
                        logoKey = "ggi_HH_table_logo_PLO5_Hi-Lo";
                        break;
                    case GameVariant2.Omaha6HL:
                        logoKey = "ggi_HH_table_logo_PLO6_Hi-Lo";
                        break;
                    case GameVariant2.SixPlusHo:
                        logoKey = "ggi_HH_table_logo_SHO";
                        break;
                }

                // On club tables the final-table flag comes from the loaded hand history. It wins
                // over bounty, which in turn wins over table type.
                if (result.Table.IsFinalTable)
                {
                    backBgKey = "ggi_HH_Table_Final_BG";
                    tableBgKey = "ggi_HH_Table_Final";
                }
                else if (showData.BountyTy != CountryGroup.None2)
                {
                    backBgKey = "ggi_HH_Table_Bounty_Bg_Tournament";
                    tableBgKey = "ggi_HH_Table_Bounty";
                }
                else
                {
                    // Ring tables get RingGame backgrounds and MTT and SNG share Tournament ones.
                    // Every Omaha size and Hi-Lo form shares the PLO table, and unlisted types
                    // fall back to NLH ring.
                    switch (showData.SiNo)
                    {
                        case TableTypeId.HO_RING:
                            backBgKey = "ggi_HH_Table_NLH_Bg_RingGame";
                            tableBgKey = "ggi_HH_Table_NLH";
                            break;
                        case TableTypeId.HO_MTT:
                        case TableTypeId.HO_SNG:
                            backBgKey = "ggi_HH_Table_NLH_Bg_Tournament";
                            tableBgKey = "ggi_HH_Table_NLH";
                            break;
                        case TableTypeId.SHO_RING:
                            backBgKey = "ggi_HH_Table_ShortDeck_Bg_RingGame";
                            tableBgKey = "ggi_HH_Table_ShortDeck";
                            break;
                        case TableTypeId.SHO_MTT:
                        case TableTypeId.SHO_SNG:
                            backBgKey = "ggi_HH_Table_ShortDeck_Bg_Tournament";
                            tableBgKey = "ggi_HH_Table_ShortDeck";
                            break;
                        case TableTypeId.OM4_RING:
                        case TableTypeId.OM5_RING:
                        case TableTypeId.OM6_RING:
                        case TableTypeId.OM4HL_RING:
                        case TableTypeId.OM5HL_RING:
                        case TableTypeId.OM6HL_RING:
                            backBgKey = "ggi_HH_Table_PLO_Bg_RingGame";
                            tableBgKey = "ggi_HH_Table_PLO";
                            break;
                        case TableTypeId.OM4_MTT:
                        case TableTypeId.OM5_MTT:
                        case TableTypeId.OM6_MTT:
                        case TableTypeId.OM4HL_MTT:
                        case TableTypeId.OM5HL_MTT:
                        case TableTypeId.OM6HL_MTT:
                        case TableTypeId.OM4_SNG:
                        case TableTypeId.OM5_SNG:
                        case TableTypeId.OM6_SNG:
                        case TableTypeId.OM4HL_SNG:
                        case TableTypeId.OM5HL_SNG:
                        case TableTypeId.OM6HL_SNG:
                            backBgKey = "ggi_HH_Table_PLO_Bg_Tournament";
                            tableBgKey = "ggi_HH_Table_PLO";
                            break;
                        default:
                            backBgKey = "ggi_HH_Table_NLH_Bg_RingGame";
                            tableBgKey = "ggi_HH_Table_NLH";
                            break;
                    }
                }
            }

            // Only one logo image is used per table; the other is hidden. On a public table with
            // neither a bundle sprite nor a key, the brand logo image keeps its earlier state and
            // sprite.
            if (isPublic)
            {
                _logo_image.gameObject.SetActive(false);
                if (brandLogoSprite != null)
                {
                    _brand_logo_image.sprite = brandLogoSprite;
                    _brand_logo_image.gameObject.SetActive(true);
                }
                else if (!string.IsNullOrWhiteSpace(logoKey))
                {
                    LoadImageWithFade(logoKey, _brand_logo_image);
                }
            }
            else
            {
                _brand_logo_image.gameObject.SetActive(false);
                if (!string.IsNullOrWhiteSpace(logoKey))
                {
                    LoadImageWithFade(logoKey, _logo_image);
                }
            }

            // A bundle sprite is set at once, with no fade and no change to active state. Club
            // tables and missing bundle sprites go through the loader.
            if (backBgSprite == null)
                LoadImageWithFade(backBgKey, _back_bg_image);
            else
                _back_bg_image.sprite = backBgSprite;

            if (tableBgSprite == null)
                LoadImageWithFade(tableBgKey, _table_bg_image);
            else
                _table_bg_image.sprite = tableBgSprite;
        }
    }
}

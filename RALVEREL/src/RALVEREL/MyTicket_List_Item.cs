/*
 * Shows one owned ticket in a list, in one of two layouts. Tickets whose image name is ticketg2,
 * ticketg1, ticketgf or ticketga use the "after" layout, with a fixed atlas sprite and per-name
 * text colours, and then return early. Every other ticket uses the "before" layout. Its colours
 * come from fixed ticketg constants or from a per-image CSV colour entry, and its sprite is tried
 * first from an asset bundle. It also gets an eligibility line built from satl_stage or
 * membership. SetDisp is the only entry point.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class MyTicket_List_Item : MonoBehaviour
    {
        /// <summary>
        /// After SetDisp runs on a non-null ticket, exactly one of these two roots is active.
        /// </summary>
        [SerializeField] private GameObject _before_ticket_obj = null;
        [SerializeField] private GameObject _after_ticket_obj = null;

        /// <summary>
        /// Fields of the "before" layout; only this layout has an eligibility content text.
        /// </summary>
        [SerializeField] private Text _ticket_expire_text = null;
        [SerializeField] private Image _ticket_type_image = null;
        [SerializeField] private Text _ticket_eligibilly_text = null;
        [SerializeField] private Text _ticket_expire_title_text = null;
        [SerializeField] private Text _ticket_eligibilly_title_text = null;

        /// <summary>
        /// Fields of the "after" layout, which shows an expiry but no eligibility content.
        /// </summary>
        [SerializeField] private Text _after_ticket_expire_text = null;
        [SerializeField] private Image _after_ticket_type_image = null;
        [SerializeField] private Text _after_ticket_expire_title_text = null;
        [SerializeField] private Text _after_ticket_eligibilly_title_text = null;

        public void SetDisp(ClubPackets.P_My_Ticket my_ticket) 
        {
            // Null input returns without touching either layout, so the item keeps whatever it
            // last showed.
            if (my_ticket == null) 
            {
                return;
            }

            // Only these four image names select the "after" layout; anything else, including
            // plain "ticketg", falls through to the "before" layout.
            if (my_ticket.ticket_img.ToString() == "ticketg2" ||
                my_ticket.ticket_img.ToString() == "ticketg1" ||
                my_ticket.ticket_img.ToString() == "ticketgf" ||
                my_ticket.ticket_img.ToString() == "ticketga"
            ) 
            {
                string img_name = my_ticket.ticket_img.ToString();
                // Each of the four names maps to its atlas sprite name by adding the "ggi_"
                // prefix; for example, "ticketgf" becomes "ggi_ticketgf".
                if (my_ticket.ticket_img.ToString() == "ticketg2") 
                {
                    img_name = "ggi_ticketg2";
                } 
                else if (my_ticket.ticket_img.ToString() == "ticketg1") 
                {
                    img_name = "ggi_ticketg1";
                } 
                else if (my_ticket.ticket_img.ToString() == "ticketgf") 
                {
                    img_name = "ggi_ticketgf";
                } 
                else if (my_ticket.ticket_img.ToString() == "ticketga") 
                {
                    img_name = "ggi_ticketga";
                }

                _before_ticket_obj.SetActive(false);
                _after_ticket_obj.SetActive(true);

                // An expire of 0 shows the localized unlimited label; any other value is formatted
                // as a Unix time.
                if (my_ticket.expire == 0)
                {
                    _after_ticket_expire_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_rebuy_unlimit");
                }
                else
                {
                    _after_ticket_expire_text.text = TimeHelpers.FormatUnixFullMonthDayTime(my_ticket.expire);
                }

                // ticketg2, ticketgf and ticketga have their own colour constants; ticketg1
                // reaches the final branch and takes the ticketg colours.
                if (my_ticket.ticket_img.ToString() == "ticketg2")
                {
                    _after_ticket_expire_title_text.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DEFAULT_TICKETG2_ITEM_TITLE_TEXT_COLOR, "#000000FF");
                    _after_ticket_eligibilly_title_text.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DEFAULT_TICKETG2_ITEM_TITLE_TEXT_COLOR, "#000000FF");
                    _after_ticket_expire_text.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DEFAULT_TICKETG2_ITEM_CONTENT_TEXT_COLOR, "#000000FF");
                }
                else if (my_ticket.ticket_img.ToString() == "ticketgf")
                {
                    _after_ticket_expire_title_text.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DEFAULT_TICKETGF_ITEM_TITLE_TEXT_COLOR, "#000000FF");
                    _after_ticket_eligibilly_title_text.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DEFAULT_TICKETGF_ITEM_TITLE_TEXT_COLOR, "#000000FF");
                    _after_ticket_expire_text.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DEFAULT_TICKETGF_ITEM_CONTENT_TEXT_COLOR, "#000000FF");
                }
                else if (my_ticket.ticket_img.ToString() == "ticketga")
                {
                    _after_ticket_expire_title_text.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DEFAULT_TICKETGA_ITEM_TITLE_TEXT_COLOR, "#000000FF");
                    _after_ticket_eligibilly_title_text.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DEFAULT_TICKETGA_ITEM_TITLE_TEXT_COLOR, "#000000FF");
                    _after_ticket_expire_text.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DEFAULT_TICKETGA_ITEM_CONTENT_TEXT_COLOR, "#000000FF");
                }
                else
                {
                    _after_ticket_expire_title_text.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DEFAULT_TICKETG_ITEM_TITLE_TEXT_COLOR, "#000000FF");
                    _after_ticket_eligibilly_title_text.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DEFAULT_TICKETG_ITEM_TITLE_TEXT_COLOR, "#000000FF");
                    _after_ticket_expire_text.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DEFAULT_TICKETG_ITEM_CONTENT_TEXT_COLOR, "#000000FF");
                }

                // In this layout the sprite always comes from the "Load" atlas, and no asset
                // bundle lookup is made.
                _after_ticket_type_image.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", img_name);

                return;
            }
            else
            {
                _before_ticket_obj.SetActive(true);
                _after_ticket_obj.SetActive(false);
            }
            

            // ticket_expiration_title
            if (my_ticket.expire == 0)
            {
                // The same rule as in the other layout applies: 0 means unlimited.
                _ticket_expire_text.text = Singleton2<LocalizationManager>.Instance.Translate("label_rebuy_unlimit");
            }
            else
            {
                _ticket_expire_text.text = TimeHelpers.FormatUnixFullMonthDayTime(my_ticket.expire);
            }

            // Only the exact name "ticketg" uses fixed colour constants; any other name reads four
            // colours from its CSV ticket entry, passing a default constant to each GetColor.
            if (string.Equals("ticketg", my_ticket.ticket_img))
            {
                _ticket_expire_title_text.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DEFAULT_TICKETG_ITEM_TITLE_TEXT_COLOR, "#000000FF");
                _ticket_eligibilly_title_text.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DEFAULT_TICKETG_ITEM_TITLE_TEXT_COLOR, "#000000FF");
                _ticket_expire_text.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DEFAULT_TICKETG_ITEM_CONTENT_TEXT_COLOR, "#000000FF");
                _ticket_eligibilly_text.color = NumberFormatting.ParseHexColor(ColorPalettes.Color.DEFAULT_TICKETG_ITEM_CONTENT_TEXT_COLOR, "#000000FF");
            }
            else
            {
                var ticketColorInfo = ColorPalettes.CsvColor.Ticket.GetOrCreate(my_ticket.ticket_img);
                _ticket_expire_title_text.color = ticketColorInfo.ExpireTitleText.GetColor(ColorPalettes.Color.DEFAULT_TICKET_ITEM_TITLE_TEXT_COLOR);
                _ticket_eligibilly_title_text.color = ticketColorInfo.EligibilityTitleText.GetColor(ColorPalettes.Color.DEFAULT_TICKET_ITEM_TITLE_TEXT_COLOR);
                _ticket_expire_text.color = ticketColorInfo.ExpireContentText.GetColor(ColorPalettes.Color.DEFAULT_TICKET_ITEM_CONTENT_TEXT_COLOR);
                _ticket_eligibilly_text.color = ticketColorInfo.EligibilityContentText.GetColor(ColorPalettes.Color.DEFAULT_TICKET_ITEM_CONTENT_TEXT_COLOR);
            }

            // ticket_img
            string sprite_name = "ggi_ticket0";
            // The atlas fallback is "ggi_ticketg" for "ticketg" and "ggi_ticket0" for every other
            // name.
            if (my_ticket.ticket_img.ToString() == "ticketg")
            {
                sprite_name = "ggi_ticketg";
            }

            // A sprite from the asset bundle manager wins, and the atlas fallback is used only
            // when that returns null. For example, for a name "ticket5" the bundle is asked for
            // "ticket_ticket5", and "ggi_ticket0" is the fallback.
            var sprite_ticket_img = Singleton2<AssetBundleManager>.Instance.LoadSprite(my_ticket.ticket_img, $"ticket_{my_ticket.ticket_img}");
            _ticket_type_image.sprite = sprite_ticket_img == null ? FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", sprite_name) : sprite_ticket_img;

            // Stays empty when satl_stage is none and membership is neither standard nor platinum,
            // or when satl_stage matches none of the listed stages.
            string stage_name = "";

            // When satl_stage is none, the membership label is used; any of the listed stages
            // takes precedence over membership.
            if (my_ticket.satl_stage == LevelStage.none)
            {
                if (my_ticket.ticket_membership == TicketTier.standard)
                {
                    stage_name = Singleton2<LocalizationManager>.Instance.Translate("label_gold");
                }
                else if (my_ticket.ticket_membership == TicketTier.platinum)
                {
                    stage_name = Singleton2<LocalizationManager>.Instance.Translate("label_platinum");
                }

            }
            else if (my_ticket.satl_stage == LevelStage.stage_1)
            {
                stage_name = Singleton2<LocalizationManager>.Instance.Translate("label_stage_1");
            }
            else if (my_ticket.satl_stage == LevelStage.stage_2)
            {
                stage_name = Singleton2<LocalizationManager>.Instance.Translate("label_stage_2");
            }
            else if (my_ticket.satl_stage == LevelStage.stage_3)
            {
                stage_name = Singleton2<LocalizationManager>.Instance.Translate("label_stage_3");
            }
            else if (my_ticket.satl_stage == LevelStage.stage_final)
            {
                stage_name = Singleton2<LocalizationManager>.Instance.Translate("label_final_stage");
            }

            // Generic tickets wrap the stage name in the eligibility format, "ticket0" wraps it in
            // a second format, and all others show the bare stage name. For example, a non-generic
            // "ticket0" at stage_2 gets label_alrano_ticket formatted with the translated
            // label_stage_2.
            _ticket_eligibilly_text.text = my_ticket.is_generic_ticket ? string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_ticket_eligibility"), stage_name) :
                my_ticket.ticket_img.ToString() == "ticket0" ? string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_alrano_ticket"), stage_name) : stage_name;
        }
    }
}

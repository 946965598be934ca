/*
 * Styles one ticket entry of the ticket history popup from a P_Ticket. The ticket kind, looked up
 * from the user account by ticket number, chooses a background sprite from the "Load" atlas plus
 * the colours of the texts and the count badge. Three stage kinds have their own styling. Any
 * other kind logs an error and leaves the current sprite and colours as they were. The count text
 * is set in every non-null case, using a singular or plural localized format.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class TicketHistoryPopup_UpperItem : MonoBehaviour
    {
        [SerializeField] Image _main_bg_img;                    //배경 이미지
        [SerializeField] Text _eligibility_text;                //응모권이용안내 텍스트
        [SerializeField] Text _expire_date_text;                //유효기간 텍스트
        [SerializeField] Text _date_text;                       //10.23 데이트 텍스트
        [SerializeField] Image _ticket_num_bg_img;              //응모권 숫자 텍스트 배경 이미지
        [SerializeField] Text _ticket_num_text;                 //응모권 몇개 텍스트

        /// <summary>
        /// 티켓 데이터 셋팅 함수
        /// </summary>
        /// <param name="ticket_data">[IN] 티켓 정보</param>
        public void SetItemData(ClubPackets.P_Ticket ticket_data)
        {
            // A null ticket leaves the item unchanged.
            if (ticket_data == null)
                return;

            // The kind is not read from the packet; UserAccount resolves it from ticket_no.
            switch (Singleton2<UserAccount>.Instance.GetTicketType(ticket_data.ticket_no))
            {
                case ItemKind.stage_1_ticket:
                    _main_bg_img.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_ticket_Stage1");
                    _eligibility_text.color = NumberFormatting.ParseHexColor("#c3c9d9", "#000000FF");
                    _expire_date_text.color = NumberFormatting.ParseHexColor("#b8bdc9", "#000000FF");
                    _date_text.color = NumberFormatting.ParseHexColor("#ffffff", "#000000FF");
                    _ticket_num_bg_img.color = NumberFormatting.ParseHexColor("#ebedee", "#000000FF");
                    // The count text colour is the same in all three kinds; only the background
                    // sprite and the other colours differ between them.
                    _ticket_num_text.color = NumberFormatting.ParseHexColor("#0a0a0a", "#000000FF");
                    break;
                case ItemKind.stage_2_ticket:
                    _main_bg_img.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_ticket_Stage2");
                    _eligibility_text.color = NumberFormatting.ParseHexColor("#decfc0", "#000000FF");
                    _expire_date_text.color = NumberFormatting.ParseHexColor("#af9b8a", "#000000FF");
                    _date_text.color = NumberFormatting.ParseHexColor("#ede3da", "#000000FF");
                    _ticket_num_bg_img.color = NumberFormatting.ParseHexColor("#f4ede6", "#000000FF");
                    _ticket_num_text.color = NumberFormatting.ParseHexColor("#0a0a0a", "#000000FF");
                    break;
                case ItemKind.stage_final_ticket:
                    _main_bg_img.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetNAtlasSprite("Load", "ggi_ticket_FinalStage2");
                    _eligibility_text.color = NumberFormatting.ParseHexColor("#c8c6e3", "#000000FF");
                    _expire_date_text.color = NumberFormatting.ParseHexColor("#c8c7d0", "#000000FF");
                    _date_text.color = NumberFormatting.ParseHexColor("#d8e1fa", "#000000FF");
                    _ticket_num_bg_img.color = NumberFormatting.ParseHexColor("#e6e6f5", "#000000FF");
                    _ticket_num_text.color = NumberFormatting.ParseHexColor("#0a0a0a", "#000000FF");
                    break;
                default:
                    // Only logs, so whatever sprite and colours were set before stay in place.
                    Logger.LogError("TicketHistoryPopup_UpperItem", $"ticket currency none. ticket_no:{ticket_data.ticket_no}");
                    break;
            }

            // Counts of 0 or 1 use "label_ticket" and larger counts use "label_tickets", so a
            // count of 3 fills the plural format with 3.
            if (ticket_data.ticket_cnt <= 1)
            {
                _ticket_num_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_ticket"), ticket_data.ticket_cnt); //1 응모권
            }
            else
            {
                _ticket_num_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_tickets"), ticket_data.ticket_cnt);
            }
        }
    }
}

/*
 * Fills one ticket row from a live-ticket packet. It takes a brand-specific background and amount
 * colour from the asset bundle and colour palette, or else a default atlas sprite and colour. It
 * then writes the amount and a localized count label. A null ticket leaves the row unchanged.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class LiveTicketHistoryPopup_UpperItem : MonoBehaviour
	{
		private const string AmountTextColorDefault = "#3f4d54";

		[SerializeField]
		private Image _image;

		[SerializeField]
		private Text _amount_text;

		[SerializeField]
		private Text _ticket_cnt_text;

		public void SetItemData(ClubPackets.P_Live_Ticket ticket)
		{
			if (ticket == null)
			{
				return;
			}
			Sprite iconBundleImage = Singleton2<AssetBundleManager>.Instance.LoadSprite(ticket.brand_2, "BG_Ticket_" + ticket.brand_2);
			// The palette colour is applied only when the brand sprite loads, so the sprite and
			// the text colour always come from the same branch.
			if (null != iconBundleImage)
			{
				LiveEventColors liveEventColors = ColorPalettes.CsvColor.LiveEvent.GetOrCreate(ticket.brand_2);
				_image.sprite = iconBundleImage;
				_amount_text.color = liveEventColors.AmountText.GetColor(AmountTextColorDefault);
			}
			else
			{
				_image.sprite = SpriteAtlasUGUIManager.Instance.GetNAtlasSprite("Load", "ggi_ticket_default_Re");
				_amount_text.color = NumberFormatting.ParseHexColor(AmountTextColorDefault, "#000000FF");
			}
			_amount_text.text = NumberFormatting.FormatDollarsFromCents(ticket.ticket_value);
			// Counts of 1 or less, including 0, use the label_ticket key. A count of 3 uses
			// label_tickets, with the count as the single format argument.
			if (1 >= ticket.ticket_cnt)
			{
				_ticket_cnt_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_ticket"), ticket.ticket_cnt);
			}
			else
			{
				_ticket_cnt_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_tickets"), ticket.ticket_cnt);
			}
		}
	}
}

/*
 * Shows a chat message's text and a time/status label chosen from its send_type. A missing item,
 * model data or info leaves the row as base.SetDisp set it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class InGameChatItemTextMine : InGameChatItem
	{
		[SerializeField]
		private Text _msgText;
		[SerializeField]
		private Text _timeText;

		public override void SetDisp(InGameChatEmojiScroll.ChatItemModel item)
		{
			base.SetDisp(item);
			if (item == null || item.modelData == null)
			{
				return;
			}
			ChatMessage info = item.modelData.info;
			if (info == null)
			{
				return;
			}
			_msgText.text = info.msg;
			// The label is hidden only for error. For statuses other than sending, complete and
			// end, its text stays as it was.
			_timeText.gameObject.SetActive(SendStatus.error != info.send_type);
			if (SendStatus.sending == info.send_type)
			{
				_timeText.text = Singleton2<LocalizationManager>.Instance.Translate("label_chat_sending");
			}
			else if (SendStatus.complete == info.send_type || SendStatus.end == info.send_type)
			{
				_timeText.text = TimeHelpers.FormatUnixTime12Hour(info.msg_time);
			}
		}
	}
}

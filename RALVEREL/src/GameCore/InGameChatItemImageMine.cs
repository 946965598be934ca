/*
 * Shows one of the local player's own emoji chat messages: after the base item setup it picks the
 * emoji sprite named by the message text and shows the send time in 12-hour form.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGameChatItemImageMine : InGameChatItem
    {
        [SerializeField]
        private Image _emojiImage;

        [SerializeField]
        private Text _timeText;

        public override void SetDisp(InGameChatEmojiScroll.ChatItemModel _data)
        {
            base.SetDisp(_data);

            // A missing model or message leaves only what the base display set.
            if (_data == null || _data.modelData == null)
            {
                return;
            }

            ChatMessage info = _data.modelData.info;
            if (info == null)
            {
                return;
            }

            _emojiImage.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(info.msg);
            _timeText.text = TimeHelpers.FormatUnixTime12Hour(info.msg_time);
        }
    }
}

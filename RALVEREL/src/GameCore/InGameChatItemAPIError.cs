/*
 * Renders one chat entry whose send failed or is still pending, either as a text bubble or as an
 * emoji, with resend and delete buttons. SetDisp accepts only the API-error model. It copies the
 * model's two callbacks and the message's send index, switches on the matching body and fills its
 * text, sprite and time label. Start wires the buttons once, and each click passes the index
 * stored by the latest SetDisp to the owner's callback.
 */
using tortenia;
using static LiveTourPackets;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGameChatItemApiError : InGameChatItem
    {
        #region inspector

        //보내기 재시도 버튼
        [SerializeField] private Button _resendButton;

        //보내기 삭제 버튼
        [SerializeField] private Button _deleteButton;

        [SerializeField] private GameObject _emojiGo;
        [SerializeField] private Image _emojiImage;
        [SerializeField] private Text _emojiTimeText;

        [SerializeField] private GameObject _textGo;
        [SerializeField] private Text _msgText;
        [SerializeField] private Text _textTimeText;

        #endregion //inspector

        /// <summary>
        /// Callbacks supplied by the model; both receive the send index of the message this item
        /// shows.
        /// </summary>
        private UnityAction<long> _onResend = null;
        private UnityAction<long> _onDelete = null;

        /// <summary>
        /// Send index of the displayed message, overwritten on each SetDisp call and handed to both
        /// callbacks.
        /// </summary>
        private long _sendIdx;

        protected void Start()
        {
            _resendButton.onClick.AddListener(OnClickSendButton);
            _deleteButton.onClick.AddListener(OnClickDeleteButton);
        }

        public override void SetDisp(InGameChatEmojiScroll.ChatItemModel model)
        {
            // Other model types, or a model without data, leave the item unchanged, including its
            // old callbacks.
            if (!(model is InGameChatEmojiScroll.ApiErrorItemModel data) || data.modelData == null)
                return;

            _onResend = data.OnResend;
            _onDelete = data.OnDelete;

            _sendIdx = data.modelData.info.send_idx;
            ChatMessage info = model.modelData.info;
            if (info == null)
                return;

            _textGo.SetActive(model.modelData.info.type == ChatItemKind.chat_bubble);
            _emojiGo.SetActive(model.modelData.info.type == ChatItemKind.Emoji);

            if (model.modelData.info.type == ChatItemKind.chat_bubble)
            {
                _msgText.text = info.msg;
                // The time label is hidden on error. It shows the localized sending label while
                // sending and a 12-hour time once complete or ended. Any other state keeps the
                // previous text.
                _textTimeText.gameObject.SetActive(SendStatus.error != info.send_type);
                if (SendStatus.sending == info.send_type)
                {
                    _textTimeText.text = Singleton2<LocalizationManager>.Instance.Translate("label_chat_sending");
                }
                else if (SendStatus.complete == info.send_type || SendStatus.end == info.send_type)
                {
                    _textTimeText.text = TimeHelpers.FormatUnixTime12Hour(info.msg_time);
                }
            }
            else
            {
                _emojiImage.sprite = FSMonoSingleton<SpriteAtlasUGUIManager>.Instance.GetEmojiSprite(info.msg);
                _emojiTimeText.text = TimeHelpers.FormatUnixTime12Hour(info.msg_time);
            }
        }

        private void OnClickSendButton()
        {
            _onResend.Invoke(_sendIdx);
        }

        private void OnClickDeleteButton()
        {
            _onDelete.Invoke(_sendIdx);
        }
    }
}

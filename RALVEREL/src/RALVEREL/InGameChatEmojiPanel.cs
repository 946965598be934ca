/*
 * Drives the in-game table chat panel: sending text and emojis, showing the message list, and
 * showing chat-block notices. Init stores the table key, hooks resetData to the scroll's
 * Initialized event and asks the server for earlier chats. Server replies reach ResDataInfo, which
 * passes send and history responses to restrictChatCheck and live chat events to addChatPanel.
 * restrictChatCheck updates _blockTime from the error code before UpdateChatWarningPopup shows or
 * hides the inputs, so typing stays disabled until a reply with no error arrives for an
 * unrestricted table. resetData rebuilds the full list from the table's stored chats and gives
 * failed sends resend and delete actions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGameChatEmojiPanel : BaseView
    {
        [SerializeField] 
        protected InGameChatEmojiScroll _scroll;

        [SerializeField] 
        private Button _sendButton;

        [SerializeField] 
        private Button[] _emojiButtons;

        [SerializeField] 
        private InputField _inputField;

        [SerializeField]
        private GameObject _block_message_obj;
        
        [SerializeField]
        private GameObject _inputGo;
        
        [SerializeField]
        private GameObject _emojiGo;
        
        [SerializeField]
        private Text _block_message_text;

        /// <summary>
        /// Unix time when the current chat block ends; zero means either a block with no end or no
        /// block at all.
        /// </summary>
        [SerializeField] 
        private long _blockTime;

        /// <summary>
        /// Key of the table whose chats this panel sends and shows, set by Init.
        /// </summary>
        private long _gcKey;
        
        /// <summary>
        /// When true, an error-free reply still hides the text input and leaves only the emojis
        /// usable.
        /// </summary>
        private bool _isRestrictChat;

        private void Start()
        {
            _sendButton.onClick.AddListener(onClickSend);
            _inputField.onValueChanged.AddListener(onValueChanged);

            // Enter-to-send is wired only on standalone builds.
            if (AppEnvironment.IsStandaloneBuild())
            {
                _inputField.onSubmit.AddListener(onSummit);
            }

            for (int i = 0; i < _emojiButtons.Length; i++)
            {
                // Copies the loop index so each listener sends its own emoji instead of the last
                // value of i.
                int idx = i;
                _emojiButtons[i].onClick.AddListener(() => { onSendEmoji(idx); });
            }

            // Typing stays disabled until UpdateChatWarningPopup sees no_error on an unrestricted
            // table.
            _inputField.interactable = false;
        }

        private void onClickSend()
        {
            if (!checkInputField())
            {
                return;
            }

            // The text is cleared only when SendChat reports success, so a rejected send keeps
            // what the user typed; standalone builds then refocus the field for the next message.
            if (NetworkHub.Sender.SendChat(_gcKey, ChatItemKind.chat_bubble, _inputField.text))
            {
                _inputField.text = string.Empty;
                if (AppEnvironment.IsStandaloneBuild())
                {
                    _inputField.ActivateInputField();
                }
            }
        }

        private void onSendEmoji(int idx)
        {
            // Sends the emoji number 1-based as text: button index 0 sends "1", index 4 sends "5".
            NetworkHub.Sender.SendChat(_gcKey, ChatItemKind.Emoji, string.Format("{0}", idx + 1));
        }

        private bool checkSendBtn()
        {
            return UnityExtensions.IsValid(_inputField) && !string.IsNullOrWhiteSpace(_inputField.text);
        }

        public void Init(int guild_no, long gcKey, bool isRestrictChat)
        {
            Init(guild_no);
            _gcKey = gcKey;
            _isRestrictChat = isRestrictChat;
            // resetData runs each time the scroll raises Initialized, filling the list from the
            // table's stored chats.
            _scroll.Initialized += resetData;

            _sendButton.interactable = checkSendBtn();
            // The reply arrives in ResDataInfo as P_Chat_Before_RES.
            NetworkHub.Sender.GetChatBefore(_gcKey);
        }


        private bool checkInputField()
        {
            return UnityExtensions.IsValid(_inputField) && !string.IsNullOrWhiteSpace(_inputField.text);
        }


        private void onSummit(string obj)
        {
            onClickSend();
        }

        private void onValueChanged(string arg0)
        {
            // Keeps the send button enabled only while the text holds at least one non-whitespace
            // character.
            _sendButton.interactable = checkInputField();
        }

        /// <summary>
        /// Routes server packets by type; any other packet type is ignored.
        /// </summary>
        public override void ResDataInfo(tortenia.pk_encoder e)
        {
            //당일 최신 N개 채팅 받기 응답
            if (e is ClubPackets2.P_Chat_Before_RES chatBefore)
            {
                restrictChatCheck(chatBefore);
                return;
            }
            
            if (e is ClubPackets2.P_Chat_RES chatRes)
            {
                restrictChatCheck(chatRes);
                return;
            }

            //채팅 수신 이벤트
            if (e is ClubPackets2.P_Chat_INFO chatInfo)
            {
                addChatPanel(chatInfo);
                return;
            }
        }

        /// <summary>
        /// Block errors take the expiry time, no_error clears it, and any other code leaves
        /// _blockTime as it was before the popup is updated.
        /// </summary>
        private void restrictChatCheck(ClubPackets2.P_Chat_Before_RES chatBefore)
        {
            if (chatBefore.err_cd is ErrorCode.chat_block or ErrorCode.club_chat_block)
            {
                _blockTime = chatBefore.chat_block_expire_time;
            }
            else if (chatBefore.err_cd == ErrorCode.no_error)
            {
                _blockTime = 0;
            }
            UpdateChatWarningPopup(chatBefore.err_cd);
        }
        private void restrictChatCheck(ClubPackets2.P_Chat_RES chatRes)
        {
            if (chatRes.err_cd is ErrorCode.chat_block or ErrorCode.club_chat_block)
            {
                // Only the first expiry time in the array is used.
                _blockTime = chatRes.chat_block_expire_time[0];
            }
            else if (chatRes.err_cd == ErrorCode.api_fail_chat)
            {
                // A failed send rebuilds the list from the table's stored chats, so entries stored
                // with error status appear with resend and delete actions.
                resetData();
            }
            else if (chatRes.err_cd == ErrorCode.no_error)
            {
                _blockTime = 0;
            }
            UpdateChatWarningPopup(chatRes.err_cd);
        }

        /// <summary>
        /// Appends one live chat at the end of the list and scrolls to it, picking the item model
        /// by whether it is text and whether the sender is the current user.
        /// </summary>
        private void addChatPanel(ClubPackets2.P_Chat_INFO e)
        {
            var data = e.data;

            InGameChatEmojiScroll.ChatItemModel newItem = null;
            var isMyPack = data.user_no == Singleton2<UserAccount>.Instance.GetUserNo();

            // Any type other than chat_bubble is shown as an image item.
            if (data.type == ChatItemKind.chat_bubble)
            {
                if (!isMyPack)
                {
                    //다른사람 말풍선 팩
                    newItem = new InGameChatEmojiScroll.PlayerTextItemModel();
                    
                }
                else
                {
                    //내 말풍선 팩
                    newItem = new InGameChatEmojiScroll.MineTextItemModel();
                }
            }
            else
            {
                if (!isMyPack)
                {
                    //다른사람 이모지 팩
                    newItem = new InGameChatEmojiScroll.PlayerImageItemModel();
                }
                else
                {
                    //내 이모지 팩
                    newItem = new InGameChatEmojiScroll.MineImageItemModel();
                }
            }

            // Live chats are always wrapped with SendStatus.complete, so they never get the resend
            // and delete actions that resetData gives to error entries.
            newItem.modelData = new InGameChatEmojiScroll.ChatMessageModel()
            {
                info = new ChatMessage(SendStatus.complete, 0, data)
            };
            _scroll.Data.InsertOneAtEnd(newItem);
            _scroll.MoveLastIndex(false);
        }

        /// <summary>
        /// Both block codes hide the text and emoji inputs and show the notice; a _blockTime of 0
        /// selects the unlimited message, and otherwise the message is filled with the expiry's
        /// clock time and date. Codes other than the two block codes and no_error leave the UI
        /// unchanged.
        /// </summary>
        private void UpdateChatWarningPopup(ErrorCode errorCode)
        {
            if (errorCode == ErrorCode.club_chat_block)
            {
                _block_message_obj.SetActive(true);
                UnityExtensions.SetActiveIfChanged(_inputGo, false);
                UnityExtensions.SetActiveIfChanged(_emojiGo, false);
                if (_blockTime == 0)
                {
                    _block_message_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_club_chat_block_unlimited");
                }
                else
                {
                    _block_message_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_club_chat_block"),
                        TimeHelpers.FormatUnixClockTime(_blockTime), TimeHelpers.FormatUnixFullMonthDayYear(_blockTime));
                }
            }
            else if (errorCode == ErrorCode.chat_block)
            {
                _block_message_obj.SetActive(true);
                UnityExtensions.SetActiveIfChanged(_inputGo, false);
                UnityExtensions.SetActiveIfChanged(_emojiGo, false);
                if (_blockTime == 0)
                {
                    _block_message_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_chat_block_unlimited");
                }
                else
                {
                     _block_message_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_chat_block"),
                        TimeHelpers.FormatUnixClockTime(_blockTime), TimeHelpers.FormatUnixFullMonthDayYear(_blockTime));
                }
            }
            else if(errorCode == ErrorCode.no_error)
            {
                // A restricted table shows its notice and hides the text input but keeps the
                // emojis available.
                if (_isRestrictChat)
                {
                    _block_message_text.text = Singleton2<LocalizationManager>.Instance.Translate("msg_chat_block_table");
                    _block_message_obj.SetActive(true);
                    UnityExtensions.SetActiveIfChanged(_inputGo, false);
                    UnityExtensions.SetActiveIfChanged(_emojiGo, true);
                }
                else
                {
                    _block_message_obj.SetActive(false);
                    UnityExtensions.SetActiveIfChanged(_inputGo, true);
                    UnityExtensions.SetActiveIfChanged(_emojiGo, true);
                    // This is the only place that enables typing.
                    _inputField.interactable = true;
                }
            }
        }

        /// <summary>
        /// Rebuilds the whole list from the table's stored chats, and returns with no change if the
        /// scroll data, the table or its chat list is missing.
        /// </summary>
        private void resetData()
        {
            if (_scroll.Data == null)
            {
                return;
            }

            var tableData = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (tableData == null)
            {
                return;
            }

            var chatDatas = tableData.GetChats();
            if (chatDatas == null)
            {
                return;
            }

            // Old items are removed before the rebuilt list is inserted at index 0, so after the
            // rebuild the list holds exactly the stored chats.
            if (_scroll.Data.Count > 0)
            {
                _scroll.Data.RemoveItems(0, _scroll.Data.Count);
            }

            List<InGameChatEmojiScroll.ChatItemModel> newItems = new List<InGameChatEmojiScroll.ChatItemModel>();
            
            for (var i = 0; i < chatDatas.Count; i++)
            {
                var data = chatDatas[i];
                InGameChatEmojiScroll.ChatItemModel newItem = null;

                var isMyPack = data.user_no == Singleton2<UserAccount>.Instance.GetUserNo();
    
                // Error status takes precedence over type, so a failed text or emoji always
                // becomes an error item with resend and delete callbacks. For example, three
                // stored chats where only the second has error status give a text or image item,
                // then an ApiErrorItemModel, then another text or image item.
                if (data.send_type == SendStatus.error)
                {
                    newItem = new InGameChatEmojiScroll.ApiErrorItemModel
                    {
                        OnResend = onResendMsg,
                        OnDelete = deleteMsg,
                    };
                }
                else if (data.type == ChatItemKind.chat_bubble)
                {
                    if (!isMyPack)
                    {
                        //다른사람 말풍선 팩
                        newItem = new InGameChatEmojiScroll.PlayerTextItemModel();
                    
                    }
                    else
                    {
                        //내 말풍선 팩
                        newItem = new InGameChatEmojiScroll.MineTextItemModel();
                    }
                }
                else
                {
                    if (!isMyPack)
                    {
                        //다른사람 이모지 팩
                        newItem = new InGameChatEmojiScroll.PlayerImageItemModel();
                    }
                    else
                    {
                        //내 이모지 팩
                        newItem = new InGameChatEmojiScroll.MineImageItemModel();
                    }
                }

                newItem.modelData = new InGameChatEmojiScroll.ChatMessageModel()
                {
                    info = data
                };

                newItems.Add(newItem);
            }

            _scroll.Data.InsertItems(0, newItems);
            _scroll.MoveLastIndex(true);
        }

        /// <summary>
        /// Resends the failed entry with the given send_idx as a chat_bubble; entries that are not
        /// found or not in error status are ignored. The failed entry is removed from the table's
        /// store and the list rebuilt only after SendChat succeeds, so a failed resend leaves the
        /// entry in place.
        /// </summary>
        private void onResendMsg(long idx)
        {
            var targetScroll = _scroll.Data.FirstOrDefault(x => x.modelData.info.send_idx == idx);
            if (targetScroll?.modelData?.info == null)
            {
                return;
            }

            var info = targetScroll.modelData.info;
            if (info.send_type != SendStatus.error)
            {
                return;
            }

            if (NetworkHub.Sender.SendChat(_gcKey, ChatItemKind.chat_bubble, info.msg))
            {
                var chatDatas = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
                if (chatDatas == null)
                {
                    return;
                }

                chatDatas.RemoveChatBySendIdx(info.send_idx);
                resetData();
            }
        }

        /// <summary>
        /// Removes a failed entry by send_idx from the table's store and rebuilds the list; entries
        /// not in error status are left alone.
        /// </summary>
        private void deleteMsg(long idx)
        {
            var targetScroll = _scroll.Data.FirstOrDefault(x => x.modelData.info.send_idx == idx);
            if (targetScroll?.modelData?.info == null)
            {
                return;
            }

            var info = targetScroll.modelData.info;
            if (info.send_type != SendStatus.error)
            {
                return;
            }


            var chatDatas = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(_gcKey);
            if (chatDatas == null)
            {
                return;
            }

            chatDatas.RemoveChatBySendIdx(info.send_idx);
            resetData();
        }
    }
}

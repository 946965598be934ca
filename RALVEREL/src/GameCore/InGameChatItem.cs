/*
 * Base view for one row of the in-game chat and emoji scroll. Every hook receives the row's
 * ChatItemModel and has an empty body here, so a subclass overrides only the events it needs, and
 * calls to any other hook do nothing.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGameChatItem : MonoBehaviour
    {
        /// <summary>
        /// Public reference to the row's ContentSizeFitter, letting other code reach the component
        /// that sizes the row to its content.
        /// </summary>
        public ContentSizeFitter SizeFitter;

        public virtual void OnShow(InGameChatEmojiScroll.ChatItemModel model)
        {

        }
        public virtual void OnHide(InGameChatEmojiScroll.ChatItemModel model)
        {
        }
        /// <summary>
        /// SetDisp receives the model to render. Because the base body is empty, an override has to
        /// draw all of the row's content itself.
        /// </summary>
        public virtual void SetDisp(InGameChatEmojiScroll.ChatItemModel model)
        {
        }
        public virtual void OnSelect(InGameChatEmojiScroll.ChatItemModel model)
        {
        }
        public virtual void OnDeselect(InGameChatEmojiScroll.ChatItemModel model)
        {
        }
        public virtual void OnHighlight(InGameChatEmojiScroll.ChatItemModel model)
        {
        }
        public virtual void OnUnhighlight(InGameChatEmojiScroll.ChatItemModel model)
        {
        }
        public virtual void OnPress(InGameChatEmojiScroll.ChatItemModel model)
        {
        }
        public virtual void OnRelease(InGameChatEmojiScroll.ChatItemModel model)
        {
        }
        public virtual void OnEnter(InGameChatEmojiScroll.ChatItemModel model)
        {
        }
        public virtual void OnExit(InGameChatEmojiScroll.ChatItemModel model)
        {
        }
        public virtual void OnBegin(InGameChatEmojiScroll.ChatItemModel model)
        {
        }
        public virtual void OnEnd(InGameChatEmojiScroll.ChatItemModel model)
        {
        }
        public virtual void OnStart(InGameChatEmojiScroll.ChatItemModel model)
        {
        }
        public virtual void OnStop(InGameChatEmojiScroll.ChatItemModel model)
        {
        }
        public virtual void OnReset(InGameChatEmojiScroll.ChatItemModel model)
        {
        }
        public virtual void OnRefresh(InGameChatEmojiScroll.ChatItemModel model)
        {
        }
        public virtual void OnClear(InGameChatEmojiScroll.ChatItemModel model)
        {
        }
    }
}

/*
 * Shows another player's chat image item: after the base display, it writes the sender's avatar,
 * membership and nickname from data.modelData.info. It stops with nothing more set when the data,
 * model data or info is null, and the nickname goes to both the avatar widget and a separate text.
 */
using RALVEREL;
using RALVEREL.UI;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGameChatItemImagePlayer : InGameChatItemImageMine
    {
        [SerializeField] private UIAvatar _avatarUi;
        [SerializeField] private Text     _nicknameText;
        public override void SetDisp(InGameChatEmojiScroll.ChatItemModel data)
        {
            base.SetDisp(data);

            if (data?.modelData == null) return;
            var info = data.modelData.info;
            if (info == null) return;

            if (UnityExtensions.IsValid(_avatarUi))
            {
                _avatarUi.SetProfileImage(new ProfileImage(info.avatar, info.membership));
                _avatarUi.SetNickName(info.nickname);
            }

            _nicknameText.text = info.nickname;
        }
    }
}

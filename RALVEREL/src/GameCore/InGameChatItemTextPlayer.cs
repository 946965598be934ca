/*
 * Extends the own-message chat item for other players' messages. After the base display is set, it
 * adds the avatar image, membership and nickname taken from the message info.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class InGameChatItemTextPlayer : InGameChatItemTextMine
    {
        [SerializeField] UIAvatar _avatarUi;
        [SerializeField] Text _nicknameText;

        public override void SetDisp(InGameChatEmojiScroll.ChatItemModel dataModel)
        {
            base.SetDisp(dataModel);
            if (dataModel == null || dataModel.modelData == null) return;

            ChatMessage info = dataModel.modelData.info;
            if (info == null) return;
            // The avatar widget is optional, but the nickname text is set whether or not the
            // avatar is present.
            if(UnityExtensions.IsValid(_avatarUi))
            {
                _avatarUi.SetProfileImage(new ProfileImage(info.avatar, info.membership));
                _avatarUi.SetNickName(info.nickname);
            }

            _nicknameText.text = info.nickname;
        }
    }
}

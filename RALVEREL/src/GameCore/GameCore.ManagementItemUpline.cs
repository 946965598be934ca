/*
 * Shows an upline entry as either linked or not linked by switching two child objects; the linked
 * state also fills in the avatar, nickname and formatted member id from a profile.
 */
namespace RALVEREL{
    public class ManagementItemUpline : ManagementItem{
        public UIAvatar UIAvatar;
        public UnityEngine.UI.Text       TextNickname;
        public UnityEngine.UI.Text       TextId;
        public UnityEngine.GameObject    LinkedObj;
        public UnityEngine.GameObject    NotLinkedObj;

        /// <summary>
        /// Linked state is read back from LinkedObj's own active flag, so it follows whichever
        /// setter ran last.
        /// </summary>
        public bool IsLinked() => LinkedObj.activeSelf;
    
        public void SetUINotLinked(){
            LinkedObj.SetActive(false);
            NotLinkedObj.SetActive(true);
        }

        public void SetUILinked(UserProfile profile){
            LinkedObj.SetActive(true);
            NotLinkedObj.SetActive(false);
            UIAvatar.SetAvatarData(profile);
            TextNickname.text = profile.NickName;
            TextId.text = NumberFormatting.FormatMemberId(profile.Uid);
        }
}
}

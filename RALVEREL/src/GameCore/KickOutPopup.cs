/*
 * Popup that shows a user's avatar, nickname and ID and, on confirm, plays a click sound and sends
 * a kick-out request for that user. ShowPopup reads the user number and profile from the popup
 * parameters and stores the number, and Start wires the confirm button, so the request uses
 * whatever ShowPopup last stored.
 */
namespace RALVEREL
{
    using UnityEngine;
    using UnityEngine.UI;

    public class KickOutPopup : CenterHorizonPopupMonoBehaviour
    {
        public override PopupType2 PopupType => PopupType2.InGameKickOut;

        [SerializeField]
        private UIAvatar _avatarUi;

        [SerializeField]
        private Text _nickname_text;
        
        [SerializeField]
        private Text _user_id_text;

        /// <summary>
        /// Stays 0 until ShowPopup reads "user_no" from the parameters.
        /// </summary>
        private long _user_no = 0;

        private void BTN_Kick_RuleClick()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            // Sends the popup's gc key, the stored user number and a fixed tag string.
            NetworkHub.Sender.KickOutProfile(this._gcKey, this._user_no, "p9");
        }
        
        protected override void Start()
        {
            base.Start();
            // Added once in Start, so each confirm press sends one request.
            this._confirmButton.onClick.AddListener(this.BTN_Kick_RuleClick);
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();

            this._user_no = this._vParam.GetLong("user_no");
            var avatarData = this._vParam.Get<UserProfile>("avatar");
            if (UnityExtensions.IsValid(this._avatarUi))
            {
                this._avatarUi.SetAvatarData(avatarData);
            }

            this._nickname_text.text = avatarData.NickName;
            // For example, a "user_id" of abc is shown as "(ID : abc)".
            this._user_id_text.text = string.Format("(ID : {0})", this._vParam.GetText("user_id"));
            
            return true;
        }
    }
}

/*
 * Two-step popup for claiming a refer-a-friend reward by email. In step one, OnClickNext validates
 * the typed address and, if it is valid, copies it into step two for confirmation; OnClickPrev
 * goes back to step one. OnClickConfirm sends either the referee or the referrer reward request,
 * chosen by the referer_yn parameter read in ShowPopup, and then closes the popup.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Refer_A_Friend_Reward_Popup : BasePopupMonoBehaviour
    {
        [SerializeField] private InputField _input_user_id_inputField;
        [SerializeField] private Text _email_text;
        [SerializeField] private GameObject _step_one_obj;
        [SerializeField] private GameObject _step_two_obj;

        /// <summary>
        /// Both fields come from the popup parameters in ShowPopup; they decide which request
        /// OnClickConfirm sends and, for a referrer, the friend count it carries.
        /// </summary>
        bool _referer_yn = false;
        int _friend_cnt = 0;

        public override PopupType2 PopupType => PopupType2.ReferAFriendReward;

        // 아이디 입력 Next 버튼 클릭시,
        public void OnClickNext()
        {
            // Trim removes zero-width spaces only at the ends, so one that is pasted around the
            // address does not fail the email check.
            if (!NumberFormatting.IsValidEmail(_input_user_id_inputField.text.Trim('\u200B')))
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_incorrect_email"), MessageBoxKind.Warning, -1L);
                return;
            }
            else
            {
                _step_one_obj.SetActive(false);
                _step_two_obj.SetActive(true);
                // This text holds the address that OnClickConfirm sends, so whatever is shown here
                // is exactly what goes to the server.
                _email_text.text = _input_user_id_inputField.text.Trim('\u200B');
            }
        }
        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            ClosePopup();
        }

        public override void ClosePopup(bool immediate = false)
        {
            base.ClosePopup(immediate);
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();

            RectTransform popupRectTransform = transform.GetComponent<RectTransform>();
            if (popupRectTransform != null)
                UiTextHelpers.ResetOffsets(popupRectTransform);

            // Every opening starts at step one, whatever step was showing before.
            _step_one_obj.SetActive(true);
            _step_two_obj.SetActive(false);

            _referer_yn = _vParam.IsTrue("referer_yn");
            _friend_cnt = _vParam.GetInt("friend_cnt");

            return true;
        }

        // '이메일 주소 수정'버튼 클릭시,
        public void OnClickPrev()
        {
            _step_one_obj.SetActive(true);
            _step_two_obj.SetActive(false);
        }

        public void OnClickConfirm()
        {
            if (!_referer_yn)
            {
                NetworkHub.Sender.SendReferFriendRefereeReward(_email_text.text);
            }
            else
            {
                NetworkHub.Sender.SendReferFriendReferrerReward(_friend_cnt, _email_text.text);
            }
            OnClickClose();
        }
    }

}

/*
 * Popup that asks for a private-game table password. ShowPopup resets the rect offsets, reads the
 * club, tournament and table numbers from the popup parameters and hides both error objects before
 * showing. Typing clears errors and enables confirm from four characters, and confirm sends the
 * password with the stored numbers through the network sender. Closing plays a click sound and,
 * when a full-screen open animator is attached, first runs its move-out animation and calls
 * InBoxSystemInfoLockLobby(true) on the main lobby if one is found.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class Lobby_PrivateGame_Password_Popup : BasePopupMonoBehaviour
    {
        [SerializeField] private InputField _password_inputfield;

        [SerializeField] private GameObject _err1_obj;
        [SerializeField] private GameObject _err2_obj; 

        [SerializeField] private Button _confirm_btn; 

        public override void ClosePopup(bool fast = false)
        {
            base.ClosePopup(fast);
        }

        public override PopupType2 PopupType => PopupType2.PrivateGame_Password;

        /// <summary>
        /// These stay -1 until ShowPopup fills them from the popup parameters.
        /// </summary>
        int _club_no = -1;
        int _tour_no = -1;
        int _table_no = -1;

        /// <summary>
        /// Any non-empty input hides both errors, and confirm is enabled only at four or more
        /// characters; for example "123" keeps it disabled while "1234" enables it.
        /// </summary>
        public void OnValueChanged()
        {
            if (string.IsNullOrEmpty(_password_inputfield.text) == false)
            {
                ShowErrorMsg();
            }

            _confirm_btn.interactable = (_password_inputfield.text.Length >= 4) ? true : false;
        }

        /// <summary>
        /// The move-out animation runs to its end before the lobby call and the close; without the
        /// animator the coroutine goes straight to the lobby step.
        /// </summary>
        IEnumerator CoMoveOutFullScreen()
        {
            FullScreenPopupOpenAnimator open_ani = gameObject.GetComponent<FullScreenPopupOpenAnimator>();
            if (open_ani != null)
            {
                yield return StartCoroutine(open_ani.MoveOutFullScreen());
            }
            if (Singleton2<GameViewRegistry>.Instance.GetPageController().TryGetMainLobby(out var osa))
            {
                osa.InBoxSystemInfoLockLobby(true);
            }
            ClosePopup();
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

            // The coroutine closes the popup itself, so returning here keeps ClosePopup from
            // running twice.
            if (gameObject.GetComponent<FullScreenPopupOpenAnimator>() != null)
            {
                StartCoroutine(CoMoveOutFullScreen());
                return;
            }
            
            ClosePopup();
        }

        public override bool ShowPopup()
        {
            var rt = transform.GetComponent<RectTransform>();
            if (rt != null)
            {
                UiTextHelpers.ResetOffsets(rt);
            }

            _club_no = BundleExtensions.GetClubNo(_vParam, 0);
            _tour_no = _vParam.GetInt("tour_no");
            _table_no = _vParam.GetInt("table_no");

            ShowErrorMsg();

            return base.ShowPopup();
        }

        /// <summary>
        /// Both flags default to false, so a bare call hides both errors; SetActive is called only
        /// when the state actually changes.
        /// </summary>
        public void ShowErrorMsg(bool err1 = false, bool err2 = false)
        {
            if (_err1_obj.activeSelf != err1)
            {
                _err1_obj.SetActive(err1);
            }

            if (_err2_obj.activeSelf != err2)
            {
                _err2_obj.SetActive(err2);
            }
        }

        public void OnClickConfirm()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);

            // Empty input shows only the first error object and nothing is sent.
            if (string.IsNullOrEmpty(_password_inputfield.text))
            {
                ShowErrorMsg(true);
                return;
            }

            // send opensit
            NetworkHub.Sender.CheckClubPassword(_club_no, _tour_no, _table_no, _password_inputfield.text);
        }
    }
}

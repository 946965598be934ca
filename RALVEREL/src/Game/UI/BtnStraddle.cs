/*
 * Shows a straddle checkbox only when the local player is seated and playing at a table whose club
 * data enables straddle, and sends the checkbox state to the server as a seat option. InitData
 * must run before any click: it stores the lobby id that every send uses as its key, and it syncs
 * the box silently. Start wires the toggle to OnClick and the guide button to the straddle guide
 * popup.
 */
using System;
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;

namespace Game.UI
{
    public class BtnStraddle : MonoBehaviour
    {
        [SerializeField] private Toggle _checkBox = null;
        [SerializeField] private Button _guideButton = null;

        private void OnGuidePopUp()
        {
            Singleton2<PopupManager3>.Instance.ShowInGameGuide(GuideFactory.BuildGuide(TournamentFeature.Straddle, Array.Empty<string>()));
        }

        private void Start()
        {
            _checkBox.onValueChanged.AddListener(OnValueChanged);
            _guideButton.onClick.AddListener(OnGuidePopUp);
        }

        /// <summary>
        /// The bool argument is ignored; OnClick re-reads _checkBox.isOn, which already holds the
        /// new value.
        /// </summary>
        private void OnValueChanged(bool _)
        {
            OnClick();
        }

        /// <summary>
        /// Sends the WaitForBB flag using the straddle checkbox's current state.
        /// </summary>
        public void OnWaitForBBClick()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            NetworkHub.Sender.ChangeUserOption(_gcKey,
                SeatFlag.WaitForBB, _checkBox.isOn);
        }

        /// <summary>
        /// Stays -1 until InitData runs, so a send before that carries -1 as the key.
        /// </summary>
        private long _gcKey = -1;
        public void InitData(long lobbyID, HoldemTableViewModel clubGame)
        {
            _gcKey = lobbyID;

            var user = clubGame.GetMySeat();
            // Example: a seated player who is sitting out gets isShow false, and the button is
            // hidden whatever straddle_yn says.
            var isShow = user != null && !(user.IsNotPlaying() || user.IsSittingOut()) && clubGame.ClubDataInfo != null &&
                         clubGame.ClubDataInfo.straddle_yn;
            if (isShow)
            {
                // Setting the value without notifying keeps OnValueChanged from firing, which
                // would send the server the value it just supplied.
                _checkBox.SetIsOnWithoutNotify(user.IsStraddle);
            }
            gameObject.SetActive(isShow);
        }

        public void OnClick()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            NetworkHub.Sender.ChangeUserOption(_gcKey, SeatFlag.first_straddler, _checkBox.isOn);
        }
    }
}

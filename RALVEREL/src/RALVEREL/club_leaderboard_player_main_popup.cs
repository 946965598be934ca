/*
 * Popup that holds an array of leaderboard player panels and shows one of them at a time.
 * ShowPopup resets the rect offsets, reads the club number from the popup parameters, then selects
 * panel 0, and OnClickPanel switches between panels. Incoming list-update packets go to panel 0
 * while the leaderboard is in progress and to panel 1 otherwise, so the array needs at least two
 * entries. Closing plays a click sound and, when a full-screen animator is present, waits for its
 * slide-out before closing.
 */
using System;
using System.Collections;
using UnityEngine;

namespace RALVEREL
{
    public class club_leaderboard_player_main_popup : BasePopupMonoBehaviour
    {
        [SerializeField]
        club_leaderboard_player_main_panel[] _panels;

        protected override void Awake()
        {
            base.Awake();

            for (var i = 0; i < _panels.Length; ++i)
            {
                // All panels start hidden so that the first SelectPanel call is not skipped by its
                // already-active check.
                _panels[i].gameObject.SetActive(value: false);
            }
        }

        private void SelectPanel(int o)
        {
            // Selecting the panel that is already visible does nothing, so InitPanel runs only
            // when a panel becomes shown.
            if(_panels[o].gameObject.activeSelf)
                return;
            
            for (var i = 0; i < _panels.Length; ++i)
            {
                _panels[i].gameObject.SetActive((i == o) ? true : false);
            }

            _panels[o].InitPanel();
        }

        private IEnumerator VoiceOutPopup()
        {
            var voiceClose = gameObject.GetComponent<FullScreenPopupOpenAnimator>();
            if (voiceClose != null) 
            {
                // Waits for the slide-out to finish before closing; without the animator the popup
                // closes at once.
                yield return StartCoroutine(voiceClose.MoveOutFullScreen());
            }

            ClosePopup();
        }

        public override void ClosePopup(bool immediate = false)
        {
            base.ClosePopup(immediate);
        }

        public void OnClickHelp()
        {
            Singleton2<PopupManager3>.Instance.OpenLobbyGuidePopup(GuideFactory.BuildGuide(TournamentFeature.Leaderboard_Player, Array.Empty<string>()), true);
        }

        private int _clubNo = -1;

        /// <summary>
        /// Set only in ShowPopup, so the value stays -1 until the popup has been shown.
        /// </summary>
        public int club_no
        {
            get { return _clubNo; }
            private set { _clubNo = value; }
        }

        public override PopupType2 PopupType => PopupType2.ClubLeaderBoardPlayerMain;

        /// <summary>
        /// Routes the same way as Draw_P_Club_TLB_List_Update_INFO, but calls HandleListUpdate or
        /// ApplyListUpdate on the panels instead.
        /// </summary>
        public void ApplyClubListUpdate(ClubPackets3.P_Club_TLB_List_Update_INFO message_in)
        {
            if (message_in.is_in_progress)
            {
                _panels[0].HandleListUpdate(message_in);
            }
            else if (!message_in.is_in_progress)
            {
                _panels[1].ApplyListUpdate(message_in);
            }
        }
        public void Draw_P_Club_TLB_List_Start_RES(ClubPackets3.P_Club_TLB_List_Start_RES message_in)
        {
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            StartCoroutine(VoiceOutPopup());
        }

        public void OnClickPanel(int o)
        {
            SelectPanel(o);
        }


        public override bool ShowPopup()
        {
            var rtTransform = transform.GetComponent<RectTransform>();
            if (rtTransform != null)
                UiTextHelpers.ResetOffsets(rtTransform);

            club_no = BundleExtensions.GetClubNo(_vParam, 0);

            SelectPanel(0);

            return true;
        }

        public void OnDisable()
        {
        }
        public void Draw_P_Club_TLB_List_Update_INFO(ClubPackets3.P_Club_TLB_List_Update_INFO message_in)
        {
            if (message_in.is_in_progress)
            {
                _panels[0].Draw_P_Club_TLB_List_Update_INFO(message_in);
            }
            else if (!message_in.is_in_progress)
            {
                _panels[1].Draw_P_Club_TLB_List_Update_INFO(message_in);
            }
        }
    }
}

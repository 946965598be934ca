/*
 * Club leaderboard popup holding several panels, of which one is active at a time, switched from a
 * toggle group. ShowPopup reads the club number from the popup parameters and opens the first
 * panel. Update packets go to panel 0 or panel 1 according to is_create_tab, and every response
 * packet is passed on to all panels. Closing plays a click sound, waits for the full-screen
 * move-out animation when the component is present, and then closes the popup.
 */
using tortenia;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Views;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace RALVEREL
{
    public class club_leaderboard_main_popup : BasePopupMonoBehaviour
    {
        [SerializeField]
        private club_leaderboard_main_panel[] _panels;
        [SerializeField]
        GGToggleGroup _panel_tb;
        /// <summary>
        /// Requests for any other club are ignored, so only the club this popup was opened for can
        /// open the template popup.
        /// </summary>
        public void ShowTempletePanel(int club_no)
        {
            if (club_no != this.club_no) return;
            Singleton2<PopupManager3>.Instance.OpenLeaderboardTemplatePopup(this.club_no);
        }

        private void SetPanel(int index)
        {
            // Selecting the panel that is already active does nothing, so InitPanel is not run
            // again.
            if (_panels[index].gameObject.activeSelf == true) return;
            for (int i = 0; i < _panels.Length; i++)
                _panels[i].gameObject.SetActive(i == index);
            // InitPanel runs after the panel is activated.
            _panels[index].InitPanel();
        }

        private IEnumerator RunClose()
        {
            var open_anim = this.gameObject.GetComponent<FullScreenPopupOpenAnimator>();
            if (open_anim != null)
            {
                // Waits for the move-out animation to finish before ClosePopup runs.
                yield return StartCoroutine(open_anim.MoveOutFullScreen());
            }

            ClosePopup(false);
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1L);
            StartCoroutine(RunClose());
        }


        public void Draw_P_Club_TLB_Manage_List_Update_INFO(ClubPackets3.P_Club_TLB_Manage_List_Update_INFO resdata)
        {
            if (resdata.is_create_tab)
            {
                _panels[0].Draw_P_Club_TLB_Manage_List_Update_INFO(resdata);
                return;
            }

            if (!resdata.is_create_tab)
            {
                _panels[1].Draw_P_Club_TLB_Manage_List_Update_INFO(resdata);
                return;
            }
        }
        public void Draw_P_Club_TLB_Manage_List_Start_RES(ClubPackets3.P_Club_TLB_Manage_List_Start_RES resdata)
        {

        }
        public void OnClickPanel()
        {
            // The toggle group's selected index is used directly as the panel index, so the
            // toggles and _panels must be in the same order.
            SetPanel(_panel_tb.GetSelect());
        }


        public void OnCreateListUpdate()
        {
            // Panel 0 is refreshed only while it is visible.
            if (_panels[0].gameObject.activeSelf == false) return;
            _panels[0].RefreshCurrentView();
        }

        /// <summary>
        /// Stays -1 until ShowPopup reads the club number.
        /// </summary>
        public int club_no { get; private set; } = -1;
        public override bool ShowPopup()
        {
            var rect = this.transform.GetComponent<RectTransform>();

            if (rect != null)
                UiTextHelpers.ResetOffsets(rect);
            club_no = BundleExtensions.GetClubNo(_vParam, 0);

            // Awake leaves every panel inactive, so the first SetPanel(0) passes the active check
            // and initializes panel 0.
            SetPanel(0);

            return true;
        }

        public override PopupType2 PopupType
        {
            get
            {
                return PopupType2.ClubLeaderBoardMain;
            }
        }

        protected override void Awake()
        {
            base.Awake();
            for (int i = 0; i < _panels.Length; i++)
                _panels[i].gameObject.SetActive(false);
        }

        public override void ResDataInfo(pk_encoder PacketData)
        {
            base.ResDataInfo(PacketData);
            foreach (var c in _panels)
                c.ResDataInfo(PacketData);
        }
    }
}

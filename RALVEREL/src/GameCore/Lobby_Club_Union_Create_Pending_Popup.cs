/*
 * Runs a union-creation-pending popup built from three panels whose active states are switched as
 * a group. ShowPopup reads a Club_Union_Main_Before_RES packet from the popup parameters, keeps
 * its club number, writes its union name into both name texts and opens on the first panel. Click
 * handlers then switch panels, close the popup, or send a union-creation cancel request for the
 * stored club number. ShowPopup has to run first, because the cancel requests rely on the club
 * number it stores.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
using Loxodon.Framework.Asynchronous;
using Cysharp.Threading.Tasks;

namespace RALVEREL
{
    public class Lobby_Club_Union_Create_Pending_Popup : BasePopupMonoBehaviour
   {
      //===============================================
      //why, what : 팝업인것을 확인하는 용도.

      public override PopupType2 PopupType { get { return PopupType2.Union_Create_Pending; } }

      /// <summary>
      /// Both name texts receive the same union_name in ShowPopup.
      /// </summary>
      [SerializeField] private Text _first_create_union_name_text;
      [SerializeField] private Text _second_create_union_name_text;
      [SerializeField] private GameObject _panel_first_obj;
      [SerializeField] private GameObject _panel_second_obj;
      [SerializeField] private GameObject _panel_third_obj;
   
      /// <summary>
      /// Set only in ShowPopup; a missing or differently typed parameter entry makes ShowPopup
      /// throw before any panel is shown.
      /// </summary>
      private ClubPackets3.P_Club_Union_Main_Before_RES _union_main_pk;
      /// <summary>
      /// Club number sent with every cancel request; it stays 0 until ShowPopup runs.
      /// </summary>
      private int _club_no;
      //===============================================

      ///
      /// 팝업이 나올때 실행되는 함수
      /// 팝업을 셋팅하는 부분
      ///
      public override bool ShowPopup ()
      {
            // The offset reset only happens when a RectTransform is attached; otherwise
            // GetComponent yields null and the step is skipped.
            var safeArea = transform.GetComponent<RectTransform>();
            if (safeArea != null)
            {
                UiTextHelpers.ResetOffsets(safeArea);
            }

            // Explicit cast of the "Club_Union_Main_Before_RES" parameter entry, which the opener
            // of this popup must supply.
            _union_main_pk = (ClubPackets3.P_Club_Union_Main_Before_RES)_vParam.Get("Club_Union_Main_Before_RES");
            
            _club_no = _union_main_pk.club_no;

            _first_create_union_name_text.text = _union_main_pk.union_name;
            _second_create_union_name_text.text = _union_main_pk.union_name;

            // The popup always opens with only the first panel visible.
            CreateUnionPendingStep1();
            return true;

            
      }

      ///
      /// 팝업이 닫기 버튼을 클릭했을때 실행되는 함수
      ///
      public override void OnClickClose ()
      {
          var uiSsfx = Singleton2<OptionsManager>.Instance.Sound;
          // The click sound plays before the popup starts closing.
          uiSsfx.PlayInfoData(SoundService.SoundEvent
              .buttun_click, -1L);
         // 팝업을 끈다.
         ClosePopup ();
      }

      public override void ClosePopup(bool instant = false)
      {
          // Passes instant straight to the base close.
          base.ClosePopup(instant);
      }

      public void HideAllPanels()
      {
         _panel_first_obj.SetActive(false);
         _panel_second_obj.SetActive(false);
        _panel_third_obj.SetActive(false);
      }

        public void OnClickCancel()
        {
            ClosePopup(false);
        }
        public void OnClickConfirm()
        {
            // Sends the cancel request but does not close the popup or change panels.
            NetworkHub.Sender.CancelUnionCreate(_club_no);
        }

        public void OnClickConfirmThird()
        {
            CreateUnionPendingStep3();
        }

        /// <summary>
        /// Step 1: first panel on, second and third off.
        /// </summary>
        public void CreateUnionPendingStep1()
        {
            _panel_first_obj.SetActive(true);
            _panel_second_obj.SetActive(false);
            _panel_third_obj.SetActive(false);
        }

        #region 기타 UI동작 함수

        /// <summary>
        /// Closes with instant set to true, unlike the click handlers, which pass false.
        /// </summary>
        public void CloseConfirmed()
        {
            ClosePopup(true);
        }

        /// <summary>
        /// Moves to the second panel instead of sending a request.
        /// </summary>
        public void OnClickCancelCreation()
        {
            CreateUnionPendingStep2();
        }
        #endregion

        #region 완성본Start

        /// <summary>
        /// Same request as OnClickConfirm and OnClickSubmitClub, for the club number stored by
        /// ShowPopup.
        /// </summary>
        public void OnClickSubmitPending()
        {
            NetworkHub.Sender.CancelUnionCreate(_club_no);
        }

        public void OnClickDismiss()
        {
            ClosePopup(false);
        }

        /// <summary>
        /// Gives the same panel state as CreateUnionPendingStep2.
        /// </summary>
        public void ShowSecondPanelOnly()
        {
            _panel_first_obj.SetActive(false);
            _panel_second_obj.SetActive(true);
            _panel_third_obj.SetActive(false);
           
        }
        /// <summary>
        /// Step 2: only the second panel is active.
        /// </summary>
        public void CreateUnionPendingStep2()
        {
            _panel_first_obj.SetActive(false);
            _panel_second_obj.SetActive(true);
            _panel_third_obj.SetActive(false);
        }

        public void ShowStep1Panel()
        {
            _panel_first_obj.SetActive(true);
            _panel_second_obj.SetActive(false);
            _panel_third_obj.SetActive(false);

        }
        public void ResetToStep2()
        {
            _panel_first_obj.SetActive(false);
            _panel_second_obj.SetActive(true);
            _panel_third_obj.SetActive(false);

        }

        public void OnClickSubmitClub()
        {
            NetworkHub.Sender.CancelUnionCreate(_club_no);
        }

        public void ShowStep2Panel()
        {
            _panel_first_obj.SetActive(false);
            _panel_second_obj.SetActive(true);
            _panel_third_obj.SetActive(false);
        }

        public void OnClickBackToStep2()
        {
            CreateUnionPendingStep2();
        }

        /// <summary>
        /// Leaves two panels active at once, second and third.
        /// </summary>
        public void ShowSecondAndThirdPanels()
        {
            _panel_first_obj.SetActive(false);
            _panel_second_obj.SetActive(true);
            _panel_third_obj.SetActive(true);
        }

        #endregion


        #region 노드
        
        /// <summary>
        /// Step 3: only the third panel is active.
        /// </summary>
        public void CreateUnionPendingStep3()
        {
           
            _panel_first_obj.SetActive(false);
            _panel_second_obj.SetActive(false);
            _panel_third_obj.SetActive(true);
           

        }

        /// <summary>
        /// First and third panels both active, second hidden.
        /// </summary>
        public void ShowFirstAndThirdPanels()
        {
            _panel_first_obj.SetActive(true);
            _panel_second_obj.SetActive(false);
            _panel_third_obj.SetActive(true);

        }

        public void ShowStep3Panel()
        {
            _panel_first_obj.SetActive(false);
            _panel_second_obj.SetActive(false);
            _panel_third_obj.SetActive(true);

        }

        public void ShowStep3Only()
        {
            _panel_first_obj.SetActive(false);
            _panel_second_obj.SetActive(false);
            _panel_third_obj.SetActive(true);
        }

        /// <summary>
        /// Routes through ShowStep3Only, giving the same state as CreateUnionPendingStep3.
        /// </summary>
        public void OnClickShowStep3()
        {
            ShowStep3Only();
        }

        #endregion
    }
}

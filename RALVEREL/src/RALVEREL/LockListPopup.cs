/*
 * A lock-list popup that fills its panel from the "locklist" entry in _vParam and then shows
 * itself. Every save, apply, confirm or connect path ends in saveLockList. That method takes the
 * entries selected on the panel and passes them to TableManager. It then looks up a table index
 * from ErrorReporter's tour and table numbers and asks for a move when one is found. Closing first
 * shows a message box, and only a Yes answer closes the popup.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LockListPopup : BasePopupMonoBehaviour
    {
        [SerializeField] private LockListPopup_panel _panel;

        public override bool ShowPopup()
        {
            // Returns false and leaves the popup hidden.
            if (gameObject == null)
                return false;

            RectTransform rect_transform = transform?.GetComponent<RectTransform>();

            if (rect_transform != null)
            {
                UiTextHelpers.ResetOffsets(rect_transform);
            }

            // as yields null when the entry is missing or of another type, and that null still
            // goes to Init.
            List<ClubPackets.P_CONN_LockList> locklist = _vParam.Get("locklist") as List<ClubPackets.P_CONN_LockList>;

            _panel.Init(this, -1, 0L, locklist);

            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.show_popup, -1);

            // Activated last, after the panel is filled and the sound has started.
            this.gameObject.SetActive(true);

            return true;
        }

        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
            // The box's answer goes to OnCloseDlgCallback. Any answer other than Yes keeps the
            // popup open.
            Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_info"),
                "We will safely return the amount tied to the game in progress.", null, null, new ModelEventHandler(OnCloseDlgCallback), null, SizeCategory.Small, PopupCode.Common);
        }

        /// <summary>
        /// This and OnDialogResult differ only in the flag given to ClosePopup. Both save through
        /// try_connect before closing.
        /// </summary>
        public void OnConfirmDlgCallback(YesNoUnknown btn)
        {
            if (btn == YesNoUnknown.Yes)
            {
                try_connect();
                this.ClosePopup(false);
            }
        }

        public void OnDialogResult(YesNoUnknown btn)
        {
            if (btn == YesNoUnknown.Yes)
            {
                try_connect();
                this.ClosePopup(true);
            }
        }

        public void OnCloseDlgCallback(YesNoUnknown btn, object custom)
        {
            if (btn == YesNoUnknown.Yes)
            {
                this.ClosePopup(false);
            }
        }

        public void OnDialogConfirmed(YesNoUnknown btn, object custom)
        {
            if (btn == YesNoUnknown.Yes)
            {
                this.ClosePopup(true);
            }
        }
        public void OnClickSelectGame()
        {
            saveLockList();
        }

        public void OnClickConfirm()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
            saveLockList();
            ClosePopup(false);
        }

        void saveLockList()
        {
            List<ClubPackets.P_CONN_LockList> data = _panel.GetSelectedLists();

            Singleton2<TableManager>.Instance.RaiseHoldemLockLists(data);

            // -1 means no matching table, and then no move is requested.
            int lobby_id = Singleton2<TableManager>.Instance.FindTableIndexByNo(ErrorReporter.GetTourNo(), ErrorReporter.GetTableNo(), true);

            if (lobby_id != -1)
            {
                Singleton2<TableManager>.Instance.RaiseMoveTable(lobby_id, false);
            }
        }

        public void OnClickRefresh()
        {
            saveLockList();
        }

        public void SaveSelection()
        {
            saveLockList();
        }

        public bool SubmitSelection()
        {
            saveLockList();
            // Always returns false, while try_connect and CommitSelection always return true.
            return false;
        }

        public void ApplySelection()
        {
            saveLockList();
        }

        public bool try_connect()
        {
            saveLockList();
            return true;
        }

        public bool CommitSelection()
        {
            saveLockList();
            return true;
        }

        public void OnClickApply()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.symbol_common_01, -1);
            saveLockList();
            // Closes with true, whereas OnClickConfirm closes with false.
            ClosePopup(true);
        }

        public override PopupType2 PopupType => PopupType2.LockList;
    }
}

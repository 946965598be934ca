/*
 * Hosts one slot or casino game table and connects it to the web view model on its
 * CasinoGameEntry. ApplyDataContext stores the entry and passes its WV to the panel, and
 * BindRowFields wires the view model's load-finished, load-failed and exit requests to the
 * handlers here. The loading indicator is shown from Awake until the page reports success or
 * failure. Either outcome sends a RUM log with the entry's Id, Name and launch URL. On failure a
 * notice popup is shown, and confirming it releases the entry; an exit request also releases it.
 * In a test process, LateUpdate also keeps the view model's Draw flag in step.
 */
using RALVEREL.Rum;
using Loxodon.Framework.Binding;
using Loxodon.Framework.Binding.Builder;
using Loxodon.Framework.Interactivity;
using Loxodon.Framework.Views;
using UnityEngine;

namespace RALVEREL
{
    public class SlotCasinoGameTable : TableBase<CasinoGameEntry>
    {
        [SerializeField]
        SlotCasinoWVPanel _panel;
        [SerializeField]
        GameObject _loading;

        private bool _focused;
        public bool PageLoadFinished { get; set; }
        
        /// <summary>
        /// Failure path: hide the loader, log the failure with the page's message, then show at
        /// most one notice per GCKey.
        /// </summary>
        void OnPageLoadFailed(object sender, InteractionEventArgs args)
        {
            _loading.SetActive(false);
            
            string message = string.Empty;
            // Only a non-blank string context becomes the logged message; any other context logs
            // an empty message.
            if (args.Context is string contextTyped && !string.IsNullOrWhiteSpace(contextTyped))
            {
                message = contextTyped;
            }
            else
            {
                message = string.Empty;
            }
            
            // The Slot and Casino branches differ only in link target. Any other GameType logs
            // nothing but still gets the popup.
            switch (_tableInfo.GameType)
            {
                case SlotCasinoKind.Slot:
                    ProjectExtensions.SendRumLog(RumLogData.CreateSlotCasinoLog(LobbyLinks.LinkTarget.Slot, LobbyLinks.UrlAction.LoadHttp, StepStatus.Failed).AddJsonToken("ID", _tableInfo.Id).AddText("Name", _tableInfo.Name).AddText("Url", _tableInfo.LaunchUrl).AddText("Message", message), false);
                    break;
                case SlotCasinoKind.Casino:
                    ProjectExtensions.SendRumLog(RumLogData.CreateSlotCasinoLog(LobbyLinks.LinkTarget.Casino, LobbyLinks.UrlAction.LoadHttp, StepStatus.Failed).AddJsonToken("ID", _tableInfo.Id).AddText("Name", _tableInfo.Name).AddText("Url", _tableInfo.LaunchUrl).AddText("Message", message), false);
                    break;
            }
            
            // If a message box for this GCKey is already open, a repeated failure does not stack a
            // second one.
            if (Singleton2<PopupManager3>.Instance.TryGetPopup<MessageBoxPopup>(PopupType2.MessageBox, out MessageBoxPopup existingPopup, _tableInfo.GCKey))
            {
                return;
            }
            
            // OnLoadFailedConfirmed is the OK callback, so the entry is released only after the
            // user dismisses the notice.
            Singleton2<PopupManager3>.Instance.ShowMessageBox(_tableInfo.GCKey, DialogButtons.OK, Singleton2<LocalizationManager>.Instance.Translate("title_notice_popup"), Singleton2<LocalizationManager>.Instance.Translate("msg_failed_game_load"), Singleton2<LocalizationManager>.Instance.Translate("btn_confirm"), string.Empty, OnLoadFailedConfirmed, null, SizeCategory.Small, PopupCode.Common);
        }
        /// <summary>
        /// PageLoadFinished is copied one way from the view model. The three handlers run when the
        /// view model raises the matching interaction request.
        /// </summary>
        protected override void BindRowFields(BindingSet<ViewBase<CasinoGameEntry>, CasinoGameEntry> bindingSet)
        {
            bindingSet.Bind(this).For(v => v.PageLoadFinished).To(vm => vm.WV.PageLoadFinished).OneWay();
            bindingSet.Bind(this).For(v => v.OnPageLoadFinished).To(vm => vm.WV.PageLoadFinishedRequest);
            bindingSet.Bind(this).For(v => v.OnPageLoadFailed).To(vm => vm.WV.PageLoadFailedRequest);
            bindingSet.Bind(this).For(v => v.OnExitRequested).To(vm => vm.WV.ExitRequest);
        }
        /// <summary>
        /// Success path: hide the loader, tell the environment a table was entered when running as
        /// the game process, and log success.
        /// </summary>
        void OnPageLoadFinished(object sender, InteractionEventArgs args)
        {
            _loading.SetActive(false);
            
            if (AppEnvironment.IsGameProcess())
            {
                AppEnvironment.NotifyGameTableEntered();
            }
            
            switch (_tableInfo.GameType)
            {
                case SlotCasinoKind.Slot:
                    // Success uses SendRumLogNow, while the failure path uses SendRumLog.
                    ProjectExtensions.SendRumLogNow(RumLogData.CreateSlotCasinoLog(LobbyLinks.LinkTarget.Slot, LobbyLinks.UrlAction.LoadHttp, StepStatus.Succeeded).AddJsonToken("ID", _tableInfo.Id).AddText("Name", _tableInfo.Name).AddText("Url", _tableInfo.LaunchUrl), false);
                    break;
                case SlotCasinoKind.Casino:
                    ProjectExtensions.SendRumLogNow(RumLogData.CreateSlotCasinoLog(LobbyLinks.LinkTarget.Casino, LobbyLinks.UrlAction.LoadHttp, StepStatus.Succeeded).AddJsonToken("ID", _tableInfo.Id).AddText("Name", _tableInfo.Name).AddText("Url", _tableInfo.LaunchUrl), false);
                    break;
            } 
        }
        void OnLoadFailedConfirmed(YesNoUnknown result, object state)
        {
            _tableInfo.Release();
        }

        void OnExitRequested(object sender, InteractionEventArgs args)
        {
            _tableInfo.Release();
        }
        /// <summary>
        /// _tableInfo must be set before the panel gets WV, because the handlers and LateUpdate
        /// read the entry.
        /// </summary>
        protected override void ApplyDataContext(CasinoGameEntry tableInfo)
        {
            base.ApplyDataContext(tableInfo);
            
            _tableInfo = tableInfo;
            _panel.SetViewModel(_tableInfo.WV);
        }
        
        protected void Awake()
        {
            // The loader stays visible until OnPageLoadFinished or OnPageLoadFailed hides it.
            _loading.SetActive(true);
        }
        
        void LateUpdate()
        {
            // Runs only in a test process and after a data context has been applied.
            if (AppEnvironment.IsTestProcess() && _tableInfo != null)
            {
                // Draw is true only when the page has loaded, the popup manager's system status is
                // 0 and this table has no popups of its own.
                _tableInfo.WV.Draw.Value = PageLoadFinished && Singleton2<PopupManager3>.Instance.GetSystemStatus() == 0 && this._tablePopupController.GetPopupCount() == 0;
                bool isThisTableFocused = Singleton2<TableManager>.Instance.FocusedGCIndex == _tableInfo.GCIndex;
                // This is edge detection. The table snap menu is closed only on the frame focus
                // moves to this table, not on every frame it stays focused.
                if (isThisTableFocused && _focused == false)
                {
                    var inGameTableSnap = Singleton2<GameViewRegistry>.Instance.GetTableSnap();
                    if (UnityExtensions.IsValid(inGameTableSnap))
                    {
                        inGameTableSnap.CloseMenu(false);
                    }
                }
                _focused = isThisTableFocused;
            }
        }
    }
}

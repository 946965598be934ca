/*
 * A popup with reconnect, exit and close actions. Reconnect asks the socket to reconnect the
 * table, runs the callback taken from the popup parameters at show time, then closes. Exit in a
 * game process disposes the table for the current key. Otherwise it requests a table reconnect,
 * then either shuts the app down or logs out, syncs popups and loads the start scene.
 */
using System;
using DG.Tweening;
using RALVEREL.CyveRel;
using Loxodon.Log;
using UnityEngine;

namespace RALVEREL
{
    public class ConnectFailedPopup : BasePopupMonoBehaviour
    {
        private Action _reconnectCallback;

        public void OnClickReconnect()
        {
            // In a game process the reconnect button does nothing: no sound, no callback, and the
            // popup stays open.
            if (AppEnvironment.IsGameProcess())
                return;
            ITableClient client;
            // Without a socket, the callback still runs and the popup still closes.
            if (NetworkBridge.TryGetSocket(out client))
                client.ReconnectTable();
            
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
            this._reconnectCallback?.Invoke();
            OnClickClose();
        }
        
        /// <summary>
        /// 버튼 뒤로가기
        /// </summary>
        public void OnClickExit()
        {
            if (AppEnvironment.IsGameProcess())
            {
                IPooledTableView table = Singleton2<TableManager>.Instance.FindTableByGcKey(AppEnvironment.GcKey);
                if (table != null)
                    table.Dispose();
                return;
            }
            
            ITableClient client;
            if (NetworkBridge.TryGetSocket(out client))
                client.ReconnectTable();
            
            StartController startController;
            // When a start controller is registered, the app shuts down instead of logging out.
            if (Singleton2<GameViewRegistry>.Instance.TryGetStartController(out startController))
            {
                AppEnvironment.ShutdownSafely();
                return;
            }
            
            Singleton2<LoginManager>.Instance.Logout(false);
            Singleton2<PopupManager3>.Instance.SyncSystem(0, 0, true);
            SceneRouter.LoadScene(AppScene.Start);
        }
        
        public override bool ShowPopup()
        {
            base.ShowPopup();

            // A null value is tolerated, since reconnect invokes the callback with ?.; a value of
            // another type makes this cast throw.
            this._reconnectCallback = (Action)_vParam.Get("reconnectCallback");

            RectTransform rect = base.transform.GetComponent<RectTransform>();
            if (rect is not null)
            {
                UiTextHelpers.ResetOffsets(rect);
            }
            
            return true;
        }

        public override PopupType2 PopupType
        {
            get
            {
                return PopupType2.ConnectFailedPopup;
            }
        }

        /// <summary>
        /// 이건 아래 닫기비/뒤로 가기 버튼 다른 팝업들과 호환을 위해 
        /// </summary>
        public override void OnClickClose()
        {
            Singleton2<OptionsManager>.Instance.Sound.PlayInfoData(SoundService.SoundEvent.buttun_click, -1);
            ClosePopup(false);
        }
    }
}

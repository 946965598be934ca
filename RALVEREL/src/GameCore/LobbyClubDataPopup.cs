/*
 * Full-screen popup showing a club's data panel with an export action. Responses are forwarded to
 * the panel, and the time zone offset in minutes is kept from club data list responses for the
 * export popup.
 */
using tortenia;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class LobbyClubDataPopup : FullPopupMonoBehaviour
    {
        [SerializeField]
        private LobbyClubDataPanel _panel;
        
        [SerializeField]
        private Button _exportButton;

        private int _clubNo;
        /// <summary>
        /// Stays 0 until a club data list response arrives.
        /// </summary>
        private short _timeZone;

        public override void ResDataInfo(pk_encoder res)
        {
            base.ResDataInfo(res);

            var resClubDataListInfo = res as ClubPackets3.P_Club_Data_List_RES;
            if (resClubDataListInfo != null)
            {
                _timeZone = resClubDataListInfo.time_zone_minute;
            }
            
            _panel.ResDataInfo(res);
        }

        protected override void Start()
        {
            base.Start();
 
            _exportButton.onClick.AddListener(OnExportButtonClick);
        }

        public override PopupType2 PopupType => PopupType2.ClubData;

        private void OnExportButtonClick()
        {
            // Owner here means the club belongs to a union (union number above 0) and the viewer
            // is manager or master.
            var isClubOwner = 0 < Singleton2<ClubLobbyManager>.Instance.GetUnionNo(_clubNo) && ClubPermissions.IsManagerOrMaster(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_clubNo));
            Singleton2<PopupManager3>.Instance.OpenClubDataExport(_clubNo, isClubOwner, _timeZone);
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();
            
            var rect = transform.GetComponent<RectTransform>();
            if (!(rect is null))
            {
                UiTextHelpers.ResetOffsets(rect);
            }

            _clubNo = BundleExtensions.GetClubNo(_vParam, 0);
            _panel.Init(_clubNo);
            _panel.Enter();
            
            // Returns true regardless of what base.ShowPopup returned.
            return true;
        }
    }
}

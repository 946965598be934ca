using tortenia;
using UnityEngine;

namespace RALVEREL
{
    /// <summary>
    /// The club data export popup (ClubData_Export): the export form and the exports sent before. The replies (the
    /// e-mail last used, the history) reach both panels; the export's reply closes it.
    /// </summary>
    public class LobbyClubDataExportPopup : FullPopupMonoBehaviour
    {
        [SerializeField] private LobbyClubDataExportDataPanel _dataPanel;
        [SerializeField] private LobbyClubDataExportHistoryPanel _historyPanel;

        public override PopupType2 PopupType => PopupType2.ClubData_Export;

        public override bool ShowPopup()
        {
            base.ShowPopup();

            int clubNo = BundleExtensions.GetClubNo(_vParam, 0);
            _dataPanel.Init(clubNo, (short)_vParam.GetInt("time_zone_minute"));
            _historyPanel.Init(clubNo);
            _historyPanel.Enter();
            return true;
        }

        public override void ResDataInfo(pk_encoder res)
        {
            base.ResDataInfo(res);
            _dataPanel.ResDataInfo(res);
            _historyPanel.ResDataInfo(res);
        }
    }
}

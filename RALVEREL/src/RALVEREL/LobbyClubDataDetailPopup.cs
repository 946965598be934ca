/*
 * Full-screen club data detail popup that hosts three panels for ring, MTT and SNG games, all
 * hidden in Awake. ShowPopup reads the club number, table option, table type and date from its
 * parameters. It then picks one panel by the tournament kind of the table type and initializes it.
 * ResDataInfo sends data responses to the base first and then to that panel, so ShowPopup must
 * have run first to set _currentPanel.
 */
using tortenia;
using UnityEngine;

namespace RALVEREL
{
    public class LobbyClubDataDetailPopup : FullPopupMonoBehaviour
    {
        public override PopupType2 PopupType => PopupType2.ClubData_Detail;

        [SerializeField]
        private LobbyClubDataDetailPanelRG _panelRing;
        [SerializeField]
        private LobbyClubDataDetailPanelMG _panelMTT;
        [SerializeField]
        private LobbyClubDataDetailPanelSG _panelSNG;

        private LobbyClubDataDetailPanel _currentPanel;
        
        protected override void Awake()
        {
            base.Awake();

            UnityExtensions.ToExisting(_panelRing).gameObject.SetActive(false);
            UnityExtensions.ToExisting(_panelMTT).gameObject.SetActive(false);
            UnityExtensions.ToExisting(_panelSNG).gameObject.SetActive(false);
        }

        public override bool ShowPopup()
        {
            base.ShowPopup();
            
            var rt = transform.GetComponent<RectTransform>();
            // Offsets are reset only when a RectTransform is present.
            if (rt is null)
            {
            }
            else
            {
                UiTextHelpers.ResetOffsets(rt);
            }

            // Falls back to club number 0 when the parameter gives none.
            var clubNo = BundleExtensions.GetClubNo(_vParam, 0);
            var tableOptionNo = _vParam.GetInt("table_option_no");
            // The table name is read here, but its value is not kept.
            _vParam.GetText("table_name");
            var siNo = (TableTypeId)_vParam.Get("si_no");

            // The date always goes to the ring panel, whichever panel is chosen below.
            _panelRing.SetDate(_vParam.GetText("date"));
            switch (PokerGameExtensions.GetTourKind(siNo))
            {
                case GameSessionKind.sng_game:
                    _currentPanel = _panelSNG;
                    break;
                case GameSessionKind.mtt_game:
                    _currentPanel = _panelMTT;
                    break;
                // None2 and any unlisted kind use the ring panel.
                case GameSessionKind.None2:
                default:
                    _currentPanel = _panelRing;
                    break;
            }
            _currentPanel.Init(clubNo, tableOptionNo, siNo);

            return true;
        }

        public override void ResDataInfo(pk_encoder pk)
        {
            base.ResDataInfo(pk);

            _currentPanel.ResDataInfo(pk);
        }
    }
}

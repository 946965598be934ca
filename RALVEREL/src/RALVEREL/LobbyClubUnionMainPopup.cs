/*
 * Opens the club union main screen from the Club_Union_Main_Before_RES packet stored in the popup
 * parameters, initializing and entering its panel with that club number. Incoming packets go to
 * the base handler first; a leave or disband response then closes the popup, and every other
 * packet is passed on to the panel.
 */
using tortenia;
using UnityEngine;
using static ClubPackets3;

namespace RALVEREL
{
    public class LobbyClubUnionMainPopup : FullPopupMonoBehaviour
    {
        public override PopupType2 PopupType => PopupType2.Union_Main;

        public override bool ShowPopup()
        {
            var trsRect = transform.GetComponent<RectTransform>();
            if (trsRect != null)
                UiTextHelpers.ResetOffsets(trsRect);

            var res = (P_Club_Union_Main_Before_RES)_vParam.Get("Club_Union_Main_Before_RES");
            _panel.Init(res.club_no);
            _panel.Enter();
            return true;
        }

        public override void ResDataInfo(pk_encoder packetData)
        {
            base.ResDataInfo(packetData);

            switch (packetData)
            {
                case P_Club_Union_Leave_Union_RES _:
                case P_Club_Union_Disband_RES _:
                    ClosePopup(false);
                    break;
                default:
                    _panel.ResDataInfo(packetData);
                    break;
            }

        }

        [SerializeField] private LobbyClubUnionMainPanel _panel;
    }
}

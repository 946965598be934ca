/*
 * Popup that resets its rect offsets when shown and hands the clubNo and playerNo parameters to an
 * embedded panel. Each response packet goes to the base class first and then to the panel. An
 * upline link response also shows a translated confirmation message and closes the popup.
 */
using tortenia;
using UnityEngine;

namespace RALVEREL
{
    public class LobbyClubMemberDetailAgentLinkPopup : FullPopupMonoBehaviour
    {
        [SerializeField] private LobbyClubMemberDetailAgentLinkPanel _panel;

        public override PopupType2 PopupType => PopupType2.ClubMemberDetailAgentLink;

        public override bool ShowPopup()
        {
            var rect = transform.GetComponent<RectTransform>();
            if (!ReferenceEquals(rect, null))
                UiTextHelpers.ResetOffsets(rect);

            var clubNo = _vParam.GetInt("clubNo");
            var playerNo = _vParam.GetLong("playerNo");

            _panel.Init(clubNo, playerNo);

            return true;
        }

        public override void ResDataInfo(pk_encoder pk)
        {
            base.ResDataInfo(pk);

            if (pk is ClubPackets3.P_Club_Member_Agent_Upline_Link_RES)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_upline_agent_linked"), MessageBoxKind.Confirm, -1L);
                OnClickClose();
            }

            // The panel gets every packet, including the link response, even after that response
            // has closed the popup above.
            _panel.ResDataInfo(pk);
        }
    }
}

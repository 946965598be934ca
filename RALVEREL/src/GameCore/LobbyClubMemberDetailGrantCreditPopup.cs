/*
 * Full popup for granting credit to a club member. ShowPopup resets the rect offsets, reads the
 * club number, agent number, role and profile from the parameters into the panel, and shows it.
 * Each response packet runs the base handling first and is then passed to the panel.
 */
using tortenia;
using UnityEngine;

namespace RALVEREL
{
    public class LobbyClubMemberDetailGrantCreditPopup : FullPopupMonoBehaviour
    {
        [SerializeField]
        private LobbyClubMemberDetailGrantCreditPanel _panel;

        private int _club_no;

        public override PopupType2 PopupType { get { return PopupType2.ClubMemberGrantCredit; } }

        public override bool ShowPopup()
        {
            var rect = GetComponent<RectTransform>();
            if (rect != null)
            {
                UiTextHelpers.ResetOffsets(rect);
            }

            _club_no = BundleExtensions.GetClubNo(_vParam, 0);
            long agentNo = _vParam.GetLong("agent_no");
            var profile = (ClubPackets._s_club_profile)_vParam.Get("profile");
            string role = _vParam.GetText("role");

            _panel.Init(_club_no, agentNo, role, profile);
            _panel.Show();

            return true;
        }

        public override void ResDataInfo(pk_encoder dataInfo)
        {
            base.ResDataInfo(dataInfo);
            _panel.ResDataInfo(dataInfo);
        }
    }
}

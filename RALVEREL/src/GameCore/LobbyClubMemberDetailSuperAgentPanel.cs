/*
 * Super-agent variant of the member detail panel: after the base class handles a response, a
 * P_Club_Agent_Member_RES refreshes the downline-agent count label from the profile, formatted
 * with digit grouping, and the role reports a fixed code.
 */
namespace RALVEREL
{
    public class LobbyClubMemberDetailSuperAgentPanel : LobbyClubMemberDetailPanel
    {
        public override void ResDataInfo(tortenia.pk_encoder res)
        {
            base.ResDataInfo(res);
            // Other response types get only the base handling.
            var infoRes = res as ClubPackets3.P_Club_Agent_Member_RES;
            if (infoRes != null)
            {
                OnAgentUnBindResponse(infoRes);
            }
        }

        protected override string Role
        {
            get { return "X"; }
        }

        private void OnAgentUnBindResponse(ClubPackets3.P_Club_Agent_Member_RES proto)
        {
            _holder._manageGroup.DonwlineAgent.TextStatus.text = NumberFormatting.FormatGrouped(_profile.agent_downline_members);
        }
    }
}

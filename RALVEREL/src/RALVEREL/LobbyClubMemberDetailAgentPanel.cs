/*
 * Member detail panel for the role "A". It runs the base response handling first. When the packet
 * is an agent member response, it then shows the profile's downline agent count with digit
 * grouping.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;

using tortenia;

namespace RALVEREL {
	public class LobbyClubMemberDetailAgentPanel : LobbyClubMemberDetailPanel {
		protected override string Role {
			get {
				return "A";
			}
		}

		public override void ResDataInfo(pk_encoder pk) {
			base.ResDataInfo(pk);

			// Other packet types get only the base handling.
			var pResult = pk as ClubPackets3.P_Club_Agent_Member_RES;
			if (pResult != null) {
				UpdateDownlineAgentText(pResult);
			}
		}

		/// <summary>
		/// The count is read from _profile, not from the packet argument.
		/// </summary>
		private void UpdateDownlineAgentText(ClubPackets3.P_Club_Agent_Member_RES param1)
		{
			// initialize text
			_holder._manageGroup.DonwlineAgent.TextStatus.text = NumberFormatting.FormatGrouped(_profile.agent_downline_members);
		}
	}           
}

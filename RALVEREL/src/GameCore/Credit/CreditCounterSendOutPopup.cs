/*
 * Turns a send-out pretest reply into selectable member rows, then sends the send-out request for
 * the chosen members. ResDataInfo gives every reply to the base class first and passes only the
 * pretest reply on to the group handler. The handler builds one CreditItem.ItemData per member
 * row, adds that page to the panel, and recomputes the chip limit and totals. When the keypad
 * completes, the club number, the panel's selected user list and the entered amount go out in one
 * packet.
 */
using System.Collections.Generic;
using tortenia;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL.Credit
{
	public class CreditCounterSendOutPopup : CreditSendOutPopup
	{
		public override PopupType2 PopupType => PopupType2.ClubCounterSendOut;
		
		private void OnResPreInfo_CounterSendOut_Groups(global::ClubPackets3.P_Club_Send_Out_Pretest_RES res)
		{
			// Items follow the order of split_datas. An empty split_datas still reaches
			// AddPanelData with an empty list, so the limit and totals are recomputed anyway.
			List<CreditItem.ItemData> list = new List<CreditItem.ItemData>();
			foreach (global::ClubPackets._s_club_member_sel split_data in res.split_datas)
			{
				CreditItem.ItemData item = new CreditItem.ItemData
				{
					_clubNo = res.club_no,
					_userChip = split_data.club_chip,
					_userCountry = split_data.UserData.country_code,
					_userId = split_data.UserData.user_id,
					_avatar = new global::PokerPackets2.P_AVATAR
					{
						url = split_data.UserData.avatar_url,
						AvatarType = split_data.UserData.avatar_ty
					},
					_userMembership = split_data.UserData.user_membership,
					_userName = split_data.UserData.user_name,
					_userNo = split_data.UserData.user_no,
					_userRole = split_data.UserData.role
				};
				list.Add(item);
			}
			// Items must be in place before the chip limit and the totals are recomputed from
			// the selection.
			AddPanelData(res.split_info.total_cnt, res.split_info.start_idx, list);
			UpdateMaxChipLimit();
			RefreshTotals();
		}
		
		protected override void OnKeypadComplete(StringLongPair value)
		{
			global::ClubPackets._s_club_sendout_claimback_data packet = new global::ClubPackets._s_club_sendout_claimback_data
			{
				club_no = _clubNo,
				user_no_list = _holder._panel.GetSelectItemList(),
				chip = value.LongValue
			};
			global::NetworkHub.Sender.SendOutClub(packet);
			// CloseAnimation is started right after the send and does not wait for a reply.
			StartCoroutine(CloseAnimation());
		}
		
		protected override void Start()
		{
			base.Start();
		}
		
		public override void ResDataInfo(pk_encoder data)
		{
			base.ResDataInfo(data);
			global::ClubPackets3.P_Club_Send_Out_Pretest_RES p_Club_Send_Out_Pretest_RES = data as global::ClubPackets3.P_Club_Send_Out_Pretest_RES;
			if (p_Club_Send_Out_Pretest_RES != null)
			{
				OnResPreInfo_CounterSendOut_Groups(p_Club_Send_Out_Pretest_RES);
			}
		}
	}
}

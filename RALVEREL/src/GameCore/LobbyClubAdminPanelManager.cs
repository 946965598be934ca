/*
 * Adds a membership badge, a time zone label and a permission-gated button to the base club admin
 * panel agent. InitData shows or hides buttons by the club's master and union status, then draws
 * the badge. ResDataInfo lets the base handle each packet first, then acts on four packet types.
 * Start wires the button to send a permission check, and the popup opens only when that check's
 * response reports no error.
 */
using tortenia;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;



namespace RALVEREL
{
	public class LobbyClubAdminPanelManager : LobbyClubAdminPanelAgent
    {
		[SerializeField]
		private GameObject _memberShipGo;
		[SerializeField]
		private Image _memberShipImg;
		[SerializeField]
		private Text _memberShipDayText;
		[SerializeField]
		private Text _textTimeZone;

		/// <summary>
		/// This is set on click and cleared when the permission response arrives. Until then, extra
		/// clicks send nothing.
		/// </summary>
		ActionMarker _markerBbj = new ActionMarker();
		
		public override void InitData(int clubNo, string managerNo)
		{
			base.InitData(clubNo, managerNo);

			// The join-union button shows only for a club master whose club has no union, meaning
			// its union number is zero or below.
			bool flag = ClubPermissions.IsMaster(Singleton2<ClubLobbyManager>.Instance.GetClubInfo(_clubNo)) && Singleton2<ClubLobbyManager>.Instance.GetUnionNo(_clubNo) <= 0;
			// The button shows for a club without a union, or for the union's master.
			_holder._bbjButton.gameObject.SetActive(Singleton2<ClubLobbyManager>.Instance.GetUnionNo(_clubNo) <= 0 || Singleton2<ClubLobbyManager>.Instance.IsUnionMaster(clubNo));
			_holder._joinUnionButton.gameObject.SetActive(flag);

			DrawMembershipImg();
		}
		
		public override void ResDataInfo(pk_encoder info)
		{
			base.ResDataInfo(info);
			if (info is ClubPackets3.P_Club_Membership_Update_INFO)
			{
				DrawMembershipImg();
				return;
			}

			ClubPackets3.P_Club_Admin_Time_Zone_Edit_RES p_Club_Admin_Time_Zone_Edit_RES = info as ClubPackets3.P_Club_Admin_Time_Zone_Edit_RES;
			if (p_Club_Admin_Time_Zone_Edit_RES != null)
			{
				_time_zone_minute = p_Club_Admin_Time_Zone_Edit_RES.time_zone_minute;
				_textTimeZone.text = TimeHelpers.ToUtcOffsetLabel(p_Club_Admin_Time_Zone_Edit_RES.time_zone_minute);
				return;
			}

			ClubPackets3.P_Club_Admin_Main_RES p_Club_Admin_Main_RES = info as ClubPackets3.P_Club_Admin_Main_RES;
			if (p_Club_Admin_Main_RES != null)
			{
				_time_zone_minute = p_Club_Admin_Main_RES.time_zone_minute;
				_textTimeZone.text = TimeHelpers.ToUtcOffsetLabel(p_Club_Admin_Main_RES.time_zone_minute);
				return;
			}

			ClubPackets3.P_Club_Member_MenuPermission_Check_RES p_Club_Member_MenuPermission_Check_RES = info as ClubPackets3.P_Club_Member_MenuPermission_Check_RES;
			if (p_Club_Member_MenuPermission_Check_RES != null)
			{
				_markerBbj.ClearMark();
				// The mark was already cleared above, so the button works again after an error
				// response.
				if (p_Club_Member_MenuPermission_Check_RES.err_cd == ErrorCode2.no_error)
				{
					Singleton2<PopupManager3>.Instance.OpenBbjPopup(_clubNo);
				}
				return;
			}
		}

		private void DrawMembershipImg()
		{
			int membershipIdx = Singleton2<ClubLobbyManager>.Instance.GetMemberShip(_clubNo);
			// A membership index of zero or below hides the badge. Positive indexes pick a level
			// sprite from the "NoCompress" atlas.
			bool activeRefundFloatGo = 0 < membershipIdx;
			_memberShipGo.SetActive(activeRefundFloatGo);
			if (activeRefundFloatGo)
			{
				_memberShipImg.sprite = SpriteAtlasUGUIManager.Instance.GetNAtlasSprite("NoCompress", Singleton2<ClubLobbyManager>.Instance.GetMembershipLevelName(membershipIdx));
				_memberShipDayText.text = Singleton2<ClubLobbyManager>.Instance.GetMemberShipText(_clubNo);
			}
		}

		protected override void Start()
		{
			base.Start();
			// The club model is read once here, so the leaderboard alert shows its state at Start
			// only.
			ClubViewModel clubViewModel = Loxodon.Framework.Contexts.Context.GetApplicationContext().GetContainer().Resolve<ClubService>()
				.GetClubModel(_clubNo);
			this._holder._bbjButton.onClick.AddListener(() =>
			{
				if (_markerBbj.Marked)
				{
					return;
				}
				_markerBbj.MarkSetNext();
				NetworkHub.Sender.CheckClubMemberMenuPermission(_clubNo, "p10");
			});
			
			_holder._leaderboardAlertGo.SetActive(clubViewModel.Notification.IsNewLeadBoard);
		}
    }
}

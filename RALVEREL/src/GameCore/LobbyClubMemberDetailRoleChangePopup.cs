/*
 * Confirmation popup for changing a club member's role. ShowPopup reads the club number, player
 * number, target role and avatar details from the popup parameters, then fills the avatar widget
 * and a localized prompt. The change button closes the popup and sends a role-edit request built
 * from those captured values. The cancel button only closes it. The popup also closes itself when
 * a role-edit reply or a role-change notice arrives, so it does not stay open after the change is
 * handled elsewhere.
 */
using tortenia;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class LobbyClubMemberDetailRoleChangePopup : BottomPopupMonoBehaviour
	{
		[SerializeField]
		private UIAvatar _avatarUi;

		[SerializeField]
		private Button _changeButton;

		[SerializeField]
		private Button _cancelButton;

		[SerializeField]
		private Text _content_text;

		private int _clubNo;

		private long _playerNo;

		/// <summary>
		/// Placeholder role until ShowPopup overwrites it with the "change_role" parameter.
		/// </summary>
		private string _changeRole = "R";

		public override PopupType2 PopupType
		{
			get
			{
				return PopupType2.ClubMemberDetailRoleChange;
			}
		}

		public override void ResDataInfo(pk_encoder packet)
		{
			base.ResDataInfo(packet);
			// Either packet type closes the popup; other packets are left to the base handler.
			if (packet is ClubPackets3.P_Club_Member_Role_Edit_RES || packet is ClubPackets3.P_Club_Member_Role_Change_INFO)
			{
				OnClickClose();
			}
		}

		public override bool ShowPopup()
		{
			RectTransform component = transform.GetComponent<RectTransform>();
			// Only a null reference skips the offset reset.
			if (!ReferenceEquals(component, null))
			{
				UiTextHelpers.ResetOffsets(component);
			}
			_clubNo = BundleExtensions.GetClubNo(_vParam, 0);
			_playerNo = _vParam.GetLong("player_no");
			_changeRole = _vParam.GetString("change_role");
			PokerPackets2.P_CLUB_USER_DATA value = _vParam.Get<PokerPackets2.P_CLUB_USER_DATA>("avatar");
			// Avatar fields are filled only when the widget is valid; the club, player and role
			// values above are captured either way, so the change request still works without an
			// avatar.
			if (UnityExtensions.IsValid(_avatarUi))
			{
				_avatarUi.SetProfileImage(new ProfileImage(value, (TicketTier)_vParam.GetInt("avatar_membership")));
				_avatarUi.SetNickName(_vParam.GetString("player_nickname"));
				_avatarUi.SetCountryCode(_vParam.GetString("flag_img"));
				_avatarUi.SetRole(_vParam.GetString("role_img"));
				_avatarUi.SetUid(_vParam.GetString("player_id"));
			}
			if (_content_text)
			{
				// The localized template gets the display label of the target role inserted at its
				// placeholder.
				_content_text.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_member_role_change"), ClubPermissions.GetRoleLabel(_changeRole, ""));
			}
			// Returns true whatever the parameters held; missing values are not checked here.
			return true;
		}

		protected override void Start()
		{
			base.Start();
			// Listeners are attached in Start, so a click is only handled once Start has run for
			// this object.
			_changeButton.onClick.AddListener(OnClickChangeRole);
			_cancelButton.onClick.AddListener(OnClickClose);
		}

		public void OnClickChangeRole()
		{
			// Closes first, then sends; the request uses the club, player and role fields stored
			// by ShowPopup.
			OnClickClose();
			NetworkHub.Sender.EditClubMemberRole(_clubNo, _playerNo, _changeRole);
		}
		/// <summary>
		/// Same close-then-send sequence as OnClickChangeRole, with the same stored club, player
		/// and role values; each of the following handlers repeats it.
		/// </summary>
		public void OnRoleChangeProceed()
		{
			OnClickClose();
			NetworkHub.Sender.EditClubMemberRole(_clubNo, _playerNo, _changeRole);
		}

		public void OnRoleChangeRequest()
		{
			OnClickClose();
			NetworkHub.Sender.EditClubMemberRole(_clubNo, _playerNo, _changeRole);
		}

		public void OnRoleChangeCommit()
		{
			OnClickClose();
			NetworkHub.Sender.EditClubMemberRole(_clubNo, _playerNo, _changeRole);
		}

		public void OnRoleChangeAccept()
		{
			OnClickClose();
			NetworkHub.Sender.EditClubMemberRole(_clubNo, _playerNo, _changeRole);
		}
		public void OnConfirmRoleChange()
		{
			OnClickClose();
			NetworkHub.Sender.EditClubMemberRole(_clubNo, _playerNo, _changeRole);
		}

		public void OnRoleChangeApply()
		{
			OnClickClose();
			NetworkHub.Sender.EditClubMemberRole(_clubNo, _playerNo, _changeRole);
		}
		public void OnRoleChangeTapped()
		{
			OnClickClose();
			NetworkHub.Sender.EditClubMemberRole(_clubNo, _playerNo, _changeRole);
		}

		public void OnRoleChangeSubmit()
		{
			OnClickClose();
			NetworkHub.Sender.EditClubMemberRole(_clubNo, _playerNo, _changeRole);
		}

		public void OnRoleChangeSend()
		{
			OnClickClose();
			NetworkHub.Sender.EditClubMemberRole(_clubNo, _playerNo, _changeRole);
		}

		public void OnRoleChangeConfirm()
		{
			OnClickClose();
			NetworkHub.Sender.EditClubMemberRole(_clubNo, _playerNo, _changeRole);
		}

		public void OnRoleChangeFinish()
		{
			OnClickClose();
			NetworkHub.Sender.EditClubMemberRole(_clubNo, _playerNo, _changeRole);
		}

		public void OnRoleChangeDispatch()
		{
			OnClickClose();
			NetworkHub.Sender.EditClubMemberRole(_clubNo, _playerNo, _changeRole);
		}
	}
}

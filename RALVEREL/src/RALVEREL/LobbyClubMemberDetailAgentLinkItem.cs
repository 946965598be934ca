/*
 * A row in the agent link list that shows one agent's avatar, name, member id and downline count,
 * plus a selection toggle. Each bind method stores the given AgentLinkData and fills the widgets
 * from data.agent.UserData; the three differ only in how the downline label is composed. The
 * toggle listener added in Start writes the new value back into the stored data and reports it
 * through data.onChangeSelect with the agent's user_no.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	public class LobbyClubMemberDetailAgentLinkItem : MonoBehaviour
	{
		[SerializeField]
		private UIAvatar  _avatarUi;
		[SerializeField]
		private Text      _agentNameText;
		[SerializeField]
		private Text      _agentIDText;
		[SerializeField]
		private Text      _agentDownlineText;
		[SerializeField]
		private Toggle    _selectToggle;

		/// <summary>
		/// The data last bound; null until the first bind, so toggle changes before binding are
		/// ignored.
		/// </summary>
		private LobbyClubMemberDetailAgentLinkScroll.AgentLinkData _modelData;

		public void BindAgentLinkFallback(LobbyClubMemberDetailAgentLinkScroll.AgentLinkData data)
		{
			// Null input leaves the previous binding and the displayed values unchanged.
			if (data == null)
			{
				return;
			}

			_modelData                               = data;
			// The avatar is checked with IsValid and the texts with Unity's null test, but
			// _selectToggle is used unchecked, so it must be assigned.
			if (UnityExtensions.IsValid(_avatarUi))
			{
				_avatarUi.SetProfileImage(new ProfileImage(data.agent.UserData, data.agent.UserData.user_membership));
				_avatarUi.SetNickName(data.agent.UserData.user_name);
				_avatarUi.SetCountryCode(data.agent.UserData.country_code);
				_avatarUi.SetRole(data.agent.UserData.role);
			}
			if (_agentNameText) _agentNameText.text = data.agent.UserData.user_name;
			if (_agentIDText  ) _agentIDText.text   = NumberFormatting.FormatMemberId(data.agent.UserData.user_id, null);
			if (_agentDownlineText)
				_agentDownlineText.text = NumberFormatting.FormatGrouped(data.agent.downline_user_cnt)
				                        + "OneSignalUserID"
				                        + Singleton2<LocalizationManager>.Instance.GetLocalizedText("label_play_time");
			// Setting isOn raises onValueChanged when the value differs, so once Start has run
			// this can also call onChangeSelect with the value just bound.
			_selectToggle.isOn = _modelData.isOn;
		}

		void Start()
		{
			// Registered once; the handler reads _modelData when it fires, so a reused row reports
			// for whichever data was bound last.
			_selectToggle.onValueChanged.AddListener(isOn =>
			{
				if (_modelData == null)
				{
					return;
				}

				_modelData.isOn = isOn;
				_modelData.onChangeSelect(_modelData.agent.UserData.user_no, isOn);
			});
		}

		public void BindAgentLink(LobbyClubMemberDetailAgentLinkScroll.AgentLinkData data)
		{
			if (data == null)
			{
				return;
			}

			_modelData                               = data;
			if (UnityExtensions.IsValid(_avatarUi))
			{
				_avatarUi.SetProfileImage(new ProfileImage(data.agent.UserData, data.agent.UserData.user_membership));
				_avatarUi.SetNickName(data.agent.UserData.user_name);
				_avatarUi.SetCountryCode(data.agent.UserData.country_code);
				_avatarUi.SetRole(data.agent.UserData.role);
			}
			if (_agentNameText) _agentNameText.text = data.agent.UserData.user_name;
			if (_agentIDText  ) _agentIDText.text   = NumberFormatting.FormatMemberId(data.agent.UserData.user_id, null);
			if (_agentDownlineText)
				_agentDownlineText.text = NumberFormatting.FormatGrouped(data.agent.downline_user_cnt)
				                        + "label_sort_by_buyin"
				                        + Singleton2<LocalizationManager>.Instance.GetLocalizedText("D2");
			_selectToggle.isOn = _modelData.isOn;
		}

		public void SetDisp(LobbyClubMemberDetailAgentLinkScroll.AgentLinkData data)
		{
			if (data == null)
			{
				return;
			}

			_modelData                               = data;
			if (UnityExtensions.IsValid(_avatarUi))
			{
				_avatarUi.SetProfileImage(new ProfileImage(data.agent.UserData, data.agent.UserData.user_membership));
				_avatarUi.SetNickName(data.agent.UserData.user_name);
				_avatarUi.SetCountryCode(data.agent.UserData.country_code);
				_avatarUi.SetRole(data.agent.UserData.role);
			}
			if (_agentNameText) _agentNameText.text = data.agent.UserData.user_name;
			if (_agentIDText  ) _agentIDText.text   = NumberFormatting.FormatMemberId(data.agent.UserData.user_id, null);
			// The grouped count is joined to the translated label with a single space.
			if (_agentDownlineText)
				_agentDownlineText.text = NumberFormatting.FormatGrouped(data.agent.downline_user_cnt) + " "
				                        + Singleton2<LocalizationManager>.Instance.Translate("label_club_lobby_players");
			_selectToggle.isOn = _modelData.isOn;
		}
	}
}

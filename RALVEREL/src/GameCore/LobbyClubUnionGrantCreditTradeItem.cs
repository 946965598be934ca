/*
 * Shows one club row in a union credit grant list and keeps the row's toggle in step with its
 * entry's selection state. SetDisp stores the entry and fills the member display with the club
 * master's avatar, nickname, id, club balance and club name. It then sets the toggle from
 * isSelect, and later toggle changes write back to isSelect and report the club number through the
 * entry's onChangeSelect callback.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	/// <summary>
	/// LobbyClubUnionGrantCreditTradeItem UI 을 제어.
	/// </summary>
	public class LobbyClubUnionGrantCreditTradeItem : MonoBehaviour
	{
		[SerializeField]
		private ClubMemberBasic _clubMemberBasic = null;
		[SerializeField]
		private Toggle _toggle = null;
		private LobbyClubUnionGrantCreditTradeScroll.ClubMemberEntry _modelData = null;

		private void Awake()
		{
			// Clearing here keeps a row that was never filled from showing prefab content.
			_clubMemberBasic.Clear();
		}

		private void Start()
		{
            // The listener is attached in Start, so toggle changes made before that are not
            // reported.
            _toggle.onValueChanged.AddListener(OnValueChange);
		}

		/// <summary>
		/// OnValueChange
		/// </summary>
		private void OnValueChange(bool _bool)
		{
			// Until SetDisp has stored an entry, toggle changes are ignored.
			if (_modelData != null) {
				_modelData.isSelect = _bool;
				_modelData.onChangeSelect(_modelData.data.club_no, _bool);
			}
		}

		/// <summary>
		/// 클럽 멤버 정보를 표시.
		/// </summary>
		/// <param name="item">클럽 멤버 정보 </param>
		public void SetDisp(LobbyClubUnionGrantCreditTradeScroll.ClubMemberEntry item){
			// A null entry only clears the display; the toggle and the previously stored entry are
			// left as they were.
			if (item == null) {
				_clubMemberBasic.Clear();
				return;
			}
			_modelData = item;
			ClubPackets.P_Union_Credit_Mebmer pair = item.data;
			int _clubNo = item.clubNo;

			if (UnityExtensions.IsValid(_clubMemberBasic.UIAvatar))
			{
				_clubMemberBasic.UIAvatar.SetProfileImage(new ProfileImage(pair.master_avatar, pair.master_user_membership));
				_clubMemberBasic.UIAvatar.SetNickName(pair.master_nickname);
				_clubMemberBasic.UIAvatar.SetCountryCode(pair.master_country_code);
			}

			_clubMemberBasic.TextNickname.text = pair.master_nickname;
			_clubMemberBasic.TextId.text = NumberFormatting.FormatMemberId(pair.master_user_id, null);
			_clubMemberBasic.TextChip.text = NumberFormatting.FormatClubChip(_clubNo, pair.club_balance, ScalingMode.Auto);
			_clubMemberBasic.ChipIconObj.gameObject.SetActive(true);
			_clubMemberBasic.Info1Club.SetActive(true);
			_clubMemberBasic.Info1Club.Text.text = pair.club_name;
			// Setting isOn raises onValueChanged when the value changes, which sends the entry's
			// own isSelect back through onChangeSelect.
			_toggle.isOn = item.isSelect;
		}
	}
}

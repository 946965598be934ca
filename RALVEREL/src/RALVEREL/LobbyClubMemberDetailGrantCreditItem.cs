/*
 * Fills one row of a member's grant-credit history from a GrantCreditModel. It sets the avatar,
 * name, formatted member ID and record date, shown in the model's time-zone offset, plus a signed,
 * colored chip amount. Each text reference is checked before writing, so unassigned fields are
 * skipped, but the receive and send objects are used unchecked. The is_manager_sendout flag picks
 * the sign, the color and which icon is shown.
 */
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
	
	public class LobbyClubMemberDetailGrantCreditItem : MonoBehaviour
	{
		[SerializeField] private UIAvatar	_avatarUi;
		[SerializeField] private Text			_userNicknameText;
		[SerializeField] private Text			_userIDText;
		[SerializeField] private Text			_recordDateText;
		[SerializeField] private Text			_recordChipsText;
		[SerializeField] private GameObject _recvGo;
		[SerializeField] private GameObject _sendGo;

		/// <summary>
		/// Index 0 is the received color and index 1 is the sent color, chosen in SetDisp.
		/// </summary>
		private Color32[] 	_chip_colors = new Color32[] { new Color32( 92, 237, 88, 255 ), new Color32( 255, 76, 76, 255 ) };

		public void SetDisp( LobbyClubMemberDetailGrantCreditScroll.GrantCreditModel value )
		{
			// A null model leaves the row showing whatever it last displayed.
			if( value == null ) return;
			
			if( UnityExtensions.IsValid( _avatarUi ) )
			{
				_avatarUi.SetProfileImage( new ProfileImage( value.agent.manager, value.agent.manager.user_membership ) );
				_avatarUi.SetNickName( value.agent.manager.user_name );
				_avatarUi.SetCountryCode( value.agent.manager.country_code );
				_avatarUi.SetRole( value.agent.manager.role );
			}

			if( _userNicknameText )
			{
				_userNicknameText.text = value.agent.manager.user_name;
			}
			if( _userIDText )
			{
				_userIDText.text = NumberFormatting.FormatMemberId( value.agent.manager.user_id, null );
			}
			if( _recordDateText )
			{
				_recordDateText.text = TimeHelpers.WithUtcOffsetLabel(
					TimeHelpers.ToDateTimeSecondsString( TimeHelpers.UnixToDateTimeWithOffset( value.agent.date, value.timeZoneMinute, true ) ), value.timeZoneMinute );
			}

			if( value.agent.is_manager_sendout )	// 사용자에게 보냄 (지급)
			{
				if( _recordChipsText )
				{
					// Any minus sign is removed from the formatted amount so the "- " prefix is
					// the only sign, e.g. "-500" becomes "- 500".
					_recordChipsText.text = string.Format( "- {0}", NumberFormatting.FormatClubChip( value.clubNo, value.agent.change_club_balance, ScalingMode.Auto ).Replace( "-", "" ) );
					_recordChipsText.color = _chip_colors[ 1 ];
				}
				
				Set_SendRecv( false );
			}
			else
			{
				if( _recordChipsText )
				{
					// For received records the formatted amount is used as is, after a "+ "
					// prefix.
					_recordChipsText.text = string.Format( "+ {0}", NumberFormatting.FormatClubChip( value.clubNo, value.agent.change_club_balance, ScalingMode.Auto ) );
					_recordChipsText.color = _chip_colors[ 0 ];
				}
				
				Set_SendRecv( true );
			}
		}

		/// <summary>
		/// Exactly one of the two objects is active after this call.
		/// </summary>
		void Set_SendRecv( bool isRecv )
		{
			_recvGo.SetActive( isRecv );
			_sendGo.SetActive( !isRecv );
		}
	}
}

/*
 * Loads a player's profile for the selected game type and shows it in this panel. The constructor
 * subscribes two response handlers on GCKey. SendGameTypeUpdate asks the server for the profile.
 * The profile response fills the note, opponent stats, VPIP record, ring history and tournament
 * prize views. A menu-permission response with no error closes the panel and opens a kick-out
 * popup for this player. On close, a changed note is sent back before the base teardown, and
 * EditUser is disposed along with the base unsubscription.
 */
using System.Reflection;
using Loxodon.Framework.Services;

public class PlayerProfilePanel : PlayerStatsViewModel
{
	public const int LabelCount = 10;

	public readonly PlayerProfileViewModel EditUser;
	private readonly PlayerProfile _userInfo;
	private readonly UserProfile _avatar;

	public PlayerProfilePanel( PlayerProfile userInfo, UserProfile avatar, HoldemTableViewModel tableViewModel, IServiceContainer container )
		: base( userInfo.No, userInfo.Id, avatar, tableViewModel, container )
	{
		_userInfo = userInfo;
		_avatar = avatar;
		// EditUser holds both the editable Note and NoteOrigin, and CloseAndDispose compares the
		// two to decide whether to save.
		EditUser = new PlayerProfileViewModel( _userInfo, avatar, tableViewModel, container, tableViewModel.GCKey );

		_socketSubscriber
			.SubscribeGcWithKey<ClubPackets2.P_Club_MenuPermission_Check_RES>(GCKey, PACKET_RESULT_CLUB_MENUPERMISSION_CHECK )
			.SubscribeGcWithKey<ClubPackets2.P_Profile_Player_Get_RES>(GCKey, PACKET_RESULT_CLUBMEMBER_DETAIL_PLAYER_GET );
	}

	protected override void SendGameTypeUpdate( GameTypeStageItem gameType )
	{
		NetworkHub.Sender.GetPlayerProfile( GCKey, _userNo, gameType.GameKind.Value, gameType.SatelliteStage.Value );
	}

	protected override void UnsubscribeAll()
	{
		base.UnsubscribeAll();
		EditUser.Dispose();
	}

	protected override void CloseAndDispose()
	{
		// The static string.Equals accepts null on either side, and a note that is edited and then
		// restored to its original text sends nothing.
		if( !string.Equals( EditUser.Note, EditUser.NoteOrigin ) )
		{
			NetworkHub.Sender.EditProfileGamePlayerNote( GCKey, _userNo, EditUser.Note );
		}

		base.CloseAndDispose();
	}

	void PACKET_RESULT_CLUB_MENUPERMISSION_CHECK( ClubPackets2.P_Club_MenuPermission_Check_RES rev )
	{
		if( rev.err_cd != ErrorCode.no_error )
			return;

		Singleton2<OptionsManager>.Instance.Sound.PlayInfoData( SoundService.SoundEvent.buttun_click, -1L );
		// The panel is closed before the kick-out popup is shown for the same user.
		CloseAndDispose();
		Singleton2<PopupManager3>.Instance.ShowKickOutPopup( TableExtensions.GetTablePopupById( GCKey ), GCKey, _userNo, _userId, _avatar );
	}

	void PACKET_RESULT_CLUBMEMBER_DETAIL_PLAYER_GET( ClubPackets2.P_Profile_Player_Get_RES rev )
	{
		if( rev.err_cd != ErrorCode.no_error )
		{
			// On any error the panel shows the error popup and closes without applying any part of
			// the reply.
			ErrorPopups.ShowErrorCode( rev.err_cd, MethodBase.GetCurrentMethod().Name, -1, GCKey, "btn_action_grant_credit" );
			CloseAndDispose();
			return;
		}

		// The game type and dropdown are set from the server's reply.
		GameType.UpdateState( rev.si_no, rev.satellite_stage );
		GameTypeDropDown.SelectGameType( GameType );

		EditUser.Note = rev.note;
		// Setting both fields to the same text marks the note as unchanged, so closing without an
		// edit sends no save request.
		EditUser.NoteOrigin = rev.note;
		
		// Only the first entry of each list is used, and an empty list leaves that view as it was.
		if( rev.smartHud_stat.Count > 0 )
		{
			Stats.ApplyOpponentStats( rev.smartHud_stat[ 0 ], false );
			ApplyVpipStatsRecord( rev.smartHud_stat[ 0 ].VpipBps, rev.smartHud_stat[ 0 ].hand_cnt );
		}

		if( rev.smartHud_ring.Count > 0 )
		{
			MyHistory.ApplyRingProfile( GameType, rev.smartHud_ring[ 0 ] );
		}
		
		if( rev.smartHud_tour.Count > 0 )
		{
			Prize.ApplyTourProfile( GameType, rev.smartHud_tour[ 0 ] );
		}
	}
}

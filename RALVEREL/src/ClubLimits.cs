/// <summary>
/// Named integer length and count limits for club, union, agent and game-list data.
/// </summary>
public enum ClubLimits : int
{
	club_name = 31,
	/// <summary>
	/// Shares the value 31 with club_name, so turning 31 back into a name is ambiguous.
	/// </summary>
	club_id = 31,
	club_notice = 201,
	club_apply_memo = 101,
	club_memo = 201,
	club_image_name = 31,
	max_club_cnt = 3,
	club_sendout_claimback_length = 3000,
	club_table_name = 50,
	club_date = 20,
	club_title = 30,
	club_body = 300,
	club_role = 2,
	agent_statistics_cnt = 3,
	max_agent_code = 33,
	max_club_popup_notice_title = 31,
	max_club_popup_notice_body = 2001,
	max_union_name = 31,
	max_club_count = 40,
	max_union_club_count = 100,
	max_restric_game_cnt = 7,
	bbj_game_list_cnt = 4,
	bbj_payout_list_cnt = 6,
}

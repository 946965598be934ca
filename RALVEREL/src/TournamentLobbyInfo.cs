/// <summary>
/// Client-side snapshot of one tournament's lobby state, filled from a lobby detail update.
/// </summary>
public class TournamentLobbyInfo
{
	/// <summary>
	/// 토너 시작 시간
	/// </summary>
	public long StartTime;

	/// <summary>
	/// 토너 종료 시간, 0일 경우는 종료 시간이 없는 상시 토너남
	/// </summary>
	public long EndTime;

	/// <summary>
	/// 이 사람(나)의 등록, 혹은 등록 예정 시간
	/// </summary>
	public long RegisterTime;

	/// <summary>
	/// 남은 플레이어 수, 1이면 Winner or 0이면 Tie가 된다
	/// </summary>
	public int RemainUserCnt;

	/// <summary>
	/// 이 대회의 등록한 총 플레이어 수, 관람석 포함 가능
	/// </summary>
	public int JoinUserCnt;

	/// <summary>
	/// 현재 진행중인 블라인드의 레벨
	/// </summary>
	public int CurrLevel;

	/// <summary>
	/// 블라인드 인터벌, 블라인드 업 주기, 즉 매 몇 분마다 블라인드 업 하는가, 단위는 분
	/// </summary>

	public int BlindInterval;

	/// <summary>
	/// 다음 블라인드업 시간
	/// </summary>
	public long BlindUpTime;

	/// <summary>
	/// 휴식 시간 중 여부
	/// </summary>
	public bool IsBreakTimeIn;

	/// <summary>
	/// 휴식 시간 시작
	/// </summary>
	public long NextBreakTimeStart;

	/// <summary>
	/// 휴식 시간 끝
	/// </summary>
	public long NextBreakTimeEnd;

	/// <summary>
	/// 처음 참가 금액
	/// </summary>
	public int BuyIn;

	/// <summary>
	/// 재참가 금액
	/// </summary>
	public int ReEntry;

	/// <summary>
	/// 토너 상태
	/// </summary>
	public TableSessionEvent State;

	/// <summary>
	/// 늦은 등록 기간 상태
	/// </summary>
	public TimerState LrState;

	/// <summary>
	/// 늦은 등록 남은 시간
	/// </summary>
	public long LrEndTime;

	/// <summary>
	/// 대기실 남은 시간
	/// </summary>
	public long StandbyEndTime;

	/// <summary>
	/// 0 이하면 관람중, 그 외에는 관람이 아니라 참가중이라는 것
	/// </summary>
	public int MyRank;

	/// <summary>
	/// 나의 칩 스택
	/// </summary>
	public long MyStack;

	/// <summary>
	/// 평균 스택
	/// </summary>
	public long Average;

	/// <summary>
	/// 최고 스택
	/// </summary>
	public long Largest;

	/// <summary>
	/// 최하 스택
	/// </summary>
	public long Smallest;

	/// <summary>
	/// 현재레벨의 스몰블라인드
	/// </summary>
	public int CurrBlindSB;

	/// <summary>
	/// 현재레벨의 빅블라인드
	/// </summary>
	public int CurrBlindBB;

	/// <summary>
	/// 현재레벨의 엔티
	/// </summary>
	public int CurrBlindAnte;

	/// <summary>
	/// 현재 레벨이 갖는 스톱타임, 블라인드 업까지 홀드되는 시간 단위는 분
	/// </summary>
	public int CurrBlindStopTime;

	/// <summary>
	/// 다음레벨의 스몰블라인드
	/// </summary>
	public int NextBlindSB;

	/// <summary>
	/// 다음레벨의 빅블라인드
	/// </summary>
	public int NextBlindBB;

	/// <summary>
	/// 다음레벨의 엔티
	/// </summary>
	public int NextBlindAnte;

	/// <summary>
	/// 총상금
	/// </summary>
	public long TotalPrizeAmount;

	/// <summary>
	/// 총 바운티 상금
	/// </summary>
	public long TotalBountyAmount;

	/// <summary>
	/// Top 3 상금
	/// </summary>
	public System.Collections.Generic.List<PokerPackets2.P_Rank_Prize> Top3Prizes;

	/// <summary>
	/// (-1:아무도 해당 안됨, 0:나)
	/// </summary>
	public int NextRank;

	/// <summary>
	/// next_rank가 0(나)일때만 보냄, 다른 유저가 되면 해당 유저의 rank
	/// </summary>
	public PokerPackets2.P_Rank_Prize NextRankPrize;

	/// <summary>
	/// 클럽SNG 자동 생성 여부
	/// </summary>
	public bool IsClubSngAutoCreate;

	/// <summary>
	/// 새틀라이트 단계
	/// </summary>
	public LevelStage SatelliteStage;

	/// <summary>
	/// 다음 새틀라이트 토너 번호
	/// </summary>
	public int SatelliteNextTourNo;

	/// <summary>
	/// 대상 토너, 첫번째 항목
	/// </summary>
	public PokerPackets2._s_open_tour_base TargetTour;

	/// <summary>
	/// 멀티데이 데이1 스테이지 타입 때만 쓰는 필드
	/// </summary>
	public int MultiDayDay1Players;

	/// <summary>
	/// 멀티데이 데이1 스테이지 타입 때만 쓰는 필드
	/// </summary>
	public int MultiDayDay1PlayersUnique;

	/// <summary>
	/// true일때 최상단 고정 토너
	/// </summary>
	public bool IsPinOfTop;

	/// <summary>
	/// 0은 상금에 도달 못한 것, (num) 3으로 들어오면 3등 에들옴, n등 들었다는 것 ,
	/// </summary>
	public int ItmRank;

	/// <summary>
	/// Overwrites every field from one lobby detail update, so a field missing from the packet
	/// resets to the packet's default rather than keeping its old value.
	/// </summary>
	public void CopyFromLobbyDetail(ClubPackets.P_MTT_Lobby_Detail_Update_Data data)
	{
		StartTime = data.start_time;
		RegisterTime = data.time_start_reg;
		EndTime = data.end_time;
		RemainUserCnt = data.remain_user_cnt;
		JoinUserCnt = data.join_user_cnt;
		CurrLevel = data.curr_level;
		BlindInterval = data.blind_interval;
		BlindUpTime = data.blind_up_time;
		IsBreakTimeIn = data.break_time_in_yn;
		NextBreakTimeStart = data.next_break_time_start;
		NextBreakTimeEnd = data.next_break_time_end;
		BuyIn = data.buyins;
		ReEntry = data.re_entrys;
		State = data.state;
		LrState = data.lr_state;
		LrEndTime = data.lr_end_time;
		StandbyEndTime = data.standby_end_time;
		MyRank = data.my_rank;
		MyStack = data.my_stack;
		// Assigned from the packet's own field name as it stands.
		Average = data.avgerage;
		Largest = data.largest;
		Smallest = data.smallest;
		CurrBlindSB = data.curr_blind_sb;
		CurrBlindBB = data.curr_blind_bb;
		CurrBlindAnte = data.curr_blind_ante;
		CurrBlindStopTime = data.curr_blind_stop_time;
		NextBlindSB = data.next_blind_sb;
		NextBlindBB = data.next_blind_bb;
		NextBlindAnte = data.next_blind_ante;
		TotalPrizeAmount = data.total_prize_amount;
		TotalBountyAmount = data.total_bounty_amount;
		// The list is assigned by reference, so a later change to the packet list shows up here
		// too.
		Top3Prizes = data.top_3_prizes;
		NextRank = data.next_rank;
		// Per the field notes, the server sends this only when NextRank is 0, so it may be null
		// otherwise.
		NextRankPrize = data.next_rank_prize;
		IsClubSngAutoCreate = data.clubSng_autoCreate_yn;
		SatelliteStage = data.satellite_stage;
		SatelliteNextTourNo = data.satellite_next_tour_no;
		// Only the first target tour is kept, and a null or empty list both leave TargetTour null.
		TargetTour = data.target_tour == null || data.target_tour.Count == 0 ? null : data.target_tour[0];
		MultiDayDay1Players = data.multiday_day1_players;
		MultiDayDay1PlayersUnique = data.multiday_day1_players_unique;
		IsPinOfTop = data.pin_of_top;
		ItmRank = data.itm_rank;
	}
}

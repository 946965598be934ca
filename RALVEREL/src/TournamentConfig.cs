/*
 * Holds one tournament's settings as client-side fields, filled by LoadFromLobbyDetail from a
 * lobby detail packet. The load copies each packet field across one to one, with no conversion or
 * checks, so each field holds whatever the packet sent.
 */
using static ClubPackets;
using System.Collections.Generic;

public class TournamentConfig
{
	public long StartChip;

	public long BuyInChip;

	public long FeeChip;

	public byte MaxSeat;

	public AnimationSpeed BlindSpeed;

	public int MinPlayer;

	public int MaxPlayer;

	public ushort LrMinute;

	/// <summary>
	/// The break start and interval fields are copied even when this flag is false.
	/// </summary>
	public bool IsBreakTime;

	public int BreakTimeStartMinute;

	public int BreakTimeIntervalMinute;

	public long Guaranteed;

	public byte ReEntryCount;

	public long ReEntryCost;

	public TournamentFeature2 AwardType;

	public string TotalPrizeName;

	public CurrencyCode TotalPrizeCurrSymbol;

	public bool IsTotalPrizeSameAll;

	public List<PokerPackets2.P_MTT_Multi_Pirze> MultiPrizeList;

	public ItemKind FirstPrizeType;

	public string BuyInTxt;

	public int SatelliteNo;

	public TableGroup SatelliteGroup;

	public LevelStage SatelliteStage;

	public int MultiDayNo;

	public DayStage MultiDayStep;

	public int MultiDayBlindEndLevel;

	public string Memo;

	public bool IsRestrictGPS;

	public bool IsVenueEvent;

	public bool IsInvitation;

	public string Brand;

	public CountryGroup BountyType;

	public long BountyChip;

	public ClubSngRate AutoPayoutType;

	public long TargetStack;

	/// <summary>
	/// Every field of this class is overwritten, so calling it again fully replaces the previous
	/// settings.
	/// </summary>
	public void LoadFromLobbyDetail(P_MTT_Lobby_Detail_Data detail)
	{
		// A null detail throws here, before any field has changed.
		StartChip = detail.start_chip;
		BuyInChip = detail.buyin;
		FeeChip = detail.fee;
		MaxSeat = detail.max_seat;
		BlindSpeed = detail.blind_speed;
		MinPlayer = detail.min_player;
		MaxPlayer = detail.max_player;
		LrMinute = detail.lr_minute;
		IsBreakTime = detail.break_time_yn;
		BreakTimeStartMinute = detail.break_time_start_minute;
		BreakTimeIntervalMinute = detail.break_time_interval_minute;
		Guaranteed = detail.guaranteed;
		ReEntryCount = detail.re_entry_cnt;
		ReEntryCost = detail.re_entry_cost;
		AwardType = detail.award_ty;
		TotalPrizeName = detail.total_prize_name;
		TotalPrizeCurrSymbol = detail.total_prize_curr_symbol;
		IsTotalPrizeSameAll = detail.total_prize_is_same_all;
		// The packet's list instance is shared rather than copied, so later changes to one show in
		// the other.
		MultiPrizeList = detail.multi_prize_list;
		FirstPrizeType = detail.first_prize_ty;
		BuyInTxt = detail.buyin_txt;
		SatelliteNo = detail.satellite_no;
		SatelliteGroup = detail.satellite_group;
		SatelliteStage = detail.satellite_stage;
		MultiDayNo = detail.multiday_no;
		MultiDayStep = detail.multiday_step;
		MultiDayBlindEndLevel = detail.multiday_blind_end_level;
		Memo = detail.memo;
		IsRestrictGPS = detail.restrict_gps;
		IsVenueEvent = detail.venue_event_yn;
		IsInvitation = detail.invitation_yn;
		Brand = detail.brand;
		BountyType = detail.bounty_ty;
		BountyChip = detail.bounty_chip;
		AutoPayoutType = detail.auto_payout_ty;
		TargetStack = detail.target_stack;
	}
}

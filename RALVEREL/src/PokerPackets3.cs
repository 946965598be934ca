/*
 * Declares the message ids for one poker-table protocol group, plus the packet classes for the
 * option message and the table-state message. Each id comes from BitConversionHelper.MAKE_WDORD
 * with the shared first argument 21 and a distinct second number. A packet's constructor stamps it
 * with its id through set(). WriteContent appends fields to an ArrayList, and ReadContent parses
 * them back from a byte buffer while advancing a shared cursor sp, so both sides must keep the
 * same field order and widths. P_Table_Data_INFO nests turn-time, pot and seat records, and each
 * nested record writes and reads itself at its own place in the stream.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;
public partial class PokerPackets3
{
	// [서버] 옵션 정보
	public static uint Option_INFO            = BitConversionHelper.MAKE_WDORD(21, 1101);

	// [서버] 테이블 데이타( 턴 정보, 중간 정보 )
	public static uint Table_Data_INFO         = BitConversionHelper.MAKE_WDORD(21, 1111);

	// [서버]플레이어 카드 정보
	public static uint PCard_INFO         = BitConversionHelper.MAKE_WDORD(21, 1201);

	// [유저]플레이어 카드 정보
	public static uint Self_PCard_INFO         = BitConversionHelper.MAKE_WDORD(21, 1202);

	// [서버]베팅 카드 정보
	public static uint BCard_INFO         = BitConversionHelper.MAKE_WDORD(21, 1211);

	// [서버,유저]핸드 카드(마지막 형태) 정보
	public static uint CardHand_INFO         = BitConversionHelper.MAKE_WDORD(21, 1221);

	// [서버,유저]테이블 칩 상태
	public static uint ChipTable_INFO         = BitConversionHelper.MAKE_WDORD(21, 1231);

	// [clinet] 블라인드 나 앤티 충전을 위한 CMD
	public static uint   Blind_CMD         = BitConversionHelper.MAKE_WDORD(21, 1301);
	/// <summary>
	/// REQ, RES and INFO take the numbers 1302 to 1304, right after the CMD. All ids share the
	/// first argument 21, so only the second argument keeps them apart, and a reused number would
	/// collide with another message.
	/// </summary>
	public static uint   Blind_REQ         = BitConversionHelper.MAKE_WDORD(21, 1302);
	public static uint   Blind_RES         = BitConversionHelper.MAKE_WDORD(21, 1303);
	public static uint   Blind_INFO         = BitConversionHelper.MAKE_WDORD(21, 1304);

	// [server] 앤티 처리 알림
	public static uint   Ante_INFO         = BitConversionHelper.MAKE_WDORD(21, 1311);
	
	// [server] (클라이언트가 블라인드를 충전하지 않았을 경우) 빅블라인드 전에 참여 가능할 때까지 대기시킴
	public static uint   Wait_for_BB_INFO         = BitConversionHelper.MAKE_WDORD(21, 1321);

	// [client] 특정 액션을 하기 위한 CMD
	public static uint   Select_CMD         = BitConversionHelper.MAKE_WDORD(21, 1401);
	public static uint   Select_REQ         = BitConversionHelper.MAKE_WDORD(21, 1402);
	/// <summary>
	/// Select_RES uses 1421, while REQ is 1402 and INFO is 1403. The numbers therefore cannot be
	/// assumed to follow the CMD, REQ, RES, INFO naming order.
	/// </summary>
	public static uint   Select_RES         = BitConversionHelper.MAKE_WDORD(21, 1421);
	public static uint   Select_INFO         = BitConversionHelper.MAKE_WDORD(21, 1403);
	
	// [client] Reserve 처리
	public static uint   Select_Reserve_INFO         = BitConversionHelper.MAKE_WDORD(21, 1411);
	public static uint   Select_Reserve_Save_INFO         = BitConversionHelper.MAKE_WDORD(21, 1413);

	// [서버] 쇼다운(카드 공개) 정보
	public static uint   Show_INFO         = BitConversionHelper.MAKE_WDORD(21, 1501);
	/// <summary>
	/// The open-card CMD takes 1514, which is above its REQ, RES and INFO at 1511 to 1513.
	/// </summary>
	public static uint   Show_PCard_Open_CMD         = BitConversionHelper.MAKE_WDORD(21, 1514);
	public static uint   Show_PCard_Open_REQ         = BitConversionHelper.MAKE_WDORD(21, 1511);
	public static uint   Show_PCard_Open_RES         = BitConversionHelper.MAKE_WDORD(21, 1512);
	public static uint   Show_PCard_Open_INFO         = BitConversionHelper.MAKE_WDORD(21, 1513);
	/// <summary>
	/// The rabbit-card messages stop at CMD, REQ and RES (1522 to 1524) and have no INFO id.
	/// </summary>
	public static uint   Show_Rabbit_Card_CMD         = BitConversionHelper.MAKE_WDORD(21, 1522);
	public static uint   Show_Rabbit_Card_REQ         = BitConversionHelper.MAKE_WDORD(21, 1523);
	public static uint   Show_Rabbit_Card_RES         = BitConversionHelper.MAKE_WDORD(21, 1524);

	// [서버] 결과 정보
	public static uint   Result_INFO        = BitConversionHelper.MAKE_WDORD(21, 1901);
	/// <summary>
	/// The RIT result uses its own id, 1911, next to the general Result_INFO at 1901.
	/// </summary>
	public static uint   RIT_Result_INFO    = BitConversionHelper.MAKE_WDORD(21, 1911);
	
	// [서버] 테이블 상태
	public static uint   Table_State_INFO         = BitConversionHelper.MAKE_WDORD(21, 2001);
	public static uint   Dealer_Seat_INFO         = BitConversionHelper.MAKE_WDORD(21, 2011);
	public static uint   Blind_Seat_INFO         = BitConversionHelper.MAKE_WDORD(21, 2031);
	public static uint   DeadBlind_Seat_INFO         = BitConversionHelper.MAKE_WDORD(21, 2041);
	public static uint   PCard_Show_INFO         = BitConversionHelper.MAKE_WDORD(21, 2111);
	public static uint   Win_Prob_INFO         = BitConversionHelper.MAKE_WDORD(21, 2121);

	// [client] RIT 상대방 제안
	public static uint   RIT_PROPOSE_CMD         = BitConversionHelper.MAKE_WDORD(21, 2211);
	public static uint   RIT_PROPOSE_REQ         = BitConversionHelper.MAKE_WDORD(21, 2212);	
	public static uint   RIT_PROPOSE_RES         = BitConversionHelper.MAKE_WDORD(21, 2213);		
	public static uint   RIT_PROPOSE_INFO         = BitConversionHelper.MAKE_WDORD(21, 2214);
	
	// [client] RIT 합의
	public static uint   RIT_CONFIRM_CMD         = BitConversionHelper.MAKE_WDORD(21, 2221);
	public static uint   RIT_CONFIRM_REQ         = BitConversionHelper.MAKE_WDORD(21, 2222);	
	public static uint   RIT_CONFIRM_RES         = BitConversionHelper.MAKE_WDORD(21, 2223);		
	public static uint   RIT_CONFIRM_INFO         = BitConversionHelper.MAKE_WDORD(21, 2224);
	/// <summary>
	/// The buy-add-time pair sits in the confirm block as 2231 and 2232 and has no CMD or INFO.
	/// </summary>
	public static uint   RIT_Buy_Add_Time_REQ  = BitConversionHelper.MAKE_WDORD(21, 2231);
	public static uint   RIT_Buy_Add_Time_RES  = BitConversionHelper.MAKE_WDORD(21, 2232);
	
	// [client] AII 제안
	public static uint   AII_Propose_CMD         = BitConversionHelper.MAKE_WDORD(21, 2301);
	/// <summary>
	/// AII has a CMD_INFO at 2302 in addition to the usual REQ, RES and INFO at 2311 to 2313.
	/// </summary>
	public static uint   AII_Propose_CMD_INFO         = BitConversionHelper.MAKE_WDORD(21, 2302);
	public static uint   AII_Propose_REQ         = BitConversionHelper.MAKE_WDORD(21, 2311);	
	public static uint   AII_Propose_RES         = BitConversionHelper.MAKE_WDORD(21, 2312);		
	public static uint   AII_Propose_INFO         = BitConversionHelper.MAKE_WDORD(21, 2313);
	public static uint   AII_Propose_Mandatory_INFO         = BitConversionHelper.MAKE_WDORD(21, 2314);
	public static uint   AII_Payout_INFO         = BitConversionHelper.MAKE_WDORD(21, 2321);

	// 클럽 게임
	public static uint   Call_Time_Data_INFO         = BitConversionHelper.MAKE_WDORD(21, 2401);

	// 타임뱅크
	public static uint   Time_Bank_Select_REQ         = BitConversionHelper.MAKE_WDORD(21, 2421);
	/// <summary>
	/// The time-bank ids form two pairs: select REQ/RES at 2421 and 2422, and start CMD/INFO at
	/// 2431 and 2432.
	/// </summary>
	public static uint   Time_Bank_Select_RES         = BitConversionHelper.MAKE_WDORD(21, 2422);
	public static uint   Time_Bank_Start_CMD         = BitConversionHelper.MAKE_WDORD(21, 2431);
	public static uint   Time_Bank_Start_INFO         = BitConversionHelper.MAKE_WDORD(21, 2432);

	// 카드 스퀴즈
	public static uint   Card_Squeeze_Start_CMD         = BitConversionHelper.MAKE_WDORD(21, 2441);
	/// <summary>
	/// Squeeze start and end are separate CMD ids, with no REQ or RES.
	/// </summary>
	public static uint   Card_Squeeze_End_CMD         = BitConversionHelper.MAKE_WDORD(21, 2451);

	// [서버] 옵션 정보
	[System.Serializable]
	public class P_Option_INFO : pk_encoder
	{
		/// <summary>
		/// Each enum field's wire width is given in its trailing comment. WriteContent casts the
		/// enum to byte or ushort, and ReadContent reads that same width back into the enum type.
		/// </summary>
		public GameFormat	tour_type;//byte
		public TableTypeId	si_no;//ushort
		public BettingLimit	gameLimitTy;//byte
		public BetMode	gameOptionTy;//byte
		/// <summary>
		/// Every chip amount travels as a 64-bit long.
		/// </summary>
		public long	SBlindChip;
		public long	BBlindChip;
		public long	AnteChip;
		public long	buyinMinChip;
		public long	buyinMaxChip;

		/// <summary>
		/// Walks the fields in declaration order, and the first field that differs decides the
		/// result. A null other gives true, and fully equal options give false. Example: if
		/// tour_type matches and si_no differs, the method returns true before any chip field is
		/// checked.
		/// </summary>
		public bool CompareChipLimits(ref P_Option_INFO _other, bool _inner_relation = false)
		{
			if(_other == null) return true;
			if(tour_type != _other.tour_type) return false;
			if(si_no != _other.si_no) return true;
			if(gameLimitTy != _other.gameLimitTy) return false;
			if(gameOptionTy != _other.gameOptionTy) return true;
			if(SBlindChip != _other.SBlindChip) return true;
			if(BBlindChip != _other.BBlindChip) return false;
			if(AnteChip != _other.AnteChip) return false;
			if(buyinMinChip != _other.buyinMinChip) return false;
			if(buyinMaxChip != _other.buyinMaxChip) return true;
			return false;
		}
		/// <summary>
		/// Uses the same first-difference walk. A null other gives true. A first difference in
		/// gameLimitTy or buyinMaxChip gives true, a first difference in any other field gives
		/// false, and identical options give false.
		/// </summary>
		public bool CompareGameRules(ref P_Option_INFO _other, bool _inner_relation = false)
		{
			if(_other == null) return true;
			if(tour_type != _other.tour_type) return false;
			if(si_no != _other.si_no) return false;
			if(gameLimitTy != _other.gameLimitTy) return true;
			if(gameOptionTy != _other.gameOptionTy) return false;
			if(SBlindChip != _other.SBlindChip) return false;
			if(BBlindChip != _other.BBlindChip) return false;
			if(AnteChip != _other.AnteChip) return false;
			if(buyinMinChip != _other.buyinMinChip) return false;
			if(buyinMaxChip != _other.buyinMaxChip) return true;
			return false;
		}
		/// <summary>
		/// Unlike the two comparers above, a null other gives false here. A first difference in
		/// gameOptionTy, BBlindChip or buyinMaxChip gives false, a first difference in any other
		/// field gives true, and identical options give false.
		/// </summary>
		public bool CompareTournamentType(ref P_Option_INFO _other, bool _inner_relation = false)
		{
			if(_other == null) return false;
			if(tour_type != _other.tour_type) return true;
			if(si_no != _other.si_no) return true;
			if(gameLimitTy != _other.gameLimitTy) return true;
			if(gameOptionTy != _other.gameOptionTy) return false;
			if(SBlindChip != _other.SBlindChip) return true;
			if(BBlindChip != _other.BBlindChip) return false;
			if(AnteChip != _other.AnteChip) return true;
			if(buyinMinChip != _other.buyinMinChip) return true;
			if(buyinMaxChip != _other.buyinMaxChip) return false;
			return false;
		}
		/// <summary>
		/// Tags the instance as an Info packet and assigns it the Option_INFO id through set().
		/// </summary>
		public P_Option_INFO()
		 : base()
		{
			_pk_type = _e_packet_type.Info;
			set(Option_INFO);
		}
		/// <summary>
		/// Appends the fields in this order: tour_type as a byte, si_no as a ushort, the two mode
		/// bytes, then the five chip longs. It returns false at the first writer that fails and
		/// skips the rest.
		/// </summary>
		public override bool WriteContent(ArrayList args)
		{
			if(false == write_byte(args, (byte)tour_type))
				return false;
			if(false == write_ushort(args, (ushort)si_no))
				return false;
			if(false == write_byte(args, (byte)gameLimitTy))
				return false;
			if(false == write_byte(args, (byte)gameOptionTy))
				return false;
			if(false == write_long(args, SBlindChip))
				return false;
			if(false == write_long(args, BBlindChip))
				return false;
			if(false == write_long(args, AnteChip))
				return false;
			if(false == write_long(args, buyinMinChip))
				return false;
			if(false == write_long(args, buyinMaxChip))
				return false;
			return true;
		}
		/// <summary>
		/// Mirrors WriteContent field for field. Each reader advances sp by the width of its field,
		/// so changing the order or width on only one side would misalign every field after it.
		/// </summary>
		public override bool ReadContent(byte[] getbuf, ref int sp)
		{
			if(false == read_byte<GameFormat>(ref tour_type, getbuf, ref sp))
				return false;
			if(false == read_ushort<TableTypeId>(ref si_no, getbuf, ref sp))
				return false;
			if(false == read_byte<BettingLimit>(ref gameLimitTy, getbuf, ref sp))
				return false;
			if(false == read_byte<BetMode>(ref gameOptionTy, getbuf, ref sp))
				return false;
			if(false == read_long(ref SBlindChip, getbuf, ref sp))
				return false;
			if(false == read_long(ref BBlindChip, getbuf, ref sp))
				return false;
			if(false == read_long(ref AnteChip, getbuf, ref sp))
				return false;
			if(false == read_long(ref buyinMinChip, getbuf, ref sp))
				return false;
			if(false == read_long(ref buyinMaxChip, getbuf, ref sp))
				return false;
			// The final guard rejects the packet if the cursor ended past the end of the buffer.
			if (getbuf.Length < sp)
				return false;
			return true;
		}
		/// <summary>
		/// Plain equality check. A null other or any differing field gives false, and the method
		/// returns true only when all nine fields match.
		/// </summary>
		public bool IsSameOptionInfo(ref P_Option_INFO _other, bool _inner_relation = false)
		{
			if(_other == null) return false;
			if(tour_type != _other.tour_type) return false;
			if(si_no != _other.si_no) return false;
			if(gameLimitTy != _other.gameLimitTy) return false;
			if(gameOptionTy != _other.gameOptionTy) return false;
			if(SBlindChip != _other.SBlindChip) return false;
			if(BBlindChip != _other.BBlindChip) return false;
			if(AnteChip != _other.AnteChip) return false;
			if(buyinMinChip != _other.buyinMinChip) return false;
			if(buyinMaxChip != _other.buyinMaxChip) return false;
			return true;
		}
		/// <summary>
		/// A first difference in gameLimitTy, SBlindChip or buyinMaxChip gives false. A first
		/// difference in any other field gives true, a null other gives true, and identical options
		/// give false.
		/// </summary>
		public bool CompareBuyinRange(ref P_Option_INFO _other, bool _inner_relation = false)
		{
			if(_other == null) return true;
			if(tour_type != _other.tour_type) return true;
			if(si_no != _other.si_no) return true;
			if(gameLimitTy != _other.gameLimitTy) return false;
			if(gameOptionTy != _other.gameOptionTy) return true;
			if(SBlindChip != _other.SBlindChip) return false;
			if(BBlindChip != _other.BBlindChip) return true;
			if(AnteChip != _other.AnteChip) return true;
			if(buyinMinChip != _other.buyinMinChip) return true;
			if(buyinMaxChip != _other.buyinMaxChip) return false;
			return false;
		}
		/// <summary>
		/// Returns true when every field matches. A first difference in tour_type, gameLimitTy,
		/// gameOptionTy or buyinMinChip also gives true. A first difference in si_no, either blind,
		/// AnteChip or buyinMaxChip gives false.
		/// </summary>
		public bool CompareAnteBlinds(ref P_Option_INFO _other, bool _inner_relation = false)
		{
			if(_other == null) return true;
			if(tour_type != _other.tour_type) return true;
			if(si_no != _other.si_no) return false;
			if(gameLimitTy != _other.gameLimitTy) return true;
			if(gameOptionTy != _other.gameOptionTy) return true;
			if(SBlindChip != _other.SBlindChip) return false;
			if(BBlindChip != _other.BBlindChip) return false;
			if(AnteChip != _other.AnteChip) return false;
			if(buyinMinChip != _other.buyinMinChip) return true;
			if(buyinMaxChip != _other.buyinMaxChip) return false;
			return true;
		}
		/// <summary>
		/// Returns true for a null other, for identical options, or when the first differing field
		/// is gameOptionTy, SBlindChip or buyinMinChip. A first difference in any other field gives
		/// false.
		/// </summary>
		public bool CompareSeatSettings(ref P_Option_INFO _other, bool _inner_relation = false)
		{
			if(_other == null) return true;
			if(tour_type != _other.tour_type) return false;
			if(si_no != _other.si_no) return false;
			if(gameLimitTy != _other.gameLimitTy) return false;
			if(gameOptionTy != _other.gameOptionTy) return true;
			if(SBlindChip != _other.SBlindChip) return true;
			if(BBlindChip != _other.BBlindChip) return false;
			if(AnteChip != _other.AnteChip) return false;
			if(buyinMinChip != _other.buyinMinChip) return true;
			if(buyinMaxChip != _other.buyinMaxChip) return false;
			return true;
		}
		/// <summary>
		/// Returns false only when the first differing field is tour_type, gameLimitTy,
		/// gameOptionTy or buyinMinChip. Example: two options that differ only in BBlindChip, say
		/// 200 and 400, pass every check up to SBlindChip and then return true at BBlindChip.
		/// </summary>
		public bool CompareStakeLevels(ref P_Option_INFO _other, bool _inner_relation = false)
		{
			if(_other == null) return true;
			if(tour_type != _other.tour_type) return false;
			if(si_no != _other.si_no) return true;
			if(gameLimitTy != _other.gameLimitTy) return false;
			if(gameOptionTy != _other.gameOptionTy) return false;
			if(SBlindChip != _other.SBlindChip) return true;
			if(BBlindChip != _other.BBlindChip) return true;
			if(AnteChip != _other.AnteChip) return true;
			if(buyinMinChip != _other.buyinMinChip) return false;
			if(buyinMaxChip != _other.buyinMaxChip) return true;
			return true;
		}
		/// <summary>
		/// Returns true when the first differing field is one of the first six or is buyinMaxChip.
		/// A null other, identical options, or a first difference in AnteChip or buyinMinChip all
		/// give false.
		/// </summary>
		public bool CompareGameOptions(ref P_Option_INFO _other, bool _inner_relation = false)
		{
			if(_other == null) return false;
			if(tour_type != _other.tour_type) return true;
			if(si_no != _other.si_no) return true;
			if(gameLimitTy != _other.gameLimitTy) return true;
			if(gameOptionTy != _other.gameOptionTy) return true;
			if(SBlindChip != _other.SBlindChip) return true;
			if(BBlindChip != _other.BBlindChip) return true;
			if(AnteChip != _other.AnteChip) return false;
			if(buyinMinChip != _other.buyinMinChip) return false;
			if(buyinMaxChip != _other.buyinMaxChip) return true;
			return false;
		}
	}

	// [서버] 테이블 데이타( 턴 정보, 중간 정보 )
	[System.Serializable]
	public partial class P_Table_Data_INFO : pk_encoder
	{
		public long	stageNo;
		public uint	tableState;
		/// <summary>
		/// The three seat indexes are signed bytes, each written and read as one sbyte.
		/// </summary>
		public sbyte	dealerSeatIdx;
		public sbyte	sblindSeatIdx;
		public sbyte	bblindSeatIdx;
		/// <summary>
		/// This turn-time block is serialized inline by its own WriteContent and ReadContent,
		/// between the seat indexes and the shared-card list.
		/// </summary>
		public PokerMessages.P_Turn_Time_Data rTTD;
		public List<PokerMessages.P_BCard> bcard_list;			/// 공유 카드
		public PokerMessages.P_TablePot rPot;					/// Pot 정보
		public SELF_SEAT_DATA	self_seat;			/// 자신의 Game Data
		public List<SEAT_DATA>	seatDataList;		/// Seat Data List ( 자신을 포함한 테이블 전체, 인덱스 순)
		public bool	club_isStarted;					/// Club( 게임 시작 전)
		public int	club_remainTime;
		public bool	is_all_allin;
		public bool	time_bank_yn;
		public bool	is_bomb_pot_active_hand;	

		/// <summary>
		/// Wire order: stageNo, tableState, the three seat indexes, the turn-time block, the
		/// shared-card list, the pot block, the self-seat block, the seat list, then
		/// club_isStarted, club_remainTime and the three flags.
		/// </summary>
		public override bool WriteContent(ArrayList args)
		{
			if(false == write_long(args, stageNo))
				return false;
			if(false == write_uint(args, tableState))
				return false;
			if(false == write_sbyte(args, dealerSeatIdx))
				return false;
			if(false == write_sbyte(args, sblindSeatIdx))
				return false;
			if(false == write_sbyte(args, bblindSeatIdx))
				return false;
			// rTTD, rPot and self_seat are called directly, so each must be non-null. The
			// constructor allocates all three.
			if(false == rTTD.WriteContent(args))
				return false;
			// Lists go through write_list, which serializes each element's own content.
			if(false == write_list<PokerMessages.P_BCard>(args, bcard_list))
				return false;
			if(false == rPot.WriteContent(args))
				return false;
			if(false == self_seat.WriteContent(args))
				return false;
			if(false == write_list<SEAT_DATA>(args, seatDataList))
				return false;
			if(false == write_bool(args, club_isStarted))
				return false;
			if(false == write_int(args, club_remainTime))
				return false;
			if(false == write_bool(args, is_all_allin))
				return false;
			if(false == write_bool(args, time_bank_yn))
				return false;
			if(false == write_bool(args, is_bomb_pot_active_hand))
				return false;
			return true;
		}
		/// <summary>
		/// Reads the same sequence that WriteContent emits. The nested records read from the same
		/// getbuf and advance the same sp, so every nested layout is part of this packet's format.
		/// </summary>
		public override bool ReadContent(byte[] getbuf, ref int sp)
		{
			if(false == read_long(ref stageNo, getbuf, ref sp))
				return false;
			if(false == read_uint<uint>(ref tableState, getbuf, ref sp))
				return false;
			if(false == read_sbyte<sbyte>(ref dealerSeatIdx, getbuf, ref sp))
				return false;
			if(false == read_sbyte<sbyte>(ref sblindSeatIdx, getbuf, ref sp))
				return false;
			if(false == read_sbyte<sbyte>(ref bblindSeatIdx, getbuf, ref sp))
				return false;
			if(false == rTTD.ReadContent(getbuf, ref sp))
				return false;
			// read_list receives the list by ref, so it can fill or replace the instance the
			// constructor allocated.
			if(false == read_list<PokerMessages.P_BCard>(ref bcard_list, getbuf, ref sp))
				return false;
			if(false == rPot.ReadContent(getbuf, ref sp))
				return false;
			if(false == self_seat.ReadContent(getbuf, ref sp))
				return false;
			if(false == read_list<SEAT_DATA>(ref seatDataList, getbuf, ref sp))
				return false;
			if(false == read_bool(ref club_isStarted, getbuf, ref sp))
				return false;
			if(false == read_int<int>(ref club_remainTime, getbuf, ref sp))
				return false;
			if(false == read_bool(ref is_all_allin, getbuf, ref sp))
				return false;
			if(false == read_bool(ref time_bank_yn, getbuf, ref sp))
				return false;
			if(false == read_bool(ref is_bomb_pot_active_hand, getbuf, ref sp))
				return false;			
			// As in P_Option_INFO, a cursor that ended past the buffer length fails the read.
			if (getbuf.Length < sp)
				return false;
			return true;
		}
		/// <summary>
		/// Allocates every nested object and list, so a freshly built instance can be written, read
		/// or compared without a null reference.
		/// </summary>
		public P_Table_Data_INFO()
		 : base()
		{
			_pk_type = _e_packet_type.Info;
			set(Table_Data_INFO);
			rTTD = new PokerMessages.P_Turn_Time_Data();
			bcard_list = new List<PokerMessages.P_BCard>();
			rPot = new PokerMessages.P_TablePot();
			self_seat = new SELF_SEAT_DATA();
			seatDataList = new List<SEAT_DATA>();
		}

		/// <summary>
		/// Compares the scalar fields, the turn-time data, the pot and the self seat. It returns
		/// false for a null other and at the first mismatch, and passes _inner_relation on to the
		/// nested comparers.
		/// </summary>
		public bool IsSameTableData(ref P_Table_Data_INFO _other, bool _inner_relation = false)
		{
			if (_other == null) return false;
			if(stageNo != _other.stageNo) return false;
			if(tableState != _other.tableState) return false;
			if(dealerSeatIdx != _other.dealerSeatIdx) return false;
			if(sblindSeatIdx != _other.sblindSeatIdx) return false;
			if(bblindSeatIdx != _other.bblindSeatIdx) return false;
			// Fields of _other are passed by ref because the nested comparers take ref parameters.
			if(false==rTTD.IsSameTurnTime(ref _other.rTTD, _inner_relation)) return false;
			if(false==rPot.IsEquivalentTo(ref _other.rPot, _inner_relation)) return false;
			
			if(false==self_seat.IsEquivalentTo(ref _other.self_seat, _inner_relation)) return false;
			if(club_isStarted != _other.club_isStarted) return false;
			if(club_remainTime != _other.club_remainTime) return false;
			if(is_all_allin != _other.is_all_allin) return false;
			if(time_bank_yn != _other.time_bank_yn) return false;
			if(is_bomb_pot_active_hand != _other.is_bomb_pot_active_hand) return false;
			return true;
		}

		[System.Serializable]
		public partial class SEAT_DATA : pk_encoder
		{
			/// <summary>
			/// Each SEAT_DATA holds one seat's state. Its index is a signed byte, like the seat
			/// indexes in the enclosing packet.
			/// </summary>
			public sbyte	seatIdx;
			public bool	isParticipate;
			public uint	seatState;
			public long	sitout_expire_time;		/// 착석시간 체크
			public PokerMessages.P_User_Data	userData;
			public PokerMessages.P_PCard	rPCard;

			public bool show_cards_yn;//내 카드 공개 여부

			/// 마지막 버튼 상태 플래그점
			public uint lastBtnFlags;
			/// <summary>
			/// VpipBps travels as a ushort and is compared as a raw value.
			/// </summary>
			public ushort VpipBps;
			/// <summary>
			/// run_icon is an enum sent as a single byte.
			/// </summary>
			public TemperatureLevel run_icon;
			public bool first_straddler;//스트래들 첫번째인지 표시

			/// <summary>
			/// Strict equality. It returns true only when every field matches, comparing userData
			/// with IsProfileEqual and rPCard with IsEquivalentTo.
			/// </summary>
			public bool IsSameSeatData(ref SEAT_DATA _other, bool _inner_relation = false)
			{
				if (_other == null) return false;
				if(seatIdx != _other.seatIdx) return false;
				if(isParticipate != _other.isParticipate) return false;
				if(seatState != _other.seatState) return false;
				if(sitout_expire_time != _other.sitout_expire_time) return false;
				if(false==userData.IsProfileEqual(ref _other.userData, _inner_relation)) return false;
				if(false==rPCard.IsEquivalentTo(ref _other.rPCard, _inner_relation)) return false;
				
				if(show_cards_yn != _other.show_cards_yn) return false;
				if(lastBtnFlags != _other.lastBtnFlags) return false;
				if(VpipBps != _other.VpipBps) return false;
				if(run_icon != _other.run_icon) return false;
				if(first_straddler != _other.first_straddler) return false;
				return true;
			}
			public bool CompareSeatState2(ref SEAT_DATA _other, bool _inner_relation = false)
			{
				if (_other == null) return false;
				if(seatIdx != _other.seatIdx) return false;
				if(isParticipate != _other.isParticipate) return false;
				// Unlike IsSameSeatData, a differing seatState returns true here instead of false.
				if(seatState != _other.seatState) return true;
				if(sitout_expire_time != _other.sitout_expire_time) return false;
				if(false==!userData.IsProfileEqual(ref _other.userData, _inner_relation)) return false;
				// A card comparison that reports a difference also returns true at this point.
				if(false==rPCard.IsEquivalentTo(ref _other.rPCard, _inner_relation)) return true;
				
				if(show_cards_yn != _other.show_cards_yn) return false;
				if(lastBtnFlags != _other.lastBtnFlags) return false;
				if(VpipBps != _other.VpipBps) return false;
				if(run_icon != _other.run_icon) return false;
				if(first_straddler != _other.first_straddler) return false;
				return true;
			}
			public bool CompareSeatTiming(ref SEAT_DATA _other, bool _inner_relation = false)
			{
				if (_other == null) return false;
				if(seatIdx != _other.seatIdx) return false;
				if(isParticipate != _other.isParticipate) return false;
				if(seatState != _other.seatState) return false;
				// In this walk, a differing sitout_expire_time returns true.
				if(sitout_expire_time != _other.sitout_expire_time) return true;
				if(false==!userData.IsProfileEqual(ref _other.userData, _inner_relation)) return false;
				if(false==rPCard.IsEquivalentTo(ref _other.rPCard, _inner_relation)) return true;
				
				if(show_cards_yn != _other.show_cards_yn) return true;
				if(lastBtnFlags != _other.lastBtnFlags) return true;
				if(VpipBps != _other.VpipBps) return false;
				if(run_icon != _other.run_icon) return true;
				if(first_straddler != _other.first_straddler) return false;
				// If no check ends the walk early, this comparer returns false, whereas
				// IsSameSeatData returns true in the same case.
				return false;
			}
			/// <summary>
			/// Layout: sbyte index, bool participation, uint state, long sitout time, the nested
			/// user-data and card blocks, bool show flag, uint button flags, ushort VpipBps, one
			/// byte for run_icon, then bool first_straddler.
			/// </summary>
			public override bool WriteContent(ArrayList args)
			{
				if(false == write_sbyte(args, seatIdx))
					return false;
				if(false == write_bool(args, isParticipate))
					return false;
				if(false == write_uint(args, seatState))
					return false;
				if(false == write_long(args, sitout_expire_time))
					return false;
				if(false == userData.WriteContent(args))
					return false;
				if(false == rPCard.WriteContent(args))
					return false;
				if(false == write_bool(args, show_cards_yn))
					return false;
				if(false == write_uint(args, lastBtnFlags))
					return false;
				if(false == write_ushort(args, VpipBps))
					return false;
				// The cast fixes run_icon at one byte on the wire.
				if(false == write_byte(args, (byte)run_icon))
					return false;
				if(false == write_bool(args, first_straddler))
					return false;
				return true;
			}
			/// <summary>
			/// Marks the record as Etc and calls no set(), so the record carries no message id of
			/// its own. It is serialized inside P_Table_Data_INFO's seat list.
			/// </summary>
			public SEAT_DATA()
			 : base()
			{
				_pk_type = _e_packet_type.Etc;
				// userData and rPCard are allocated here because WriteContent and the comparers
				// call them directly.
				userData = new PokerMessages.P_User_Data();
				rPCard = new PokerMessages.P_PCard();
			}
		}
	}
}

#pragma warning disable 660, 661

using UnityEngine;
using System;
using System.Collections;
using tortenia;
using System.Collections.Generic;

public partial class TournamentPackets
{
	public partial class P_TGM_Reward_NOTI_SPLIT : pk_encoder
	{
		/// <summary>
		/// A null other gives false. Otherwise equality comes down to split_data.MatchesSplit, with
		/// deepCompare passed through; knock_out_list takes no part in the comparison.
		/// </summary>
		public bool IsEqualTo(ref P_TGM_Reward_NOTI_SPLIT other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(!split_data.MatchesSplit(ref other.split_data, deepCompare))
				return false;
				
			
			return true;
		}
		
		public bool IsNotEqualTo(ref P_TGM_Reward_NOTI_SPLIT other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(split_data.MatchesSplit(ref other.split_data, deepCompare))
				return false;
			
			return true;
		}
		
		public bool IsSplitAbove(ref P_TGM_Reward_NOTI_SPLIT other, bool deepCompare = false)
		{
			if(other == null)
				return true;
			
			if(split_data.MatchesSplit(ref other.split_data, deepCompare))
				return false;
			
			return false;
		}
		
		
		/// <summary>
		/// Follows the same path as IsEqualTo: null gives false, and the result is whatever
		/// split_data.MatchesSplit reports for the two splits.
		/// </summary>
		public bool HasSameSplit(ref P_TGM_Reward_NOTI_SPLIT other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(split_data.MatchesSplit(ref other.split_data, deepCompare))
				return true;
			
			return false;
		}
		
		/// <summary>
		/// Gives true only when other is non-null and MatchesSplit reports a difference. A null
		/// other gives false here and also in HasSameSplit, so the two methods are not opposites in
		/// that case.
		/// </summary>
		public bool HasDifferentSplit(ref P_TGM_Reward_NOTI_SPLIT other, bool deepCompare = false)
		{
			if(other == null)
				return false;
			
			if(!split_data.MatchesSplit(ref other.split_data, deepCompare))
				return true;
			
			return false;
		}
		
		public bool IsSplitBelow(ref P_TGM_Reward_NOTI_SPLIT other, bool deepCompare = false)
		{
			if(other == null)
				return true;
				
			if(!split_data.MatchesSplit(ref other.split_data, deepCompare))
				return false;
			
			return false;
		}
		
		public bool IsSplitAtMost(ref P_TGM_Reward_NOTI_SPLIT other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(split_data.MatchesSplit(ref other.split_data, deepCompare))
				return false;
			
			return false;
		}
		
		public bool IsSplitAtLeast(ref P_TGM_Reward_NOTI_SPLIT other, bool deepCompare = false)
		{
			if(other == null)
				return false;
			
			if(split_data.MatchesSplit(ref other.split_data, deepCompare))
				return true;
			
			return true;
		}
		
		
		/// <summary>
		/// Builds a notice packet with a usable split_data and an empty knock-out list, so both
		/// WriteContent and ReadContent can call into them at once.
		/// </summary>
		public P_TGM_Reward_NOTI_SPLIT() 
		{
			_pk_type = _e_packet_type.Notice;
			set(TGM_Reward_NOTI_SPLIT);
			
			// Keeps split_data if it is already non-null when the constructor body runs, and
			// otherwise creates one. WriteContent and ReadContent call its methods directly, so a
			// null here would throw.
			split_data = null != split_data ? split_data : new PokerMessages.P_Split();
			knock_out_list = new List<PokerMessages.P_TG_Knock_Out_User_Data>();
		}
	
		/// <summary>
		/// Writes the split first and then the knock-out list. ReadContent must read them back in
		/// this exact order, or every later field would be decoded from the wrong bytes.
		/// </summary>
		public override bool WriteContent(ArrayList stream)
		{
			if(!split_data.WriteContent(stream)) return false;
			if(!write_list(stream, knock_out_list)) return false;
			
			return true;
		}
	
		/// <summary>
		/// Lets the split parse its own bytes from offset, then hands the advanced offset to
		/// read_list for the knock-out entries.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if(!split_data.ReadContent(buffer, ref offset)) return false;
			if(!read_list(ref knock_out_list, buffer, ref offset)) return false;
			
			// Rejects a read whose offset has moved past the end of the buffer. For example, with
			// a buffer length of 8 an offset of 12 fails, while an offset of exactly 8, meaning
			// every byte was consumed, passes.
			if(buffer.Length < offset) return false;
			return true;
		}
	}

	[Serializable]
	public class P_TGM_Rank_INFO : pk_encoder
	{
		public int rank;										///	랭크정보
	
	
		/// <summary>
		/// The payload is the single rank integer, so ReadContent must consume exactly one int to
		/// stay aligned.
		/// </summary>
		public override bool WriteContent(ArrayList stream)
		{
			if(!write_int(stream, rank)) return false;
			
			return true;
		}
	
		/// <summary>
		/// Reads rank back and then applies the same end-of-buffer check as the other packets: the
		/// read fails only when offset exceeds buffer.Length.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if(!read_int(ref rank, buffer, ref offset)) return false;
			
			if(buffer.Length < offset) return false;
			return true;
		}
		
	
		public bool IsRankDifferent(ref P_TGM_Rank_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(rank != other.rank)
				return false;
			
			return false;
		}
		
		/// <summary>
		/// A null other gives false. Otherwise the result is true exactly when the two ranks are
		/// equal, for example 3 against 3; deepCompare has no effect here.
		/// </summary>
		public bool IsEqualTo(ref P_TGM_Rank_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(rank != other.rank)
				return false;
			
			return true;
		}
		
		public bool IsRankMismatch(ref P_TGM_Rank_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return false;
			
			if(rank != other.rank)
				return false;
			
			return false;
		}
		
		/// <summary>
		/// Marks the packet as Info and registers its type through set; there are no reference
		/// fields to allocate.
		/// </summary>
		public P_TGM_Rank_INFO() 
		{
			_pk_type = _e_packet_type.Info;
			set(TGM_Rank_INFO);
		}
	}
	
	[Serializable]
	public class P_TGM_CURRENT_INFO : pk_encoder
	{
		public int regist_cnt;							// 현재 참가 인원
		public int remain_cnt;							// 남은 인원
	
	
		/// <summary>
		/// Writes regist_cnt before remain_cnt. ReadContent reads them in the same order, so
		/// swapping either side would silently exchange the two counts.
		/// </summary>
		public override bool WriteContent(ArrayList stream)
		{
			if(!write_int(stream, regist_cnt)) return false;
			if(!write_int(stream, remain_cnt)) return false;
			
			return true;
		}
	
		/// <summary>
		/// Both counts are read in sequence from the shared offset, and a failure on the first
		/// stops the second from being attempted.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if(!read_int(ref regist_cnt, buffer, ref offset)) return false;
			if(!read_int(ref remain_cnt, buffer, ref offset)) return false;
			
			if(buffer.Length < offset) return false;
			return true;
		}
		
		public bool IsRemainCountBelow(ref P_TGM_CURRENT_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(regist_cnt != other.regist_cnt)
				return true;
				
			if(remain_cnt != other.remain_cnt)
				return false;
							
			return true;
		}
		
		public bool IsRegisterCountAbove(ref P_TGM_CURRENT_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(regist_cnt != other.regist_cnt)
				return true;
				
			if(remain_cnt != other.remain_cnt)
				return false;
							
			return false;
		}
		
		public bool IsRemainCountAbove(ref P_TGM_CURRENT_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return true;
				
			if(regist_cnt != other.regist_cnt)
				return false;
				
			if(remain_cnt != other.remain_cnt)
				return true;
							
			return false;
		}
		
		public bool IsRegisterCountBelow(ref P_TGM_CURRENT_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return true;
				
			if(regist_cnt != other.regist_cnt)
				return false;
				
			if(remain_cnt != other.remain_cnt)
				return false;
							
			return false;
		}
		
		/// <summary>
		/// This is the exact complement of IsEqualTo, including the null case, where it gives true.
		/// For example, (10, 4) against (10, 3) passes the regist_cnt check and then returns true
		/// on remain_cnt.
		/// </summary>
		public bool IsNotEqualTo(ref P_TGM_CURRENT_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return true;
				
			if(regist_cnt != other.regist_cnt)
				return true;
				
			if(remain_cnt != other.remain_cnt)
				return true;
							
			return false;
		}
		
		/// <summary>
		/// Both counts must match for true. For example, (10, 4) against (10, 4) gives true, while
		/// (10, 4) against (10, 3) gives false at the remain_cnt check.
		/// </summary>
		public bool IsEqualTo(ref P_TGM_CURRENT_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(regist_cnt != other.regist_cnt)
				return false;
				
			if(remain_cnt != other.remain_cnt)
				return false;
							
			return true;
		}
		
		public bool IsAtLeastCurrent(ref P_TGM_CURRENT_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(regist_cnt != other.regist_cnt)
				return true;
				
			if(remain_cnt != other.remain_cnt)
				return false;
							
			return true;
		}
		
		public bool IsAtMostCurrent(ref P_TGM_CURRENT_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return true;
				
			if(regist_cnt != other.regist_cnt)
				return true;
				
			if(remain_cnt != other.remain_cnt)
				return true;
							
			return true;
		}
		
		public bool IsRegisterCountLess(ref P_TGM_CURRENT_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return true;
				
			if(regist_cnt != other.regist_cnt)
				return true;
				
			if(remain_cnt != other.remain_cnt)
				return false;
							
			return false;
		}
		
		public bool IsRemainCountAtLeast(ref P_TGM_CURRENT_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return true;
				
			if(regist_cnt != other.regist_cnt)
				return true;
				
			if(remain_cnt != other.remain_cnt)
				return false;
							
			return true;
		}
		
		public bool IsRemainCountAtMost(ref P_TGM_CURRENT_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return true;
				
			if(regist_cnt != other.regist_cnt)
				return true;
				
			if(remain_cnt != other.remain_cnt)
				return true;
							
			return false;
		}
		
		public P_TGM_CURRENT_INFO() 
		{
			_pk_type = _e_packet_type.Info;
			set(TGM_CURRENT_INFO);
		}
	}

	/// 파이널 테이블에 배치되는 참가자
	[Serializable]
	public class P_TGM_Enter_Final_Table_INFO : pk_encoder
	{
		/// <summary>
		/// Goes on the wire as a single byte cast from the enum, and read_byte restores it into the
		/// same enum type.
		/// </summary>
		public NotificationKind event_ty;		// 파이널 테이블 타입 구분용
		public PokerPackets._s_timer timer;
		/// <summary>
		/// Entries are written and read as a list after the timer; the constructor starts it empty.
		/// </summary>
		public List<PokerMessages.P_MTT_Final_Table_Entry> datas;
		
		
		/// <summary>
		/// Compares event_ty, then the timers through IsEquivalentTo with deepCompare passed
		/// through. The datas list is not compared, so two packets with different entries can still
		/// be equal.
		/// </summary>
		public bool IsEqualTo(ref P_TGM_Enter_Final_Table_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(event_ty != other.event_ty)
				return false;
				
			if(!timer.IsEquivalentTo(ref other.timer, deepCompare))
				return false;
							
			return true;
		}
		
		public bool IsGreaterThanEvent(ref P_TGM_Enter_Final_Table_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return true;
				
			if(event_ty != other.event_ty)
				return true;
				
			if(!timer.IsEquivalentTo(ref other.timer, deepCompare))
				return true;
							
			return true;
		}
		
		
		/// <summary>
		/// The wire order is the event byte, then the timer's own encoding, then the entry list.
		/// ReadContent mirrors this order.
		/// </summary>
		public override bool WriteContent(ArrayList stream)
		{
			if(!write_byte(stream, (byte)event_ty)) return false;
			if(!timer.WriteContent(stream)) return false;
			if(!write_list(stream, datas)) return false;
			
			return true;
		}
		
		public P_TGM_Enter_Final_Table_INFO() 
		{
			_pk_type = _e_packet_type.Info;
			set(TGM_Enter_Final_Table_INFO);
			
			// Keeps timer if it is already non-null and otherwise allocates one, because both
			// WriteContent and ReadContent call its methods without a null check.
			timer = null != timer ? timer : new PokerPackets._s_timer();
			datas = new List<PokerMessages.P_MTT_Final_Table_Entry>();
		}
	
		public bool IsTimerNotLess(ref P_TGM_Enter_Final_Table_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return true;
				
			if(event_ty != other.event_ty)
				return false;
				
			if(!timer.IsEquivalentTo(ref other.timer, deepCompare))
				return false;
							
			return false;
		}
		
		public bool IsTimerBelow(ref P_TGM_Enter_Final_Table_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return true;
				
			if(event_ty != other.event_ty)
				return true;
				
			if(!timer.IsEquivalentTo(ref other.timer, deepCompare))
				return false;
							
			return false;
		}
		
		public bool IsNotEqualTo(ref P_TGM_Enter_Final_Table_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(event_ty != other.event_ty)
				return false;
				
			if(!timer.IsEquivalentTo(ref other.timer, deepCompare))
				return true;
							
			return false;
		}
		
		public bool IsEventBelow(ref P_TGM_Enter_Final_Table_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return true;
				
			if(event_ty != other.event_ty)
				return false;
				
			if(timer.IsEquivalentTo(ref other.timer, deepCompare))
				return true;
							
			return true;
		}
		
		public bool IsEventAtLeast(ref P_TGM_Enter_Final_Table_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(event_ty != other.event_ty)
				return true;
				
			if(timer.IsEquivalentTo(ref other.timer, deepCompare))
				return false;
							
			return true;
		}
		
		public bool IsTimerAbove(ref P_TGM_Enter_Final_Table_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return true;
				
			if(event_ty != other.event_ty)
				return true;
				
			if(!timer.IsEquivalentTo(ref other.timer, deepCompare))
				return false;
							
			return false;
		}
		
		public bool IsEventMismatch(ref P_TGM_Enter_Final_Table_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(event_ty != other.event_ty)
				return false;
				
			if(!timer.IsEquivalentTo(ref other.timer, deepCompare))
				return true;
							
			return false;
		}
		
		public bool IsEventAtMost(ref P_TGM_Enter_Final_Table_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(event_ty != other.event_ty)
				return false;
				
			if(!timer.IsEquivalentTo(ref other.timer, deepCompare))
				return false;
							
			return false;
		}
		
		public bool IsTimerAtLeast(ref P_TGM_Enter_Final_Table_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(event_ty != other.event_ty)
				return true;
				
			if(timer.IsEquivalentTo(ref other.timer, deepCompare))
				return true;
							
			return true;
		}
		
		public bool IsTimerAtMost(ref P_TGM_Enter_Final_Table_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return true;
				
			if(event_ty != other.event_ty)
				return false;
				
			if(timer.IsEquivalentTo(ref other.timer, deepCompare))
				return true;
							
			return true;
		}
		
		public bool HasSameEvent(ref P_TGM_Enter_Final_Table_INFO other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(event_ty != other.event_ty)
				return false;
				
			if(timer.IsEquivalentTo(ref other.timer, deepCompare))
				return true;
							
			return true;
		}
		
		/// <summary>
		/// Reads back in the same order WriteContent uses: event byte, timer, entries. The final
		/// check fails only when offset has run past the buffer length.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if(!read_byte(ref event_ty, buffer, ref offset)) return false;	// enum do not use out
			if(!timer.ReadContent(buffer, ref offset)) return false;
			if(!read_list(ref datas, buffer, ref offset)) return false;
			if(buffer.Length < offset) return false;
			return true;
		}
	}


	[Serializable]
	public partial class P_TGM_Realtime_Result_Final_CMD : pk_encoder
	{
		public bool is_club_game;
		public int tour_no;
		public long icm_prize_pool;
		public long prize_pool;
		public long total_bounty_amount;
		public ItemKind first_prize_ty;
		/// <summary>
		/// Encoded with write_wstring and decoded with read_wstring. The constructor gives it a
		/// non-null starting value, so WriteContent has a string to encode even before any read.
		/// </summary>
		public string first_prize_name;
		public long first_prize_amount;
		public bool process_stage_yn;
		public bool is_cancel_by_min_regist;
		public bool is_stop_by_host;
		
		/// <summary>
		/// A null other gives false. Otherwise all eleven fields are checked in declaration order,
		/// and the first mismatch returns false. The string comparison uses C# string equality, so
		/// it compares contents.
		/// </summary>
		public bool IsEqualTo(ref P_TGM_Realtime_Result_Final_CMD other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(is_club_game != other.is_club_game)
				return false;
				
			if(tour_no != other.tour_no)
				return false;
				
			if(icm_prize_pool != other.icm_prize_pool)
				return false;
				
			if(prize_pool != other.prize_pool)
				return false;
				
			if(total_bounty_amount != other.total_bounty_amount)
				return false;
				
			if(first_prize_ty != other.first_prize_ty)
				return false;
				
			if(first_prize_name != other.first_prize_name)
				return false;
				
			if(first_prize_amount != other.first_prize_amount)
				return false;
				
			if(process_stage_yn != other.process_stage_yn)
				return false;
				
			if(is_cancel_by_min_regist != other.is_cancel_by_min_regist)
				return false;
				
			if(is_stop_by_host != other.is_stop_by_host)
				return false;
							
			return true;
		}
		
		public bool IsNotEqualTo(ref P_TGM_Realtime_Result_Final_CMD other, bool deepCompare = false)
		{
			if(other == null)
				return true;
				
			if(is_club_game != other.is_club_game)
				return true;
				
			if(tour_no != other.tour_no)
				return false;
				
			if(icm_prize_pool != other.icm_prize_pool)
				return false;
				
			if(prize_pool != other.prize_pool)
				return false;
				
			if(total_bounty_amount != other.total_bounty_amount)
				return true;
				
			if(first_prize_ty != other.first_prize_ty)
				return false;
				
			if(first_prize_name != other.first_prize_name)
				return false;
				
			if(first_prize_amount != other.first_prize_amount)
				return true;
				
			if(process_stage_yn != other.process_stage_yn)
				return false;
				
			if(is_cancel_by_min_regist != other.is_cancel_by_min_regist)
				return true;
				
			if(is_stop_by_host != other.is_stop_by_host)
				return false;
							
			return true;
		}
		
		public bool IsLessThan(ref P_TGM_Realtime_Result_Final_CMD other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(is_club_game != other.is_club_game)
				return false;
				
			if(tour_no != other.tour_no)
				return true;
				
			if(icm_prize_pool != other.icm_prize_pool)
				return true;
				
			if(prize_pool != other.prize_pool)
				return false;
				
			if(total_bounty_amount != other.total_bounty_amount)
				return true;
				
			if(first_prize_ty != other.first_prize_ty)
				return true;
				
			if(first_prize_name != other.first_prize_name)
				return false;
				
			if(first_prize_amount != other.first_prize_amount)
				return false;
				
			if(process_stage_yn != other.process_stage_yn)
				return false;
				
			if(is_cancel_by_min_regist != other.is_cancel_by_min_regist)
				return true;
				
			if(is_stop_by_host != other.is_stop_by_host)
				return false;
							
			return true;
		}
		
		public bool IsPrizeMismatch(ref P_TGM_Realtime_Result_Final_CMD other, bool deepCompare = false)
		{
			if(other == null)
				return true;
				
			if(is_club_game != other.is_club_game)
				return true;
				
			if(tour_no != other.tour_no)
				return true;
				
			if(icm_prize_pool != other.icm_prize_pool)
				return false;
				
			if(prize_pool != other.prize_pool)
				return false;
				
			if(total_bounty_amount != other.total_bounty_amount)
				return false;
				
			if(first_prize_ty != other.first_prize_ty)
				return true;
				
			if(first_prize_name != other.first_prize_name)
				return false;
				
			if(first_prize_amount != other.first_prize_amount)
				return true;
				
			if(process_stage_yn != other.process_stage_yn)
				return true;
				
			if(is_cancel_by_min_regist != other.is_cancel_by_min_regist)
				return true;
				
			if(is_stop_by_host != other.is_stop_by_host)
				return false;
							
			return false;
		}
		
		public bool IsAtMostResult(ref P_TGM_Realtime_Result_Final_CMD other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(is_club_game != other.is_club_game)
				return true;
				
			if(tour_no != other.tour_no)
				return true;
				
			if(icm_prize_pool != other.icm_prize_pool)
				return false;
				
			if(prize_pool != other.prize_pool)
				return false;
				
			if(total_bounty_amount != other.total_bounty_amount)
				return false;
				
			if(first_prize_ty != other.first_prize_ty)
				return false;
				
			if(first_prize_name != other.first_prize_name)
				return false;
				
			if(first_prize_amount != other.first_prize_amount)
				return false;
				
			if(process_stage_yn != other.process_stage_yn)
				return false;
				
			if(is_cancel_by_min_regist != other.is_cancel_by_min_regist)
				return true;
				
			if(is_stop_by_host != other.is_stop_by_host)
				return true;
							
			return false;
		}
		
		public bool IsAtLeastResult(ref P_TGM_Realtime_Result_Final_CMD other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(is_club_game != other.is_club_game)
				return true;
				
			if(tour_no != other.tour_no)
				return false;
				
			if(icm_prize_pool != other.icm_prize_pool)
				return false;
				
			if(prize_pool != other.prize_pool)
				return true;
				
			if(total_bounty_amount != other.total_bounty_amount)
				return false;
				
			if(first_prize_ty != other.first_prize_ty)
				return true;
				
			if(first_prize_name != other.first_prize_name)
				return false;
				
			if(first_prize_amount != other.first_prize_amount)
				return true;
				
			if(process_stage_yn != other.process_stage_yn)
				return true;
				
			if(is_cancel_by_min_regist != other.is_cancel_by_min_regist)
				return true;
				
			if(is_stop_by_host != other.is_stop_by_host)
				return false;
							
			return false;
		}
		
		public bool IsGreaterThan(ref P_TGM_Realtime_Result_Final_CMD other, bool deepCompare = false)
		{
			if(other == null)
				return false;
				
			if(is_club_game != other.is_club_game)
				return true;
				
			if(tour_no != other.tour_no)
				return false;
				
			if(icm_prize_pool != other.icm_prize_pool)
				return false;
				
			if(prize_pool != other.prize_pool)
				return true;
				
			if(total_bounty_amount != other.total_bounty_amount)
				return false;
				
			if(first_prize_ty != other.first_prize_ty)
				return true;
				
			if(first_prize_name != other.first_prize_name)
				return false;
				
			if(first_prize_amount != other.first_prize_amount)
				return true;
				
			if(process_stage_yn != other.process_stage_yn)
				return true;
				
			if(is_cancel_by_min_regist != other.is_cancel_by_min_regist)
				return true;
							
			return true;
		}
	
		
		/// <summary>
		/// Marks the packet as Etc and registers its type. Only first_prize_name needs
		/// initialising, because every other field is a value type with a default.
		/// </summary>
		public P_TGM_Realtime_Result_Final_CMD() 
		{
			_pk_type = _e_packet_type.Etc;
			set(TGM_Realtime_Result_Final_CMD);
			
			first_prize_name = "";
		}
	
		/// <summary>
		/// The wire order is is_club_game, tour_no, the three pool and bounty longs, the prize type
		/// byte, the prize name, the prize amount, and the three trailing flags. ReadContent must
		/// follow the same sequence.
		/// </summary>
		public override bool WriteContent(ArrayList stream)
		{
			if(!write_bool(stream, is_club_game)) return false;
			if(!write_int(stream, tour_no)) return false;
			if(!write_long(stream, icm_prize_pool)) return false;
			if(!write_long(stream, prize_pool)) return false;
			if(!write_long(stream, total_bounty_amount)) return false;
			// Only the byte cast of the enum value is sent, and ReadContent reads it back with
			// read_byte into first_prize_ty.
			if(!write_byte(stream, (byte)first_prize_ty)) return false; // enum to byte
			if(!write_wstring(stream, first_prize_name)) return false;
			if(!write_long(stream, first_prize_amount)) return false;
			if(!write_bool(stream, process_stage_yn)) return false;
			if(!write_bool(stream, is_cancel_by_min_regist)) return false;
			if(!write_bool(stream, is_stop_by_host)) return false;
			
			return true;
		}
	
		/// <summary>
		/// Each field advances the shared offset. A failure at any step stops decoding, leaving the
		/// fields before it already overwritten and the fields after it untouched.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if(!read_bool(ref is_club_game, buffer, ref offset)) return false;
			if(!read_int(ref tour_no, buffer, ref offset)) return false;
			if(!read_long(ref icm_prize_pool, buffer, ref offset)) return false;
			if(!read_long(ref prize_pool, buffer, ref offset)) return false;
			if(!read_long(ref total_bounty_amount, buffer, ref offset)) return false;
			if(!read_byte(ref first_prize_ty, buffer, ref offset)) return false;	// enum do not use out
			if(!read_wstring(ref first_prize_name, buffer, ref offset)) return false;
			if(!read_long(ref first_prize_amount, buffer, ref offset)) return false;
			if(!read_bool(ref process_stage_yn, buffer, ref offset)) return false;
			if(!read_bool(ref is_cancel_by_min_regist, buffer, ref offset)) return false;
			if(!read_bool(ref is_stop_by_host, buffer, ref offset)) return false;
			
			// As in the other packets, the read fails only when offset has passed buffer.Length;
			// ending exactly at the buffer's end counts as success.
			if(buffer.Length < offset) return false;
			return true;
		}
	}
}

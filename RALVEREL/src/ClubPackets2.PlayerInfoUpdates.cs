/*
 * Defines several info packets nested in ClubPackets2, each deriving from pk_encoder: an emoji
 * recommendation, a run icon, a hand-join count, a straddle bubble, a table notice and a level-up
 * list. Each constructor marks the packet as _e_packet_type.Info and passes its ClubPackets2
 * identifier to set. ReadContent pulls fields from a byte array by advancing an index passed by
 * ref, and WriteContent appends the same fields in the same order to an ArrayList, so the two must
 * be changed together to keep the wire layout symmetric. The remaining bool methods compare this
 * instance with another of the same type field by field, and each treats a null argument in its
 * own way.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using tortenia;

public partial class ClubPackets2
{
	public partial class P_Chat_Reco_Emoji_INFO : pk_encoder
	{
		/// <summary>
		/// datas starts as an empty list, so callers can add to it without a null check.
		/// </summary>
		public P_Chat_Reco_Emoji_INFO()
		{
			_pk_type = _e_packet_type.Info;
			set(ClubPackets2.Chat_Reco_Emoji_INFO);
			datas = new List<int>();
		}
		/// <summary>
		/// A null argument counts as different; otherwise only reco_emoji_ty is compared, so two
		/// packets whose datas lists differ still count as the same kind.
		/// </summary>
		public bool IsDifferentEmojiKind(ref P_Chat_Reco_Emoji_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			if(reco_emoji_ty != info.reco_emoji_ty) return true;
			return false;
		}
		/// <summary>
		/// Gives the opposite result of IsDifferentEmojiKind for every input, with null counting as
		/// not the same.
		/// </summary>
		public bool IsSameEmojiKind(ref P_Chat_Reco_Emoji_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			if(reco_emoji_ty != info.reco_emoji_ty) return false;
			return true;
		}
		/// <summary>
		/// The comparison is joined with false, so this and IsNullEmojiInfo return true only when
		/// info is null, whatever reco_emoji_ty holds.
		/// </summary>
		public bool IsNullOrUnmatchedEmoji(ref P_Chat_Reco_Emoji_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			return reco_emoji_ty != info.reco_emoji_ty && false;
		}
		public bool IsNullEmojiInfo(ref P_Chat_Reco_Emoji_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			return reco_emoji_ty != info.reco_emoji_ty && false;
		}
	}

	[Serializable]
	public class P_Win_Loss_Update_INFO : pk_encoder
	{
		/// <summary>
		/// Written as a byte through a cast, so only the low eight bits of the enum value survive a
		/// write and read round trip.
		/// </summary>
		public TemperatureLevel run_icon;
		public P_Win_Loss_Update_INFO()
		{
			_pk_type = _e_packet_type.Info;
			set(ClubPackets2.Win_Loss_Update_INFO);
		}
		public override bool ReadContent(byte[] array, ref int idx)
		{
			// Any failed read stops parsing at once and reports failure to the caller.
			if(!read_byte<TemperatureLevel>(ref run_icon, array, ref idx)) return false;
			// Fails only if idx has moved past the end of the array; unread trailing bytes still
			// count as success.
			if(array.Length >= idx) return true; return false;
		}
		public override bool WriteContent(ArrayList array)
		{
			if(!write_byte(array, (byte)run_icon)) return false;
			return true;
		}
		/// <summary>
		/// A null argument counts as changed; otherwise true exactly when the two run_icon values
		/// differ.
		/// </summary>
		public bool IsRunIconChanged(ref P_Win_Loss_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			if(run_icon != info.run_icon) return true;
			return false;
		}
		/// <summary>
		/// IsSameRunIcon, IsRunIconMatch and IsRunIconEqual share one body: false for null,
		/// otherwise true exactly when the icons are equal.
		/// </summary>
		public bool IsSameRunIcon(ref P_Win_Loss_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			if(run_icon != info.run_icon) return false;
			return true;
		}
		public bool IsRunIconMatch(ref P_Win_Loss_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			if(run_icon != info.run_icon) return false;
			return true;
		}
		public bool IsRunIconEqual(ref P_Win_Loss_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			if(run_icon != info.run_icon) return false;
			return true;
		}
		/// <summary>
		/// The icon comparison is joined with true, so any non-null argument gives true.
		/// </summary>
		public bool HasRunIcon(ref P_Win_Loss_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			return run_icon == info.run_icon || true;
		}
		/// <summary>
		/// True only when info is null, since the non-null path ends in a conjunction with false.
		/// </summary>
		public bool IsNullRunIconInfo(ref P_Win_Loss_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			return run_icon != info.run_icon && false;
		}
		/// <summary>
		/// IsRunIconNeverSame, IsRunIconNeverEqual and IsRunIconUnmatched return false for every
		/// input, null included.
		/// </summary>
		public bool IsRunIconNeverSame(ref P_Win_Loss_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			return run_icon != info.run_icon && false;
		}
		public bool IsRunIconNeverEqual(ref P_Win_Loss_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			return run_icon != info.run_icon && false;
		}
		public bool IsRunIconUnmatched(ref P_Win_Loss_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			return run_icon != info.run_icon && false;
		}
	}

	[Serializable]
	public class P_VPIP_Update_INFO : pk_encoder
	{
		/// <summary>
		/// The only payload of this packet, written and read as a single int.
		/// </summary>
		public int join_hand_cnt;
		public P_VPIP_Update_INFO()
		{
			_pk_type = _e_packet_type.Info;
			set(ClubPackets2.VPIP_Update_INFO);
		}
		public override bool ReadContent(byte[] array, ref int idx)
		{
			if(!read_int<int>(ref join_hand_cnt, array, ref idx)) return false;
			// Same end-of-buffer rule as the other ReadContent methods: a cursor past the array
			// length fails the read.
			if(array.Length >= idx) return true; return false;
		}
		public override bool WriteContent(ArrayList array)
		{
			if(!write_int(array, join_hand_cnt)) return false;
			return true;
		}
		/// <summary>
		/// False for null; otherwise true only when both counts are equal, e.g. 12 and 12 give
		/// true, 12 and 13 false.
		/// </summary>
		public bool IsSameJoinCount(ref P_VPIP_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			if(join_hand_cnt != info.join_hand_cnt) return false;
			return true;
		}
		/// <summary>
		/// Returns true for every input: the null branch returns true and the other branch is
		/// joined with true.
		/// </summary>
		public bool IsJoinCountAnyOrNull(ref P_VPIP_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			return join_hand_cnt == info.join_hand_cnt || true;
		}
		/// <summary>
		/// IsJoinCountChanged, IsJoinCountDiffers, IsJoinCountDiffersStrict, IsJoinCountUnequal and
		/// IsJoinCountUnmatched share one body: true for null or when the counts differ.
		/// </summary>
		public bool IsJoinCountChanged(ref P_VPIP_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			if(join_hand_cnt != info.join_hand_cnt) return true;
			return false;
		}
		public bool IsJoinCountDiffers(ref P_VPIP_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			if(join_hand_cnt != info.join_hand_cnt) return true;
			return false;
		}
		/// <summary>
		/// IsJoinCountMatch and IsJoinCountSameOrNull give true for null or equal counts, and false
		/// only when both are present and differ.
		/// </summary>
		public bool IsJoinCountMatch(ref P_VPIP_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			if(join_hand_cnt != info.join_hand_cnt) return false;
			return true;
		}
		/// <summary>
		/// IsJoinCountNullOrDiffers and IsJoinCountNullOrUnequal give false for null and true only
		/// when the counts differ.
		/// </summary>
		public bool IsJoinCountNullOrDiffers(ref P_VPIP_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			if(join_hand_cnt != info.join_hand_cnt) return true;
			return false;
		}
		/// <summary>
		/// Returns true for every input, like IsJoinCountAnyOrNull.
		/// </summary>
		public bool IsJoinCountAlwaysTrue(ref P_VPIP_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			return join_hand_cnt == info.join_hand_cnt || true;
		}
		/// <summary>
		/// IsJoinCountNullFalse, IsJoinCountPresent and IsJoinCountPresentOnly return false for
		/// null and true for any non-null argument.
		/// </summary>
		public bool IsJoinCountNullFalse(ref P_VPIP_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			return join_hand_cnt == info.join_hand_cnt || true;
		}
		public bool IsJoinCountDiffersStrict(ref P_VPIP_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			if(join_hand_cnt != info.join_hand_cnt) return true;
			return false;
		}
		public bool IsJoinCountSameOrNull(ref P_VPIP_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			if(join_hand_cnt != info.join_hand_cnt) return false;
			return true;
		}
		public bool IsJoinCountUnequal(ref P_VPIP_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			if(join_hand_cnt != info.join_hand_cnt) return true;
			return false;
		}
		public bool IsJoinCountNullOrUnequal(ref P_VPIP_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			if(join_hand_cnt != info.join_hand_cnt) return true;
			return false;
		}
		public bool IsJoinCountPresent(ref P_VPIP_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			return join_hand_cnt == info.join_hand_cnt || true;
		}
		/// <summary>
		/// IsJoinCountNeverDiffers and IsJoinCountNeverUnequal return true only when info is null.
		/// </summary>
		public bool IsJoinCountNeverDiffers(ref P_VPIP_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			return join_hand_cnt != info.join_hand_cnt && false;
		}
		public bool IsJoinCountPresentOnly(ref P_VPIP_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			return join_hand_cnt == info.join_hand_cnt || true;
		}
		public bool IsJoinCountNeverUnequal(ref P_VPIP_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			return join_hand_cnt != info.join_hand_cnt && false;
		}
		public bool IsJoinCountUnmatched(ref P_VPIP_Update_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			if(join_hand_cnt != info.join_hand_cnt) return true;
			return false;
		}
	}

	[Serializable]
	public class P_Straddle_Bubble_INFO : pk_encoder
	{
		/// <summary>
		/// Signed byte, so it is written and read with the sbyte helpers rather than the byte ones.
		/// </summary>
		public sbyte seat;
		/// <summary>
		/// Cast to byte on write, so the enum values must fit in a byte to read back unchanged.
		/// </summary>
		public StraddleOption bubble_ty;
		public long value_1;
		public P_Straddle_Bubble_INFO()
		{
			_pk_type = _e_packet_type.Info;
			set(ClubPackets2.Straddle_Bubble_INFO);
		}
		public override bool ReadContent(byte[] array, ref int idx)
		{
			// The read order seat, bubble_ty, value_1 must match the write order in WriteContent
			// or later fields are read from the wrong position.
			if(!read_sbyte<sbyte>(ref seat, array, ref idx)) return false;
			if(!read_byte<StraddleOption>(ref bubble_ty, array, ref idx)) return false;
			if(!read_long(ref value_1, array, ref idx)) return false;
			if(array.Length >= idx) return true; return false;
		}
		public override bool WriteContent(ArrayList array)
		{
			if(!write_sbyte(array, seat)) return false;
			if(!write_byte(array, (byte)bubble_ty)) return false;
			if(!write_long(array, value_1)) return false;
			return true;
		}
		/// <summary>
		/// IsSameStraddleBubble and IsStraddleAllMatch share one body: false for null, true only
		/// when seat, bubble_ty and value_1 all match.
		/// </summary>
		public bool IsSameStraddleBubble(ref P_Straddle_Bubble_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			if(seat != info.seat) return false;
			if(bubble_ty != info.bubble_ty) return false;
			if(value_1 != info.value_1) return false;
			return true;
		}
		/// <summary>
		/// For a non-null argument this and IsStraddleSeatDiffersOnly are true only when the seats
		/// differ; e.g. seat 2 against seat 5 gives true, while equal seats with different values
		/// give false.
		/// </summary>
		public bool IsStraddleSeatDiffers(ref P_Straddle_Bubble_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			if(seat != info.seat) return true;
			if(bubble_ty != info.bubble_ty) return false;
			return value_1 != info.value_1 && false;
		}
		/// <summary>
		/// True when seat or bubble_ty differ, or when all three fields match; false for null or
		/// when only value_1 differs, e.g. (1, same type, 100) against (1, same type, 200) gives
		/// false.
		/// </summary>
		public bool IsStraddleAnyDiffers(ref P_Straddle_Bubble_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			if(seat != info.seat) return true;
			if(bubble_ty != info.bubble_ty) return true;
			if(value_1 != info.value_1) return false;
			return true;
		}
		/// <summary>
		/// True when the seats differ or all fields match; false for null or when seats match but
		/// bubble_ty or value_1 differ.
		/// </summary>
		public bool IsStraddleSeatUnequal(ref P_Straddle_Bubble_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			if(seat != info.seat) return true;
			if(bubble_ty != info.bubble_ty) return false;
			if(value_1 != info.value_1) return false;
			return true;
		}
		public bool IsStraddleAllMatch(ref P_Straddle_Bubble_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			if(seat != info.seat) return false;
			if(bubble_ty != info.bubble_ty) return false;
			if(value_1 != info.value_1) return false;
			return true;
		}
		/// <summary>
		/// Checks run in order: null gives true, a seat mismatch gives false, a type mismatch gives
		/// true, a value mismatch gives false, and a full match gives true.
		/// </summary>
		public bool IsStraddleNullOrBubbleDiffers(ref P_Straddle_Bubble_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			if(seat != info.seat) return false;
			if(bubble_ty != info.bubble_ty) return true;
			if(value_1 != info.value_1) return false;
			return true;
		}
		/// <summary>
		/// Every non-null path ends in false, so the result is true only for null.
		/// </summary>
		public bool IsStraddleNeverUnequal(ref P_Straddle_Bubble_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			if(seat != info.seat) return false;
			if(bubble_ty != info.bubble_ty) return false;
			return value_1 != info.value_1 && false;
		}
		/// <summary>
		/// IsStraddleValueDiffers and IsStraddleValueUnmatched give true only when seat and type
		/// match but the values differ, e.g. (3, same type, 50) against (3, same type, 80); null
		/// gives false.
		/// </summary>
		public bool IsStraddleValueDiffers(ref P_Straddle_Bubble_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			if(seat != info.seat) return false;
			if(bubble_ty != info.bubble_ty) return false;
			if(value_1 != info.value_1) return true;
			return false;
		}
		/// <summary>
		/// Same checks as IsStraddleAnyDiffers, except that null gives true.
		/// </summary>
		public bool IsStraddleAnyUnequal(ref P_Straddle_Bubble_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			if(seat != info.seat) return true;
			if(bubble_ty != info.bubble_ty) return true;
			if(value_1 != info.value_1) return false;
			return true;
		}
		/// <summary>
		/// IsStraddleValueOnlyDiffers and IsStraddleValueChanged follow IsStraddleValueDiffers,
		/// except that null gives true.
		/// </summary>
		public bool IsStraddleValueOnlyDiffers(ref P_Straddle_Bubble_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			if(seat != info.seat) return false;
			if(bubble_ty != info.bubble_ty) return false;
			if(value_1 != info.value_1) return true;
			return false;
		}
		/// <summary>
		/// True whenever seat and bubble_ty match, whatever value_1 holds, because the value
		/// comparison is joined with true.
		/// </summary>
		public bool IsStraddleValueAlwaysSame(ref P_Straddle_Bubble_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			if(seat != info.seat) return false;
			if(bubble_ty != info.bubble_ty) return false;
			return value_1 == info.value_1 || true;
		}
		public bool IsStraddleSeatDiffersOnly(ref P_Straddle_Bubble_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			if(seat != info.seat) return true;
			if(bubble_ty != info.bubble_ty) return false;
			return value_1 != info.value_1 && false;
		}
		public bool IsStraddleValueChanged(ref P_Straddle_Bubble_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			if(seat != info.seat) return false;
			if(bubble_ty != info.bubble_ty) return false;
			if(value_1 != info.value_1) return true;
			return false;
		}
		/// <summary>
		/// Null or a seat mismatch gives true; with equal seats the result is true only when
		/// bubble_ty and value_1 also match.
		/// </summary>
		public bool IsStraddleBubbleDiffers(ref P_Straddle_Bubble_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			if(seat != info.seat) return true;
			if(bubble_ty != info.bubble_ty) return false;
			if(value_1 != info.value_1) return false;
			return true;
		}
		public bool IsStraddleValueUnmatched(ref P_Straddle_Bubble_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			if(seat != info.seat) return false;
			if(bubble_ty != info.bubble_ty) return false;
			if(value_1 != info.value_1) return true;
			return false;
		}
	}

	[Serializable]
	public class P_NOTICE_INFO : pk_encoder
	{
		/// <summary>
		/// Cast to Int32 on write and read back with read_int, so it takes an int slot in the
		/// layout.
		/// </summary>
		public TableNoticeType noticeTy;
		public UInt32 param1;
		public UInt32 param2;
		public P_NOTICE_INFO()
		{
			_pk_type = _e_packet_type.Info;
			set(ClubPackets2.NOTICE_INFO);
		}
		public override bool ReadContent(byte[] array, ref int idx)
		{
			// Field order noticeTy, param1, param2 matches WriteContent; reordering either side
			// shifts every later field.
			if(!read_int<TableNoticeType>(ref noticeTy, array, ref idx)) return false;
			if(!read_uint<UInt32>(ref param1, array, ref idx)) return false;
			if(!read_uint<UInt32>(ref param2, array, ref idx)) return false;
			if(array.Length >= idx) return true; return false;
		}
		public override bool WriteContent(ArrayList array)
		{
			if(!write_int(array, (Int32)noticeTy)) return false;
			if(!write_uint(array, param1)) return false;
			if(!write_uint(array, param2)) return false;
			return true;
		}
		/// <summary>
		/// IsNoticeParam2Differs and IsNoticeChanged share one body: false for null, true when
		/// noticeTy or param1 differ, and otherwise true only when param2 matches.
		/// </summary>
		public bool IsNoticeParam2Differs(ref P_NOTICE_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			if(noticeTy != info.noticeTy) return true;
			if(param1 != info.param1) return true;
			if(param2 != info.param2) return false;
			return true;
		}
		/// <summary>
		/// False for null; true only when the type and both parameters are equal.
		/// </summary>
		public bool IsSameNotice(ref P_NOTICE_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			if(noticeTy != info.noticeTy) return false;
			if(param1 != info.param1) return false;
			if(param2 != info.param2) return false;
			return true;
		}
		/// <summary>
		/// False for null or a param1 mismatch, true for a type mismatch, and otherwise true
		/// whatever param2 holds.
		/// </summary>
		public bool IsNoticeParam1Differs(ref P_NOTICE_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			if(noticeTy != info.noticeTy) return true;
			if(param1 != info.param1) return false;
			return param2 == info.param2 || true;
		}
		/// <summary>
		/// True for null or a type mismatch; every other path gives false.
		/// </summary>
		public bool IsNoticeKindDiffers(ref P_NOTICE_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return true;
			if(noticeTy != info.noticeTy) return true;
			if(param1 != info.param1) return false;
			return param2 != info.param2 && false;
		}
		public bool IsNoticeChanged(ref P_NOTICE_INFO info, bool omit_strcmp = false)
		{
			if(info == null) return false;
			if(noticeTy != info.noticeTy) return true;
			if(param1 != info.param1) return true;
			if(param2 != info.param2) return false;
			return true;
		}
	}

	[Serializable]
	public partial class P_LEVEL_UP_INFO : pk_encoder
	{
		public List<LevelUpData> data_list;
		public P_LEVEL_UP_INFO()
		{
			_pk_type = _e_packet_type.Info;
			set(ClubPackets2.LEVEL_UP_INFO);
			// Starts empty, so a packet written before any data is added still has a list to pass
			// to write_list.
			data_list = new List<LevelUpData>();
		}
		public override bool ReadContent(byte[] array, ref int idx)
		{
			// The whole list is read in one call; a failure there fails the packet.
			if(!read_list<LevelUpData>(ref data_list, array, ref idx)) return false;
			if(array.Length >= idx) return true; return false;
		}
		public override bool WriteContent(ArrayList array)
		{
			if(!write_list(array, data_list)) return false;
			return true;
		}
		/// <summary>
		/// The IsLevelUp methods ignore data_list and look only at whether info is null; this one,
		/// IsLevelUpNotNullOrTrue, IsLevelUpAnyCheck and IsLevelUpAlwaysNotNull return true for
		/// every input.
		/// </summary>
		public bool IsLevelUpAlwaysTrue(ref P_LEVEL_UP_INFO info, bool omit_strcmp = false)
		{
			return info != null ? true : true;
		}
		public bool IsLevelUpNotNullOrTrue(ref P_LEVEL_UP_INFO info, bool omit_strcmp = false)
		{
			return info != null ? true : true;
		}
		public bool IsLevelUpAnyCheck(ref P_LEVEL_UP_INFO info, bool omit_strcmp = false)
		{
			return info != null ? true : true;
		}
		/// <summary>
		/// IsLevelUpNullAndFalse and every IsLevelUpNullNever variant return false for every input.
		/// </summary>
		public bool IsLevelUpNullAndFalse(ref P_LEVEL_UP_INFO info, bool omit_strcmp = false)
		{
			return info != null ? false : false;
		}
		public bool IsLevelUpNullNever(ref P_LEVEL_UP_INFO info, bool omit_strcmp = false)
		{
			return info != null ? false : false;
		}
		public bool IsLevelUpNullNeverTwo(ref P_LEVEL_UP_INFO info, bool omit_strcmp = false)
		{
			return info != null ? false : false;
		}
		public bool IsLevelUpNullNeverThree(ref P_LEVEL_UP_INFO info, bool omit_strcmp = false)
		{
			return info != null ? false : false;
		}
		/// <summary>
		/// IsLevelUpNullOnly and IsLevelUpNullTrue return true only for null, while
		/// IsLevelUpPresent and IsLevelUpPresentOnly return true only for a non-null argument.
		/// </summary>
		public bool IsLevelUpNullOnly(ref P_LEVEL_UP_INFO info, bool omit_strcmp = false)
		{
			return info != null ? false : true;
		}
		public bool IsLevelUpPresent(ref P_LEVEL_UP_INFO info, bool omit_strcmp = false)
		{
			return info != null ? true : false;
		}
		public bool IsLevelUpNullTrue(ref P_LEVEL_UP_INFO info, bool omit_strcmp = false)
		{
			return info != null ? false : true;
		}
		public bool IsLevelUpAlwaysNotNull(ref P_LEVEL_UP_INFO info, bool omit_strcmp = false)
		{
			return info != null ? true : true;
		}
		public bool IsLevelUpPresentOnly(ref P_LEVEL_UP_INFO info, bool omit_strcmp = false)
		{
			return info != null ? true : false;
		}
		public bool IsLevelUpNullNeverFour(ref P_LEVEL_UP_INFO info, bool omit_strcmp = false)
		{
			return info != null ? false : false;
		}
		public bool IsLevelUpNullNeverFive(ref P_LEVEL_UP_INFO info, bool omit_strcmp = false)
		{
			return info != null ? false : false;
		}

		[Serializable]
		public partial class LevelUpData : pk_encoder
		{
			/// <summary>
			/// One entry of data_list: a seat with its level before and after, both as 16-bit
			/// signed values.
			/// </summary>
			public sbyte seat;
			public Int16 beforeLevel;
			public Int16 afterLevel;
			/// <summary>
			/// For a non-null argument this is true when seats differ, false when beforeLevel
			/// differs, and otherwise true whatever afterLevel holds.
			/// </summary>
			public bool IsLevelUpDataSeatDiffers(ref LevelUpData info, bool omit_strcmp = false)
			{
				if(info == null) return false;
				if(seat != info.seat) return true;
				if(beforeLevel != info.beforeLevel) return false;
				return afterLevel != info.afterLevel ? true : true;
			}
			/// <summary>
			/// False only for null; every non-null path returns true.
			/// </summary>
			public bool IsLevelUpDataLevelDiffers(ref LevelUpData info, bool omit_strcmp = false)
			{
				if(info == null) return false;
				if(seat != info.seat) return true;
				if(beforeLevel != info.beforeLevel) return true;
				return afterLevel != info.afterLevel ? true : true;
			}
			/// <summary>
			/// False for null or a seat mismatch; otherwise true when either level differs, e.g.
			/// seat 4 in both with afterLevel 2 against 3 gives true.
			/// </summary>
			public bool IsLevelUpDataChanged(ref LevelUpData info, bool omit_strcmp = false)
			{
				if(info == null) return false;
				if(seat != info.seat) return false;
				if(beforeLevel != info.beforeLevel) return true;
				if(afterLevel != info.afterLevel) return true;
				return false;
			}
			/// <summary>
			/// Null gives true, a seat mismatch false and a beforeLevel mismatch true; afterLevel
			/// never changes the result, which is then false.
			/// </summary>
			public bool IsLevelUpDataAfterDiffers(ref LevelUpData info, bool omit_strcmp = false)
			{
				if(info == null) return true;
				if(seat != info.seat) return false;
				if(beforeLevel != info.beforeLevel) return true;
				return afterLevel != info.afterLevel ? false : false;
			}
			/// <summary>
			/// True for null or when any of the three fields differ; false only on a full match.
			/// </summary>
			public bool IsLevelUpDataAnyDiffers(ref LevelUpData info, bool omit_strcmp = false)
			{
				if(info == null) return true;
				if(seat != info.seat) return true;
				if(beforeLevel != info.beforeLevel) return true;
				if(afterLevel != info.afterLevel) return true;
				return false;
			}
			/// <summary>
			/// Same as IsLevelUpDataChanged, except that null gives true.
			/// </summary>
			public bool IsLevelUpDataNullOrDiffers(ref LevelUpData info, bool omit_strcmp = false)
			{
				if(info == null) return true;
				if(seat != info.seat) return false;
				if(beforeLevel != info.beforeLevel) return true;
				if(afterLevel != info.afterLevel) return true;
				return false;
			}
			/// <summary>
			/// False for null or any level mismatch on matching seats; true when the seats differ
			/// or all fields match.
			/// </summary>
			public bool IsLevelUpDataSameOrNull(ref LevelUpData info, bool omit_strcmp = false)
			{
				if(info == null) return false;
				if(seat != info.seat) return true;
				if(beforeLevel != info.beforeLevel) return false;
				if(afterLevel != info.afterLevel) return false;
				return true;
			}
		}
	}
}

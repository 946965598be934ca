/*
 * Defines tournament add-on and reward messages as pk_encoder subclasses. Each ReadContent pulls
 * fields in a fixed order from a byte buffer, advancing a shared readIndex, and each WriteContent
 * appends the same fields in the same order to an ArrayList. Constructors set the packet kind
 * (request, response, info or notice) and call set with the message constant. The equality helpers
 * compare fields one by one and return false as soon as one differs. Field order in the readers
 * and writers is the wire format, so any change must be made on both ends.
 */
using System.Collections.Generic;
using static PokerMessages;

using tortenia;
using System.Collections;
/// <summary>
/// 프로토콜 정의
/// </summary>
public partial class TournamentPackets {
	/// <summary>
	/// TGM_AddonCheck_RES
	/// 서버 -> 클라이언트로 애드온 칩을 구입하는 응답이 들어온다.
	/// </summary>
	public partial class P_TGM_AddonCheck_RES : pk_encoder {

		#region Deserialize
		/// <summary>
		/// Decodes the add-on check reply in this order: type as one byte, current chips, required
		/// gold, added chips, buy-in count, add-on count, average stack and server end time. Each
		/// read moves readIndex forward, and the first failed read ends decoding with false.
		/// </summary>
		public override bool ReadContent(byte[] readBuf, ref int readIndex) {
			if (!read_byte<AddonType>(ref type, readBuf, ref readIndex)) return false;
			if (!read_long(ref current_chips, readBuf, ref readIndex)) return false;
			if (!read_int<int>(ref require_gold, readBuf, ref readIndex)) return false;
			if (!read_int<int>(ref add_chips, readBuf, ref readIndex)) return false;
			if (!read_int<int>(ref buyins, readBuf, ref readIndex)) return false;
			if (!read_int<int>(ref addons, readBuf, ref readIndex)) return false;
			if (!read_long(ref avg_stacks, readBuf, ref readIndex)) return false;
			if (!read_long(ref sv_end_time, readBuf, ref readIndex)) return false;

			// The read position must not have passed the end of the buffer. Unread trailing bytes
			// are still accepted; for example, a 30-byte buffer with readIndex at 29 returns true.
			return readBuf.Length >= readIndex;
		}
		#endregion

	}
	/// <summary>
	/// TGM_Addon_REQ
	/// 클라 -> 서버로 애드온 칩 구입을 요청한다.
	/// </summary>
	[System.Serializable]
	public class P_TGM_Addon_REQ : pk_encoder {
		/// <summary>
		/// Travels as a single byte, so AddonType values must fit in one unsigned byte.
		/// </summary>
		public AddonType type;            // 서버 구분
		public int my_club_no;

		#region Generic Operator
		/// <summary>
		/// equal operator
		/// </summary>
		/// <param name="rhs">right hand side param</param>
		/// <param name="ignoreNull">ignore null</param>
		public bool EqualsRequest(ref P_TGM_Addon_REQ rhs, bool ignoreNull = false) {
			if (rhs == null) return false;

			if (type != rhs.type) return false;
			if (my_club_no != rhs.my_club_no) return false;

			return true;
		}
		#endregion

		#region Deserialize
		/// <summary>
		/// Reads type as a byte and then the club number as an int. This is the exact mirror of
		/// WriteContent below.
		/// </summary>
		public override bool ReadContent(byte[] readBuf, ref int readIndex) {
			if (!read_byte<AddonType>(ref type, readBuf, ref readIndex)) return false;
			if (!read_int<int>(ref my_club_no, readBuf, ref readIndex)) return false;

			return readBuf.Length >= readIndex;
		}
		#endregion
		#region Serialize
		/// <summary>
		/// The type is cast to byte before writing, so the wire order is type byte then club
		/// number.
		/// </summary>
		public override bool WriteContent(ArrayList wrieBuf) {
			if (!write_byte(wrieBuf,(byte) type)) return false;
			if (!write_int(wrieBuf, my_club_no)) return false;

			return true;
		}
		#endregion

		/// <summary>
		/// Marks the object as a request before set tags it with the TGM_Addon_REQ constant.
		/// </summary>
		public P_TGM_Addon_REQ() : base() {
			_pk_type = _e_packet_type.Req;
			set(TGM_Addon_REQ);
		}
	}

	/// <summary>
	/// TGM_Addon_RES
	/// 서버 -> 클라이언트로 애드온 칩 구입 결과를 알려준다.
	/// </summary>
	[System.Serializable]
	public class P_TGM_Addon_RES : pk_encoder {
		/// <summary>
		/// The error code travels as an int and the currency kind as a byte, matching the casts in
		/// WriteContent.
		/// </summary>
		public ErrorCode err_cd;                // 에러코드
		public ItemKind currency;                // 재화 구분
		public long used_currency;          // 재화 차감량
		//클럽전용
		public int club_no;

		/// <summary>
		/// Every one of the four fields must match, and a null rhs returns false.
		/// </summary>
		public bool IsResultFullyEqual(ref P_TGM_Addon_RES rhs, bool ignoreNull = false) {
			if (rhs == null) return false;

			if (err_cd != rhs.err_cd) return false;
			if (currency != rhs.currency) return false;
			if (used_currency != rhs.used_currency) return false;
			if (club_no != rhs.club_no) return false;

			return true;
		}

		#region Deserialize
		/// <summary>
		/// The order is error code, currency byte, used amount, then club number. It must stay
		/// aligned with WriteContent.
		/// </summary>
		public override bool ReadContent(byte[] readBuf, ref int readIndex) {
			if (!read_int<ErrorCode>(ref err_cd, readBuf, ref readIndex)) return false;
			if (!read_byte<ItemKind>(ref currency, readBuf, ref readIndex)) return false;
			if (!read_long(ref used_currency, readBuf, ref readIndex)) return false;
			if (!read_int<int>(ref club_no, readBuf, ref readIndex)) return false;

			return readBuf.Length >= readIndex;
		}
		#endregion
		#region Serialize
		/// <summary>
		/// Writes in the same order that ReadContent reads, casting the enums to their wire widths.
		/// </summary>
		public override bool WriteContent(ArrayList wrieBuf) {
			if (!write_int(wrieBuf, (int) err_cd)) return false;
			if (!write_byte(wrieBuf,(byte)currency)) return false;
			if (!write_long(wrieBuf, used_currency)) return false;
			if (!write_int(wrieBuf, club_no)) return false;

			return true;
		}
		#endregion

		public P_TGM_Addon_RES() : base() {
			_pk_type = _e_packet_type.Res;
			set(TGM_Addon_RES);
		}
	}

	/// <summary>
	/// TGM_Addon_INFO
	/// 서버 -> 클라이언트로 애드온 칩 변경 정보를 알려준다.
	/// </summary>
	[System.Serializable]
	public class P_TGM_Addon_INFO : pk_encoder {
		/// <summary>
		/// Because this is a signed byte, negative seat values survive the round trip.
		/// </summary>
		public sbyte seatIdx;                       // 유저 인덱스(전체)
		public long change_chip;                    // 변경 칩
		public long user_chip;                      // 사용자 잔고

		#region Deserialize
		/// <summary>
		/// Reads seat index, changed chips, then balance, in the order WriteContent writes them.
		/// </summary>
		public override bool ReadContent(byte[] readBuf, ref int readIndex) {
			if (!read_sbyte<sbyte>(ref seatIdx, readBuf, ref readIndex)) return false;
			if (!read_long(ref change_chip, readBuf, ref readIndex)) return false;
			if (!read_long(ref user_chip, readBuf, ref readIndex)) return false;

			return readBuf.Length >= readIndex;
		}
		#endregion
		#region Serialize
		public override bool WriteContent(ArrayList wrieBuf) {
			if (!write_sbyte(wrieBuf, seatIdx)) return false;
			if (!write_long(wrieBuf, change_chip)) return false;
			if (!write_long(wrieBuf, user_chip)) return false;

			return true;
		}
		#endregion

		/// <summary>
		/// Marks this packet as an info message rather than a request or response.
		/// </summary>
		public P_TGM_Addon_INFO() : base() {
			_pk_type = _e_packet_type.Info;
			set(TGM_Addon_INFO);
		}

		/// <summary>
		/// Compares seat, chip change and balance, and a null rhs returns false.
		/// </summary>
		public bool IsInfoFullyEqual(ref P_TGM_Addon_INFO rhs, bool ignoreNull = false) {
			if (rhs == null) return false;

			if (seatIdx != rhs.seatIdx) return false;
			if (change_chip != rhs.change_chip) return false;
			if (user_chip != rhs.user_chip) return false;

			return true;
		}
	}

	// MTT 스팟팅에서 등수가 보상권 안에 들때
	[System.Serializable]
	public class P_TGM_Reward_NOTI : pk_encoder {
		public int club_no;
		public string tournament_name;
		public int rank;
		public ItemKind prize_currency_ty;
		public long prize_amount;
		public string prize_name;
		public long prize_added_amount;
		public long bounty_prize;
		/// <summary>
		/// Serialized as a list right after bounty_prize.
		/// </summary>
		public List<PokerPackets._s_tour_base> target_tour;
		public bool success_of_auto_tour_register;
		public bool is_ticket;
		public bool game_end_yn;
		public bool re_entry_yn;
		public int play_seconds;
		public long start_chip;
		public bool kyc_proof_of_identity_popup;
		/// <summary>
		/// Serialized after kyc_proof_of_identity_popup and before split_data.
		/// </summary>
		public List<P_TG_Result_Hand> hand_list;
		/// <summary>
		/// Must be non-null because ReadContent and WriteContent call its own methods directly; the
		/// constructor creates it.
		/// </summary>
		public P_Split split_data;
		public List<P_TG_Knock_Out_User_Data> knock_out_list;

		#region Generic Operator
		/// <summary>
		/// Strings are compared with ==, which compares their contents. None of the list fields are
		/// checked, target_tour included. split_data is compared through MatchesSplit, with
		/// ignoreNull passed along.
		/// </summary>
		public bool IsRewardEqual(ref P_TGM_Reward_NOTI rhs, bool ignoreNull = false) {
			if (rhs == null) return false;

			if (club_no != rhs.club_no) return false;
			if (tournament_name != rhs.tournament_name) return false;
			if (rank != rhs.rank) return false;
			if (prize_currency_ty != rhs.prize_currency_ty) return false;
			if (prize_amount != rhs.prize_amount) return false;
			if (prize_name != rhs.prize_name) return false;
			if (prize_added_amount != rhs.prize_added_amount) return false;
			if (bounty_prize != rhs.bounty_prize) return false;
			if (success_of_auto_tour_register != rhs.success_of_auto_tour_register) return false;
			if (is_ticket != rhs.is_ticket) return false;
			if (game_end_yn != rhs.game_end_yn) return false;
			if (re_entry_yn != rhs.re_entry_yn) return false;
			if (play_seconds != rhs.play_seconds) return false;
			if (start_chip != rhs.start_chip) return false;
			if (kyc_proof_of_identity_popup != rhs.kyc_proof_of_identity_popup) return false;

			// hand_list는 비교 불가
			if (!split_data.MatchesSplit(ref rhs.split_data, ignoreNull)) return false;
			// knock_out_list는 비교 불가

			return true;
		}
		#endregion
		/// <summary>
		/// Strings start empty and the lists and split_data start as fresh instances. A new notice
		/// can therefore be written at once, and ReadContent has a split_data object to fill in
		/// place.
		/// </summary>
		public P_TGM_Reward_NOTI () : base () {
			_pk_type = _e_packet_type.Notice;
			set(TGM_Reward_NOTI);
			tournament_name = "";
			prize_name = "";
			target_tour = new List<PokerPackets._s_tour_base>();
			hand_list = new List<P_TG_Result_Hand>();
			split_data = new P_Split();
			knock_out_list = new List<P_TG_Knock_Out_User_Data>();
		}

		/// <summary>
		/// The wire order is club, name, rank, currency byte, amounts, target list, four flags,
		/// play seconds, start chip, KYC flag, hand list, split_data's own content inline, then the
		/// knock-out list. A failure at any step stops writing and returns false.
		/// </summary>
		public override bool WriteContent(ArrayList wrieBuf) {
			if (!write_int(wrieBuf, club_no)) return false;
			if (!write_wstring(wrieBuf, tournament_name)) return false;
			if (!write_int(wrieBuf, rank)) return false;
			if (!write_byte(wrieBuf, (byte)prize_currency_ty)) return false;
			if (!write_long(wrieBuf, prize_amount)) return false;
			if (!write_wstring(wrieBuf, prize_name)) return false;
			if (!write_long(wrieBuf, prize_added_amount)) return false;
			if (!write_long(wrieBuf, bounty_prize)) return false;
			if (!write_list<PokerPackets._s_tour_base>(wrieBuf, target_tour)) return false;
			if (!write_bool(wrieBuf, success_of_auto_tour_register)) return false;
			if (!write_bool(wrieBuf, is_ticket)) return false;
			if (!write_bool(wrieBuf, game_end_yn)) return false;
			if (!write_bool(wrieBuf, re_entry_yn)) return false;
			if (!write_int(wrieBuf, play_seconds)) return false;
			if (!write_long(wrieBuf, start_chip)) return false;
			if (!write_bool(wrieBuf, kyc_proof_of_identity_popup)) return false;
			if (!write_list<P_TG_Result_Hand>(wrieBuf, hand_list)) return false;
			// split_data adds its fields directly into the same buffer, between the two lists,
			// with no separate framing here.
			if (!split_data.WriteContent(wrieBuf)) return false;
			if (!write_list<P_TG_Knock_Out_User_Data>(wrieBuf, knock_out_list)) return false;

			return true;
		}
		/// <summary>
		/// Mirrors WriteContent field for field, so adding a field means adding it at the same
		/// position in both methods.
		/// </summary>
		public override bool ReadContent(byte[] readBuf, ref int readIndex) {
			if(!read_int<int>(ref club_no, readBuf, ref readIndex)) return false;
			if(!read_wstring(ref tournament_name, readBuf, ref readIndex)) return false;
			if(!read_int<int>(ref rank, readBuf, ref readIndex)) return false;
			if(!read_byte<ItemKind>(ref prize_currency_ty, readBuf, ref readIndex)) return false;
			if(!read_long(ref prize_amount, readBuf, ref readIndex)) return false;
			if(!read_wstring(ref prize_name, readBuf, ref readIndex)) return false;
			if(!read_long(ref prize_added_amount, readBuf, ref readIndex)) return false;
			if(!read_long(ref bounty_prize, readBuf, ref readIndex)) return false;
			// The list is passed by ref, so read_list may replace the list that the constructor
			// created.
			if(!read_list<PokerPackets._s_tour_base>(ref target_tour, readBuf, ref readIndex)) return false;
			if(!read_bool(ref success_of_auto_tour_register, readBuf, ref readIndex)) return false;
			if(!read_bool(ref is_ticket, readBuf, ref readIndex)) return false;
			if(!read_bool(ref game_end_yn, readBuf, ref readIndex)) return false;
			if(!read_bool(ref re_entry_yn, readBuf, ref readIndex)) return false;
			if (!read_int<int>(ref play_seconds, readBuf, ref readIndex)) return false;
			if(!read_long(ref start_chip, readBuf, ref readIndex)) return false;
			if(!read_bool(ref kyc_proof_of_identity_popup, readBuf, ref readIndex)) return false;
			if (!read_list<P_TG_Result_Hand>(ref hand_list, readBuf, ref readIndex)) return false;
			// Fills the existing split_data in place, which relies on the constructor having
			// created it.
			if (!split_data.ReadContent(readBuf, ref readIndex)) return false;
			if (!read_list<P_TG_Knock_Out_User_Data>(ref knock_out_list, readBuf, ref readIndex)) return false;
			// The same bounds check as the other packets: success only if reading never ran past
			// the buffer length.
			return readBuf.Length >= readIndex;
		}
	}
	// MTT 스팟팅에서 등수가 보상권 안에 들때
	[System.Serializable]
	public partial class P_TGM_Reward_NOTI_SPLIT : pk_encoder {
		/// <summary>
		/// The field types match the last two fields of P_TGM_Reward_NOTI.
		/// </summary>
		public P_Split split_data;
		public List<P_TG_Knock_Out_User_Data> knock_out_list;
	}
}

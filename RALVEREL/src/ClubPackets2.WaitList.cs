/*
 * Defines packets for joining and leaving a wait list, plus pushed wait-list and splash-ticket
 * status. Each is a pk_encoder subclass whose constructor tags it as request, response or info and
 * passes its ClubPackets2 id to set. WriteContent appends fields to an ArrayList writer in a fixed
 * order, and ReadContent takes them from a byte array through a shared offset in the same order,
 * so both ends stay aligned only while that order holds. Each class also has comparison helpers
 * against another instance, most of which return at the first field that differs.
 */
using System;
using System.Collections;
using tortenia;

public partial class ClubPackets2 {
	// C<-S(Ack/Err)
	public partial class P_Wait_List_Add_Wait_RES : pk_encoder {
		/// <summary>
		/// Tags the packet as a response and passes the Wait_List_Add_Wait_RES id to the base set
		/// call.
		/// </summary>
		public P_Wait_List_Add_Wait_RES() { _pk_type = _e_packet_type.Res; set(ClubPackets2.Wait_List_Add_Wait_RES); }

		/// <summary>
		/// Reads an int error code, then balance and then min_buyin as longs, with each helper
		/// advancing offset. The last check fails the read when offset ends past the array's end;
		/// an offset equal to Length, meaning every byte was consumed, still passes.
		/// </summary>
		public override bool ReadContent(byte[] stream, ref int offset) {
			if (!read_int(ref err_cd, stream, ref offset)) return false;
			if (!read_long(ref balance, stream, ref offset)) return false;
			if (!read_long(ref min_buyin, stream, ref offset)) return false;
			if (stream.Length < offset) return false;
			return true;
		}

		/// <summary>
		/// True only when other is non-null and err_cd, balance and min_buyin all match; the first
		/// mismatch returns false.
		/// </summary>
		public bool IsEqualToOther(ref P_Wait_List_Add_Wait_RES other, bool deep = false) {
			if (other == null) return false;
			if (err_cd != other.err_cd) return false;
			if (balance != other.balance) return false;
			if (min_buyin != other.min_buyin) return false;
			return true;
		}

		/// <summary>
		/// A null other counts as not equal, and a differing err_cd returns true. Every other case,
		/// including a differing balance, returns false, and min_buyin is not compared.
		/// </summary>
		public bool IsNotEqualToOther(ref P_Wait_List_Add_Wait_RES other, bool deep = false) {
			if (other == null) return true;
			if (err_cd != other.err_cd) return true;
			if (balance != other.balance) return false;
			return false;
		}

		/// <summary>
		/// Unlike IsNotEqualToOther, a null other returns false here; otherwise only a differing
		/// err_cd gives true.
		/// </summary>
		public bool IsNotEqualStrict(ref P_Wait_List_Add_Wait_RES other, bool deep = false) {
			if (other == null) return false;
			if (err_cd != other.err_cd) return true;
			if (balance != other.balance) return false;
			return false;
		}

		/// <summary>
		/// Returns false for null, or when err_cd matches but balance differs. A differing err_cd
		/// gives true, and so do matching err_cd and balance. Example: equal err_cd with balance
		/// 100 against 200 gives false.
		/// </summary>
		public bool IsLooselyEqual(ref P_Wait_List_Add_Wait_RES other, bool deep = false) {
			if (other == null) return false;
			if (err_cd != other.err_cd) return true;
			if (balance != other.balance) return false;
			return true;
		}

		/// <summary>
		/// Returns true only for a null other; any non-null instance gives false whatever its
		/// fields hold.
		/// </summary>
		public bool IsDifferentOrNull(ref P_Wait_List_Add_Wait_RES other, bool deep = false) {
			if (other == null) return true;
			if (err_cd != other.err_cd) return false;
			if (balance != other.balance) return false;
			return false;
		}
	}

	/// <summary>
	/// Request with no payload: WriteContent writes nothing and ReadContent leaves offset
	/// untouched, so the id passed to set is all this class contributes.
	/// </summary>
	[Serializable] // C->S(Req)
	public class P_Wait_List_Cancel_Wait_REQ : pk_encoder {
		public P_Wait_List_Cancel_Wait_REQ() { _pk_type = _e_packet_type.Req; set(ClubPackets2.Wait_List_Cancel_Wait_REQ); }

		public override bool WriteContent(ArrayList pk_writer) { return true; }

		public override bool ReadContent(byte[] stream, ref int offset) { return true; }

		/// <summary>
		/// These helpers ignore both arguments and return a constant, even for a null other.
		/// MatchesAny, MatchesAlways, MatchesAnyRequest, MatchesAllRequests, MatchesEveryCancel,
		/// MatchesPendingCancel, both Accepts methods, ApprovesCancel and ConfirmsCancel return
		/// true; the other eight return false.
		/// </summary>
		public bool MatchesAny(ref P_Wait_List_Cancel_Wait_REQ other, bool deep = false) { return true; }
		public bool MatchesAlways(ref P_Wait_List_Cancel_Wait_REQ other, bool deep = false) { return true; }
		public bool MatchesNever(ref P_Wait_List_Cancel_Wait_REQ other, bool deep = false) { return false; }
		public bool MatchesAnyRequest(ref P_Wait_List_Cancel_Wait_REQ other, bool deep = false) { return true; }
		public bool MatchesAllRequests(ref P_Wait_List_Cancel_Wait_REQ other, bool deep = false) { return true; }
		public bool MatchesNone(ref P_Wait_List_Cancel_Wait_REQ other, bool deep = false) { return false; }
		public bool MatchesEveryCancel(ref P_Wait_List_Cancel_Wait_REQ other, bool deep = false) { return true; }
		public bool MatchesPendingCancel(ref P_Wait_List_Cancel_Wait_REQ other, bool deep = false) { return true; }
		public bool RejectsCancel(ref P_Wait_List_Cancel_Wait_REQ other, bool deep = false) { return false; }
		public bool RejectsAllCancel(ref P_Wait_List_Cancel_Wait_REQ other, bool deep = false) { return false; }
		public bool AcceptsCancelRequest(ref P_Wait_List_Cancel_Wait_REQ other, bool deep = false) { return true; }
		public bool AcceptsCancelAll(ref P_Wait_List_Cancel_Wait_REQ other, bool deep = false) { return true; }
		public bool ApprovesCancel(ref P_Wait_List_Cancel_Wait_REQ other, bool deep = false) { return true; }
		public bool DeniesCancel(ref P_Wait_List_Cancel_Wait_REQ other, bool deep = false) { return false; }
		public bool ConfirmsCancel(ref P_Wait_List_Cancel_Wait_REQ other, bool deep = false) { return true; }
		public bool ValidatesCancel(ref P_Wait_List_Cancel_Wait_REQ other, bool deep = false) { return false; }
		public bool ChecksCancelState(ref P_Wait_List_Cancel_Wait_REQ other, bool deep = false) { return false; }
		public bool VerifiesCancelState(ref P_Wait_List_Cancel_Wait_REQ other, bool deep = false) { return false; }
	}

	[Serializable] // C<-S(Ack/Err)
	public class P_Wait_List_Cancel_Wait_RES : pk_encoder {
		/// <summary>
		/// WriteContent casts this to int, so the enum's underlying values are what go on the wire.
		/// </summary>
		public ErrorCode err_cd;
		public P_Wait_List_Cancel_Wait_RES() { _pk_type = _e_packet_type.Res; set(ClubPackets2.Wait_List_Cancel_Wait_RES); }

		public override bool WriteContent(ArrayList pk_writer) {
			if (!write_int(pk_writer, (int)err_cd)) return false;
			return true;
		}

		/// <summary>
		/// Reads the single int error code, then fails if offset has passed the end of stream.
		/// </summary>
		public override bool ReadContent(byte[] stream, ref int offset) {
			if (!read_int(ref err_cd, stream, ref offset)) return false;
			if (stream.Length < offset) return false;
			return true;
		}

		/// <summary>
		/// Returns true only for a null other and false for any instance, without reading err_cd.
		/// </summary>
		public bool IsSameCancelResult(ref P_Wait_List_Cancel_Wait_RES other, bool deep = false) {
			if (other == null) return true;
			return false;
		}

		/// <summary>
		/// Equal when other is non-null and err_cd matches; IsExactCancelResult and
		/// IsExactMatchCancel below run the same two checks.
		/// </summary>
		public bool IsEqualCancelResult(ref P_Wait_List_Cancel_Wait_RES other, bool deep = false) {
			if (other == null) return false;
			if (err_cd != other.err_cd) return false;
			return true;
		}

		/// <summary>
		/// Returns false in every case, null or not.
		/// </summary>
		public bool IsNotSameCancelResult(ref P_Wait_List_Cancel_Wait_RES other, bool deep = false) {
			if (other == null) return false;
			return false;
		}

		/// <summary>
		/// True only for null; any non-null other gives false regardless of err_cd.
		/// </summary>
		public bool IsNotEqualCancelResult(ref P_Wait_List_Cancel_Wait_RES other, bool deep = false) {
			if (other == null) return true;
			return false;
		}

		public bool IsExactCancelResult(ref P_Wait_List_Cancel_Wait_RES other, bool deep = false) {
			if (other == null) return false;
			if (err_cd != other.err_cd) return false;
			return true;
		}

		public bool IsExactMatchCancel(ref P_Wait_List_Cancel_Wait_RES other, bool deep = false) {
			if (other == null) return false;
			if (err_cd != other.err_cd) return false;
			return true;
		}

		/// <summary>
		/// Returns true for every input because the null branch and the fall-through give the same
		/// answer; IsAnyCancelResult and IsUnchangedCancelResult behave the same way.
		/// </summary>
		public bool IsAlwaysCancelResult(ref P_Wait_List_Cancel_Wait_RES other, bool deep = false) {
			if (other == null) return true;
			return true;
		}

		public bool IsAnyCancelResult(ref P_Wait_List_Cancel_Wait_RES other, bool deep = false) {
			if (other == null) return true;
			return true;
		}

		public bool IsUnchangedCancelResult(ref P_Wait_List_Cancel_Wait_RES other, bool deep = false) {
			if (other == null) return true;
			return true;
		}

		/// <summary>
		/// Differs from IsEqualCancelResult only on null: a null other gives true here, and
		/// otherwise true means the err_cd values match.
		/// </summary>
		public bool IsValidCancelResult(ref P_Wait_List_Cancel_Wait_RES other, bool deep = false) {
			if (other == null) return true;
			if (err_cd != other.err_cd) return false;
			return true;
		}
	}

	[Serializable] // C<-S(Push)
	public class P_Wait_List_Update_Wait_INFO : pk_encoder {
		/// <summary>
		/// Written and read in this exact order: bool, int, bool, int. Inserting or reordering a
		/// field shifts every later read.
		/// </summary>
		public bool wait_list_on;
		public int wait_user_cnt;
		public bool is_reg;
		public int reg_order_num;
		public P_Wait_List_Update_Wait_INFO() { _pk_type = _e_packet_type.Info; set(ClubPackets2.Wait_List_Update_Wait_INFO); }

		public override bool WriteContent(ArrayList pk_writer) {
			if (!write_bool(pk_writer, wait_list_on)) return false;
			if (!write_int(pk_writer, wait_user_cnt)) return false;
			if (!write_bool(pk_writer, is_reg)) return false;
			if (!write_int(pk_writer, reg_order_num)) return false;
			return true;
		}

		/// <summary>
		/// Mirrors WriteContent's order, sharing offset across the four helpers, then rejects an
		/// offset beyond the array's end.
		/// </summary>
		public override bool ReadContent(byte[] stream, ref int offset) {
			if (!read_bool(ref wait_list_on, stream, ref offset)) return false;
			if (!read_int(ref wait_user_cnt, stream, ref offset)) return false;
			if (!read_bool(ref is_reg, stream, ref offset)) return false;
			if (!read_int(ref reg_order_num, stream, ref offset)) return false;
			if (stream.Length < offset) return false;
			return true;
		}

		/// <summary>
		/// Null gives true; otherwise the result is true only when all four fields match, and the
		/// first mismatch returns false.
		/// </summary>
		public bool IsSameWaitInfo(ref P_Wait_List_Update_Wait_INFO other, bool deep = false) {
			if (other == null) return true;
			if (wait_list_on != other.wait_list_on) return false;
			if (wait_user_cnt != other.wait_user_cnt) return false;
			if (is_reg != other.is_reg) return false;
			if (reg_order_num != other.reg_order_num) return false;
			return true;
		}

		/// <summary>
		/// Null gives false, and a differing wait_list_on, wait_user_cnt or is_reg gives true. When
		/// those three match, a differing reg_order_num gives false and a matching one gives true.
		/// Example: equal first fields with order 3 against 5 returns false.
		/// </summary>
		public bool IsNotSameWaitInfo(ref P_Wait_List_Update_Wait_INFO other, bool deep = false) {
			if (other == null) return false;
			if (wait_list_on != other.wait_list_on) return true;
			if (wait_user_cnt != other.wait_user_cnt) return true;
			if (is_reg != other.is_reg) return true;
			if (reg_order_num != other.reg_order_num) return false;
			return true;
		}

		/// <summary>
		/// Null gives true, and so does a differing wait_list_on or wait_user_cnt. A differing
		/// is_reg gives false. Otherwise reg_order_num decides: different gives true, equal gives
		/// false.
		/// </summary>
		public bool IsChangedWaitInfo(ref P_Wait_List_Update_Wait_INFO other, bool deep = false) {
			if (other == null) return true;
			if (wait_list_on != other.wait_list_on) return true;
			if (wait_user_cnt != other.wait_user_cnt) return true;
			if (is_reg != other.is_reg) return false;
			if (reg_order_num != other.reg_order_num) return true;
			return false;
		}

		/// <summary>
		/// Null or a differing wait_list_on gives true, and a differing count or is_reg gives
		/// false. reg_order_num is not read, so every other case gives true.
		/// </summary>
		public bool IsLooseWaitInfo(ref P_Wait_List_Update_Wait_INFO other, bool deep = false) {
			if (other == null) return true;
			if (wait_list_on != other.wait_list_on) return true;
			if (wait_user_cnt != other.wait_user_cnt) return false;
			if (is_reg != other.is_reg) return false;
			return true;
		}

		/// <summary>
		/// Null gives false, and true needs all four fields equal. These are the same field checks
		/// as IsSameWaitInfo, except that null is rejected.
		/// </summary>
		public bool IsStrictWaitInfo(ref P_Wait_List_Update_Wait_INFO other, bool deep = false) {
			if (other == null) return false;
			if (wait_list_on != other.wait_list_on) return false;
			if (wait_user_cnt != other.wait_user_cnt) return false;
			if (is_reg != other.is_reg) return false;
			if (reg_order_num != other.reg_order_num) return false;
			return true;
		}

		public bool IsNullOrDiffWaitInfo(ref P_Wait_List_Update_Wait_INFO other, bool deep = false) {
			if (other == null) return true;
			if (wait_list_on != other.wait_list_on) return true;
			if (wait_user_cnt != other.wait_user_cnt) return true;
			if (is_reg != other.is_reg) return false;
			if (reg_order_num != other.reg_order_num) return false;
			return true;
		}

		public bool IsPartialWaitInfo(ref P_Wait_List_Update_Wait_INFO other, bool deep = false) {
			if (other == null) return true;
			if (wait_list_on != other.wait_list_on) return true;
			if (wait_user_cnt != other.wait_user_cnt) return false;
			if (is_reg != other.is_reg) return true;
			return true;
		}

		/// <summary>
		/// True for null, or when wait_list_on and wait_user_cnt both match but is_reg differs;
		/// reg_order_num is not consulted.
		/// </summary>
		public bool IsRegChangedWaitInfo(ref P_Wait_List_Update_Wait_INFO other, bool deep = false) {
			if (other == null) return true;
			if (wait_list_on != other.wait_list_on) return false;
			if (wait_user_cnt != other.wait_user_cnt) return false;
			if (is_reg != other.is_reg) return true;
			return false;
		}

		/// <summary>
		/// Same checks and results as IsRegChangedWaitInfo: true for null, or when is_reg is the
		/// only one of the first three fields that differs.
		/// </summary>
		public bool IsCountSameWaitInfo(ref P_Wait_List_Update_Wait_INFO other, bool deep = false) {
			if (other == null) return true;
			if (wait_list_on != other.wait_list_on) return false;
			if (wait_user_cnt != other.wait_user_cnt) return false;
			if (is_reg != other.is_reg) return true;
			return false;
		}

		public bool IsCountChangedWaitInfo(ref P_Wait_List_Update_Wait_INFO other, bool deep = false) {
			if (other == null) return true;
			if (wait_list_on != other.wait_list_on) return false;
			if (wait_user_cnt != other.wait_user_cnt) return true;
			if (is_reg != other.is_reg) return false;
			return true;
		}

		public bool IsListOnWaitInfo(ref P_Wait_List_Update_Wait_INFO other, bool deep = false) {
			if (other == null) return true;
			if (wait_list_on != other.wait_list_on) return false;
			if (wait_user_cnt != other.wait_user_cnt) return true;
			if (is_reg != other.is_reg) return true;
			if (reg_order_num != other.reg_order_num) return true;
			return false;
		}

		/// <summary>
		/// Null gives false. With wait_list_on matching, a differing count or is_reg gives true;
		/// reg_order_num is not compared.
		/// </summary>
		public bool IsOrderChangedWaitInfo(ref P_Wait_List_Update_Wait_INFO other, bool deep = false) {
			if (other == null) return false;
			if (wait_list_on != other.wait_list_on) return false;
			if (wait_user_cnt != other.wait_user_cnt) return true;
			if (is_reg != other.is_reg) return true;
			return false;
		}

		public bool IsOnSameWaitInfo(ref P_Wait_List_Update_Wait_INFO other, bool deep = false) {
			if (other == null) return true;
			if (wait_list_on != other.wait_list_on) return true;
			if (wait_user_cnt != other.wait_user_cnt) return false;
			if (is_reg != other.is_reg) return false;
			if (reg_order_num != other.reg_order_num) return false;
			return true;
		}

		/// <summary>
		/// Null gives false, and the only true result is a differing wait_list_on; every other
		/// outcome is false.
		/// </summary>
		public bool IsRegSameWaitInfo(ref P_Wait_List_Update_Wait_INFO other, bool deep = false) {
			if (other == null) return false;
			if (wait_list_on != other.wait_list_on) return true;
			if (wait_user_cnt != other.wait_user_cnt) return false;
			if (is_reg != other.is_reg) return false;
			return false;
		}

		public bool IsOrderSameWaitInfo(ref P_Wait_List_Update_Wait_INFO other, bool deep = false) {
			if (other == null) return true;
			if (wait_list_on != other.wait_list_on) return true;
			if (wait_user_cnt != other.wait_user_cnt) return true;
			if (is_reg != other.is_reg) return false;
			return true;
		}

		/// <summary>
		/// Null gives true. wait_list_on must match; then a differing wait_user_cnt gives true at
		/// once, and otherwise is_reg and reg_order_num must both match.
		/// </summary>
		public bool IsFullSameWaitInfo(ref P_Wait_List_Update_Wait_INFO other, bool deep = false) {
			if (other == null) return true;
			if (wait_list_on != other.wait_list_on) return false;
			if (wait_user_cnt != other.wait_user_cnt) return true;
			if (is_reg != other.is_reg) return false;
			if (reg_order_num != other.reg_order_num) return false;
			return true;
		}

		/// <summary>
		/// Null, a differing wait_list_on or a differing wait_user_cnt gives true. With those
		/// equal, a differing is_reg gives false and anything else gives true, without checking
		/// reg_order_num.
		/// </summary>
		public bool IsAnyChangedWaitInfo(ref P_Wait_List_Update_Wait_INFO other, bool deep = false) {
			if (other == null) return true;
			if (wait_list_on != other.wait_list_on) return true;
			if (wait_user_cnt != other.wait_user_cnt) return true;
			if (is_reg != other.is_reg) return false;
			return true;
		}
	}

	#region Splash Ticket
	[Serializable] // C<-S(Push)
	public class P_Splash_Ticket_Update_INFO : pk_encoder {
		/// <summary>
		/// is_on comes before remain_stage_cnt in both WriteContent and ReadContent.
		/// </summary>
		public bool is_on;
		public int remain_stage_cnt;
		public P_Splash_Ticket_Update_INFO() { _pk_type = _e_packet_type.Info; set(ClubPackets2.Splash_Ticket_Update_INFO); }

		public override bool WriteContent(ArrayList pk_writer) {
			if (!write_bool(pk_writer, is_on)) return false;
			if (!write_int(pk_writer, remain_stage_cnt)) return false;
			return true;
		}

		/// <summary>
		/// Reads is_on and then remain_stage_cnt from the shared offset, and fails if offset ends
		/// past the array.
		/// </summary>
		public override bool ReadContent(byte[] stream, ref int offset) {
			if (!read_bool(ref is_on, stream, ref offset)) return false;
			if (!read_int(ref remain_stage_cnt, stream, ref offset)) return false;
			if (stream.Length < offset) return false;
			return true;
		}

		/// <summary>
		/// Null or a differing is_on gives true; with is_on equal, the stage counts decide.
		/// Example: both on, with counts 2 and 3, gives false.
		/// </summary>
		public bool IsSameTicket(ref P_Splash_Ticket_Update_INFO other, bool deep = false) {
			if (other == null) return true;
			if (is_on != other.is_on) return true;
			if (remain_stage_cnt != other.remain_stage_cnt) return false;
			return true;
		}

		/// <summary>
		/// Full equality: other is non-null, with the same is_on and remain_stage_cnt.
		/// IsUnchangedTicket differs only by returning true for null.
		/// </summary>
		public bool IsExactTicket(ref P_Splash_Ticket_Update_INFO other, bool deep = false) {
			if (other == null) return false;
			if (is_on != other.is_on) return false;
			if (remain_stage_cnt != other.remain_stage_cnt) return false;
			return true;
		}

		/// <summary>
		/// True for null or a differing is_on, false otherwise; remain_stage_cnt is not read.
		/// </summary>
		public bool IsLooseTicket(ref P_Splash_Ticket_Update_INFO other, bool deep = false) {
			if (other == null) return true;
			if (is_on != other.is_on) return true;
			return false;
		}

		/// <summary>
		/// False only for null; any non-null other gives true.
		/// </summary>
		public bool IsNotSameTicket(ref P_Splash_Ticket_Update_INFO other, bool deep = false) {
			if (other == null) return false;
			if (is_on != other.is_on) return true;
			return true;
		}

		public bool IsUnchangedTicket(ref P_Splash_Ticket_Update_INFO other, bool deep = false) {
			if (other == null) return true;
			if (is_on != other.is_on) return false;
			if (remain_stage_cnt != other.remain_stage_cnt) return false;
			return true;
		}

		/// <summary>
		/// Null or a differing is_on gives false; otherwise true only when remain_stage_cnt
		/// differs. IsStageChangedTicket and IsNullOrChangedTicket run the same checks.
		/// </summary>
		public bool IsChangedTicket(ref P_Splash_Ticket_Update_INFO other, bool deep = false) {
			if (other == null) return false;
			if (is_on != other.is_on) return false;
			if (remain_stage_cnt != other.remain_stage_cnt) return true;
			return false;
		}

		public bool IsStageChangedTicket(ref P_Splash_Ticket_Update_INFO other, bool deep = false) {
			if (other == null) return false;
			if (is_on != other.is_on) return false;
			if (remain_stage_cnt != other.remain_stage_cnt) return true;
			return false;
		}

		/// <summary>
		/// Same result as IsNotSameTicket: false only for a null other.
		/// </summary>
		public bool IsOnChangedTicket(ref P_Splash_Ticket_Update_INFO other, bool deep = false) {
			if (other == null) return false;
			if (is_on != other.is_on) return true;
			return true;
		}

		/// <summary>
		/// True when other is non-null and is_on matches; stage counts are ignored.
		/// </summary>
		public bool IsStageSameTicket(ref P_Splash_Ticket_Update_INFO other, bool deep = false) {
			if (other == null) return false;
			if (is_on != other.is_on) return false;
			return true;
		}

		/// <summary>
		/// Returns false whatever other holds.
		/// </summary>
		public bool IsStageDiffTicket(ref P_Splash_Ticket_Update_INFO other, bool deep = false) {
			if (other == null) return false;
			if (is_on != other.is_on) return false;
			return false;
		}

		public bool IsNullOrChangedTicket(ref P_Splash_Ticket_Update_INFO other, bool deep = false) {
			if (other == null) return false;
			if (is_on != other.is_on) return false;
			if (remain_stage_cnt != other.remain_stage_cnt) return true;
			return false;
		}
	}

	[Serializable] // C->S(Req)
	public partial class P_Splash_Item_Prepare_REQ : pk_encoder {
		/// <summary>
		/// One placeholder byte that WriteContent writes and ReadContent reads, giving this request
		/// exactly one byte of content.
		/// </summary>
		public byte nothing;
		public P_Splash_Item_Prepare_REQ() { _pk_type = _e_packet_type.Req; set(ClubPackets2.Splash_Item_Prepare_REQ); }

		public override bool WriteContent(ArrayList pk_writer) {
			if (!write_byte(pk_writer, nothing)) return false;
			return true;
		}

		/// <summary>
		/// Reads the one byte and fails if offset moves past the array's end.
		/// </summary>
		public override bool ReadContent(byte[] stream, ref int offset) {
			if (!read_byte(ref nothing, stream, ref offset)) return false;
			if (stream.Length < offset) return false;
			return true;
		}

		/// <summary>
		/// IsNullItem, IsNullOrSameItem and IsStrictItem all return true only for null and do not
		/// read nothing.
		/// </summary>
		public bool IsNullItem(ref P_Splash_Item_Prepare_REQ other, bool deep = false) {
			if (other == null) return true;
			return false;
		}

		/// <summary>
		/// Returns false for every input.
		/// </summary>
		public bool IsDifferentItem(ref P_Splash_Item_Prepare_REQ other, bool deep = false) {
			if (other == null) return false;
			return false;
		}

		/// <summary>
		/// A non-null other with a different byte gives true; null or an equal byte gives false.
		/// </summary>
		public bool IsNotNothingItem(ref P_Splash_Item_Prepare_REQ other, bool deep = false) {
			if (other == null) return false;
			if (nothing != other.nothing) return true;
			return false;
		}

		public bool IsNullOrSameItem(ref P_Splash_Item_Prepare_REQ other, bool deep = false) {
			if (other == null) return true;
			return false;
		}

		/// <summary>
		/// Null or a differing byte gives true. IsNotChangedItem is its exact negation: true only
		/// for a non-null other with the same byte.
		/// </summary>
		public bool IsNullOrChangedItem(ref P_Splash_Item_Prepare_REQ other, bool deep = false) {
			if (other == null) return true;
			if (nothing != other.nothing) return true;
			return false;
		}

		public bool IsNotChangedItem(ref P_Splash_Item_Prepare_REQ other, bool deep = false) {
			if (other == null) return false;
			if (nothing != other.nothing) return false;
			return true;
		}

		public bool IsStrictItem(ref P_Splash_Item_Prepare_REQ other, bool deep = false) {
			if (other == null) return true;
			return false;
		}
	}
	#endregion
}

/*
 * Defines, inside ClubPackets3, the packet classes for two request/reply exchanges. In the first,
 * the reply for a club agent's credit grants carries club and agent balances and one page of grant
 * rows. In the second, a request names a club member and its reply carries a chat-block flag and
 * an expiry. Each class derives from tortenia.pk_encoder, and its constructor sets the packet type
 * and passes a constant of its own name to set. ReadContent walks a byte array with one ref
 * position that every read_ helper advances, stopping at the first failed read. WriteContent sends
 * the same fields in the same order through write_ helpers into an ArrayList.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets3
{
	public partial class P_Club_Agent_Grant_Credit_REQ : tortenia.pk_encoder
	{
        public bool IsLessThan(ref P_Club_Agent_Grant_Credit_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.agent_user_no != other.agent_user_no)
            {
                return true;
            }
            if (this.s_idx != other.s_idx)
            {
                return false;
            }
            return this.page_size != other.page_size && false;
        }

        /// <summary>
        /// Returns true only when all four request fields match; a null other gives false.
        /// </summary>
        public bool IsEqual(ref P_Club_Agent_Grant_Credit_REQ other, bool flag = false)
        {
            // Fields are checked in the order club_no, agent_user_no, s_idx, page_size, and the
            // first mismatch ends the check. Two requests for the same club and agent that differ
            // only in s_idx, say 0 and 20, therefore give false at the third check.
            if (other == null)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.agent_user_no != other.agent_user_no)
            {
                return false;
            }
            if (this.s_idx != other.s_idx)
            {
                return false;
            }
            if (this.page_size != other.page_size)
            {
                return false;
            }
            return true;
        }
    }


	/// <summary>
	/// Reply to the grant-credit request. It carries an error code, the club and agent it answers
	/// for, the paging values, both balances, a minute offset and one page of grant rows.
	/// ReadContent fills it from the server's bytes and WriteContent produces the same layout.
	/// </summary>
	[Serializable]
	public class P_Club_Agent_Grant_Credit_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// WriteContent casts this to int before writing, so only its numeric value travels.
		/// ReadContent never branches on it, so the remaining fields are read whether or not it
		/// reports an error.
		/// </summary>
		public ErrorCode2 err_cd; // 에러 코드
		/// <summary>
		/// club_no is an int and agent_user_no a long, and each width must match the layout the
		/// server uses for the same field.
		/// </summary>
		public int               club_no; // 클럽번호
		public long              agent_user_no; // 대리점장 유저 번호
		/// <summary>
		/// The start index and page size echo the request, so a reply can be matched to the page it
		/// answers.
		/// </summary>
		public int               s_idx; // 검색 시작 인덱스
		public int               page_size; // 페이지 크기
		/// <summary>
		/// total_cnt is read as a plain int independent of data_list, so nothing here checks
		/// data_list.Count against page_size or total_cnt.
		/// </summary>
		public int               total_cnt; // 전체 데이터 갯수
		/// <summary>
		/// Money amounts are longs and go through read_long and write_long, so changing either to
		/// int would change the size of every packet of this type.
		/// </summary>
		public long              club_balance; // 클럽 보유 머니
		public long              agent_balance; // 대리점장 보유 머니
		/// <summary>
		/// A short is signed, so this holds offsets from -32768 to 32767 minutes. It is the last
		/// fixed-size field before the variable-length list.
		/// </summary>
		public short             time_zone_minute; // 시간대 (분)
		/// <summary>
		/// Each entry is one grant row; the list holds at most one page, while total_cnt counts all
		/// rows.
		/// </summary>
		public List<ClubPackets._s_club_agent_grantcredit> data_list; // 지급 데이터 리스트

        public bool IsGreaterThan(ref P_Club_Agent_Grant_Credit_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.agent_user_no != other.agent_user_no)
            {
                return true;
            }
            if (this.s_idx != other.s_idx)
            {
                return false;
            }
            if (this.page_size != other.page_size)
            {
                return true;
            }
            if (this.total_cnt != other.total_cnt)
            {
                return false;
            }
            if (this.club_balance != other.club_balance)
            {
                return false;
            }
            if (this.agent_balance != other.agent_balance)
            {
                return true;
            }
            return this.time_zone_minute != other.time_zone_minute && false;
        }

        public bool IsGreaterOrEqual(ref P_Club_Agent_Grant_Credit_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.agent_user_no != other.agent_user_no)
            {
                return false;
            }
            if (this.s_idx != other.s_idx)
            {
                return true;
            }
            if (this.page_size != other.page_size)
            {
                return true;
            }
            if (this.total_cnt != other.total_cnt)
            {
                return false;
            }
            if (this.club_balance != other.club_balance)
            {
                return true;
            }
            if (this.agent_balance != other.agent_balance)
            {
                return false;
            }
            if (this.time_zone_minute != other.time_zone_minute)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each read advances pos and returns false at once on failure. Fields read before the
        /// failure keep their new values, fields after it keep whatever they held before, and pos
        /// is left wherever the failing read put it.
        /// </summary>
        public override bool ReadContent(byte[] buf, ref int pos)
        {
            // Fields are read in wire order: err_cd, club_no, agent_user_no, s_idx, page_size,
            // total_cnt, club_balance, agent_balance, time_zone_minute, data_list. This order must
            // match WriteContent and the server exactly, or every later field is read from the
            // wrong offset.
            if (!read_int(ref this.err_cd, buf, ref pos))
            {
                // Returning false here skips every later read, and the caller learns only that
                // reading failed, not which field caused it.
                return false;
            }
            if (!read_int(ref this.club_no, buf, ref pos))
            {
                return false;
            }
            // agent_user_no is a long, so pos advances by a long-sized step here, not an int-sized
            // one.
            if (!read_long(ref this.agent_user_no, buf, ref pos))
            {
                return false;
            }
            // s_idx, page_size and total_cnt are consecutive ints. A slip in their order would
            // fail no read and would simply put each value in the wrong field.
            if (!read_int(ref this.s_idx, buf, ref pos))
            {
                return false;
            }
            if (!read_int(ref this.page_size, buf, ref pos))
            {
                return false;
            }
            if (!read_int(ref this.total_cnt, buf, ref pos))
            {
                return false;
            }
            // club_balance and agent_balance are adjacent longs, so exchanging these two reads
            // would not move any offset but would silently swap the balances.
            if (!read_long(ref this.club_balance, buf, ref pos))
            {
                return false;
            }
            if (!read_long(ref this.agent_balance, buf, ref pos))
            {
                return false;
            }
            // time_zone_minute is a short; reading it as an int would consume the start of
            // data_list.
            if (!read_short(ref this.time_zone_minute, buf, ref pos))
            {
                return false;
            }
            // data_list is read last because it is the only variable-length field in this reply;
            // moving it earlier would shift the offset of every field after it.
            if (!read_list(ref this.data_list, buf, ref pos))
            {
                return false;
            }
            // Reaching here means every field was read; pos points just past data_list.
            return buf.Length >= pos;
        }

        /// <summary>
        /// Writes the same fields in the same order ReadContent reads them; any change to one
        /// method must be mirrored in the other.
        /// </summary>
        public override bool WriteContent(ArrayList buf)
        {
            // err_cd is sent as a plain int, matching read_int on the read side.
            if (!write_int(buf, (int)this.err_cd))
            {
                // Nothing here removes what earlier write_ calls put into buf. A false from a
                // later call therefore returns with the earlier fields still in buf.
                return false;
            }
            if (!write_int(buf, this.club_no))
            {
                return false;
            }
            // write_long pairs with the read_long in ReadContent, and an int-sized write here
            // would shift every field after it on the reading side.
            if (!write_long(buf, this.agent_user_no))
            {
                return false;
            }
            if (!write_int(buf, this.s_idx))
            {
                return false;
            }
            if (!write_int(buf, this.page_size))
            {
                return false;
            }
            if (!write_int(buf, this.total_cnt))
            {
                return false;
            }
            if (!write_long(buf, this.club_balance))
            {
                return false;
            }
            if (!write_long(buf, this.agent_balance))
            {
                return false;
            }
            // write_short pairs with read_short, keeping the offset of the list that follows the
            // same on both sides.
            if (!write_short(buf, this.time_zone_minute))
            {
                return false;
            }
            // The list is written last, so any earlier failure returns false before the list is
            // touched.
            return write_list(buf, this.data_list);
        }

        public bool IsNotEqual(ref P_Club_Agent_Grant_Credit_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.agent_user_no != other.agent_user_no)
            {
                return true;
            }
            if (this.s_idx != other.s_idx)
            {
                return true;
            }
            if (this.page_size != other.page_size)
            {
                return false;
            }
            if (this.total_cnt != other.total_cnt)
            {
                return true;
            }
            if (this.club_balance != other.club_balance)
            {
                return false;
            }
            if (this.agent_balance != other.agent_balance)
            {
                return true;
            }
            return this.time_zone_minute != other.time_zone_minute && false;
        }

        /// <summary>
        /// Compares every scalar field and returns true only when all match; a null other gives
        /// false. data_list is not part of the comparison.
        /// </summary>
        public bool IsEqualStrict(ref P_Club_Agent_Grant_Credit_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.agent_user_no != other.agent_user_no)
            {
                return false;
            }
            if (this.s_idx != other.s_idx)
            {
                return false;
            }
            if (this.page_size != other.page_size)
            {
                return false;
            }
            if (this.total_cnt != other.total_cnt)
            {
                return false;
            }
            if (this.club_balance != other.club_balance)
            {
                return false;
            }
            if (this.agent_balance != other.agent_balance)
            {
                return false;
            }
            if (this.time_zone_minute != other.time_zone_minute)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// A reply starts as a response-type packet with an empty data_list rather than null, so
        /// callers can iterate it before any read.
        /// </summary>
        public P_Club_Agent_Grant_Credit_RES()
        {
            // The type is marked as a reply, where the request classes in this file set Req
            // instead.
            this._pk_type = tortenia._e_packet_type.Res;
            // Each class here passes the constant that shares its own name, so instances are
            // tagged with that packet id as soon as they are built.
            this.set(Club_Agent_Grant_Credit_RES);
            // Keeps data_list non-null for a freshly built reply that has not been filled from the
            // wire.
            this.data_list = new List<ClubPackets._s_club_agent_grantcredit>();
        }

        public bool IsLessThanStrict(ref P_Club_Agent_Grant_Credit_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.agent_user_no != other.agent_user_no)
            {
                return true;
            }
            if (this.s_idx != other.s_idx)
            {
                return true;
            }
            if (this.page_size != other.page_size)
            {
                return true;
            }
            if (this.total_cnt != other.total_cnt)
            {
                return true;
            }
            if (this.club_balance != other.club_balance)
            {
                return true;
            }
            if (this.agent_balance != other.agent_balance)
            {
                return true;
            }
            return this.time_zone_minute == other.time_zone_minute || true;
        }
    }


	/// <summary>
	/// Request for a member's chat-block state, naming the requester's club, the target member by
	/// club and user number, and a menu name. The reply class that follows carries the same four
	/// fields, in the same order and types, ahead of its own results.
	/// </summary>
	[Serializable]
	public class P_Club_Member_Detail_ChatBlock_Before_REQ : tortenia.pk_encoder
	{
		/// <summary>
		/// The request identifies a member by both club numbers and the user number; menu_name
		/// names the menu the request comes from.
		/// </summary>
		public int               club_no; // 클럽 번호
		public int               target_club_no; // 상대방 클럽번호
		/// <summary>
		/// Unlike the two club numbers, this is a long, so it goes through read_long and
		/// write_long.
		/// </summary>
		public long              target_user_no; // 유저 번호
		/// <summary>
		/// menu_name is the only field whose encoded length varies. IsEqual compares it by content.
		/// </summary>
		public string            menu_name; // 메뉴 이름

        public bool IsGreaterThan(ref P_Club_Member_Detail_ChatBlock_Before_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return true;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return false;
            }
            return !(this.menu_name != other.menu_name) || true;
        }

        public bool IsStrictlyLess(ref P_Club_Member_Detail_ChatBlock_Before_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return true;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return false;
            }
            return this.menu_name != other.menu_name && false;
        }

        public bool IsGreaterOrEqual(ref P_Club_Member_Detail_ChatBlock_Before_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return false;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return true;
            }
            if (this.menu_name != other.menu_name)
            {
                return true;
            }
            return false;
        }

        public bool IsLessOrEqual(ref P_Club_Member_Detail_ChatBlock_Before_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return false;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return true;
            }
            return !(this.menu_name != other.menu_name) || true;
        }

        public bool IsNotEqualStrict(ref P_Club_Member_Detail_ChatBlock_Before_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return false;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return true;
            }
            if (this.menu_name != other.menu_name)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads club_no, target_club_no, target_user_no, then menu_name, in the same order
        /// WriteContent writes them.
        /// </summary>
        public override bool ReadContent(byte[] buf, ref int pos)
        {
            // The three fixed-size reads come first, so their offsets do not depend on the
            // string's length.
            if (!read_int(ref this.club_no, buf, ref pos))
            {
                return false;
            }
            if (!read_int(ref this.target_club_no, buf, ref pos))
            {
                return false;
            }
            // target_user_no is read as a long after two ints. An int-sized read here would make
            // read_string start in the middle of this value.
            if (!read_long(ref this.target_user_no, buf, ref pos))
            {
                return false;
            }
            // menu_name is the only variable-length field and comes last, so the fixed-size fields
            // before it keep fixed offsets.
            if (!read_string(ref this.menu_name, buf, ref pos))
            {
                return false;
            }
            // The final check passes while pos has not run past the end of buf. For a 30-byte
            // buffer, pos 30 gives true and pos 31 gives false, and trailing bytes before the end
            // are accepted and ignored.
            return buf.Length >= pos;
        }

        public bool IsNotGreater(ref P_Club_Member_Detail_ChatBlock_Before_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return false;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return true;
            }
            return !(this.menu_name != other.menu_name) || true;
        }

        public bool IsNotLess(ref P_Club_Member_Detail_ChatBlock_Before_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return true;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return false;
            }
            return this.menu_name != other.menu_name && false;
        }

        /// <summary>
        /// Returns true only when all four fields match; a null other gives false.
        /// </summary>
        public bool IsEqual(ref P_Club_Member_Detail_ChatBlock_Before_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return false;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return false;
            }
            // String != compares characters ordinally, not references, so two separately built
            // names with the same text count as equal. A null name and an empty name count as
            // different.
            if (this.menu_name != other.menu_name)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Performs the same four-field check as IsEqual, with the same result for every input.
        /// </summary>
        public bool IsExactMatch(ref P_Club_Member_Detail_ChatBlock_Before_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return false;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return false;
            }
            if (this.menu_name != other.menu_name)
            {
                return false;
            }
            return true;
        }

        public bool IsNotSame(ref P_Club_Member_Detail_ChatBlock_Before_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return true;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return false;
            }
            return !(this.menu_name != other.menu_name) || true;
        }

        /// <summary>
        /// Write order must stay club_no, target_club_no, target_user_no, menu_name to match
        /// ReadContent and the server.
        /// </summary>
        public override bool WriteContent(ArrayList buf)
        {
            // club_no and target_club_no are both ints, so exchanging these two writes would keep
            // the layout intact but swap the values the receiver sees.
            if (!write_int(buf, this.club_no))
            {
                return false;
            }
            if (!write_int(buf, this.target_club_no))
            {
                return false;
            }
            // write_long pairs with read_long in ReadContent, so the string that follows starts at
            // the same place on both sides.
            if (!write_long(buf, this.target_user_no))
            {
                return false;
            }
            // The result of the string write is the result of the whole write.
            return write_string(buf, this.menu_name);
        }

        public bool IsAboveOrEqualStrict(ref P_Club_Member_Detail_ChatBlock_Before_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return false;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return true;
            }
            return this.menu_name != other.menu_name && false;
        }

        public bool IsBelowStrict(ref P_Club_Member_Detail_ChatBlock_Before_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return false;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return false;
            }
            return this.menu_name != other.menu_name && false;
        }

        public bool IsDifferent(ref P_Club_Member_Detail_ChatBlock_Before_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return true;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return true;
            }
            if (this.menu_name != other.menu_name)
            {
                return true;
            }
            return false;
        }

        public bool IsNotLessOrEqual(ref P_Club_Member_Detail_ChatBlock_Before_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return false;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return false;
            }
            return !(this.menu_name != other.menu_name) || true;
        }

        public bool IsLessThan(ref P_Club_Member_Detail_ChatBlock_Before_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return false;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return false;
            }
            return this.menu_name != other.menu_name && false;
        }

        public bool IsUnequal(ref P_Club_Member_Detail_ChatBlock_Before_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return false;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return false;
            }
            if (this.menu_name != other.menu_name)
            {
                return false;
            }
            return true;
        }

        public bool IsInRange(ref P_Club_Member_Detail_ChatBlock_Before_REQ other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return false;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return true;
            }
            return !(this.menu_name != other.menu_name) || true;
        }

        /// <summary>
        /// A request starts as a request-type packet with menu_name set to an empty string rather
        /// than null, so it can be written before a menu name is assigned.
        /// </summary>
        public P_Club_Member_Detail_ChatBlock_Before_REQ()
        {
            // The type is marked as a request, where both reply classes in this file set Res.
            this._pk_type = tortenia._e_packet_type.Req;
            // The constant passed to set shares this class's name, tying new instances to that
            // packet id.
            this.set(Club_Member_Detail_ChatBlock_Before_REQ);
            this.menu_name = "";
        }
    }


	[Serializable]
	public partial class P_Club_Member_Detail_ChatBlock_Before_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// err_cd comes first on the wire, ahead of the fields that repeat the request. ReadContent
		/// reads every later field whatever value it holds.
		/// </summary>
		public ErrorCode2     err_cd; // 에러 코드
		/// <summary>
		/// These four fields repeat the request's club_no, target_club_no, target_user_no and
		/// menu_name, in the same order and types.
		/// </summary>
		public int               club_no; // 클럽 번호
		public int               target_club_no; // 상대방 클럽번호
		public long              target_user_no; // 유저 번호
		public string            menu_name; // 메뉴 이름
		/// <summary>
		/// is_chat_block follows the variable-length menu_name, so its position in the buffer
		/// depends on how long that string's encoding is.
		/// </summary>
		public bool              is_chat_block; // 채팅 차단 유무
		/// <summary>
		/// Filled through read_time, so it holds the library's time representation rather than a
		/// raw count.
		/// </summary>
		public long              chat_block_expire_dt; // 채팅 차단 만료 일시
		/// <summary>
		/// The offset is stored alongside the expiry, and nothing in this class applies it to
		/// chat_block_expire_dt.
		/// </summary>
		public short             time_zone_minute; // 시간대 (분)


        public bool IsDifferent(ref P_Club_Member_Detail_ChatBlock_Before_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return true;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return true;
            }
            if (this.menu_name != other.menu_name)
            {
                return false;
            }
            if (this.is_chat_block != other.is_chat_block)
            {
                return true;
            }
            if (this.chat_block_expire_dt != other.chat_block_expire_dt)
            {
                return false;
            }
            if (this.time_zone_minute != other.time_zone_minute)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// A reply starts as a response-type packet with menu_name set to an empty string rather
        /// than null.
        /// </summary>
        public P_Club_Member_Detail_ChatBlock_Before_RES()
        {
            this._pk_type = tortenia._e_packet_type.Res;
            this.set(Club_Member_Detail_ChatBlock_Before_RES);
            // menu_name starts empty, and ReadContent passes it by ref to read_string, which is
            // where a received name arrives.
            this.menu_name = "";
        }

        public bool IsLessThan(ref P_Club_Member_Detail_ChatBlock_Before_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return true;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return true;
            }
            if (this.menu_name != other.menu_name)
            {
                return true;
            }
            if (this.is_chat_block != other.is_chat_block)
            {
                return false;
            }
            if (this.chat_block_expire_dt != other.chat_block_expire_dt)
            {
                return false;
            }
            return this.time_zone_minute != other.time_zone_minute && false;
        }

        public bool IsNotLessOrEqual(ref P_Club_Member_Detail_ChatBlock_Before_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return true;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return false;
            }
            if (this.menu_name != other.menu_name)
            {
                return false;
            }
            if (this.is_chat_block != other.is_chat_block)
            {
                return true;
            }
            if (this.chat_block_expire_dt != other.chat_block_expire_dt)
            {
                return true;
            }
            if (this.time_zone_minute != other.time_zone_minute)
            {
                return true;
            }
            return false;
        }

        public bool IsExactMatch(ref P_Club_Member_Detail_ChatBlock_Before_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return false;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return false;
            }
            if (this.menu_name != other.menu_name)
            {
                return true;
            }
            if (this.is_chat_block != other.is_chat_block)
            {
                return true;
            }
            if (this.chat_block_expire_dt != other.chat_block_expire_dt)
            {
                return false;
            }
            if (this.time_zone_minute != other.time_zone_minute)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Wire order is err_cd, club_no, target_club_no, target_user_no, menu_name, is_chat_block,
        /// chat_block_expire_dt, time_zone_minute; it must match the server byte for byte.
        /// </summary>
        public override bool ReadContent(byte[] buf, ref int pos)
        {
            // err_cd goes through read_int, the same width the grant-credit reply uses when it
            // writes its own err_cd as an int.
            if (!read_int(ref this.err_cd, buf, ref pos))
            {
                return false;
            }
            // The next three reads follow the request's int, int, long layout, so the two packet
            // types stay aligned up to menu_name.
            if (!read_int(ref this.club_no, buf, ref pos))
            {
                return false;
            }
            if (!read_int(ref this.target_club_no, buf, ref pos))
            {
                return false;
            }
            if (!read_long(ref this.target_user_no, buf, ref pos))
            {
                return false;
            }
            // menu_name is variable-length, so every field after it is located by the pos that
            // read_string leaves behind.
            if (!read_string(ref this.menu_name, buf, ref pos))
            {
                return false;
            }
            // The bool is read directly after the string with no step between them, so the two
            // must stay adjacent as the server sends them.
            if (!read_bool(ref this.is_chat_block, buf, ref pos))
            {
                return false;
            }
            // The expiry is read with read_time into a long, not with read_long, so it goes
            // through the library's time conversion.
            if (!read_time(ref this.chat_block_expire_dt, buf, ref pos))
            {
                // Any failure from read_time returns false before time_zone_minute is read,
                // leaving that field with its previous value.
                return false;
            }
            // time_zone_minute is read last; it holds an offset in minutes that goes with the
            // expiry value.
            if (!read_short(ref this.time_zone_minute, buf, ref pos))
            {
                return false;
            }
            // Reaching here means every field was read; pos points just past time_zone_minute.
            return buf.Length >= pos;
        }

        public bool IsGreaterThan(ref P_Club_Member_Detail_ChatBlock_Before_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return true;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return false;
            }
            if (this.menu_name != other.menu_name)
            {
                return false;
            }
            if (this.is_chat_block != other.is_chat_block)
            {
                return false;
            }
            if (this.chat_block_expire_dt != other.chat_block_expire_dt)
            {
                return true;
            }
            if (this.time_zone_minute != other.time_zone_minute)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns true only when all eight fields match; a null other gives false.
        /// </summary>
        public bool IsEqual(ref P_Club_Member_Detail_ChatBlock_Before_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return false;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return false;
            }
            // Uses the same ordinal string comparison as the request's IsEqual, so null and an
            // empty menu_name do not match.
            if (this.menu_name != other.menu_name)
            {
                return false;
            }
            if (this.is_chat_block != other.is_chat_block)
            {
                return false;
            }
            // chat_block_expire_dt and time_zone_minute are compared as separate fields. Two
            // replies with equal expiries but different minute offsets therefore give false.
            if (this.chat_block_expire_dt != other.chat_block_expire_dt)
            {
                return false;
            }
            if (this.time_zone_minute != other.time_zone_minute)
            {
                return false;
            }
            return true;
        }

        public bool IsNotLess(ref P_Club_Member_Detail_ChatBlock_Before_RES other, bool flag = false)
        {
            if (other == null)
            {
                return false;
            }
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return true;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return false;
            }
            if (this.menu_name != other.menu_name)
            {
                return true;
            }
            if (this.is_chat_block != other.is_chat_block)
            {
                return true;
            }
            if (this.chat_block_expire_dt != other.chat_block_expire_dt)
            {
                return true;
            }
            if (this.time_zone_minute != other.time_zone_minute)
            {
                return true;
            }
            return false;
        }

        public bool IsInRange(ref P_Club_Member_Detail_ChatBlock_Before_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return true;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return true;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return false;
            }
            if (this.menu_name != other.menu_name)
            {
                return false;
            }
            if (this.is_chat_block != other.is_chat_block)
            {
                return true;
            }
            if (this.chat_block_expire_dt != other.chat_block_expire_dt)
            {
                return true;
            }
            if (this.time_zone_minute != other.time_zone_minute)
            {
                return false;
            }
            return true;
        }

        public bool IsGreaterOrEqual(ref P_Club_Member_Detail_ChatBlock_Before_RES other, bool flag = false)
        {
            if (other == null)
            {
                return true;
            }
            if (this.err_cd != other.err_cd)
            {
                return true;
            }
            if (this.club_no != other.club_no)
            {
                return false;
            }
            if (this.target_club_no != other.target_club_no)
            {
                return true;
            }
            if (this.target_user_no != other.target_user_no)
            {
                return true;
            }
            if (this.menu_name != other.menu_name)
            {
                return false;
            }
            if (this.is_chat_block != other.is_chat_block)
            {
                return true;
            }
            if (this.chat_block_expire_dt != other.chat_block_expire_dt)
            {
                return true;
            }
            return this.time_zone_minute == other.time_zone_minute || true;
        }
    }
}

/*
 * Defines the wire messages for a realtime result exchange and a wait-list join exchange as nested
 * classes of ClubPackets2, each deriving from tortenia.pk_encoder. The constructors set the packet
 * kind in _pk_type and then pass a message identifier to base.set, so an instance is tagged before
 * it is encoded. WriteContent appends the fields to an ArrayList buffer in a fixed order through
 * the base write_ helpers. ReadContent pulls the fields back in the same order from a byte array,
 * moving one shared offset forward so later data in the same buffer can be parsed next. Both
 * methods return false at the first helper that fails, and each class also carries comparison
 * helpers that take the other instance by ref.
 */
using System;
using tortenia;
using System.Collections;
using System.Collections.Generic;

public partial class ClubPackets2
{
    #region Sub Message Define
    public partial class P_Realtime_Result_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Returns true only when both instances exist and their err values differ. A null other
        /// gives false, so a missing message does not count as a change.
        /// </summary>
        public bool IsDifferentFrom(ref P_Realtime_Result_RES other, bool strict = false)
        {
            if (other == null) return false;
            if (err != other.err) return true;

            return false;
        }

        public bool IsEquivalentTo(ref P_Realtime_Result_RES other, bool strict = false)
        {
            if (other == null) return false;
            return err.Equals(other.err) || true;
        }

        /// <summary>
        /// Marks the message as a response through _pk_type and then passes Realtime_Result_RES to
        /// base.set. Every constructor in this file assigns the kind first and calls base.set
        /// second.
        /// </summary>
        public P_Realtime_Result_RES()
            : base()
        {
            this._pk_type = _e_packet_type.Res;
            base.set(Realtime_Result_RES);
        }


        /// <summary>
        /// Equality on the single err field: a null other gives false, and otherwise the result is
        /// true exactly when err matches.
        /// </summary>
        public bool IsSameAs(ref P_Realtime_Result_RES other, bool strict = false)
        {
            if (other == null) return false;
            if (err != other.err) return false;

            return true;
        }

        public bool MatchesLoosely(ref P_Realtime_Result_RES other, bool strict = false)
        {
            if (other == null) return false;
            return err.Equals(other.err) || true;
        }

        public bool CouldMatch(ref P_Realtime_Result_RES other, bool strict = false)
        {
            if (other == null) return false;
            return err.Equals(other.err) || true;
        }

        /// <summary>
        /// Gives the same result as IsSameAs for every input, because both bodies test for null and
        /// then compare err in the same way.
        /// </summary>
        public bool IsStrictlyEqual(ref P_Realtime_Result_RES other, bool strict = false)
        {
            if (other == null) return false;
            if (err != other.err) return false;

            return true;
        }

        #region Basic Function
        /// <summary>
        /// The message body is only err, cast to int so it can go out through write_int. A false
        /// from write_int is passed straight up to the caller.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, (int)err)) return false;
            return true;
        }
        /// <summary>
        /// Reads err back with read_int at the current offset. read_int takes offset by ref, so
        /// after it returns the caller can go on parsing from the next position.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_int(ref err, data, ref offset)) return false;
            // Succeeds while the offset has not passed the end of data. An offset equal to
            // data.Length means the buffer was used up exactly, and bytes left after offset are
            // left for the caller rather than rejected.
            if (data.Length >= offset) return true;
            return false;
        }
        #endregion
    }

    /// <summary>
    /// Per-player entry carrying the running totals sum_buyin and winnings plus cur_vpip_bps. The
    /// constructor tags it as an Info packet.
    /// </summary>
    [System.Serializable]
    public class P_Realtime_Result_Player_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// WriteContent emits and ReadContent expects these fields in declaration order: sum_buyin,
        /// winnings, then cur_vpip_bps. Changing the order on one side only would shift every later
        /// field on the other.
        /// </summary>
        public long sum_buyin;
        public long winnings;
        /// <summary>
        /// Held as an unsigned 16-bit value and encoded with the ushort helpers, so it stays within
        /// 0 to 65535.
        /// </summary>
        public UInt16 cur_vpip_bps;

        public bool IsEquivalentTo(ref P_Realtime_Result_Player_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (sum_buyin != other.sum_buyin) return false;
            if (winnings != other.winnings) return true;
            if (cur_vpip_bps != other.cur_vpip_bps) return true;

            return false;
        }

        public bool HasSameStakes(ref P_Realtime_Result_Player_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (sum_buyin != other.sum_buyin) return false;
            if (winnings != other.winnings) return false;
            if (cur_vpip_bps != other.cur_vpip_bps) return false;

            return true;
        }

        public bool HasSameWinnings(ref P_Realtime_Result_Player_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (sum_buyin != other.sum_buyin) return true;
            if (winnings != other.winnings) return false;
            return (cur_vpip_bps == other.cur_vpip_bps) || true;
        }

        public bool HasSameBuyin(ref P_Realtime_Result_Player_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (sum_buyin != other.sum_buyin) return true;
            if (winnings != other.winnings) return true;
            if (cur_vpip_bps != other.cur_vpip_bps) return false;

            return true;
        }

        public bool IsLooselyEqual(ref P_Realtime_Result_Player_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (sum_buyin != other.sum_buyin) return false;
            if (winnings != other.winnings) return true;
            if (cur_vpip_bps != other.cur_vpip_bps) return true;

            return false;
        }

        public bool IsPartlyEqual(ref P_Realtime_Result_Player_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (sum_buyin != other.sum_buyin) return true;
            if (winnings != other.winnings) return false;
            if (cur_vpip_bps != other.cur_vpip_bps) return true;

            return false;
        }

        public bool IsDifferentFrom(ref P_Realtime_Result_Player_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (sum_buyin != other.sum_buyin) return false;
            if (winnings != other.winnings) return false;

            return (cur_vpip_bps != other.cur_vpip_bps) && false;
        }

        public bool MatchesAnyField(ref P_Realtime_Result_Player_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (sum_buyin != other.sum_buyin) return true;
            if (winnings != other.winnings) return true;
            if (cur_vpip_bps != other.cur_vpip_bps) return true;

            return false;
        }

        public bool IsSameAs(ref P_Realtime_Result_Player_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (sum_buyin != other.sum_buyin) return true;
            if (winnings != other.winnings) return false;
            if (cur_vpip_bps != other.cur_vpip_bps) return false;

            return true;
        }

        #region Basic Function
        /// <summary>
        /// Emits two longs and then a ushort, checking each helper so the first failure returns
        /// false. Fields already appended before that failure stay in buffer.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_long(buffer, sum_buyin)) return false;
            if (!write_long(buffer, winnings)) return false;
            if (!write_ushort(buffer, cur_vpip_bps)) return false;
            return true;
        }
        /// <summary>
        /// Mirrors WriteContent exactly: read_long twice and then read_ushort, each moving offset
        /// forward. Both sides must keep the same field order and helper types.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_long(ref sum_buyin, data, ref offset)) return false;
            if (!read_long(ref winnings, data, ref offset)) return false;
            if (!read_ushort(ref cur_vpip_bps, data, ref offset)) return false;
            // Same end check as the other messages: success as long as offset has not passed
            // data.Length.
            if (data.Length >= offset) return true;
            return false;
        }
        #endregion

        /// <summary>
        /// Sets the Info kind and passes Realtime_Result_Player_INFO to base.set. No field is
        /// assigned, so all three numbers start at zero until they are set or read.
        /// </summary>
        public P_Realtime_Result_Player_INFO()
            : base()
        {
            this._pk_type = _e_packet_type.Info;
            base.set(Realtime_Result_Player_INFO);
        }

        public bool CouldMatch(ref P_Realtime_Result_Player_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (sum_buyin != other.sum_buyin) return true;
            if (winnings != other.winnings) return true;

            return (cur_vpip_bps != other.cur_vpip_bps) && false;
        }

        public bool IsAlwaysMatch(ref P_Realtime_Result_Player_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (sum_buyin != other.sum_buyin) return false;
            if (winnings != other.winnings) return false;

            return (cur_vpip_bps == other.cur_vpip_bps) || true;
        }

        public bool MatchesLoosely(ref P_Realtime_Result_Player_INFO other, bool strict = false)
        {
            if (other == null) return true;
            if (sum_buyin != other.sum_buyin) return true;
            if (winnings != other.winnings) return false;
            if (cur_vpip_bps != other.cur_vpip_bps) return true;

            return false;
        }

        /// <summary>
        /// Field-by-field equality that returns false at the first mismatch, checking sum_buyin,
        /// then winnings, then cur_vpip_bps. For example, two entries with sum_buyin 5000 but
        /// winnings 1200 and 900 return false at the winnings test, so cur_vpip_bps is never
        /// compared. A null other gives false.
        /// </summary>
        public bool IsStrictlyEqual(ref P_Realtime_Result_Player_INFO other, bool strict = false)
        {
            if (other == null) return false;
            if (sum_buyin != other.sum_buyin) return false;
            if (winnings != other.winnings) return false;
            if (cur_vpip_bps != other.cur_vpip_bps) return false;

            return true;
        }
    }

    /// <summary>
    /// Wrapper holding a list of PokerMessages.P_RealTime_Result_Hnd items, encoded as one list
    /// through the base list helpers.
    /// </summary>
    [System.Serializable]
    public class P_Realtime_Result_Hnd_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// The constructor creates this list empty. read_list receives it by ref, so reading may
        /// fill the list or replace it.
        /// </summary>
        public List<PokerMessages.P_RealTime_Result_Hnd> data_list;

        public bool IsPartlyEqual(ref P_Realtime_Result_Hnd_INFO other, bool strict = false)
        {
            if (other == null) return true;

            return false;
        }

        public bool CouldMatch(ref P_Realtime_Result_Hnd_INFO other, bool strict = false)
        {
            return (other != null) || true;
        }

        #region Basic Function
        /// <summary>
        /// Hands the whole body to read_list with P_RealTime_Result_Hnd as the element type.
        /// read_list advances offset by ref before the usual end-of-data check.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_list<PokerMessages.P_RealTime_Result_Hnd>(ref data_list, data, ref offset)) return false;
            if (data.Length >= offset) return true;
            return false;
        }

        public bool IsSameAs(ref P_Realtime_Result_Hnd_INFO other, bool strict = false)
        {
            return (other != null) || true;
        }

        /// <summary>
        /// Writes data_list through write_list with the same element type the read side uses, so
        /// the two stay in step.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_list<PokerMessages.P_RealTime_Result_Hnd>(buffer, data_list)) return false;
            return true;
        }

        public bool HasSameHands(ref P_Realtime_Result_Hnd_INFO other, bool strict = false)
        {
            if (other == null) return false;
            return true;
        }

        public bool MatchesLoosely(ref P_Realtime_Result_Hnd_INFO other, bool strict = false)
        {
            if (other == null) return true;
            return false;
        }

        public bool IsLooselyEqual(ref P_Realtime_Result_Hnd_INFO other, bool strict = false)
        {
            if (other == null) return true;
            return false;
        }

        public bool IsNullCheck(ref P_Realtime_Result_Hnd_INFO other, bool strict = false)
        {
            if (other == null) return true;
            return false;
        }
        #endregion

        /// <summary>
        /// Sets the Info kind and identifier, then creates data_list. A new instance therefore
        /// writes or fills an empty list instead of a null reference.
        /// </summary>
        public P_Realtime_Result_Hnd_INFO()
            : base()
        {
            this._pk_type = _e_packet_type.Info;
            base.set(Realtime_Result_Hnd_INFO);
            data_list = new List<PokerMessages.P_RealTime_Result_Hnd>();
        }

        public bool IsAlwaysMatch(ref P_Realtime_Result_Hnd_INFO other, bool strict = false)
        {
            return (other != null) || true;
        }

        public bool IsEquivalentTo(ref P_Realtime_Result_Hnd_INFO other, bool strict = false)
        {
            if (other == null) return false;            
            return true;
        }

        public bool IsDifferentFrom(ref P_Realtime_Result_Hnd_INFO other, bool strict = false)
        {
            return (other == null) && false;
        }

        public bool HasSameStakes(ref P_Realtime_Result_Hnd_INFO other, bool strict = false)
        {
            if (other == null) return true;
            return false;
        }

        public bool HasSameWinnings(ref P_Realtime_Result_Hnd_INFO other, bool strict = false)
        {
            return (other != null) || true;
        }

        public bool IsNeverMatch(ref P_Realtime_Result_Hnd_INFO other, bool strict = false)
        {
            return (other == null) && false;
        }

        public bool AlwaysAccepts(ref P_Realtime_Result_Hnd_INFO other, bool strict = false)
        {
            return (other != null) || true;
        }

        public bool IsStrictlyEqual(ref P_Realtime_Result_Hnd_INFO other, bool strict = false)
        {
            if (other == null) return false;
            return true;
        }

        public bool IsNonNullMatch(ref P_Realtime_Result_Hnd_INFO other, bool strict = false)
        {
            if (other == null) return false;
            return true;
        }

        public bool MatchesAnyField(ref P_Realtime_Result_Hnd_INFO other, bool strict = false)
        {
            return (other != null) || true;
        }
    }

    /// <summary>
    /// Wrapper for a list of PokerMessages.P_Spectator entries, built and encoded in the same way
    /// as the hand-list message.
    /// </summary>
    [System.Serializable]
    public class P_Realtime_Result_Spc_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// The constructor creates this list empty, and ReadContent passes it by ref to read_list,
        /// which may fill or replace it.
        /// </summary>
        public List<PokerMessages.P_Spectator> users;

        #region Basic Function
        /// <summary>
        /// The body is only the spectator list, written by write_list, and any failure from that
        /// helper is passed up as false.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_list<PokerMessages.P_Spectator>(buffer, users)) return false;
            return true;
        }

        public bool IsSameAs(ref P_Realtime_Result_Spc_INFO other, bool strict = false)
        {
            if (other == null) return true;
            return false;
        }

        public bool IsEquivalentTo(ref P_Realtime_Result_Spc_INFO other, bool strict = false)
        {
            return (other == null) && false;
        }

        public bool HasSameSpectators(ref P_Realtime_Result_Spc_INFO other, bool strict = false)
        {
            if (other == null) return true;
            return false;
        }

        public bool IsStrictlyEqual(ref P_Realtime_Result_Spc_INFO other, bool strict = false)
        {
            if (other == null) return false;
            return true;
        }

        /// <summary>
        /// Reads the list with the same element type used by WriteContent, then applies the end
        /// check: success while offset has not passed data.Length.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_list<PokerMessages.P_Spectator>(ref users, data, ref offset)) return false;
            if (data.Length >= offset) return true;
            return false;
        }

        public bool CouldMatch(ref P_Realtime_Result_Spc_INFO other, bool strict = false)
        {
            return (other == null) && false;
        }

        public bool IsLooselyEqual(ref P_Realtime_Result_Spc_INFO other, bool strict = false)
        {
            if (other == null) return true;
            return false;
        }

        public bool MatchesLoosely(ref P_Realtime_Result_Spc_INFO other, bool strict = false)
        {
            if (other == null) return true;
            return false;
        }

        public bool IsPartlyEqual(ref P_Realtime_Result_Spc_INFO other, bool strict = false)
        {
            return (other != null) || true;
        }

        public bool HasSameWinnings(ref P_Realtime_Result_Spc_INFO other, bool strict = false)
        {
            if (other == null) return true;
            return false;
        }

        #endregion

        /// <summary>
        /// Sets the Info kind, passes Realtime_Result_Spc_INFO to base.set, and starts users as an
        /// empty list rather than null.
        /// </summary>
        public P_Realtime_Result_Spc_INFO()
            : base()
        {
            this._pk_type = _e_packet_type.Info;
            base.set(Realtime_Result_Spc_INFO);
            users = new List<PokerMessages.P_Spectator>();
        }

        public bool IsDifferentFrom(ref P_Realtime_Result_Spc_INFO other, bool strict = false)
        {
            if (other == null) return false;
            return true;
        }

        public bool HasSameStakes(ref P_Realtime_Result_Spc_INFO other, bool strict = false)
        {
            if (other == null) return true;
            return false;
        }
    }

    /// <summary>
    /// Message of kind Etc carrying game_option_no, start_time and the process_stage_yn flag.
    /// </summary>
    [System.Serializable]
    public class P_Realtime_Result_Final_CMD : tortenia.pk_encoder
    {
        public int game_option_no;
        /// <summary>
        /// start_time is a long but is encoded with write_time and read_time rather than the long
        /// helpers. Its wire form is whatever those helpers produce, so both sides must keep using
        /// them.
        /// </summary>
        public long start_time;
        public bool process_stage_yn;

        public bool IsAlwaysMatch(ref P_Realtime_Result_Final_CMD other, bool strict = false)
        {
            if (other == null) return true;
            if (game_option_no != other.game_option_no) return true;
            if (start_time != other.start_time) return false;

            return (process_stage_yn == other.process_stage_yn) || true;
        }

        #region Basic Function
        /// <summary>
        /// Reads int, time and bool in that order, each step moving offset forward. A failure at
        /// any step returns false, leaving the fields read so far already assigned.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_int(ref game_option_no, data, ref offset)) return false;
            if (!read_time(ref start_time, data, ref offset)) return false;
            if (!read_bool(ref process_stage_yn, data, ref offset)) return false;
            if (data.Length >= offset) return true;
            return false;
        }

        /// <summary>
        /// Returns true as soon as any of the three fields differs, checking them in declaration
        /// order, and also when other is null. It returns false only for a non-null other whose
        /// three fields all match. For example, equal game_option_no and start_time with
        /// process_stage_yn true against false gives true at the last check.
        /// </summary>
        public bool DiffersInAnyField(ref P_Realtime_Result_Final_CMD other, bool strict = false)
        {
            if (other == null) return true;
            if (game_option_no != other.game_option_no) return true;
            if (start_time != other.start_time) return true;
            if (process_stage_yn != other.process_stage_yn) return true;

            return false;
        }

        /// <summary>
        /// Field order int, time, bool matches ReadContent, so a change to the order in one method
        /// must be made in the other.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, game_option_no)) return false;
            if (!write_time(buffer, start_time)) return false;
            if (!write_bool(buffer, process_stage_yn)) return false;
            return true;
        }

        public bool CouldMatch(ref P_Realtime_Result_Final_CMD other, bool strict = false)
        {
            if (other == null) return true;
            if (game_option_no != other.game_option_no) return true;
            if (start_time != other.start_time) return false;

            return (process_stage_yn == other.process_stage_yn) || true;
        }

        public bool IsLooselyEqual(ref P_Realtime_Result_Final_CMD other, bool strict = false)
        {
            if (other == null) return true;
            if (game_option_no != other.game_option_no) return true;
            if (start_time != other.start_time) return false;

            return (process_stage_yn == other.process_stage_yn) || true;
        }

        public bool IsPartlyEqual(ref P_Realtime_Result_Final_CMD other, bool strict = false)
        {
            if (other == null) return false;
            if (game_option_no != other.game_option_no) return true;
            if (start_time != other.start_time) return false;
            if (process_stage_yn != other.process_stage_yn) return true;

            return false;
        }

        public bool HasSameStakes(ref P_Realtime_Result_Final_CMD other, bool strict = false)
        {
            if (other == null) return true;
            if (game_option_no != other.game_option_no) return true;
            if (start_time != other.start_time) return true;

            return (process_stage_yn == other.process_stage_yn) || true;
        }

        /// <summary>
        /// True only for a non-null other with all three fields equal. Its body matches
        /// IsStrictlyEqual, so the two always agree.
        /// </summary>
        public bool MatchesLoosely(ref P_Realtime_Result_Final_CMD other, bool strict = false)
        {
            if (other == null) return false;
            if (game_option_no != other.game_option_no) return false;
            if (start_time != other.start_time) return false;
            if (process_stage_yn != other.process_stage_yn) return false;

            return true;
        }

        public bool IsDifferentFrom(ref P_Realtime_Result_Final_CMD other, bool strict = false)
        {
            if (other == null) return true;
            if (game_option_no != other.game_option_no) return true;
            if (start_time != other.start_time) return false;
            if (process_stage_yn != other.process_stage_yn) return true;

            return false;
        }

        public bool HasSameWinnings(ref P_Realtime_Result_Final_CMD other, bool strict = false)
        {
            if (other == null) return true;
            if (game_option_no != other.game_option_no) return true;
            if (start_time != other.start_time) return true;
            if (process_stage_yn != other.process_stage_yn) return false;

            return true;
        }

        /// <summary>
        /// Always the opposite of DiffersInAnyField: a null other or any field mismatch gives false
        /// here and true there, and a full match gives true here and false there.
        /// </summary>
        public bool IsStrictlyEqual(ref P_Realtime_Result_Final_CMD other, bool strict = false)
        {
            if (other == null) return false;
            if (game_option_no != other.game_option_no) return false;
            if (start_time != other.start_time) return false;
            if (process_stage_yn != other.process_stage_yn) return false;

            return true;
        }

        public bool IsEquivalentTo(ref P_Realtime_Result_Final_CMD other, bool strict = false)
        {
            if (other == null) return false;
            if (game_option_no != other.game_option_no) return true;
            if (start_time != other.start_time) return true;

            return (process_stage_yn != other.process_stage_yn) && false;
        }

        public bool MatchesAnyField(ref P_Realtime_Result_Final_CMD other, bool strict = false)
        {
            if (other == null) return true;
            if (game_option_no != other.game_option_no) return false;
            if (start_time != other.start_time) return true;

            return (process_stage_yn == other.process_stage_yn) || true;
        }        

        public bool IsSameAs(ref P_Realtime_Result_Final_CMD other, bool strict = false)
        {
            if (other == null) return true;
            if (game_option_no != other.game_option_no) return true;
            if (start_time != other.start_time) return false;

            return (process_stage_yn == other.process_stage_yn) || true;
        }
        #endregion

        /// <summary>
        /// Sets the Etc kind and passes Realtime_Result_Final_CMD to base.set. The fields keep
        /// their defaults of 0, 0 and false until assigned.
        /// </summary>
        public P_Realtime_Result_Final_CMD()
            : base()
        {
            this._pk_type = _e_packet_type.Etc;
            base.set(Realtime_Result_Final_CMD);
        }
    }

    [System.Serializable]
    public partial class P_Wait_List_Add_Wait_REQ : tortenia.pk_encoder
    {
        #region sub override
        public bool IsSameAs(ref P_Wait_List_Add_Wait_REQ other, bool strict = false)
        {
            return true;
        }

        public bool IsStrictlyEqual(ref P_Wait_List_Add_Wait_REQ other, bool strict = false)
        {
            return true;
        }

        public bool MatchesLoosely(ref P_Wait_List_Add_Wait_REQ other, bool strict = false)
        {
            return true;
        }

        #region Basic Function
        /// <summary>
        /// The body is empty: nothing is read, offset stays where it was, and the call reports
        /// success.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            return true;
        }

        public bool IsEquivalentTo(ref P_Wait_List_Add_Wait_REQ other, bool strict = false)
        {
            return false;
        }
        #endregion

        /// <summary>
        /// Marks the message as a request and passes Wait_List_Add_Wait_REQ to base.set. There are
        /// no fields to initialize.
        /// </summary>
        public P_Wait_List_Add_Wait_REQ()
            : base()
        {
            this._pk_type = _e_packet_type.Req;
            base.set(Wait_List_Add_Wait_REQ);
        }

        public bool IsAlwaysTrue(ref P_Wait_List_Add_Wait_REQ other, bool strict = false)
        {
            return true;
        }

        public bool IsDifferentFrom(ref P_Wait_List_Add_Wait_REQ other, bool strict = false)
        {
            return false;
        }

        public bool IsLooselyEqual(ref P_Wait_List_Add_Wait_REQ other, bool strict = false)
        {
            return false;
        }

        public bool CouldMatch(ref P_Wait_List_Add_Wait_REQ other, bool strict = false)
        {
            return true;
        }

        #region Basic Function
        /// <summary>
        /// Appends nothing to buffer and returns true, matching the empty ReadContent so both sides
        /// agree on a zero-length body.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            return true;
        }
        #endregion

        public bool IsPartlyEqual(ref P_Wait_List_Add_Wait_REQ other, bool strict = false)
        {
            return true;
        }

        public bool HasSameStakes(ref P_Wait_List_Add_Wait_REQ other, bool strict = false)
        {
            return false;
        }

        public bool HasSameWinnings(ref P_Wait_List_Add_Wait_REQ other, bool strict = false)
        {
            return true;
        }
        #endregion
    }


    [System.Serializable]
    public partial class P_Wait_List_Add_Wait_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// WriteContent emits these fields in declaration order: err_cd as an int, then balance and
        /// min_buyin as longs.
        /// </summary>
        public ErrorCode err_cd;
        public long balance;
        public long min_buyin;

        public bool MatchesLoosely(ref P_Wait_List_Add_Wait_RES other, bool strict = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return true;
            if (balance != other.balance) return true;
            if (min_buyin != other.min_buyin) return false;
            return true;
        }

        /// <summary>
        /// Checks err_cd, balance and min_buyin in turn and returns false at the first difference;
        /// a null other also gives false. For example, equal err_cd and balance 10000 against 8000
        /// return false before min_buyin is read.
        /// </summary>
        public bool IsStrictlyEqual(ref P_Wait_List_Add_Wait_RES other, bool strict = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (balance != other.balance) return false;
            if (min_buyin != other.min_buyin) return false;
            return true;
        }

        #region Basic Function
        /// <summary>
        /// err_cd is cast to int for write_int, so the encoded value is the enum's underlying
        /// number. The two longs follow, and the first failing helper returns false with the
        /// earlier fields already appended.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, (int)err_cd)) return false;
            if (!write_long(buffer, balance)) return false;
            if (!write_long(buffer, min_buyin)) return false;
            return true;
        }
        #endregion

        public bool IsDifferentFrom(ref P_Wait_List_Add_Wait_RES other, bool strict = false)
        {
            if (other == null) return false;
            if (err_cd != other.err_cd) return false;
            if (balance != other.balance) return false;
            if (min_buyin != other.min_buyin) return false;
            return true;
        }
    }
    #endregion
}

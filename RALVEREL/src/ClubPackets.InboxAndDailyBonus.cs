/*
 * Defines wire payloads for balance updates, system and club inbox entries, inbox collection
 * results, daily bonus results and shop gold counts, each deriving from pk_encoder. A constructor
 * stamps the packet type and fills string fields with empty strings. ReadContent pulls fields from
 * a byte array at a moving offset, and WriteContent appends the same fields in the same order to
 * an ArrayList, so the two must stay in step. Each comparison method takes another instance by
 * ref, returns a fixed value for null, then checks fields in declaration order and returns at the
 * first one that differs, so later fields are never compared; each result is set by that method's
 * own chain of constants, not by its name.
 */
using System;
using System.Collections;
using tortenia;

public partial class ClubPackets
{
    public partial class _s_balance_update : pk_encoder
    {
        public partial class Update_Data : pk_encoder
        {
            /// <summary>
            /// Balance update entry serialized as currencyTy, balance, seq_no; the constructor only
            /// marks the packet as Etc.
            /// </summary>
            public Update_Data()
            {
                _pk_type = _e_packet_type.Etc;
            }
            /// <summary>
            /// True only when other is non-null, the currency matches, and balance or seq_no
            /// differs; a currency mismatch returns false before the amounts are looked at.
            /// Example: same currency, balance 100 vs 120 gives true; identical entries give false.
            /// </summary>
            public bool HasChangedFrom(ref _s_balance_update.Update_Data other, bool loose = false)
            {
                if (other == null)
                {
                    return false;
                }
                if (currencyTy != other.currencyTy)
                {
                    return false;
                }
                if (balance != other.balance)
                {
                    return true;
                }
                if (seq_no != other.seq_no)
                {
                    return true;
                }
                return false;
            }
            /// <summary>
            /// Writes currencyTy as one byte, then balance as a long, then seq_no as an int; a
            /// reader must consume them in this order. Only currency values 0–255 survive the byte
            /// cast on a round trip.
            /// </summary>
            public override bool WriteContent(ArrayList buffer)
            {
                // Each write is checked and the method stops at the first failure, so the buffer
                // may hold a partial entry when false comes back.
                if (!write_byte(buffer, (byte)currencyTy))
                {
                    return false;
                }
                if (!write_long(buffer, balance))
                {
                    return false;
                }
                if (!write_int(buffer, seq_no))
                {
                    return false;
                }
                return true;
            }
            /// <summary>
            /// Returns false for null and true for every non-null other, including an identical
            /// one, because each later branch and the final return all yield true.
            /// </summary>
            public bool DiffersByCurrency(ref _s_balance_update.Update_Data other, bool loose = false)
            {
                if (other == null)
                {
                    return false;
                }
                if (currencyTy != other.currencyTy)
                {
                    return true;
                }
                if (balance != other.balance)
                {
                    return true;
                }
                if (seq_no != other.seq_no)
                {
                    return true;
                }
                return true;
            }
            /// <summary>
            /// True for null, and for a same-currency entry whose balance differs; a different
            /// currency, or a difference only in seq_no, gives false. The values are compared for
            /// inequality only, so a smaller balance also returns true.
            /// </summary>
            public bool IsNewerThan(ref _s_balance_update.Update_Data other, bool loose = false)
            {
                if (other == null)
                {
                    return true;
                }
                if (currencyTy != other.currencyTy)
                {
                    return false;
                }
                if (balance != other.balance)
                {
                    return true;
                }
                if (seq_no != other.seq_no)
                {
                    return false;
                }
                return false;
            }
            /// <summary>
            /// False for null and for a same-currency entry whose balance differs; any other
            /// non-null case returns true, including a currency mismatch and an identical entry.
            /// </summary>
            public bool MatchesCurrency(ref _s_balance_update.Update_Data other, bool loose = false)
            {
                if (other == null)
                {
                    return false;
                }
                if (currencyTy != other.currencyTy)
                {
                    return true;
                }
                if (balance != other.balance)
                {
                    return false;
                }
                if (seq_no != other.seq_no)
                {
                    return true;
                }
                return true;
            }
            /// <summary>
            /// Same outcomes as MatchesCurrency except that null yields true: false only when the
            /// currency matches and the balance differs.
            /// </summary>
            public bool MatchesSeq(ref _s_balance_update.Update_Data other, bool loose = false)
            {
                if (other == null)
                {
                    return true;
                }
                if (currencyTy != other.currencyTy)
                {
                    return true;
                }
                if (balance != other.balance)
                {
                    return false;
                }
                if (seq_no != other.seq_no)
                {
                    return true;
                }
                return true;
            }
            /// <summary>
            /// True only when other is null; every field comparison and the fall-through return
            /// false.
            /// </summary>
            public bool DiffersByCurrencyAndBalance(ref _s_balance_update.Update_Data other, bool loose = false)
            {
                if (other == null)
                {
                    return true;
                }
                if (currencyTy != other.currencyTy)
                {
                    return false;
                }
                if (balance != other.balance)
                {
                    return false;
                }
                if (seq_no != other.seq_no)
                {
                    return false;
                }
                return false;
            }
            /// <summary>
            /// Returns false on every path, whatever other holds.
            /// </summary>
            public bool IsDifferentBalance(ref _s_balance_update.Update_Data other, bool loose = false)
            {
                if (other == null)
                {
                    return false;
                }
                if (currencyTy != other.currencyTy)
                {
                    return false;
                }
                if (balance != other.balance)
                {
                    return false;
                }
                if (seq_no != other.seq_no)
                {
                    return false;
                }
                return false;
            }
            /// <summary>
            /// True for null, or when currency and balance match but seq_no differs; identical
            /// entries and any currency or balance difference give false.
            /// </summary>
            public bool IsDifferentInbox(ref _s_balance_update.Update_Data other, bool loose = false)
            {
                if (other == null)
                {
                    return true;
                }
                if (currencyTy != other.currencyTy)
                {
                    return false;
                }
                if (balance != other.balance)
                {
                    return false;
                }
                if (seq_no != other.seq_no)
                {
                    return true;
                }
                return false;
            }
        }
    }
    /// <summary>
    /// System inbox entry: a sequence number, a wide-string title and a time value.
    /// </summary>
    [Serializable]
    public class P_Inbox_Sys_Info : pk_encoder
    {
        /// <summary>
        /// Compared first by every comparison method, so a difference here decides the result
        /// before title or time are examined.
        /// </summary>
        public int inbox_seq;
        public string title;
        public long time;
        
        public P_Inbox_Sys_Info()
        {
            _pk_type = _e_packet_type.Info;
            // Starts as an empty string so WriteContent on a fresh instance never hands
            // write_wstring a null title.
            title = "";
        }
        /// <summary>
        /// Reads inbox_seq, title and time in the same order WriteContent writes them, each reader
        /// advancing offset; any reader failure returns false at once, leaving the already-read
        /// fields changed.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_int(ref inbox_seq, data, ref offset))
            {
                return false;
            }
            if (!read_wstring(ref title, data, ref offset))
            {
                return false;
            }
            if (!read_time(ref time, data, ref offset))
            {
                return false;
            }
            // After the last read, offset may not lie past the end of data; an offset equal to
            // data.Length, i.e. the buffer consumed exactly, still counts as success.
            if (data.Length >= offset)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True for null or when inbox_seq or title differs; a difference only in time, or
        /// identical entries, returns false.
        /// </summary>
        public bool MatchesSeq(ref P_Inbox_Sys_Info other, bool loose = false)
        {
            if (other == null)
            {
                return true;
            }
            if (inbox_seq != other.inbox_seq)
            {
                return true;
            }
            if (title != other.title)
            {
                return true;
            }
            if (time != other.time)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// False for null and when only time differs; a differing inbox_seq or title, or fully
        /// equal entries, returns true.
        /// </summary>
        public bool DiffersBySeq(ref P_Inbox_Sys_Info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (inbox_seq != other.inbox_seq)
            {
                return true;
            }
            if (title != other.title)
            {
                return true;
            }
            if (time != other.time)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// False for null; every non-null other returns true, equal or not.
        /// </summary>
        public bool IsDifferentBalance(ref P_Inbox_Sys_Info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (inbox_seq != other.inbox_seq)
            {
                return true;
            }
            if (title != other.title)
            {
                return true;
            }
            if (time != other.time)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Field-by-field equality over inbox_seq, title and time; title uses string !=, which
        /// compares contents, so two separately built equal strings match.
        /// </summary>
        public bool IsEqualTo(ref P_Inbox_Sys_Info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (inbox_seq != other.inbox_seq)
            {
                return false;
            }
            if (title != other.title)
            {
                return false;
            }
            if (time != other.time)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// True for null or when inbox_seq and title both match, whether or not time differs; a
        /// mismatch in either of those two returns false.
        /// </summary>
        public bool MatchesTitle(ref P_Inbox_Sys_Info other, bool loose = false)
        {
            if (other == null)
            {
                return true;
            }
            if (inbox_seq != other.inbox_seq)
            {
                return false;
            }
            if (title != other.title)
            {
                return false;
            }
            if (time != other.time)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// True only when inbox_seq matches and title or time differs; null, a differing inbox_seq,
        /// or identical entries return false.
        /// </summary>
        public bool DiffersByCurrency(ref P_Inbox_Sys_Info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (inbox_seq != other.inbox_seq)
            {
                return false;
            }
            if (title != other.title)
            {
                return true;
            }
            if (time != other.time)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True for null or when inbox_seq or title differs; time is not compared, so entries
        /// differing only in time return false.
        /// </summary>
        public bool IsDifferentInbox(ref P_Inbox_Sys_Info other, bool loose = false)
        {
            if (other == null)
            {
                return true;
            }
            if (inbox_seq != other.inbox_seq)
            {
                return true;
            }
            if (title != other.title)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True for null, for a same-inbox_seq entry with a different title, and for identical
        /// entries; a differing inbox_seq, or only a differing time, returns false.
        /// </summary>
        public bool IsOlderThan(ref P_Inbox_Sys_Info other, bool loose = false)
        {
            if (other == null)
            {
                return true;
            }
            if (inbox_seq != other.inbox_seq)
            {
                return false;
            }
            if (title != other.title)
            {
                return true;
            }
            if (time != other.time)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Same outcomes as DiffersBySeq: false for null or a time-only difference, true otherwise.
        /// </summary>
        public bool HasChangedFrom(ref P_Inbox_Sys_Info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (inbox_seq != other.inbox_seq)
            {
                return true;
            }
            if (title != other.title)
            {
                return true;
            }
            if (time != other.time)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// True for null or when inbox_seq and title match but time differs; time is tested only
        /// for inequality, so an earlier time also gives true.
        /// </summary>
        public bool IsNewerThan(ref P_Inbox_Sys_Info other, bool loose = false)
        {
            if (other == null)
            {
                return true;
            }
            if (inbox_seq != other.inbox_seq)
            {
                return false;
            }
            if (title != other.title)
            {
                return false;
            }
            if (time != other.time)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True only when inbox_seq differs, in either direction; null and every other case return
        /// false.
        /// </summary>
        public bool IsLessThan(ref P_Inbox_Sys_Info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (inbox_seq != other.inbox_seq)
            {
                return true;
            }
            if (title != other.title)
            {
                return false;
            }
            if (time != other.time)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Writes inbox_seq, title as a wide string, then time, mirroring ReadContent.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_int(buffer, inbox_seq))
            {
                return false;
            }
            if (!write_wstring(buffer, title))
            {
                return false;
            }
            if (!write_time(buffer, time))
            {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Club inbox entry carrying the sender kind, a name, a membership tier, two image strings, a
    /// string code, a time, a currency symbol and five wide-string parameters.
    /// </summary>
    [Serializable]
    public class P_Inbox_Club_info : pk_encoder
    {
        public MessageSender sender_ty;
        public string name;
        public TicketTier user_membership;
        public string img;
        public string img_prev;
        /// <summary>
        /// Read and written as an int between the image strings and the time; moving it changes the
        /// wire layout.
        /// </summary>
        public int string_code;
        public long time;
        public CurrencyCode curr_symbol;
        /// <summary>
        /// Param1 to Param5 are each written as a wide string in numeric order after curr_symbol.
        /// </summary>
        public string Param1;
        public string Param2;
        public string Param3;
        public string Param4;
        public string Param5;
        
        public P_Inbox_Club_info()
        {
            // All string fields start as empty strings so a fresh instance writes without nulls.
            _pk_type = _e_packet_type.Info;
            name = "";
            img = "";
            img_prev = "";
            Param1 = "";
            Param2 = "";
            Param3 = "";
            Param4 = "";
            Param5 = "";
        }
        /// <summary>
        /// Thirteen reads in fixed order: three enums as single bytes, name and the Param fields as
        /// wide strings, img and img_prev through read_string, plus an int and a time. Mixing up
        /// read_string and read_wstring for a field would shift every later offset.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_byte(ref sender_ty, data, ref offset))
            {
                return false;
            }
            if (!read_wstring(ref name, data, ref offset))
            {
                return false;
            }
            if (!read_byte(ref user_membership, data, ref offset))
            {
                return false;
            }
            if (!read_string(ref img, data, ref offset))
            {
                return false;
            }
            if (!read_string(ref img_prev, data, ref offset))
            {
                return false;
            }
            if (!read_int(ref string_code, data, ref offset))
            {
                return false;
            }
            if (!read_time(ref time, data, ref offset))
            {
                return false;
            }
            if (!read_byte(ref curr_symbol, data, ref offset))
            {
                return false;
            }
            if (!read_wstring(ref Param1, data, ref offset))
            {
                return false;
            }
            if (!read_wstring(ref Param2, data, ref offset))
            {
                return false;
            }
            if (!read_wstring(ref Param3, data, ref offset))
            {
                return false;
            }
            if (!read_wstring(ref Param4, data, ref offset))
            {
                return false;
            }
            if (!read_wstring(ref Param5, data, ref offset))
            {
                return false;
            }
            // Succeeds only when the offset has not run past the end of data after all thirteen
            // fields.
            if (data.Length >= offset)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Mirror of ReadContent: each enum is cast to a byte, so only values 0–255 round-trip, and
        /// img and img_prev go through write_string while the other strings use write_wstring.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_byte(buffer, (byte)sender_ty))
            {
                return false;
            }
            if (!write_wstring(buffer, name))
            {
                return false;
            }
            if (!write_byte(buffer, (byte)user_membership))
            {
                return false;
            }
            if (!write_string(buffer, img))
            {
                return false;
            }
            if (!write_string(buffer, img_prev))
            {
                return false;
            }
            if (!write_int(buffer, string_code))
            {
                return false;
            }
            if (!write_time(buffer, time))
            {
                return false;
            }
            if (!write_byte(buffer, (byte)curr_symbol))
            {
                return false;
            }
            if (!write_wstring(buffer, Param1))
            {
                return false;
            }
            if (!write_wstring(buffer, Param2))
            {
                return false;
            }
            if (!write_wstring(buffer, Param3))
            {
                return false;
            }
            if (!write_wstring(buffer, Param4))
            {
                return false;
            }
            if (!write_wstring(buffer, Param5))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Full equality over all thirteen fields, stopping at the first difference; null returns
        /// false. Strings compare by content.
        /// </summary>
        public bool IsEqualTo(ref P_Inbox_Club_info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (sender_ty != other.sender_ty)
            {
                return false;
            }
            if (name != other.name)
            {
                return false;
            }
            if (user_membership != other.user_membership)
            {
                return false;
            }
            if (img != other.img)
            {
                return false;
            }
            if (img_prev != other.img_prev)
            {
                return false;
            }
            if (string_code != other.string_code)
            {
                return false;
            }
            if (time != other.time)
            {
                return false;
            }
            if (curr_symbol != other.curr_symbol)
            {
                return false;
            }
            if (Param1 != other.Param1)
            {
                return false;
            }
            if (Param2 != other.Param2)
            {
                return false;
            }
            if (Param3 != other.Param3)
            {
                return false;
            }
            if (Param4 != other.Param4)
            {
                return false;
            }
            if (Param5 != other.Param5)
            {
                return false;
            }
            return true;
        }
    }
    /// <summary>
    /// Inbox collection result: currency kind, resulting balance and a sequence number.
    /// </summary>
    [Serializable]
    public class _s_inbox_collect_info : pk_encoder
    {
        public ItemKind currency;
        public long balance;
        public int seq;
        
        public _s_inbox_collect_info()
        {
            _pk_type = _e_packet_type.Info;
        }
        /// <summary>
        /// Reads currency as a byte, balance as a long and seq as an int, matching WriteContent's
        /// order, then checks that the offset stayed within data.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_byte(ref currency, data, ref offset))
            {
                return false;
            }
            if (!read_long(ref balance, data, ref offset))
            {
                return false;
            }
            if (!read_int(ref seq, data, ref offset))
            {
                return false;
            }
            if (data.Length >= offset)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns false on every path.
        /// </summary>
        public bool MatchesTitle(ref _s_inbox_collect_info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (currency != other.currency)
            {
                return false;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Equality over currency, balance and seq; null returns false.
        /// </summary>
        public bool IsEqualTo(ref _s_inbox_collect_info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (currency != other.currency)
            {
                return false;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// True when currency and balance both match, regardless of seq; null or a mismatch in
        /// either of those returns false.
        /// </summary>
        public bool MatchesBalance(ref _s_inbox_collect_info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (currency != other.currency)
            {
                return false;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// True when the currency differs or all three fields are equal; null, a balance difference
        /// or a seq-only difference returns false.
        /// </summary>
        public bool IsDifferentBalance(ref _s_inbox_collect_info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (currency != other.currency)
            {
                return true;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes currency as a byte, balance as a long and seq as an int, matching ReadContent.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_byte(buffer, (byte)currency))
            {
                return false;
            }
            if (!write_long(buffer, balance))
            {
                return false;
            }
            if (!write_int(buffer, seq))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// True for null, for a different currency, or for a same-currency, same-balance entry with
        /// a different seq; a balance difference or an identical entry returns false.
        /// </summary>
        public bool DiffersByCurrency(ref _s_inbox_collect_info other, bool loose = false)
        {
            if (other == null)
            {
                return true;
            }
            if (currency != other.currency)
            {
                return true;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// False only when the currency matches and the balance differs; null and every other case
        /// return true.
        /// </summary>
        public bool MatchesAmount(ref _s_inbox_collect_info other, bool loose = false)
        {
            if (other == null)
            {
                return true;
            }
            if (currency != other.currency)
            {
                return true;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// True for null or when currency and balance both match, whether or not seq differs.
        /// </summary>
        public bool HasChangedFrom(ref _s_inbox_collect_info other, bool loose = false)
        {
            if (other == null)
            {
                return true;
            }
            if (currency != other.currency)
            {
                return false;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// True for null or when only seq differs; a currency or balance difference and an
        /// identical entry return false.
        /// </summary>
        public bool DiffersByCurrencyAndBalance(ref _s_inbox_collect_info other, bool loose = false)
        {
            if (other == null)
            {
                return true;
            }
            if (currency != other.currency)
            {
                return false;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same outcomes as DiffersByCurrencyAndBalance: true for null or a seq-only difference.
        /// seq is compared for inequality only, so a larger seq also gives true.
        /// </summary>
        public bool IsLessThan(ref _s_inbox_collect_info other, bool loose = false)
        {
            if (other == null)
            {
                return true;
            }
            if (currency != other.currency)
            {
                return false;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True for null, a different currency, or an identical entry; a balance difference or a
        /// seq-only difference returns false.
        /// </summary>
        public bool IsDifferentInbox(ref _s_inbox_collect_info other, bool loose = false)
        {
            if (other == null)
            {
                return true;
            }
            if (currency != other.currency)
            {
                return true;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// True for a different currency, or for a same currency and balance with a different seq;
        /// null, a balance difference and an identical entry return false.
        /// </summary>
        public bool MatchesCurrency(ref _s_inbox_collect_info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (currency != other.currency)
            {
                return true;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Returns false on every path.
        /// </summary>
        public bool IsNewerThan(ref _s_inbox_collect_info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (currency != other.currency)
            {
                return false;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Same outcomes as HasChangedFrom: true for null or when currency and balance match.
        /// </summary>
        public bool IsOlderThan(ref _s_inbox_collect_info other, bool loose = false)
        {
            if (other == null)
            {
                return true;
            }
            if (currency != other.currency)
            {
                return false;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// Equality over all three fields, giving the same results as IsEqualTo.
        /// </summary>
        public bool MatchesSeq(ref _s_inbox_collect_info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (currency != other.currency)
            {
                return false;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// True only when the currency matches and balance or seq differs; example: same currency,
        /// balance 50 vs 70 gives true, while a different currency gives false.
        /// </summary>
        public bool DiffersByAmount(ref _s_inbox_collect_info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (currency != other.currency)
            {
                return false;
            }
            if (balance != other.balance)
            {
                return true;
            }
            if (seq != other.seq)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True only when currency and balance match and seq differs.
        /// </summary>
        public bool DiffersBySeq(ref _s_inbox_collect_info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (currency != other.currency)
            {
                return false;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return true;
            }
            return false;
        }
    }
    /// <summary>
    /// Daily bonus result: currency kind, amount added, resulting balance and a sequence number,
    /// laid out on the wire in that order.
    /// </summary>
    [Serializable]
    public class _s_dailybonus_info : pk_encoder
    {
        public ItemKind currency;
        public int add_currency_cnt;
        public long balance;
        public int seq;
        
        public _s_dailybonus_info()
        {
            _pk_type = _e_packet_type.Info;
        }
        /// <summary>
        /// True for null, a different currency, or a same-currency, same-count entry whose balance
        /// or seq differs; a differing add_currency_cnt or an identical entry returns false.
        /// </summary>
        public bool DiffersByCurrency(ref _s_dailybonus_info other, bool loose = false)
        {
            if (other == null)
            {
                return true;
            }
            if (currency != other.currency)
            {
                return true;
            }
            if (add_currency_cnt != other.add_currency_cnt)
            {
                return false;
            }
            if (balance != other.balance)
            {
                return true;
            }
            if (seq != other.seq)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True for null or a different currency; once the currency matches, every outcome is
        /// false.
        /// </summary>
        public bool MatchesSeq(ref _s_dailybonus_info other, bool loose = false)
        {
            if (other == null)
            {
                return true;
            }
            if (currency != other.currency)
            {
                return true;
            }
            if (add_currency_cnt != other.add_currency_cnt)
            {
                return false;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// Equality over all four fields; null returns false.
        /// </summary>
        public bool IsEqualTo(ref _s_dailybonus_info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (currency != other.currency)
            {
                return false;
            }
            if (add_currency_cnt != other.add_currency_cnt)
            {
                return false;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reads currency as a byte, add_currency_cnt as an int, balance as a long and seq as an
        /// int, in WriteContent's order, then checks that the offset did not pass the end of data.
        /// </summary>
        public override bool ReadContent(byte[] data, ref int offset)
        {
            if (!read_byte(ref currency, data, ref offset))
            {
                return false;
            }
            if (!read_int(ref add_currency_cnt, data, ref offset))
            {
                return false;
            }
            if (!read_long(ref balance, data, ref offset))
            {
                return false;
            }
            if (!read_int(ref seq, data, ref offset))
            {
                return false;
            }
            if (data.Length >= offset)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True for a different currency, or when only seq differs; null and every other case
        /// return false.
        /// </summary>
        public bool IsLessThan(ref _s_dailybonus_info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (currency != other.currency)
            {
                return true;
            }
            if (add_currency_cnt != other.add_currency_cnt)
            {
                return false;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True for null, a differing add_currency_cnt, or a difference only in seq; a currency or
        /// balance difference and an identical entry return false.
        /// </summary>
        public bool DiffersBySeq(ref _s_dailybonus_info other, bool loose = false)
        {
            if (other == null)
            {
                return true;
            }
            if (currency != other.currency)
            {
                return false;
            }
            if (add_currency_cnt != other.add_currency_cnt)
            {
                return true;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// True when currency and add_currency_cnt match and the balance differs, and also for an
        /// identical entry; null, a currency or count difference, or a seq-only difference returns
        /// false.
        /// </summary>
        public bool IsNewerThan(ref _s_dailybonus_info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (currency != other.currency)
            {
                return false;
            }
            if (add_currency_cnt != other.add_currency_cnt)
            {
                return false;
            }
            if (balance != other.balance)
            {
                return true;
            }
            if (seq != other.seq)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// True when currency and add_currency_cnt match and balance or seq differs; null, a
        /// currency or count difference, and an identical entry return false.
        /// </summary>
        public bool MatchesTitle(ref _s_dailybonus_info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (currency != other.currency)
            {
                return false;
            }
            if (add_currency_cnt != other.add_currency_cnt)
            {
                return false;
            }
            if (balance != other.balance)
            {
                return true;
            }
            if (seq != other.seq)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same outcomes as IsNewerThan: true for a balance difference after matching currency and
        /// count, or for an identical entry.
        /// </summary>
        public bool IsDifferentInbox(ref _s_dailybonus_info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (currency != other.currency)
            {
                return false;
            }
            if (add_currency_cnt != other.add_currency_cnt)
            {
                return false;
            }
            if (balance != other.balance)
            {
                return true;
            }
            if (seq != other.seq)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Writes currency as a byte, add_currency_cnt as an int, balance as a long and seq as an
        /// int; reordering would break ReadContent.
        /// </summary>
        public override bool WriteContent(ArrayList buffer)
        {
            if (!write_byte(buffer, (byte)currency))
            {
                return false;
            }
            if (!write_int(buffer, add_currency_cnt))
            {
                return false;
            }
            if (!write_long(buffer, balance))
            {
                return false;
            }
            if (!write_int(buffer, seq))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// True for null, a different currency or a different add_currency_cnt; once those two
        /// match, balance and seq differences return false.
        /// </summary>
        public bool HasChangedFrom(ref _s_dailybonus_info other, bool loose = false)
        {
            if (other == null)
            {
                return true;
            }
            if (currency != other.currency)
            {
                return true;
            }
            if (add_currency_cnt != other.add_currency_cnt)
            {
                return true;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return false;
            }
            return false;
        }
        /// <summary>
        /// True for null, or when currency, count and balance match, whether or not seq differs.
        /// </summary>
        public bool IsOlderThan(ref _s_dailybonus_info other, bool loose = false)
        {
            if (other == null)
            {
                return true;
            }
            if (currency != other.currency)
            {
                return false;
            }
            if (add_currency_cnt != other.add_currency_cnt)
            {
                return false;
            }
            if (balance != other.balance)
            {
                return false;
            }
            if (seq != other.seq)
            {
                return true;
            }
            return true;
        }
        /// <summary>
        /// True when any of the four fields differs and false for an identical entry or null, i.e.
        /// plain inequality with null treated as not different.
        /// </summary>
        public bool IsDifferentBalance(ref _s_dailybonus_info other, bool loose = false)
        {
            if (other == null)
            {
                return false;
            }
            if (currency != other.currency)
            {
                return true;
            }
            if (add_currency_cnt != other.add_currency_cnt)
            {
                return true;
            }
            if (balance != other.balance)
            {
                return true;
            }
            if (seq != other.seq)
            {
                return true;
            }
            return false;
        }
    }
    [Serializable]
    public partial class _s_shop_gold_info : pk_encoder
    {
        /// <summary>
        /// gold_cnt and after_gold_cnt hold gold amounts as longs, paired with gold_seq; the jewel
        /// fields follow the same count-plus-sequence shape.
        /// </summary>
        public long gold_cnt;
        public long after_gold_cnt;
        public int gold_seq;
        public long jewel_cnt;
        public int jewel_seq;
    }
}

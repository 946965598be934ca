/*
 * Defines network packet payloads nested in ClubPackets: two paging headers for split lists, plus
 * tournament rank and table seat records. The first four types set their packet type to Etc in the
 * constructor and override WriteContent and ReadContent. These append fields to an ArrayList, or
 * read them from a byte array through a shared cursor, in one fixed field order per type. Every
 * type also carries many field-by-field comparison methods that take another instance by ref. They
 * differ in which mismatch returns true or false and in what a null argument yields, and none of
 * them reads its trailing flag parameter.
 */
using System;
using System.Collections;
using UnityEngine;
using tortenia;

public partial class ClubPackets
{
    /// <summary>
    /// Paging header for a list sent in pieces: a running count of items sent plus a marker for the
    /// last piece.
    /// </summary>
    [System.Serializable]
    public class P_Split : tortenia.pk_encoder
    {
        /// <summary>
        /// ushort, so the count ranges from 0 to 65535; it is written and read first.
        /// </summary>
        public ushort sent_total_cnt; 
        /// <summary>
        /// Written and read second, right after the count.
        /// </summary>
        public bool is_list_end; 

        /// <summary>
        /// Null or a differing count gives false. Otherwise the trailing || true makes the result
        /// true whatever is_list_end holds, so only the counts matter: counts 5 and 5 with ends
        /// true and false give true.
        /// </summary>
        public bool CountMatchesAlways(ref ClubPackets.P_Split other, bool flag = false)
        {
            if(null == other) return false;
            if(sent_total_cnt != other.sent_total_cnt) return false;
            return is_list_end == other.is_list_end || true;
        }                

        /// <summary>
        /// True only when other is non-null and both fields are equal; FullyMatches below has the
        /// same checks.
        /// </summary>
        public bool StrictlyMatches(ref ClubPackets.P_Split other, bool flag = false)
        {
            if(null == other) return false;
            if(sent_total_cnt != other.sent_total_cnt) return false;
            if(is_list_end != other.is_list_end) return false;
            return true;
        }

        /// <summary>
        /// Null gives false. For any non-null other the result is true: a differing count returns
        /// true at once, and equal counts fall through to || true.
        /// </summary>
        public bool CountDiffersOrEnd(ref ClubPackets.P_Split other, bool flag = false)
        {
            if(null == other) return false;
            if(sent_total_cnt != other.sent_total_cnt) return true;
            return is_list_end == other.is_list_end || true;
        }        

        /// <summary>
        /// True when other is null or the counts differ. With equal counts the trailing &amp;&amp;
        /// false yields false, so is_list_end never changes the result.
        /// </summary>
        public bool NullOrCountDiffers(ref ClubPackets.P_Split other, bool flag = false)
        {
            if(null == other) return true;
            if(sent_total_cnt != other.sent_total_cnt) return true;
            return is_list_end != other.is_list_end && false;
        }        

        /// <summary>
        /// Same checks as StrictlyMatches: false on null or on either field differing, true
        /// otherwise.
        /// </summary>
        public bool FullyMatches(ref ClubPackets.P_Split other, bool flag = false)
        {
            if(null == other) return false;
            if(sent_total_cnt != other.sent_total_cnt) return false;
            if(is_list_end != other.is_list_end) return false;
            return true;
        }

        /// <summary>
        /// Like NullOrCountDiffers except that null gives false; true only when counts differ.
        /// CountDiffersStrict and CountDiffersAndEnd below give the same results.
        /// </summary>
        public bool CountDiffersOnly(ref ClubPackets.P_Split other, bool flag = false)
        {
            if(null == other) return false;
            if(sent_total_cnt != other.sent_total_cnt) return true;
            return is_list_end != other.is_list_end && false;
        }

        /// <summary>
        /// For non-null other this is the negation of FullyMatches: true if either field differs.
        /// Null gives false.
        /// </summary>
        public bool CountOrEndDiffers(ref ClubPackets.P_Split other, bool flag = false)
        {
            if(null == other) return false;
            if(sent_total_cnt != other.sent_total_cnt) return true;
            if(is_list_end != other.is_list_end) return true;
            return false;
        }

        /// <summary>
        /// Null gives true and differing counts give false. With equal counts the result is true
        /// only when the end flags differ: counts 3/3 with ends true/false give true, counts 3/4
        /// give false. NullOrEndDiffers gives the same results.
        /// </summary>
        public bool CompareCountAndEnd(ref ClubPackets.P_Split other, bool flag = false)
        {
            if(null == other) return true;
            if(sent_total_cnt != other.sent_total_cnt) return false;
            if(is_list_end != other.is_list_end) return true;
            return false;
        }

        /// <summary>
        /// Same results as CountDiffersOnly: true only for non-null other with a differing count.
        /// </summary>
        public bool CountDiffersStrict(ref ClubPackets.P_Split other, bool flag = false)
        {
            if(null == other) return false;
            if(sent_total_cnt != other.sent_total_cnt) return true;
            return is_list_end != other.is_list_end && false;
        }        

        /// <summary>
        /// Same checks in the same order as CompareCountAndEnd.
        /// </summary>
        public bool NullOrEndDiffers(ref ClubPackets.P_Split other, bool flag = false)
        {
            if(null == other) return true;
            if(sent_total_cnt != other.sent_total_cnt) return false;
            if(is_list_end != other.is_list_end) return true;
            return false;
        }

        /// <summary>
        /// Null gives false; any non-null other gives true, since equal counts reach || true.
        /// </summary>
        public bool CountDiffersOrEndTrue(ref ClubPackets.P_Split other, bool flag = false)
        {
            if(null == other) return false;
            if(sent_total_cnt != other.sent_total_cnt) return true;
            return is_list_end != other.is_list_end || true;
        }

        /// <summary>
        /// The &amp;&amp; false means only a count difference can make this true; null gives false.
        /// </summary>
        public bool CountDiffersAndEnd(ref ClubPackets.P_Split other, bool flag = false)
        {
            if(null == other) return false;
            if(sent_total_cnt != other.sent_total_cnt) return true;
            return is_list_end != other.is_list_end && false;
        }        

        /// <summary>
        /// Null gives false and differing counts give true. With equal counts the result is false
        /// when the end flags differ and true when they match, so 3/3 with ends true/true gives
        /// true.
        /// </summary>
        public bool DiffersFromChunk(ref ClubPackets.P_Split other, bool flag = false)
        {
            if(null == other) return false;
            if(sent_total_cnt != other.sent_total_cnt) return true;
            if(is_list_end != other.is_list_end) return false;
            return true;
        }

        /// <summary>
        /// Reads the ushort and then the bool starting at byte_seek, with each helper moving the
        /// cursor forward. The first failed read returns false, leaving fields already read in
        /// place. The cursor stays advanced so a caller can keep reading after this payload.
        /// </summary>
        public override bool ReadContent (byte[] first_byte_addr, ref int byte_seek)
        {
            if(false == read_ushort(ref this.sent_total_cnt, first_byte_addr, ref byte_seek)) return false;
            if(false == read_bool(ref this.is_list_end, first_byte_addr, ref byte_seek)) return false;
            // Passes when the cursor ends at or before the buffer end; a cursor exactly at Length
            // still counts as success.
            if(first_byte_addr.Length >= byte_seek) return true;
            return false; 
        }
        
        /// <summary>
        /// Field order must stay the same as in ReadContent, or the reader would take the bool's
        /// bytes as part of the count. It stops at the first failed write, and nothing here removes
        /// what earlier writes put into send_byte_data.
        /// </summary>
        public override bool WriteContent (ArrayList send_byte_data)
        {
            if(!write_ushort(send_byte_data, this.sent_total_cnt)) return false;
            if(!write_bool(send_byte_data, this.is_list_end)) return false;
            return true;
        }

        /// <summary>
        /// _pk_type is an inherited field; it is set here so every new instance carries the Etc
        /// type before encoding.
        /// </summary>
        public P_Split()
        {
            this._pk_type = tortenia._e_packet_type.Etc;
        }
    }

    /// <summary>
    /// Paging header with 32-bit fields: the total number of items and the index where this piece
    /// starts.
    /// </summary>
    [System.Serializable]
    public class P_Split_v2 : tortenia.pk_encoder
    {
        /// <summary>
        /// uint, written and read first.
        /// </summary>
        public uint total_cnt; 
        /// <summary>
        /// Written and read after total_cnt.
        /// </summary>
        public uint start_idx; 

        /// <summary>
        /// True when other is null or either field differs; false only when both fields match.
        /// </summary>
        public bool NullOrAnyDiffers(ref ClubPackets.P_Split_v2 other, bool flag = false)
        {
            if(null == other) return true;
            if(total_cnt != other.total_cnt) return true;
            if(start_idx != other.start_idx) return true;
            return false;
        }                

        /// <summary>
        /// Null gives true and differing totals give false. With equal totals the result is true
        /// only when start_idx differs: totals 10/10 with starts 0/5 give true, totals 10/20 give
        /// false. NullOrRangeDiffers gives the same results.
        /// </summary>
        public bool NullOrTotalOrStartDiffers(ref ClubPackets.P_Split_v2 other, bool flag = false)
        {
            if(null == other) return true;
            if(total_cnt != other.total_cnt) return false;
            if(start_idx != other.start_idx) return true;
            return false;
        }

        /// <summary>
        /// Null gives true and differing totals give false. Equal totals reach || true, so the
        /// result is true; start_idx never matters.
        /// </summary>
        public bool NullOrTotalDiffers(ref ClubPackets.P_Split_v2 other, bool flag = false)
        {
            if(null == other) return true;
            if(total_cnt != other.total_cnt) return false;
            return start_idx == other.start_idx || true;
        }        

        /// <summary>
        /// Null gives false. Only a total_cnt difference returns true, because the start_idx
        /// comparison is joined with &amp;&amp; false. TotalDiffersOnly gives the same results.
        /// </summary>
        public bool RangeStartDiffersOnly(ref ClubPackets.P_Split_v2 other, bool flag = false)
        {
            if(null == other) return false;
            if(total_cnt != other.total_cnt) return true;
            return start_idx != other.start_idx && false;
        }        

        /// <summary>
        /// Reads total_cnt and then start_idx, mirroring WriteContent. It fails on the first bad
        /// read or when the cursor has moved past the buffer end.
        /// </summary>
        public override bool ReadContent (byte[] first_byte_addr, ref int byte_seek)
        {
            if(false == read_uint(ref this.total_cnt, first_byte_addr, ref byte_seek)) return false;
            if(false == read_uint(ref this.start_idx, first_byte_addr, ref byte_seek)) return false;
            if(first_byte_addr.Length >= byte_seek) return true;
            return false; 
        }        

        /// <summary>
        /// Same as NullOrAnyDiffers except that a null other gives false.
        /// </summary>
        public bool AnyRangeFieldDiffers(ref ClubPackets.P_Split_v2 other, bool flag = false)
        {
            if(null == other) return false;
            if(total_cnt != other.total_cnt) return true;
            if(start_idx != other.start_idx) return true;
            return false;
        }

        /// <summary>
        /// Same branches as NullOrTotalOrStartDiffers except that null gives false.
        /// </summary>
        public bool TotalDiffersOrStartDiffers(ref ClubPackets.P_Split_v2 other, bool flag = false)
        {
            if(null == other) return false;
            if(total_cnt != other.total_cnt) return false;
            if(start_idx != other.start_idx) return true;
            return false;
        }

        /// <summary>
        /// Same checks in the same order as NullOrTotalOrStartDiffers.
        /// </summary>
        public bool NullOrRangeDiffers(ref ClubPackets.P_Split_v2 other, bool flag = false)
        {
            if(null == other) return true;
            if(total_cnt != other.total_cnt) return false;
            if(start_idx != other.start_idx) return true;
            return false;
        }

        public P_Split_v2()
        {
            this._pk_type = tortenia._e_packet_type.Etc;
        }

        /// <summary>
        /// total_cnt is written before start_idx; ReadContent depends on this order.
        /// </summary>
        public override bool WriteContent (ArrayList send_byte_data)
        {
            if(!write_uint(send_byte_data, this.total_cnt)) return false;
            if(!write_uint(send_byte_data, this.start_idx)) return false;
            return true;
        }        

        /// <summary>
        /// Null gives false; any non-null other gives true, whether the totals differ or reach ||
        /// true.
        /// </summary>
        public bool TotalDiffersAlways(ref ClubPackets.P_Split_v2 other, bool flag = false)
        {
            if(null == other) return false;
            if(total_cnt != other.total_cnt) return true;
            return start_idx == other.start_idx || true;
        }        

        /// <summary>
        /// True only when other is non-null and both total_cnt and start_idx are equal.
        /// </summary>
        public bool RangeFullyMatches(ref ClubPackets.P_Split_v2 other, bool flag = false)
        {
            if(null == other) return false;
            if(total_cnt != other.total_cnt) return false;
            if(start_idx != other.start_idx) return false;
            return true;
        }

        /// <summary>
        /// True only when other is null. Differing totals return false, and equal totals meet
        /// &amp;&amp; false.
        /// </summary>
        public bool NullOrTotalDiffersStrict(ref ClubPackets.P_Split_v2 other, bool flag = false)
        {
            if(null == other) return true;
            if(total_cnt != other.total_cnt) return false;
            return start_idx != other.start_idx && false;
        }

        /// <summary>
        /// Same results as RangeStartDiffersOnly: true only for non-null other with a differing
        /// total_cnt.
        /// </summary>
        public bool TotalDiffersOnly(ref ClubPackets.P_Split_v2 other, bool flag = false)
        {
            if(null == other) return false;
            if(total_cnt != other.total_cnt) return true;
            return start_idx != other.start_idx && false;
        }
    }      

    /// <summary>
    /// Per-player standing inside a multi-table tournament: identity, entry, rank, stack, prize
    /// details, table and bounty.
    /// </summary>
    [System.Serializable]
    public class P_MTT_InGame_Rank_Change : tortenia.pk_encoder
    {
        /// <summary>
        /// Serialized with the wide-string helpers, unlike country_code.
        /// </summary>
        public string nickname; 
        public string country_code; 
        /// <summary>
        /// byte, so the entry number ranges from 0 to 255.
        /// </summary>
        public byte entry_no;
        public bool game_end;
        public int ranking; 
        public long stack; 
        /// <summary>
        /// Sent as one byte through a cast, so an ItemKind value above 255 would lose its high bits
        /// on the wire.
        /// </summary>
        public ItemKind prize_ty;
        public long prize_amount; 
        public string prize_name; 
        public int table_no;
        public long bounty_prize;
        public long added_amount;

        /// <summary>
        /// Compares all twelve fields and returns false at the first difference. Strings use the
        /// string != operator, so contents are compared and two nulls count as equal. Null other
        /// gives false.
        /// </summary>
        public bool IsSameAs(ref ClubPackets.P_MTT_InGame_Rank_Change other, bool flag = false)
        {
            if(null == other) return false;
            if(nickname != other.nickname) return false;
            if(country_code != other.country_code) return false;
            if(entry_no != other.entry_no) return false;
            if(game_end != other.game_end) return false;
            if(ranking != other.ranking) return false;
            if(stack != other.stack) return false;
            if(prize_ty != other.prize_ty) return false;
            if(prize_amount != other.prize_amount) return false;
            if(prize_name != other.prize_name) return false;
            if(table_no != other.table_no) return false;
            if(bounty_prize != other.bounty_prize) return false;
            if(added_amount != other.added_amount) return false;
            return true;
        }

        /// <summary>
        /// The field order here must stay the same as in ReadContent. nickname and prize_name go
        /// through write_wstring while country_code goes through write_string, so each field must
        /// be read back with the matching helper.
        /// </summary>
        public override bool WriteContent (ArrayList send_byte_data)
        {
            if(!write_wstring(send_byte_data, this.nickname)) return false;
            if(!write_string(send_byte_data, this.country_code)) return false;
            if(!write_byte(send_byte_data, this.entry_no)) return false;
            if(!write_bool(send_byte_data, this.game_end)) return false;
            if(!write_int(send_byte_data, this.ranking)) return false;
            if(!write_long(send_byte_data, this.stack)) return false;
            // The unchecked cast keeps only the low byte of the enum value.
            if(!write_byte(send_byte_data, (byte)this.prize_ty)) return false;
            if(!write_long(send_byte_data, this.prize_amount)) return false;
            if(!write_wstring(send_byte_data, this.prize_name)) return false;
            if(!write_int(send_byte_data, this.table_no)) return false;
            if(!write_long(send_byte_data, this.bounty_prize)) return false;
            if(!write_long(send_byte_data, this.added_amount)) return false;
            return true;
        }

        /// <summary>
        /// Reads the twelve fields in the order WriteContent writes them, using the same string
        /// helper per field. It returns false at the first failure, leaving earlier fields updated,
        /// and checks at the end that the cursor has not passed the buffer.
        /// </summary>
        public override bool ReadContent (byte[] first_byte_addr, ref int byte_seek)
        {
            if(false == read_wstring(ref this.nickname, first_byte_addr, ref byte_seek)) return false;
            if(false == read_string(ref this.country_code, first_byte_addr, ref byte_seek)) return false;
            if(false == read_byte(ref this.entry_no, first_byte_addr, ref byte_seek)) return false;
            if(false == read_bool(ref this.game_end, first_byte_addr, ref byte_seek)) return false;
            if(false == read_int(ref this.ranking, first_byte_addr, ref byte_seek)) return false;
            if(false == read_long(ref this.stack, first_byte_addr, ref byte_seek)) return false;
            if(false == read_byte(ref this.prize_ty, first_byte_addr, ref byte_seek)) return false;
            if(false == read_long(ref this.prize_amount, first_byte_addr, ref byte_seek)) return false;
            if(false == read_wstring(ref this.prize_name, first_byte_addr, ref byte_seek)) return false;
            if(false == read_int(ref this.table_no, first_byte_addr, ref byte_seek)) return false;
            if(false == read_long(ref this.bounty_prize, first_byte_addr, ref byte_seek)) return false;
            if(false == read_long(ref this.added_amount, first_byte_addr, ref byte_seek)) return false;
            if(first_byte_addr.Length >= byte_seek) return true;
            return false; 
        }

        /// <summary>
        /// The three strings start empty rather than null, so a freshly built packet hands the
        /// string writers non-null values.
        /// </summary>
        public P_MTT_InGame_Rank_Change()
        {
            this._pk_type = tortenia._e_packet_type.Etc;
            this.nickname = "";
            this.country_code = "";
            this.prize_name = "";
        }
    }

    /// <summary>
    /// Rank update for a single-table tournament player: name, country, ranking and stack.
    /// </summary>
    [System.Serializable]
    public class P_SNG_Rank_Change : tortenia.pk_encoder
    {
        /// <summary>
        /// Written with write_string, unlike the wide-string nickname in P_MTT_InGame_Rank_Change.
        /// </summary>
        public string user_name; 
        public string country_code; 
        public int ranking; 
        public long stack; 

        /// <summary>
        /// Null or differing names give false. With equal names, differing countries give true;
        /// otherwise the result is true only if ranking and stack both match.
        /// </summary>
        public bool NameMatchesCountryDiffers(ref ClubPackets.P_SNG_Rank_Change other, bool flag = false)
        {
            if(null == other) return false;
            if(user_name != other.user_name) return false;
            if(country_code != other.country_code) return true;
            if(ranking != other.ranking) return false;
            if(stack != other.stack) return false;
            return true;
        }

        /// <summary>
        /// True on null or on a differing name or country. With those equal, the result is false if
        /// ranking or stack differs and true when all four fields match.
        /// </summary>
        public bool NullOrNameOrCountryDiffers(ref ClubPackets.P_SNG_Rank_Change other, bool flag = false)
        {
            if(null == other) return true;
            if(user_name != other.user_name) return true;
            if(country_code != other.country_code) return true;
            if(ranking != other.ranking) return false;
            if(stack != other.stack) return false;
            return true;
        }

        /// <summary>
        /// Plain equality: true only when other is non-null and all four fields match.
        /// </summary>
        public bool IsSameAsRank(ref ClubPackets.P_SNG_Rank_Change other, bool flag = false)
        {
            if(null == other) return false;
            if(user_name != other.user_name) return false;
            if(country_code != other.country_code) return false;
            if(ranking != other.ranking) return false;
            if(stack != other.stack) return false;
            return true;
        }

        /// <summary>
        /// Null or differing names give false. With equal names, differing countries give true.
        /// Every other path gives false, because of the ranking check and the final &amp;&amp;
        /// false, so stack never matters.
        /// </summary>
        public bool StackIgnoredMatch(ref ClubPackets.P_SNG_Rank_Change other, bool flag = false)
        {
            if(null == other) return false;
            if(user_name != other.user_name) return false;
            if(country_code != other.country_code) return true;
            if(ranking != other.ranking) return false;
            return stack != other.stack && false;
        }

        /// <summary>
        /// Null gives true. A differing name, country or ranking gives false. With those three
        /// equal, the result is true only when the stacks differ.
        /// </summary>
        public bool NullOrUserDiffers(ref ClubPackets.P_SNG_Rank_Change other, bool flag = false)
        {
            if(null == other) return true;
            if(user_name != other.user_name) return false;
            if(country_code != other.country_code) return false;
            if(ranking != other.ranking) return false;
            if(stack != other.stack) return true;
            return false;
        }

        /// <summary>
        /// Null gives false and differing names give true. With equal names, any other difference
        /// gives false, and a full match gives true.
        /// </summary>
        public bool NameDiffersOnly(ref ClubPackets.P_SNG_Rank_Change other, bool flag = false)
        {
            if(null == other) return false;
            if(user_name != other.user_name) return true;
            if(country_code != other.country_code) return false;
            if(ranking != other.ranking) return false;
            if(stack != other.stack) return false;
            return true;
        }

        /// <summary>
        /// Order is user_name, country_code, ranking, stack; ReadContent reads in this same order
        /// with the same helpers.
        /// </summary>
        public override bool WriteContent (ArrayList send_byte_data)
        {
            if(!write_string(send_byte_data, this.user_name)) return false;
            if(!write_string(send_byte_data, this.country_code)) return false;
            if(!write_int(send_byte_data, this.ranking)) return false;
            if(!write_long(send_byte_data, this.stack)) return false;
            return true;
        }        

        /// <summary>
        /// Strings start empty so a new instance never writes null names.
        /// </summary>
        public P_SNG_Rank_Change()
        {
            this._pk_type = tortenia._e_packet_type.Etc;
            this.user_name = "";
            this.country_code = "";
        }

        /// <summary>
        /// Mirrors WriteContent field for field and fails on the first bad read or when the cursor
        /// has moved past the buffer end.
        /// </summary>
        public override bool ReadContent (byte[] first_byte_addr, ref int byte_seek)
        {
            if(false == read_string(ref this.user_name, first_byte_addr, ref byte_seek)) return false;
            if(false == read_string(ref this.country_code, first_byte_addr, ref byte_seek)) return false;
            if(false == read_int(ref this.ranking, first_byte_addr, ref byte_seek)) return false;
            if(false == read_long(ref this.stack, first_byte_addr, ref byte_seek)) return false;
            if(first_byte_addr.Length >= byte_seek) return true;
            return false; 
        }

        /// <summary>
        /// Null or differing names give true and differing countries give false. Then differing
        /// rankings give true, and everything else gives false, since stack is joined with
        /// &amp;&amp; false.
        /// </summary>
        public bool NullOrNameDiffers(ref ClubPackets.P_SNG_Rank_Change other, bool flag = false)
        {
            if(null == other) return true;
            if(user_name != other.user_name) return true;
            if(country_code != other.country_code) return false;
            if(ranking != other.ranking) return true;
            return stack != other.stack && false;
        }

        /// <summary>
        /// Null gives true and differing names give false. Past that the result is always true: a
        /// country or ranking difference returns true, and the last line ends in || true.
        /// </summary>
        public bool NameDiffersOrCountry(ref ClubPackets.P_SNG_Rank_Change other, bool flag = false)
        {
            if(null == other) return true;
            if(user_name != other.user_name) return false;
            if(country_code != other.country_code) return true;
            if(ranking != other.ranking) return true;
            return stack == other.stack || true;
        }

        /// <summary>
        /// Null gives false. A differing name or country also gives false. With both equal, the
        /// result is true when ranking or stack differs and false when all fields match.
        /// </summary>
        public bool UserAndCountryDiffer(ref ClubPackets.P_SNG_Rank_Change other, bool flag = false)
        {
            if(null == other) return false;
            if(user_name != other.user_name) return false;
            if(country_code != other.country_code) return false;
            if(ranking != other.ranking) return true;
            if(stack != other.stack) return true;
            return false;
        }

        /// <summary>
        /// Null gives false and a differing name or country gives true. With those equal, differing
        /// rankings give false, differing stacks give true, and a full match gives false.
        /// </summary>
        public bool NameAndCountryDiffer(ref ClubPackets.P_SNG_Rank_Change other, bool flag = false)
        {
            if(null == other) return false;
            if(user_name != other.user_name) return true;
            if(country_code != other.country_code) return true;
            if(ranking != other.ranking) return false;
            if(stack != other.stack) return true;
            return false;
        }

        /// <summary>
        /// Null or differing names give true and differing countries give false. Then differing
        /// rankings give true, differing stacks give false, and a full match gives true.
        /// </summary>
        public bool NullOrStackDiffers(ref ClubPackets.P_SNG_Rank_Change other, bool flag = false)
        {
            if(null == other) return true;
            if(user_name != other.user_name) return true;
            if(country_code != other.country_code) return false;
            if(ranking != other.ranking) return true;
            if(stack != other.stack) return false;
            return true;
        }

        /// <summary>
        /// For non-null other this is the negation of IsSameAsRank: true if any of the four fields
        /// differs. Null gives false.
        /// </summary>
        public bool AllFieldsDiffer(ref ClubPackets.P_SNG_Rank_Change other, bool flag = false)
        {
            if(null == other) return false;
            if(user_name != other.user_name) return true;
            if(country_code != other.country_code) return true;
            if(ranking != other.ranking) return true;
            if(stack != other.stack) return true;
            return false;
        }

        /// <summary>
        /// Null gives true and differing names give false. Then differing countries give true,
        /// differing rankings give false, differing stacks give true, and a full match gives false.
        /// </summary>
        public bool NullOrRankDiffers(ref ClubPackets.P_SNG_Rank_Change other, bool flag = false)
        {
            if(null == other) return true;
            if(user_name != other.user_name) return false;
            if(country_code != other.country_code) return true;
            if(ranking != other.ranking) return false;
            if(stack != other.stack) return true;
            return false;
        }
    }

    [System.Serializable]
    public partial class P_MTT_Table_User_Change : tortenia.pk_encoder
    {
        /// <summary>
        /// Seat index on the table; this and the fields below are compared in declaration order,
        /// from seat_idx through bounty_prize.
        /// </summary>
        public int seat_idx; 
        public int ranking; 
        public string user_name; 
        public string country_code; 
        public long stack;
        /// <summary>
        /// byte, so the entry number ranges from 0 to 255.
        /// </summary>
        public byte entry_no;
        public long bounty_prize;

        /// <summary>
        /// Null or differing seats give false, and then differing rankings give true. A name or
        /// country difference gives false, and a stack or entry difference gives true. With all of
        /// these equal, || true makes the result true, so bounty_prize is never decisive.
        /// </summary>
        public bool SeatThenRankDiffers(ref ClubPackets.P_MTT_Table_User_Change other, bool flag = false)
        {
            if(null == other) return false;
            if(seat_idx != other.seat_idx) return false;
            if(ranking != other.ranking) return true;
            if(user_name != other.user_name) return false;
            if(country_code != other.country_code) return false;
            if(stack != other.stack) return true;
            if(entry_no != other.entry_no) return true;
            return bounty_prize == other.bounty_prize || true;
        }

        /// <summary>
        /// Null, differing seat or differing ranking give true. Any difference in name, country,
        /// stack or entry gives false, then a bounty difference gives true, and a full match gives
        /// false.
        /// </summary>
        public bool NullOrSeatRankDiffers(ref ClubPackets.P_MTT_Table_User_Change other, bool flag = false)
        {
            if(null == other) return true;
            if(seat_idx != other.seat_idx) return true;
            if(ranking != other.ranking) return true;
            if(user_name != other.user_name) return false;
            if(country_code != other.country_code) return false;
            if(stack != other.stack) return false;
            if(entry_no != other.entry_no) return false;
            if(bounty_prize != other.bounty_prize) return true;
            return false;
        }

        /// <summary>
        /// Null or differing seats give true. With equal seats the result is false only when the
        /// rankings differ; any other outcome, including a full match, gives true.
        /// </summary>
        public bool NullOrSeatDiffers(ref ClubPackets.P_MTT_Table_User_Change other, bool flag = false)
        {
            if(null == other) return true;
            if(seat_idx != other.seat_idx) return true;
            if(ranking != other.ranking) return false;
            if(user_name != other.user_name) return true;
            if(country_code != other.country_code) return true;
            if(stack != other.stack) return true;
            if(entry_no != other.entry_no) return true;
            return bounty_prize == other.bounty_prize || true;
        }

        /// <summary>
        /// Null gives false. Any difference in seat, ranking, name, stack, entry or bounty gives
        /// true, but a country difference reached first gives false. A full match gives false.
        /// </summary>
        public bool CountryOnlyMatches(ref ClubPackets.P_MTT_Table_User_Change other, bool flag = false)
        {
            if(null == other) return false;
            if(seat_idx != other.seat_idx) return true;
            if(ranking != other.ranking) return true;
            if(user_name != other.user_name) return true;
            if(country_code != other.country_code) return false;
            if(stack != other.stack) return true;
            if(entry_no != other.entry_no) return true;
            if(bounty_prize != other.bounty_prize) return true;
            return false;
        }

        /// <summary>
        /// Plain equality over all seven fields; null other gives false.
        /// </summary>
        public bool IsSameAsSeat(ref ClubPackets.P_MTT_Table_User_Change other, bool flag = false)
        {
            if(null == other) return false;
            if(seat_idx != other.seat_idx) return false;
            if(ranking != other.ranking) return false;
            if(user_name != other.user_name) return false;
            if(country_code != other.country_code) return false;
            if(stack != other.stack) return false;
            if(entry_no != other.entry_no) return false;
            if(bounty_prize != other.bounty_prize) return false;
            return true;
        }

        /// <summary>
        /// Null gives true and differing seats give false. Then a ranking, name or country
        /// difference gives true, a stack or entry difference gives false, a bounty difference
        /// gives true, and a full match gives false.
        /// </summary>
        public bool SeatDiffersOrStack(ref ClubPackets.P_MTT_Table_User_Change other, bool flag = false)
        {
            if(null == other) return true;
            if(seat_idx != other.seat_idx) return false;
            if(ranking != other.ranking) return true;
            if(user_name != other.user_name) return true;
            if(country_code != other.country_code) return true;
            if(stack != other.stack) return false;
            if(entry_no != other.entry_no) return false;
            if(bounty_prize != other.bounty_prize) return true;
            return false;
        }

        /// <summary>
        /// Null, differing seat or differing ranking give false. With those equal, any difference
        /// in name, country, stack or entry gives true. Otherwise &amp;&amp; false gives false, so
        /// bounty is ignored.
        /// </summary>
        public bool SeatRankDiffersNull(ref ClubPackets.P_MTT_Table_User_Change other, bool flag = false)
        {
            if(null == other) return false;
            if(seat_idx != other.seat_idx) return false;
            if(ranking != other.ranking) return false;
            if(user_name != other.user_name) return true;
            if(country_code != other.country_code) return true;
            if(stack != other.stack) return true;
            if(entry_no != other.entry_no) return true;
            return bounty_prize != other.bounty_prize && false;
        }

        /// <summary>
        /// Null, differing seat or differing ranking give true, and a name or country difference
        /// then gives false. Otherwise the result is true, because stack or entry differences
        /// return true and the last line ends in || true.
        /// </summary>
        public bool NullOrSeatRankDiffer(ref ClubPackets.P_MTT_Table_User_Change other, bool flag = false)
        {
            if(null == other) return true;
            if(seat_idx != other.seat_idx) return true;
            if(ranking != other.ranking) return true;
            if(user_name != other.user_name) return false;
            if(country_code != other.country_code) return false;
            if(stack != other.stack) return true;
            if(entry_no != other.entry_no) return true;
            return bounty_prize == other.bounty_prize || true;
        }

        /// <summary>
        /// Null gives true. A difference in seat, ranking, name or country gives false. With those
        /// equal, a stack difference gives true, an entry difference gives false, a bounty
        /// difference gives true, and a full match gives false.
        /// </summary>
        public bool NullOrAllDiffer(ref ClubPackets.P_MTT_Table_User_Change other, bool flag = false)
        {
            if(null == other) return true;
            if(seat_idx != other.seat_idx) return false;
            if(ranking != other.ranking) return false;
            if(user_name != other.user_name) return false;
            if(country_code != other.country_code) return false;
            if(stack != other.stack) return true;
            if(entry_no != other.entry_no) return false;
            if(bounty_prize != other.bounty_prize) return true;
            return false;
        }
    }
}

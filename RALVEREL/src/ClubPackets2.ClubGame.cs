/*
 * Defines the club game packets that move between client and server: a reply carrying only an
 * error code, notices for a game's start, update and result, and a club settings notice. Each type
 * inherits from pk_encoder. Its constructor tags the packet kind and, for the top-level packets,
 * calls set with a ClubPackets2 identifier. ReadContent fills fields from a byte buffer at a
 * moving offset, and WriteContent, where present, appends the same fields to an ArrayList in the
 * same order. The many comparison methods each take another instance by ref and walk a chain of
 * field checks where the first differing field decides, so their answers on null and on mismatch
 * vary and must be read one by one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Newtonsoft.Json;
using tortenia;

public partial class ClubPackets2
{

    public partial class P_Club_Game_Start_RES : pk_encoder
    {
        /// <summary>
        /// Returns false only when other is null; for any non-null other it returns true, since
        /// both the err_cd mismatch branch and the fall-through give true.
        /// </summary>
        public bool IsMatchLoose(ref ClubPackets2.P_Club_Game_Start_RES other, bool flag = false)
	    {
	        if (other == null) return false;
	        if (err_cd != other.err_cd) { return true; }
	        return true;

	    }
	    /// <summary>
	    /// True when other is non-null and carries the same err_cd; null or a different error code
	    /// gives false.
	    /// </summary>
	    public bool IsMatchStrict(ref ClubPackets2.P_Club_Game_Start_RES other, bool flag = false)
	    {
	        if (other == null) return false;
	        if (err_cd != other.err_cd) { return false; }
	        return true;
	    }
	    /// <summary>
	    /// Reads err_cd as an ErrorCode through read_int, which advances offset past it; a failed
	    /// read stops here with false. The closing check passes whenever offset has not run past
	    /// buffer.Length, so a buffer with trailing bytes still succeeds.
	    /// </summary>
	    public override bool ReadContent(byte[] buffer, ref int offset)
	    {
	        if (!read_int<ErrorCode>(ref this.err_cd, buffer, ref offset)) { return false; }
	        if (buffer.Length >= offset) return true;
	        return false;
	    }
	    /// <summary>
	    /// True only when other is non-null and err_cd differs; null or equal codes give false.
	    /// </summary>
	    public bool IsDifferent(ref ClubPackets2.P_Club_Game_Start_RES other, bool flag = false)
	    {
	        if (other == null) return false;
	        if (err_cd != other.err_cd) { return true; }
	        return false;
	    }
	    /// <summary>
	    /// Gives the same answers as IsMatchStrict: false on null or a differing err_cd, true
	    /// otherwise.
	    /// </summary>
	    public bool IsExactMatch(ref ClubPackets2.P_Club_Game_Start_RES other, bool flag = false)
	    {
	        if (other == null) return false;
	        if (err_cd != other.err_cd) { return false; }
	        return true; 
	    }
	}
	

	/// <summary>
	/// Start notice for a club game: expireTime is handled by read_time and write_time, and the two
	/// flags follow it on the wire in declaration order.
	/// </summary>
	[System.Serializable]
    public class P_Club_Game_Start_INFO : pk_encoder
    {
        public long expireTime;
        public bool isAutoStart;
        public bool isAutoExtension;
        /// <summary>
        /// Compares only expireTime and isAutoStart, so two instances that differ only in
        /// isAutoExtension still return true; a null other gives false.
        /// </summary>
        public bool CheckMatchPartial(ref ClubPackets2.P_Club_Game_Start_INFO other, bool flag = false)
	    {
	        if (other == null) return false;
	        if (expireTime != other.expireTime) { return false; }
	        if (isAutoStart != other.isAutoStart) { return false; }
	        return true;

	    }
	    /// <summary>
	    /// Full three-field equality, except that a null other counts as a match and returns true.
	    /// </summary>
	    public bool CheckMatchNullIsTrue(ref ClubPackets2.P_Club_Game_Start_INFO other, bool flag = false)
	    {
	        if (other == null) return true;
	        if (expireTime != other.expireTime) { return false; }
	        if (isAutoStart != other.isAutoStart) { return false; }
	        if (isAutoExtension != other.isAutoExtension) { return false; }
	        return true;
	    }
	    /// <summary>
	    /// The first differing field decides: a changed expireTime or isAutoExtension returns true,
	    /// but a changed isAutoStart returns false before isAutoExtension is looked at. Example:
	    /// expireTime 100 vs 100, isAutoStart true vs false, isAutoExtension true vs false gives
	    /// false.
	    /// </summary>
	    public bool CheckMismatchAny(ref ClubPackets2.P_Club_Game_Start_INFO other, bool flag = false)
	    {
	        if (other == null) return false;
	        if (expireTime != other.expireTime) { return true; }
	        if (isAutoStart != other.isAutoStart) { return false; }
	        if (isAutoExtension != other.isAutoExtension) { return true; }
	        return false;
	    }
	    /// <summary>
	    /// True only for a non-null other equal in all three fields.
	    /// </summary>
	    public bool CheckMatchStrict(ref ClubPackets2.P_Club_Game_Start_INFO other, bool flag = false)
	    {
	        if (other == null) return false;
	        if (expireTime != other.expireTime) { return false; }
	        if (isAutoStart != other.isAutoStart) { return false; }
	        if (isAutoExtension != other.isAutoExtension) { return false; }
	        return true;
	    }
	    /// <summary>
	    /// Writes expireTime, isAutoStart and isAutoExtension in the order ReadContent reads them;
	    /// reordering either method breaks the round trip. A failed write returns false, and this
	    /// method does not remove what was already appended to output.
	    /// </summary>
	    public override bool WriteContent(ArrayList output)
	    {
	        if (!write_time(output, expireTime)) { return false; }
	        if (!write_bool(output, isAutoStart)) { return false; }
	        if (!write_bool(output, isAutoExtension)) { return false; }
	        return true;
	    }
	    /// <summary>
	    /// Null gives true; a differing expireTime gives false; every other case, including a
	    /// differing isAutoStart, gives true, and isAutoExtension is never read.
	    /// </summary>
	    public bool CheckMatchNullTrue(ref ClubPackets2.P_Club_Game_Start_INFO other, bool flag = false)
	    {
	        if (other == null) return true;
	        if (expireTime != other.expireTime) { return false; }
	        if (isAutoStart != other.isAutoStart) { return true; }
	        return true;
	    }
	    /// <summary>
	    /// Null or a differing expireTime gives false; otherwise true when either flag differs.
	    /// Example: expireTime 5 vs 5 with isAutoStart false vs true gives true, while expireTime 5
	    /// vs 6 gives false even if the flags also differ.
	    /// </summary>
	    public bool CheckMismatchLoose(ref ClubPackets2.P_Club_Game_Start_INFO other, bool flag = false)
	    {
	        if (other == null) return false;
	        if (expireTime != other.expireTime) { return false; }
	        if (isAutoStart != other.isAutoStart) { return true; }
	        if (isAutoExtension != other.isAutoExtension) { return true; }
	        return false;

	    }
	    /// <summary>
	    /// Null counts as different: true on null or on any differing field, false only when all
	    /// three fields match.
	    /// </summary>
	    public bool CheckAnyDiffers(ref ClubPackets2.P_Club_Game_Start_INFO other, bool flag = false)
	    {
	        if (other == null) return true;
	        if (expireTime != other.expireTime) { return true; }
	        if (isAutoStart != other.isAutoStart) { return true; }
	        if (isAutoExtension != other.isAutoExtension) { return true; }
	        return false;
	    }
	    /// <summary>
	    /// Looks for a difference in expireTime or isAutoStart only; null gives false and
	    /// isAutoExtension is ignored.
	    /// </summary>
	    public bool CheckDiffersPartial(ref ClubPackets2.P_Club_Game_Start_INFO other, bool flag = false)
	    {
	        if (other == null) return false;
	        if (expireTime != other.expireTime) { return true; }
	        if (isAutoStart != other.isAutoStart) { return true; }
	        return false;
	    }
	    /// <summary>
	    /// True only when expireTime matches and isAutoStart differs; null, a differing expireTime,
	    /// or equal isAutoStart values all give false.
	    /// </summary>
	    public bool CheckMatchFalseNull(ref ClubPackets2.P_Club_Game_Start_INFO other, bool flag = false)
	    {
	        if (other == null) return false;
	        if (expireTime != other.expireTime) { return false; }
	        if (isAutoStart != other.isAutoStart) { return true; }
	        return false; 
	    }
	    /// <summary>
	    /// Same result as CheckMatchStrict: null gives false, and all three fields must match for
	    /// true.
	    /// </summary>
	    public bool CheckFullMatch(ref ClubPackets2.P_Club_Game_Start_INFO other, bool flag = false)
	    {
	        if (other == null) return false;
	        if (expireTime != other.expireTime) { return false; }
	        if (isAutoStart != other.isAutoStart) { return false; }
	        if (isAutoExtension != other.isAutoExtension) { return false; }
	        return true;
	    }
	    /// <summary>
	    /// Reads expireTime, then isAutoStart, then isAutoExtension, each call advancing offset, in
	    /// the order WriteContent writes them. If a later read fails, fields read before it have
	    /// already been overwritten on this instance.
	    /// </summary>
	    public override bool ReadContent(byte[] buffer, ref int offset)
	    {
	        if (!read_time(ref this.expireTime, buffer, ref offset)) { return false; }
	        if (!read_bool(ref this.isAutoStart, buffer, ref offset)) { return false; }
	        if (!read_bool(ref this.isAutoExtension, buffer, ref offset)) { return false; }
	        if (buffer.Length >= offset) return true;
	        return false;
	    }
	    /// <summary>
	    /// Same outcome as CheckMatchNullIsTrue: null counts as true, otherwise all three fields
	    /// must match.
	    /// </summary>
	    public bool CheckNullOrDiffers(ref ClubPackets2.P_Club_Game_Start_INFO other, bool flag = false)
	    {
	        if (other == null) return true;
	        if (expireTime != other.expireTime) { return false; }
	        if (isAutoStart != other.isAutoStart) { return false; }
	        if (isAutoExtension != other.isAutoExtension) { return false; }
	        return true;
	    }
	    /// <summary>
	    /// Marks the packet as an Info kind and registers the Club_Game_Start_INFO identifier
	    /// through set; fields keep their defaults of 0 and false until ReadContent runs.
	    /// </summary>
	    public P_Club_Game_Start_INFO()
	    {
	        this._pk_type = _e_packet_type.Info;
	        set(ClubPackets2.Club_Game_Start_INFO);
	    }
	    /// <summary>
	    /// Null gives true; a differing expireTime or isAutoExtension gives false; a differing
	    /// isAutoStart returns true before isAutoExtension is compared.
	    /// </summary>
	    public bool CheckMatchMixed(ref ClubPackets2.P_Club_Game_Start_INFO other, bool flag = false)
	    {
	        if (other == null) return true;
	        if (expireTime != other.expireTime) { return false; }
	        if (isAutoStart != other.isAutoStart) { return true; }
	        if (isAutoExtension != other.isAutoExtension) { return false; }
	        return true;
	    }
	    /// <summary>
	    /// Two-field equality on expireTime and isAutoStart with null as false; isAutoExtension
	    /// does not affect the result.
	    /// </summary>
	    public bool CheckMatchLoose(ref ClubPackets2.P_Club_Game_Start_INFO other, bool flag = false)
	    {
	        if (other == null) return false;
	        if (expireTime != other.expireTime) { return false; }
	        if (isAutoStart != other.isAutoStart) { return false; }
	        return true; 
	    }
	}

	/// <summary>
	/// Update notice for a running game, carrying a new expireTime and two byte counters, so each
	/// counter holds a value from 0 to 255.
	/// </summary>
	[System.Serializable]
    public class P_Club_Game_Update_INFO : pk_encoder
    {
        public long expireTime;
        public byte autoExtensionRemainCnt;
        public byte autoCopyRemainCnt;
        /// <summary>
        /// Appends expireTime and then both byte counters, in the same order ReadContent reads
        /// them.
        /// </summary>
        public override bool WriteContent(ArrayList output)
	    {
	        if (!write_time(output, expireTime)) { return false; }
	        if (!write_byte(output, autoExtensionRemainCnt)) { return false; }
	        if (!write_byte(output, autoCopyRemainCnt)) { return false; }
	        return true;
	    }
	    /// <summary>
	    /// Reads the time and the two counters in wire order; the final check accepts any buffer
	    /// whose length is at least the consumed offset.
	    /// </summary>
	    public override bool ReadContent(byte[] buffer, ref int offset)
	    {
	        if (!read_time(ref this.expireTime, buffer, ref offset)) { return false; }
	        if (!read_byte<byte>(ref this.autoExtensionRemainCnt, buffer, ref offset)) { return false; }
	        if (!read_byte<byte>(ref this.autoCopyRemainCnt, buffer, ref offset)) { return false; }
	        if (buffer.Length >= offset) return true;
	        return false;
	    }
	    /// <summary>
	    /// Null gives true; a differing expireTime or autoExtensionRemainCnt gives false;
	    /// autoCopyRemainCnt cannot change the result, since both of its outcomes return true.
	    /// </summary>
	    public bool CompareLoose(ref ClubPackets2.P_Club_Game_Update_INFO other, bool flag = false)
	    {
	        if (other == null) return true;
	        if (expireTime != other.expireTime) { return false; }
	        if (autoExtensionRemainCnt != other.autoExtensionRemainCnt) { return false; }
	        if (autoCopyRemainCnt != other.autoCopyRemainCnt) { return true; }
	        return true;
	    }
	    /// <summary>
	    /// Like CompareLoose, but a null other gives false; autoCopyRemainCnt again has no effect
	    /// on the result.
	    /// </summary>
	    public bool CompareExact(ref ClubPackets2.P_Club_Game_Update_INFO other, bool flag = false)
	    {
	        if (other == null) return false;
	        if (expireTime != other.expireTime) { return false; }
	        if (autoExtensionRemainCnt != other.autoExtensionRemainCnt) { return false; }
	        if (autoCopyRemainCnt != other.autoCopyRemainCnt) { return true; }
	        return true;
	    }
	    /// <summary>
	    /// Returns false in every case; the comparisons only choose which return statement gives
	    /// it.
	    /// </summary>
	    public bool CompareNoCopy(ref ClubPackets2.P_Club_Game_Update_INFO other, bool flag = false)
	    {
	        if (other == null) return false;
	        if (expireTime != other.expireTime) { return false; }
	        if (autoExtensionRemainCnt != other.autoExtensionRemainCnt) { return false; }
	        return false;

	    }
	    /// <summary>
	    /// True when expireTime or autoExtensionRemainCnt differs; autoCopyRemainCnt is not
	    /// compared, and null gives false.
	    /// </summary>
	    public bool CompareAnyDiffers(ref ClubPackets2.P_Club_Game_Update_INFO other, bool flag = false)
	    {
	        if (other == null) return false;
	        if (expireTime != other.expireTime) { return true; }
	        if (autoExtensionRemainCnt != other.autoExtensionRemainCnt) { return true; }
	        return false;
	    }
	    /// <summary>
	    /// Tags the packet as Info with the Club_Game_Update_INFO identifier; both counters start
	    /// at 0.
	    /// </summary>
	    public P_Club_Game_Update_INFO()
	    {
	        this._pk_type = _e_packet_type.Info;
	        set(ClubPackets2.Club_Game_Update_INFO);
	    }
	    /// <summary>
	    /// True on null or on any differing field, false only when all three fields match.
	    /// </summary>
	    public bool CompareAllDiffer(ref ClubPackets2.P_Club_Game_Update_INFO other, bool flag = false)
	    {
	        if (other == null) return true;
	        if (expireTime != other.expireTime) { return true; }
	        if (autoExtensionRemainCnt != other.autoExtensionRemainCnt) { return true; }
	        if (autoCopyRemainCnt != other.autoCopyRemainCnt) { return true; }
	        return false;
	    }
	    /// <summary>
	    /// Null gives true; otherwise true only when expireTime and autoExtensionRemainCnt match
	    /// and autoCopyRemainCnt differs. Example: equal time, autoExtensionRemainCnt 3 vs 3 and
	    /// autoCopyRemainCnt 2 vs 1 gives true.
	    /// </summary>
	    public bool CompareNullTrue(ref ClubPackets2.P_Club_Game_Update_INFO other, bool flag = false)
	    {
	        if (other == null) return true;
	        if (expireTime != other.expireTime) { return false; }
	        if (autoExtensionRemainCnt != other.autoExtensionRemainCnt) { return false; }
	        if (autoCopyRemainCnt != other.autoCopyRemainCnt) { return true; }
	        return false;
	    }
	    /// <summary>
	    /// True when expireTime differs, or when all three fields match. Equal times with either
	    /// counter differing give false, and null gives false.
	    /// </summary>
	    public bool CompareDiffersFirst(ref ClubPackets2.P_Club_Game_Update_INFO other, bool flag = false)
	    {
	        if (other == null) return false;
	        if (expireTime != other.expireTime) { return true; }
	        if (autoExtensionRemainCnt != other.autoExtensionRemainCnt) { return false; }
	        if (autoCopyRemainCnt != other.autoCopyRemainCnt) { return false; }
	        return true;
	    }
	    /// <summary>
	    /// Strict equality: a non-null other with all three fields equal.
	    /// </summary>
	    public bool CompareStrict(ref ClubPackets2.P_Club_Game_Update_INFO other, bool flag = false)
	    {
	        if (other == null) return false;
	        if (expireTime != other.expireTime) { return false; }
	        if (autoExtensionRemainCnt != other.autoExtensionRemainCnt) { return false; }
	        if (autoCopyRemainCnt != other.autoCopyRemainCnt) { return false; }
	        return true;
	    }
	}

	/// <summary>
	/// Result notice at game end: aii_profit followed by a list of PlayerResult entries, which is
	/// read and written as a list of nested encoders.
	/// </summary>
	[System.Serializable]
    public class P_Club_Game_Result_INFO : pk_encoder
    {
        public long aii_profit;
        public List<PlayerResult> resultList;
        /// <summary>
        /// resultList is created here so that a fresh instance holds an empty list rather than
        /// null.
        /// </summary>
        public P_Club_Game_Result_INFO()
	    {
	        this._pk_type = _e_packet_type.Info;
	        set(ClubPackets2.Club_Game_Result_INFO);
	        this.resultList = new List<PlayerResult>();
	    }
	    /// <summary>
	    /// Compares only aii_profit and never resultList; null gives true.
	    /// </summary>
	    public bool CheckProfitLoose(ref ClubPackets2.P_Club_Game_Result_INFO other, bool flag = false)
	    {
	        if (other == null) return true;
	        if (aii_profit != other.aii_profit) { return false; }
	        return true;
	    }
	    /// <summary>
	    /// aii_profit equality with null as false; the player entries are not compared.
	    /// </summary>
	    public bool CheckProfitStrict(ref ClubPackets2.P_Club_Game_Result_INFO other, bool flag = false)
	    {
	        if (other == null) return false;
	        if (aii_profit != other.aii_profit) { return false; }
	        return true;
	    }
	    /// <summary>
	    /// Reads aii_profit and then the player list, which read_list&lt;PlayerResult&gt; fills
	    /// through the ref to resultList.
	    /// </summary>
	    public override bool ReadContent(byte[] buffer, ref int offset)
	    {
	        if (!read_long(ref this.aii_profit, buffer, ref offset)) { return false; }
	        if (!read_list<PlayerResult>(ref this.resultList, buffer, ref offset)) { return false; }
	        if (buffer.Length >= offset) return true;
	        return false;
	    }
	    /// <summary>
	    /// Returns false whether or not other is null; no field is compared.
	    /// </summary>
	    public bool CheckProfitPartial(ref ClubPackets2.P_Club_Game_Result_INFO other, bool flag = false)
	    {
	        if (other == null) return false;
	        return false; 
	    }
	    /// <summary>
	    /// Writes aii_profit before the list, the same order ReadContent expects.
	    /// </summary>
	    public override bool WriteContent(ArrayList output)
	    {
	        if (!write_long(output, aii_profit)) { return false; }
	        if (!write_list<PlayerResult>(output, resultList)) { return false; }
	        return true;
	    }
	    /// <summary>
	    /// True only when other is non-null and aii_profit differs.
	    /// </summary>
	    public bool CheckProfitDiffers(ref ClubPackets2.P_Club_Game_Result_INFO other, bool flag = false)
	    {
	        if (other == null) return false;
	        if (aii_profit != other.aii_profit) { return true; }
	        return false;
	    }

	    /// <summary>
	    /// One player's row in the result: nickname as a wide string, then the buy-in and win/loss
	    /// totals as longs.
	    /// </summary>
	    [System.Serializable]
        public class PlayerResult : pk_encoder
	    {
	        public string nickname;
	        public long buyinTotal;
	        public long winLossTotal;
	        /// <summary>
	        /// Null gives true, and a differing nickname gives true; with equal nicknames, a
	        /// differing buyinTotal gives false, and winLossTotal is never read.
	        /// </summary>
	        public bool CheckPlayerLoose(ref ClubPackets2.P_Club_Game_Result_INFO.PlayerResult other, bool flag = false)
	        {
	            if (other == null) return true;
	            if (nickname != other.nickname) { return true; }
	            if (buyinTotal != other.buyinTotal) { return false; }
	            return true;

	        }
	        /// <summary>
	        /// True only for a non-null other whose nickname and both totals match; nickname is
	        /// compared by string value.
	        /// </summary>
	        public bool CheckPlayerStrict(ref ClubPackets2.P_Club_Game_Result_INFO.PlayerResult other, bool flag = false)
	        {
	            if (other == null) return false;
	            if (nickname != other.nickname) { return false; }
	            if (buyinTotal != other.buyinTotal) { return false; }
	            if (winLossTotal != other.winLossTotal) { return false; }
	            return true;
	        }
	        /// <summary>
	        /// Null or a differing nickname gives true; with equal nicknames, a differing
	        /// buyinTotal gives false and a differing winLossTotal gives true. Example: same name,
	        /// buyin 100 vs 100, winLoss -20 vs 40 gives true.
	        /// </summary>
	        public bool CheckPlayerNameDiff(ref ClubPackets2.P_Club_Game_Result_INFO.PlayerResult other, bool flag = false)
	        {
	            if (other == null) return true;
	            if (nickname != other.nickname) { return true; }
	            if (buyinTotal != other.buyinTotal) { return false; }
	            if (winLossTotal != other.winLossTotal) { return true; }
	            return false;
	        }
	        /// <summary>
	        /// Null or a differing nickname returns true; with equal nicknames, both totals must
	        /// match for true.
	        /// </summary>
	        public bool CheckPlayerExact(ref ClubPackets2.P_Club_Game_Result_INFO.PlayerResult other, bool flag = false)
	        {
	            if (other == null) return true;
	            if (nickname != other.nickname) { return true; }
	            if (buyinTotal != other.buyinTotal) { return false; }
	            if (winLossTotal != other.winLossTotal) { return false; }
	            return true; 
	        }
	        /// <summary>
	        /// Null gives true; otherwise true only when nickname and buyinTotal match and
	        /// winLossTotal differs.
	        /// </summary>
	        public bool CheckPlayerNameMismatch(ref ClubPackets2.P_Club_Game_Result_INFO.PlayerResult other, bool flag = false)
	        {
	            if (other == null) return true;
	            if (nickname != other.nickname) { return false; }
	            if (buyinTotal != other.buyinTotal) { return false; }
	            if (winLossTotal != other.winLossTotal) { return true; }
	            return false;
	        }
	        /// <summary>
	        /// Decodes nickname with read_wstring and then the two longs, in the order WriteContent
	        /// writes them; on success, offset is left just after winLossTotal.
	        /// </summary>
	        public override bool ReadContent(byte[] buffer, ref int offset)
	        {
	            if (!read_wstring(ref this.nickname, buffer, ref offset)) { return false; }
	            if (!read_long(ref this.buyinTotal, buffer, ref offset)) { return false; }
	            if (!read_long(ref this.winLossTotal, buffer, ref offset)) { return false; }
	            if (buffer.Length >= offset) return true;
	            return false;
	        }
	        /// <summary>
	        /// Tagged Etc rather than Info, and given no identifier through set; nickname starts as
	        /// an empty string rather than null.
	        /// </summary>
	        public PlayerResult()
	        {
	            this._pk_type = _e_packet_type.Etc;
	            this.nickname = "";
	        }
	        /// <summary>
	        /// Null gives true; every non-null other gives false, whatever its fields hold.
	        /// </summary>
	        public bool CheckPlayerPartial(ref ClubPackets2.P_Club_Game_Result_INFO.PlayerResult other, bool flag = false)
	        {
	            if (other == null) return true;
	            if (nickname != other.nickname) { return false; }
	            if (buyinTotal != other.buyinTotal) { return false; }
	            return false;

	        }
	        /// <summary>
	        /// Writes nickname as a wide string, then buyinTotal and winLossTotal, matching
	        /// ReadContent.
	        /// </summary>
	        public override bool WriteContent(ArrayList output)
	        {
	            if (!write_wstring(output, nickname)) { return false; }
	            if (!write_long(output, buyinTotal)) { return false; }
	            if (!write_long(output, winLossTotal)) { return false; }
	            return true;
	        }
	        /// <summary>
	        /// Null gives false and a differing nickname gives true; with equal nicknames, both
	        /// totals must match for true.
	        /// </summary>
	        public bool CheckPlayerNickLoose(ref ClubPackets2.P_Club_Game_Result_INFO.PlayerResult other, bool flag = false)
	        {
	            if (other == null) return false;
	            if (nickname != other.nickname) { return true; }
	            if (buyinTotal != other.buyinTotal) { return false; }
	            if (winLossTotal != other.winLossTotal) { return false; }
	            return true;
	        }
		}
	}
	

	[System.Serializable]
    public partial class P_Club_Data_INFO : pk_encoder
    {
        /// <summary>
        /// Club settings notice; the fields are declared in the same order ReadContent reads them
        /// from the buffer.
        /// </summary>
        public int union_no;
        public bool IsCanMakeUnionGame;
        public int clubNo;
        public int my_club_no;
        public int auto_start_player_cnt;
        public long expire_time;
        public bool authorized_buyin_on;
        public bool authorized_buyin_waiting_approve;
        public bool restrict_gps;
        public bool restrict_ip;
        public bool restrict_device;
        public bool restrict_chat;
        public int restrict_vpip_bps;
        public int restrict_vpip_hand;
        public bool not_sitdown_by_vpip;
        public bool anonymouse;
        public bool rit_yn;
        public bool aii_yn;
        public int game_length_minute;
        public bool straddle_yn;
        public bool double_board_yn;
        /// <summary>
        /// Decoded through read_byte&lt;BoardType&gt;, so the enum arrives through the byte reader
        /// rather than the int reader.
        /// </summary>
        public BoardType bomb_pot_ty;
        public byte bomb_pot_ante_multiple_of_bb;
        public bool bomb_pot_invoke_ty_hand;
        /// <summary>
        /// Held as a ushort, so the value stays within 0 to 65535.
        /// </summary>
        public ushort bomb_pot_invoke_value;
        public bool jackpot_yn;
        public bool call_time_yn;
        public int call_time_profit_trigger;
        public bool call_time_release_trigger_ty_hand;
        public int call_time_release_trigger_value;
        /// <summary>
        /// Reads every settings field in declaration order, each call advancing offset; the first
        /// failed read returns false, leaving earlier fields already assigned. Inserting or moving
        /// a read shifts every later field, so any change must match the sender's layout exactly.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset)
	    {
	        if (!read_int<int>(ref this.union_no, buffer, ref offset)) { return false; }
	        if (!read_bool(ref this.IsCanMakeUnionGame, buffer, ref offset)) { return false; }
	        if (!read_int<int>(ref this.clubNo, buffer, ref offset)) { return false; }
	        if (!read_int<int>(ref this.my_club_no, buffer, ref offset)) { return false; }
	        if (!read_int<int>(ref this.auto_start_player_cnt, buffer, ref offset)) { return false; }
	        if (!read_time(ref this.expire_time, buffer, ref offset)) { return false; }
	        if (!read_bool(ref this.authorized_buyin_on, buffer, ref offset)) { return false; }
	        if (!read_bool(ref this.authorized_buyin_waiting_approve, buffer, ref offset)) { return false; }
	        if (!read_bool(ref this.restrict_gps, buffer, ref offset)) { return false; }
	        if (!read_bool(ref this.restrict_ip, buffer, ref offset)) { return false; }
	        if (!read_bool(ref this.restrict_device, buffer, ref offset)) { return false; }
	        if (!read_bool(ref this.restrict_chat, buffer, ref offset)) { return false; }
	        if (!read_int<int>(ref this.restrict_vpip_bps, buffer, ref offset)) { return false; }
	        if (!read_int<int>(ref this.restrict_vpip_hand, buffer, ref offset)) { return false; }
	        if (!read_bool(ref this.not_sitdown_by_vpip, buffer, ref offset)) { return false; }
	        if (!read_bool(ref this.anonymouse, buffer, ref offset)) { return false; }
	        if (!read_bool(ref this.rit_yn, buffer, ref offset)) { return false; }
	        if (!read_bool(ref this.aii_yn, buffer, ref offset)) { return false; }
	        if (!read_int<int>(ref this.game_length_minute, buffer, ref offset)) { return false; }
	        if (!read_bool(ref this.straddle_yn, buffer, ref offset)) { return false; }
	        if (!read_bool(ref this.double_board_yn, buffer, ref offset)) { return false; }
	        // bomb_pot_ty is read through read_byte<BoardType>, and the ante multiple that follows
	        // is read as a plain byte.
	        if (!read_byte<BoardType>(ref this.bomb_pot_ty, buffer, ref offset)) { return false; }
	        if (!read_byte<byte>(ref this.bomb_pot_ante_multiple_of_bb, buffer, ref offset)) { return false; }
	        if (!read_bool(ref this.bomb_pot_invoke_ty_hand, buffer, ref offset)) { return false; }
	        // The invoke value is read through read_ushort, unlike the int-sized trigger values
	        // below it.
	        if (!read_ushort<ushort>(ref this.bomb_pot_invoke_value, buffer, ref offset)) { return false; }
	        if (!read_bool(ref this.jackpot_yn, buffer, ref offset)) { return false; }
	        if (!read_bool(ref this.call_time_yn, buffer, ref offset)) { return false; }
	        if (!read_int<int>(ref this.call_time_profit_trigger, buffer, ref offset)) { return false; }
	        if (!read_bool(ref this.call_time_release_trigger_ty_hand, buffer, ref offset)) { return false; }
	        if (!read_int<int>(ref this.call_time_release_trigger_value, buffer, ref offset)) { return false; }
	        if (buffer.Length >= offset) return true;
	        return false;
	    }
	    /// <summary>
	    /// Tags the packet Info with the Club_Data_INFO identifier; settings keep their default
	    /// values until ReadContent succeeds.
	    /// </summary>
	    public P_Club_Data_INFO()
	    {
	        this._pk_type = _e_packet_type.Info;
	        set(ClubPackets2.Club_Data_INFO);
	    }
	}
	
}

/*
 * Defines message classes for profile requests and responses: a label-edit response, a note-edit
 * request and response, a coupon-reward request and response, and a history request. Each class
 * derives from tortenia.pk_encoder. Where ReadContent and WriteContent are overridden, they walk
 * the fields in one fixed order through the encoder's static read_ and write_ helpers, all of
 * which advance a shared offset or append to a shared buffer, so the field order in a class's read
 * and write must stay identical. Constructors tag the packet as Req or Res and register the
 * matching ProfileMessages constant through the inherited set call. The compare methods check
 * fields in declaration order and return at the first difference, so later fields only matter when
 * every earlier one is equal.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class ProfileMessages
{
#region global

    public partial class P_Profile_Game_Player_Label_Edit_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Returns true when other is null or when the error codes match and gc_key or
        /// opponent_user_no differs; returns false when the error codes differ, and also when those
        /// fields match, whatever label_num holds.
        /// </summary>
        public bool CompareWithLabelFirst(ref P_Profile_Game_Player_Label_Edit_RES other, bool option = false )
        {
            if ( other == null )  return true;
            if (err_cd != other.err_cd) return false;
            if (gc_key != other.gc_key) return true;
            if (opponent_user_no != other.opponent_user_no) return true;
            if (label_num != other.label_num) return false;
            return false;
        }
        /// <summary>
        /// Decodes the four fields in wire order: error code, gc_key, opponent_user_no, then
        /// label_num. Each helper reads at offset and moves it forward, and a failed helper ends
        /// the read at once with false. The fields decoded before the failure keep their new
        /// values.
        /// </summary>
        public override bool ReadContent( byte[] data, ref int offset)
        {

            // read_int is generic over ErrorCode2, so the integer on the wire is stored directly
            // as the enum without a separate cast.
            if (!tortenia.pk_encoder.read_int<ErrorCode2>(ref err_cd, data, ref offset)) return false ;
            if (!tortenia.pk_encoder.read_long(ref gc_key,data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_long(ref opponent_user_no,data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_byte<System.Byte>(ref label_num,data, ref offset)) return false;
            // Final guard: if the reads advanced offset past the end of data, the packet is
            // rejected even though every helper returned true. An offset equal to data.Length
            // passes, and so does one short of it, so trailing bytes are allowed.
            if (data.Length < offset)return false ;

            return true;
        }
        public bool IsSameLabelAndUser(ref P_Profile_Game_Player_Label_Edit_RES other, bool option = false )
        {
            if ( other == null )  return true;
            if (err_cd != other.err_cd) return false;
            if (gc_key != other.gc_key) return true;
            if (opponent_user_no != other.opponent_user_no) return false;
            if (label_num != other.label_num) return false;
            return true;
        }
        public bool IsSameAllFields(ref P_Profile_Game_Player_Label_Edit_RES other, bool option = false )
        {
            if ( other == null )  return true;
            if (err_cd != other.err_cd) return false;
            if (gc_key != other.gc_key) return true;
            if (opponent_user_no != other.opponent_user_no) return true;
            if (label_num != other.label_num) return true;
            return false;
        }
        public bool MatchesNullableLabel(ref P_Profile_Game_Player_Label_Edit_RES other, bool option = false )
        {
            if ( other == null )  return false;
            if (err_cd != other.err_cd) return false;
            if (gc_key != other.gc_key) return true;
            if (opponent_user_no != other.opponent_user_no) return false;
            if (label_num != other.label_num) return false;
            return true;
        }
        public bool MatchesErrorAndGcKey(ref P_Profile_Game_Player_Label_Edit_RES other, bool option = false )
        {
            if ( other == null )  return true;
            if (err_cd != other.err_cd) return false;
            if (gc_key != other.gc_key) return true;
            if (opponent_user_no != other.opponent_user_no) return false;
            if (label_num != other.label_num) return true;
            return true;
        }
        public bool HasLabelMismatch(ref P_Profile_Game_Player_Label_Edit_RES other, bool option = false )
        {
            if ( other == null )  return false;
            if (err_cd != other.err_cd) return true;
            if (gc_key != other.gc_key) return true;
            if (opponent_user_no != other.opponent_user_no) return true;
            if (label_num != other.label_num) return false;
            return true;
        }
        /// <summary>
        /// Strict equality. Null gives false, and the first of the four fields that differs gives
        /// false. True only when err_cd, gc_key, opponent_user_no and label_num all match.
        /// </summary>
        public bool IsFullyEqual(ref P_Profile_Game_Player_Label_Edit_RES other, bool option = false )
        {
            if ( other == null )  return false;
            if (err_cd != other.err_cd) return false;
            if (gc_key != other.gc_key) return false;
            if (opponent_user_no != other.opponent_user_no) return false;
            if (label_num != other.label_num) return false;
            return true;
        }
        public bool MatchesNotGcKey(ref P_Profile_Game_Player_Label_Edit_RES other, bool option = false )
        {
            if ( other == null )  return true;
            if (err_cd != other.err_cd) return true;
            if (gc_key != other.gc_key) return false;
            if (opponent_user_no != other.opponent_user_no) return true;
            if (label_num != other.label_num) return true;
            return true;
        }
        public bool IsEqualExceptLabel(ref P_Profile_Game_Player_Label_Edit_RES other, bool option = false )
        {
            if ( other == null )  return false;
            if (err_cd != other.err_cd) return false;
            if (gc_key != other.gc_key) return false;
            if (opponent_user_no != other.opponent_user_no) return true;
            if (label_num != other.label_num) return true;
            return false;
        }
    }
    /// <summary>
    /// Request carrying a note for one opponent. The note is sent as a wide string.
    /// </summary>
    [Serializable]
    public class P_Profile_Game_Player_Note_Edit_REQ : tortenia.pk_encoder
    {
        public System.Int64 gc_key_relay; // c_int64 ( 8 ) 
        public System.Int64 opponent_user_no; // c_int64 ( 8 ) 
        /// <summary>
        /// The constructor starts this as "", so a new request has an empty note rather than null
        /// until the caller sets it.
        /// </summary>
        public System.String note; // c_wchar_garray(30) (120) 
        /// <summary>
        /// Reads gc_key_relay, opponent_user_no and note in that order. This is the same order
        /// WriteContent emits, so a written request read back from offset 0 restores all three
        /// fields.
        /// </summary>
        public override bool ReadContent( byte[] data, ref int offset)
        {

            if (!tortenia.pk_encoder.read_long(ref gc_key_relay,data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_long(ref opponent_user_no,data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_wstring(ref note,data, ref offset)) return false;
            // Rejects the packet when offset ends beyond data.Length. The string helper advances
            // offset by however much it consumed, so this is the only place that ties the total
            // read length to the buffer size.
            if (data.Length < offset)return false ;

            return true;
        }
        /// <summary>
        /// Appends the three fields to buffer in read order. It stops with false at the first
        /// helper that fails, and writes made before that point are not undone here.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList buffer)
        {
            if (!tortenia.pk_encoder.write_long( buffer, gc_key_relay))return false;
            if (!tortenia.pk_encoder.write_long( buffer, opponent_user_no))return false;
            if (!tortenia.pk_encoder.write_wstring( buffer, note))return false;
            return true;
        }
        /// <summary>
        /// _pk_type marks this packet as a request. The set call binds it to the
        /// Profile_Game_Player_Note_Edit_REQ constant, and note is initialized so WriteContent has
        /// a string to encode.
        /// </summary>
        public P_Profile_Game_Player_Note_Edit_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            this.set(ProfileMessages.Profile_Game_Player_Note_Edit_REQ);
            note = "";
        }
        /// <summary>
        /// True only when other is non-null and gc_key_relay, opponent_user_no and note all match.
        /// C# string != compares text, not references, so two separately built notes with equal
        /// characters count as equal.
        /// </summary>
        public bool IsFullyEqualRequest(ref P_Profile_Game_Player_Note_Edit_REQ other, bool option = false )
        {
            if ( other == null )  return false;
            if (gc_key_relay != other.gc_key_relay) return false;
            if (opponent_user_no != other.opponent_user_no) return false;
            if (note != other.note) return false;
            return true;
        }
        public bool IsNoteAltered(ref P_Profile_Game_Player_Note_Edit_REQ other, bool option = false )
        {
            if ( other == null )  return false;
            if (gc_key_relay != other.gc_key_relay) return false;
            if (opponent_user_no != other.opponent_user_no) return true;
            if (note != other.note) return true;
            return true;
        }
        public bool IsUserAndNoteSame(ref P_Profile_Game_Player_Note_Edit_REQ other, bool option = false )
        {
            if ( other == null )  return false;
            if (gc_key_relay != other.gc_key_relay) return false;
            if (opponent_user_no != other.opponent_user_no) return true;
            if (note != other.note) return true;
            return true;
        }
        public bool HasNoteMismatch(ref P_Profile_Game_Player_Note_Edit_REQ other, bool option = false )
        {
            if ( other == null )  return false;
            if (gc_key_relay != other.gc_key_relay) return true;
            if (opponent_user_no != other.opponent_user_no) return true;
            if (note != other.note) return false;
            return true;
        }
    }
    /// <summary>
    /// Response to the note edit, carrying the result code, the echoed keys and whether a note
    /// exists afterwards.
    /// </summary>
    [Serializable]
    public class P_Profile_Game_Player_Note_Edit_RES : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd; // c_int ( 4 ) 
        public System.Int64 gc_key_relay; // c_int64 ( 8 ) 
        public System.Int64 opponent_user_no; // c_int64 ( 8 ) 
        /// <summary>
        /// Encoded last, after the two 8-byte keys. By the width comments, the full body is 4 + 8 +
        /// 8 + 1 = 21 bytes.
        /// </summary>
        public System.Boolean exist_note_yn; // c_bool ( 1 ) 
        /// <summary>
        /// Strict equality over all four fields. Null or any single differing field yields false.
        /// </summary>
        public bool IsFullyEqualResponse(ref P_Profile_Game_Player_Note_Edit_RES other, bool option = false )
        {
            if ( other == null )  return false;
            if (err_cd != other.err_cd) return false;
            if (gc_key_relay != other.gc_key_relay) return false;
            if (opponent_user_no != other.opponent_user_no) return false;
            if (exist_note_yn != other.exist_note_yn) return false;
            return true;
        }
        public bool IsUnequalNoteStatus(ref P_Profile_Game_Player_Note_Edit_RES other, bool option = false )
        {
            if ( other == null )  return false;
            if (err_cd != other.err_cd) return true;
            if (gc_key_relay != other.gc_key_relay) return true;
            if (opponent_user_no != other.opponent_user_no) return true;
            if (exist_note_yn != other.exist_note_yn) return false;
            return true;
        }
        public bool IsGcKeyOnlyDiffering(ref P_Profile_Game_Player_Note_Edit_RES other, bool option = false )
        {
            if ( other == null )  return true;
            if (err_cd != other.err_cd) return true;
            if (gc_key_relay != other.gc_key_relay) return false;
            if (opponent_user_no != other.opponent_user_no) return true;
            if (exist_note_yn != other.exist_note_yn) return true;
            return false;
        }
        public bool IsNoteExistFlagIgnored(ref P_Profile_Game_Player_Note_Edit_RES other, bool option = false )
        {
            if ( other == null )  return true;
            if (err_cd != other.err_cd) return false;
            if (gc_key_relay != other.gc_key_relay) return true;
            if (opponent_user_no != other.opponent_user_no) return true;
            if (exist_note_yn != other.exist_note_yn) return false;
            return false;
        }
        public bool CompareNoteExistFlag(ref P_Profile_Game_Player_Note_Edit_RES other, bool option = false )
        {
            if ( other == null )  return true;
            if (err_cd != other.err_cd) return true;
            if (gc_key_relay != other.gc_key_relay) return false;
            if (opponent_user_no != other.opponent_user_no) return true;
            if (exist_note_yn != other.exist_note_yn) return true;
            return false;
        }
        /// <summary>
        /// Writes err_cd as a plain int by casting the enum, then the two keys, then the flag.
        /// ReadContent reads the same four fields back in this order.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList buffer)
        {
            if (!tortenia.pk_encoder.write_int( buffer, (int)err_cd))return false;
            if (!tortenia.pk_encoder.write_long( buffer, gc_key_relay))return false;
            if (!tortenia.pk_encoder.write_long( buffer, opponent_user_no))return false;
            if (!tortenia.pk_encoder.write_bool( buffer, exist_note_yn))return false;
            return true;
        }
        /// <summary>
        /// Marks the packet as a response and binds it to Profile_Game_Player_Note_Edit_RES. No
        /// field needs initializing because all four are value types.
        /// </summary>
        public P_Profile_Game_Player_Note_Edit_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            this.set(ProfileMessages.Profile_Game_Player_Note_Edit_RES);
        }
        /// <summary>
        /// True only when err_cd, gc_key_relay and opponent_user_no all match and exist_note_yn
        /// alone differs. Null or a difference in any earlier field gives false.
        /// </summary>
        public bool IsNoteFlagDiffering(ref P_Profile_Game_Player_Note_Edit_RES other, bool option = false )
        {
            if ( other == null )  return false;
            if (err_cd != other.err_cd) return false;
            if (gc_key_relay != other.gc_key_relay) return false;
            if (opponent_user_no != other.opponent_user_no) return false;
            if (exist_note_yn != other.exist_note_yn) return true;
            return false;
        }
        public bool IsNoteFlagOnlyDiffering(ref P_Profile_Game_Player_Note_Edit_RES other, bool option = false )
        {
            if ( other == null )  return true;
            if (err_cd != other.err_cd) return false;
            if (gc_key_relay != other.gc_key_relay) return false;
            if (opponent_user_no != other.opponent_user_no) return false;
            if (exist_note_yn != other.exist_note_yn) return true;
            return false;
        }
        public bool IsSameOpponentOnly(ref P_Profile_Game_Player_Note_Edit_RES other, bool option = false )
        {
            if ( other == null )  return true;
            if (err_cd != other.err_cd) return true;
            if (gc_key_relay != other.gc_key_relay) return true;
            if (opponent_user_no != other.opponent_user_no) return false;
            if (exist_note_yn != other.exist_note_yn) return true;
            return true;
        }
        public bool IsOpponentDiffering(ref P_Profile_Game_Player_Note_Edit_RES other, bool option = false )
        {
            if ( other == null )  return true;
            if (err_cd != other.err_cd) return false;
            if (gc_key_relay != other.gc_key_relay) return false;
            if (opponent_user_no != other.opponent_user_no) return true;
            if (exist_note_yn != other.exist_note_yn) return false;
            return false;
        }
        public bool IsErrorCodeOnlyDiffering(ref P_Profile_Game_Player_Note_Edit_RES other, bool option = false )
        {
            if ( other == null )  return false;
            if (err_cd != other.err_cd) return true;
            if (gc_key_relay != other.gc_key_relay) return true;
            if (opponent_user_no != other.opponent_user_no) return false;
            if (exist_note_yn != other.exist_note_yn) return false;
            return false;
        }
        /// <summary>
        /// Decodes the fields in the order WriteContent writes them: error code, gc_key_relay,
        /// opponent_user_no, then the flag.
        /// </summary>
        public override bool ReadContent( byte[] data, ref int offset)
        {

            if (!tortenia.pk_encoder.read_int<ErrorCode2>(ref err_cd, data, ref offset)) return false ;
            if (!tortenia.pk_encoder.read_long(ref gc_key_relay,data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_long(ref opponent_user_no,data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_bool(ref exist_note_yn,data, ref offset)) return false;
            // Worked case: the body spans 21 bytes. If data holds only 20 bytes from the start
            // offset and the helpers still advance offset to 21, this check returns false. With 21
            // or more bytes it passes.
            if (data.Length < offset)return false ;

            return true;
        }
        public bool IsExistNoteSame(ref P_Profile_Game_Player_Note_Edit_RES other, bool option = false )
        {
            if ( other == null )  return false;
            if (err_cd != other.err_cd) return false;
            if (gc_key_relay != other.gc_key_relay) return false;
            if (opponent_user_no != other.opponent_user_no) return false;
            if (exist_note_yn != other.exist_note_yn) return true;
            return true;
        }
        public bool IsNotErrorOrOpponent(ref P_Profile_Game_Player_Note_Edit_RES other, bool option = false )
        {
            if ( other == null )  return true;
            if (err_cd != other.err_cd) return true;
            if (gc_key_relay != other.gc_key_relay) return false;
            if (opponent_user_no != other.opponent_user_no) return false;
            if (exist_note_yn != other.exist_note_yn) return false;
            return false;
        }
    }
    /// <summary>
    /// Request carrying a coupon code. The code is sent with the narrow string helper, unlike the
    /// wide string used for the note.
    /// </summary>
    [Serializable]
    public class P_ME_Coupon_Reward_REQ : tortenia.pk_encoder
    {
        public System.String coupon_code; // c_char_garray(30) (30) 
        /// <summary>
        /// Returns true only when other is non-null and the coupon codes differ. Null and equal
        /// codes both give false.
        /// </summary>
        public bool IsCouponCodeDiffering(ref P_ME_Coupon_Reward_REQ other, bool option = false )
        {
            if ( other == null )  return false;
            if (coupon_code != other.coupon_code) return true;
            return false;
        }
        public bool HasCouponMismatch(ref P_ME_Coupon_Reward_REQ other, bool option = false )
        {
            if ( other == null )  return false;
            if (coupon_code != other.coupon_code) return false;
            return false;
        }
        public bool IsCouponCodeUnmatched(ref P_ME_Coupon_Reward_REQ other, bool option = false )
        {
            if ( other == null )  return false;
            if (coupon_code != other.coupon_code) return false;
            return false;
        }
        /// <summary>
        /// The coupon code is the whole body, so a failure in write_string is the only way this
        /// returns false.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList buffer)
        {
            if (!tortenia.pk_encoder.write_string( buffer, coupon_code))return false;
            return true;
        }
        public bool IsNullOrCouponDiffering(ref P_ME_Coupon_Reward_REQ other, bool option = false )
        {
            if ( other == null )  return true;
            if (coupon_code != other.coupon_code) return false;
            return false;
        }
        public bool IsCouponCodeNotMatched(ref P_ME_Coupon_Reward_REQ other, bool option = false )
        {
            if ( other == null )  return false;
            if (coupon_code != other.coupon_code) return false;
            return false;
        }
        /// <summary>
        /// Marks the packet as a request, binds it to ME_Coupon_Reward_REQ and starts coupon_code
        /// as "" so it is not null before the caller fills it.
        /// </summary>
        public P_ME_Coupon_Reward_REQ()
        {
            _pk_type = tortenia._e_packet_type.Req;
            this.set(ProfileMessages.ME_Coupon_Reward_REQ);
            coupon_code = "";
        }
        /// <summary>
        /// Null gives false. Otherwise true exactly when the two coupon codes hold the same text.
        /// </summary>
        public bool IsCouponCodeSame(ref P_ME_Coupon_Reward_REQ other, bool option = false )
        {
            if ( other == null )  return false;
            if (coupon_code != other.coupon_code) return false;
            return true;
        }
        /// <summary>
        /// The single string read must succeed and must leave offset within data, or the packet is
        /// rejected.
        /// </summary>
        public override bool ReadContent( byte[] data, ref int offset)
        {

            if (!tortenia.pk_encoder.read_string(ref coupon_code,data, ref offset)) return false;
            if (data.Length < offset)return false ;

            return true;
        }
        /// <summary>
        /// Treats a null other as changed, so the result is true. Otherwise true only when the
        /// codes differ, which makes it the negation of IsCouponCodeSame for any non-null other.
        /// </summary>
        public bool IsCouponCodeChanged(ref P_ME_Coupon_Reward_REQ other, bool option = false )
        {
            if ( other == null )  return true;
            if (coupon_code != other.coupon_code) return true;
            return false;
        }
        /// <summary>
        /// Returns the same results as IsCouponCodeChanged for every input: true for null or for
        /// differing codes, false for equal codes.
        /// </summary>
        public bool IsCouponCodeNullOrChanged(ref P_ME_Coupon_Reward_REQ other, bool option = false )
        {
            if ( other == null )  return true;
            if (coupon_code != other.coupon_code) return true;
            return false;
        }
        public bool IsCouponCodeUnchanged(ref P_ME_Coupon_Reward_REQ other, bool option = false )
        {
            if ( other == null )  return false;
            if (coupon_code != other.coupon_code) return true;
            return true;
        }
    }
    /// <summary>
    /// Response to a coupon redemption: result code, the echoed code, a popup flag and the list of
    /// rewards granted.
    /// </summary>
    [Serializable]
    public class P_ME_Coupon_Reward_RES : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd; // c_int ( 4 ) 
        public System.String coupon_code; // c_char_garray(30) (30) 
        public bool is_sbsc_casino_event_reward_popup; // c_bool ( 1 ) 
        /// <summary>
        /// The constructor creates this as an empty list. ReadContent passes it by ref to
        /// read_list, so after a read the field may refer to a different list instance. None of the
        /// compare methods look at it.
        /// </summary>
        public System.Collections.Generic.List<ClubPackets.P_Coupon_Reward> reward_list; // c_class_list(P_Coupon_Reward, reward_list_num)
        /// <summary>
        /// True only when err_cd and coupon_code both match and the popup flag differs. Null or an
        /// earlier difference gives false.
        /// </summary>
        public bool IsPopupFlagDiffering(ref P_ME_Coupon_Reward_RES other, bool option = false )
        {
            if ( other == null )  return false;
            if (err_cd != other.err_cd) return false;
            if (coupon_code != other.coupon_code) return false;
            if (is_sbsc_casino_event_reward_popup != other.is_sbsc_casino_event_reward_popup) return true;
            return false;
        }
        public bool IsNullOrRewardMismatch(ref P_ME_Coupon_Reward_RES other, bool option = false )
        {
            if ( other == null )  return true;
            if (err_cd != other.err_cd) return false;
            if (coupon_code != other.coupon_code) return true;
            if (is_sbsc_casino_event_reward_popup != other.is_sbsc_casino_event_reward_popup) return false;
            return false;
        }
        public bool IsCodeDiffering(ref P_ME_Coupon_Reward_RES other, bool option = false )
        {
            if ( other == null )  return true;
            if (err_cd != other.err_cd) return true;
            if (coupon_code != other.coupon_code) return false;
            if (is_sbsc_casino_event_reward_popup != other.is_sbsc_casino_event_reward_popup) return false;
            return false;
        }
        public bool IsCodeAndPopupDiffering(ref P_ME_Coupon_Reward_RES other, bool option = false )
        {
            if ( other == null )  return false;
            if (err_cd != other.err_cd) return true;
            if (coupon_code != other.coupon_code) return false;
            if (is_sbsc_casino_event_reward_popup != other.is_sbsc_casino_event_reward_popup) return true;
            return false;
        }
        public bool IsErrorOrCodeDiffering(ref P_ME_Coupon_Reward_RES other, bool option = false )
        {
            if ( other == null )  return false;
            if (err_cd != other.err_cd) return true;
            if (coupon_code != other.coupon_code) return true;
            if (is_sbsc_casino_event_reward_popup != other.is_sbsc_casino_event_reward_popup) return false;
            return true;
        }
        public bool IsRewardFlagIgnored(ref P_ME_Coupon_Reward_RES other, bool option = false )
        {
            if ( other == null )  return true;
            if (err_cd != other.err_cd) return true;
            if (coupon_code != other.coupon_code) return true;
            if (is_sbsc_casino_event_reward_popup != other.is_sbsc_casino_event_reward_popup) return false;
            return false;
        }
        /// <summary>
        /// Null gives false, and so does any difference in err_cd, coupon_code or the popup flag.
        /// reward_list is not compared, so two responses with equal scalars but different rewards
        /// return true.
        /// </summary>
        public bool IsFullyEqualCouponResponse(ref P_ME_Coupon_Reward_RES other, bool option = false )
        {
            if ( other == null )  return false;
            if (err_cd != other.err_cd) return false;
            if (coupon_code != other.coupon_code) return false;
            if (is_sbsc_casino_event_reward_popup != other.is_sbsc_casino_event_reward_popup) return false;
            return true;
        }
        /// <summary>
        /// Writes the three scalar fields and then the reward list through the generic list helper.
        /// The list goes last, matching the read order, so the variable-length part follows the
        /// fixed-position fields.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList buffer)
        {
            if (!tortenia.pk_encoder.write_int( buffer, (int)err_cd))return false;
            if (!tortenia.pk_encoder.write_string( buffer, coupon_code))return false;
            if (!tortenia.pk_encoder.write_bool( buffer, is_sbsc_casino_event_reward_popup))return false;
            if (!tortenia.pk_encoder.write_list<ClubPackets.P_Coupon_Reward>( buffer, reward_list))return false;
            return true;
        }
        /// <summary>
        /// True for a null other or when err_cd or coupon_code differs. A difference only in the
        /// popup flag returns false, the same result as full equality, so the flag never affects
        /// the outcome.
        /// </summary>
        public bool IsNullOrCodeDiffering(ref P_ME_Coupon_Reward_RES other, bool option = false )
        {
            if ( other == null )  return true;
            if (err_cd != other.err_cd) return true;
            if (coupon_code != other.coupon_code) return true;
            if (is_sbsc_casino_event_reward_popup != other.is_sbsc_casino_event_reward_popup) return false;
            return false;
        }
        /// <summary>
        /// Gives the same result as IsPopupFlagDiffering for every input: true only when err_cd and
        /// coupon_code match and the popup flag alone differs.
        /// </summary>
        public bool IsPopupAndErrorDiffering(ref P_ME_Coupon_Reward_RES other, bool option = false )
        {
            if ( other == null )  return false;
            if (err_cd != other.err_cd) return false;
            if (coupon_code != other.coupon_code) return false;
            if (is_sbsc_casino_event_reward_popup != other.is_sbsc_casino_event_reward_popup) return true;
            return false;
        }
        /// <summary>
        /// Decodes result code, coupon code, popup flag and then the reward list. Because the list
        /// is last, a truncated list fails either inside read_list or at the length check below,
        /// not in an earlier field.
        /// </summary>
        public override bool ReadContent( byte[] data, ref int offset)
        {

            if (!tortenia.pk_encoder.read_int<ErrorCode2>(ref err_cd, data, ref offset)) return false ;
            if (!tortenia.pk_encoder.read_string(ref coupon_code,data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_bool(ref is_sbsc_casino_event_reward_popup,data, ref offset)) return false;
            if (!tortenia.pk_encoder.read_list<ClubPackets.P_Coupon_Reward>(ref reward_list,data, ref offset)) return false;
            // The same end-of-buffer guard as the other readers, applied after the list so its
            // encoded length also counts toward the total.
            if (data.Length < offset)return false ;

            return true;
        }
        /// <summary>
        /// Marks the packet as a response, binds it to ME_Coupon_Reward_RES and starts both the
        /// code and the list non-null, so WriteContent on a fresh instance encodes an empty code
        /// and an empty list.
        /// </summary>
        public P_ME_Coupon_Reward_RES()
        {
            _pk_type = tortenia._e_packet_type.Res;
            this.set(ProfileMessages.ME_Coupon_Reward_RES);
            coupon_code = "";
            reward_list = new System.Collections.Generic.List<ClubPackets.P_Coupon_Reward>();
        }
    }
    [Serializable]
    public partial class P_ME_TDollar_History_REQ : tortenia.pk_encoder
    {
        public int view_uid; // c_int ( 4 ) 
        /// <summary>
        /// An enum value one byte wide on the wire, per its width comment. The compare methods
        /// check it with != against the other instance's value.
        /// </summary>
        public PrizeState ft_history_ty; // c_uint8 ( 1 ) 
        public int s_idx; // c_int ( 4 ) 
        public int page_size; // c_int ( 4 ) 
        public long db_start_idx; // c_int64 ( 8 ) 
        public bool IsHistoryQueryEqual(ref P_ME_TDollar_History_REQ other, bool option = false )
        {
            if ( other == null )  return false;
            if (view_uid != other.view_uid) return true;
            if (ft_history_ty != other.ft_history_ty) return false;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return true;
            if (db_start_idx != other.db_start_idx) return false;
            return true;
        }
        public bool IsHistoryQueryDiffering(ref P_ME_TDollar_History_REQ other, bool option = false )
        {
            if ( other == null )  return false;
            if (view_uid != other.view_uid) return false;
            if (ft_history_ty != other.ft_history_ty) return true;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return true;
            if (db_start_idx != other.db_start_idx) return true;
            return false;
        }
        /// <summary>
        /// Strict equality over all five query fields, in declaration order. Null or the first
        /// differing field returns false, and true comes only when view_uid, ft_history_ty, s_idx,
        /// page_size and db_start_idx all match.
        /// </summary>
        public bool IsAllHistoryFieldsEqual(ref P_ME_TDollar_History_REQ other, bool option = false )
        {
            if ( other == null )  return false;
            if (view_uid != other.view_uid) return false;
            if (ft_history_ty != other.ft_history_ty) return false;
            if (s_idx != other.s_idx) return false;
            if (page_size != other.page_size) return false;
            if (db_start_idx != other.db_start_idx) return false;
            return true;
        }
        public bool IsHistoryPagingDiffering(ref P_ME_TDollar_History_REQ other, bool option = false )
        {
            if ( other == null )  return true;
            if (view_uid != other.view_uid) return false;
            if (ft_history_ty != other.ft_history_ty) return true;
            if (s_idx != other.s_idx) return true;
            if (page_size != other.page_size) return false;
            if (db_start_idx != other.db_start_idx) return false;
            return true;
        }
    }
    #endregion
}

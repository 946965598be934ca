/*
 * Defines the profile packets nested in ClubPackets2: a request and a response for another
 * player's profile, a response (with comparison helpers for the matching request) for the caller's
 * own profile, and a request and a response for SmartHud nickname history. Each class derives from
 * pk_encoder and moves its fields through the base class read_* and write_* helpers in a fixed
 * order, passing the buffer offset by ref so each read starts where the previous one stopped. The
 * order in ReadContent must match the order in WriteContent and the peer's encoding, or every
 * later field is misread. The remaining methods compare two instances field by field, returning
 * early at the first field that settles the answer.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using tortenia;

public partial class ClubPackets2 { 

    /**********************************************************/
    //상대프로필 가져오기 REQ
    [Serializable]
    public class P_Profile_Player_Get_REQ : pk_encoder {
       
        /// <summary>
        /// First field on the wire in both directions. Moving it, or any field, means changing
        /// ReadContent and WriteContent together.
        /// </summary>
        public bool is_user_membership;
        public long opponent_user_no;
        /// <summary>
        /// Read with read_ushort and written through a ushort cast, so only values from 0 to 65535
        /// survive a round trip unchanged.
        /// </summary>
        public TableTypeId si_no;
        /// <summary>
        /// Travels as a single byte through read_byte and a byte cast in WriteContent, so only
        /// values 0 to 255 round-trip.
        /// </summary>
        public LevelStage satellite_stage;


        //상대프로필 가져오기 REQ(Constructor)
        public P_Profile_Player_Get_REQ() {
            // Marks this object as a request. set then receives the request identifier; the RES
            // class below pairs with it by using _e_packet_type.Res and Profile_Player_Get_RES.
            _pk_type = _e_packet_type.Req;

            set(Profile_Player_Get_REQ);
        }

        public bool  CompareMembershipFirstPlayer(ref P_Profile_Player_Get_REQ pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return true; }
           if( is_user_membership != pktdata.is_user_membership ) { return false; }
           if( opponent_user_no != pktdata.opponent_user_no ) { return true; }
           if( si_no != pktdata.si_no ) { return true; }
           if( satellite_stage != pktdata.satellite_stage ) { return true; }
           return false;
        }

        public bool  CompareServerOnlyPlayer(ref P_Profile_Player_Get_REQ pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return true; }
           if( is_user_membership != pktdata.is_user_membership ) { return false; }
           if( opponent_user_no != pktdata.opponent_user_no ) { return false; }
           if( si_no != pktdata.si_no ) { return true; }
           if( satellite_stage != pktdata.satellite_stage ) { return false; }
           return false;
        }

        /// <summary>
        /// Equality check: returns false for null or at the first of the four wire fields that
        /// differs, and true only when all four match.
        /// </summary>
        public bool  IsSamePlayerGetReq(ref P_Profile_Player_Get_REQ pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return false; }
           if( is_user_membership != pktdata.is_user_membership ) { return false; }
           if( opponent_user_no != pktdata.opponent_user_no ) { return false; }
           if( si_no != pktdata.si_no ) { return false; }
           if( satellite_stage != pktdata.satellite_stage ) { return false; }
           return true;
        }

        public bool  CompareOpponentThenServer(ref P_Profile_Player_Get_REQ pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return false; }
           if( is_user_membership != pktdata.is_user_membership ) { return false; }
           if( opponent_user_no != pktdata.opponent_user_no ) { return true; }
           if( si_no != pktdata.si_no ) { return false; }
           if( satellite_stage != pktdata.satellite_stage ) { return true; }
           return true;
        }

        public bool  CompareOpponentOrStage(ref P_Profile_Player_Get_REQ pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return true; }
           if( is_user_membership != pktdata.is_user_membership ) { return false; }
           if( opponent_user_no != pktdata.opponent_user_no ) { return true; }
           if( si_no != pktdata.si_no ) { return false; }
           if( satellite_stage != pktdata.satellite_stage ) { return true; }
           return true;
        }

        public bool  CompareOpponentOnly(ref P_Profile_Player_Get_REQ pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return true; }
           if( is_user_membership != pktdata.is_user_membership ) { return true; }
           if( opponent_user_no != pktdata.opponent_user_no ) { return false; }
           if( si_no != pktdata.si_no ) { return true; }
           return true;
        }

        /// <summary>
        /// Reads bool, long, ushort and byte in exactly the order WriteContent writes them. Each
        /// helper advances offset, and the first helper that returns false makes the whole read
        /// fail; fields read before that point keep their new values.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset) {
            if (false == read_bool(ref is_user_membership, buffer, ref offset)) { return false; }
            if (false == read_long(ref opponent_user_no, buffer, ref offset)) { return false; }
            if (false == read_ushort(ref si_no, buffer, ref offset)) { return false; }
            if (false == read_byte(ref satellite_stage, buffer, ref offset)) { return false; }
            // Rejects an offset that has run past the buffer's end. For example, a 10-byte buffer
            // left at offset 12 fails. Trailing bytes are accepted: offset 8 in a 10-byte buffer
            // passes.
            if (false == (buffer.Length >= offset)) { return false; };
            return true;
        }

        /// <summary>
        /// Mirrors ReadContent's field order. Writing stops and returns false at the first helper
        /// that fails, so arrOut may already hold the earlier fields.
        /// </summary>
        public override bool WriteContent(ArrayList arrOut) {
            if (false == write_bool(arrOut, is_user_membership)) { return false; }
            if (false == write_long(arrOut, opponent_user_no)) { return false; }
            // The enum is narrowed for the wire. In the default unchecked context, a value above
            // 65535 would wrap; for example, 65537 would go out as 1.
            if (false == write_ushort(arrOut, (ushort)si_no)) { return false; }
            if (false == write_byte(arrOut, (byte)satellite_stage)) { return false; }
            return true;
        }
    }


    /**********************************************************/
    //상대프로필 가져오기 RES
    [Serializable]
    public class P_Profile_Player_Get_RES : pk_encoder {
       
        /// <summary>
        /// Sent first, ahead of the echoed request fields, and cast to int in WriteContent and read
        /// back with read_int.
        /// </summary>
        public ErrorCode err_cd;
        /// <summary>
        /// These four fields mirror the request's fields, in the same relative order.
        /// </summary>
        public bool is_user_membership;
        public long opponent_user_no;
        public TableTypeId si_no;
        public LevelStage satellite_stage;
        /// <summary>
        /// Carried as a wide string via read_wstring and write_wstring, between the scalar fields
        /// and the lists.
        /// </summary>
        public string note;
        /// <summary>
        /// The four lists follow the note in the order stat, smartHud_stat, smartHud_ring,
        /// smartHud_tour, and each one is handled by read_list or write_list.
        /// </summary>
        public List<PokerMessages.P_Profile_Player_Statistics> stat;
        public List<PokerMessages.P_Profile_SmartHud_Stat> smartHud_stat;
        public List<PokerMessages.P_Profile_SmartHud_Ring> smartHud_ring;
        public List<PokerMessages.P_Profile_SmartHud_Tour> smartHud_tour;


        /// <summary>
        /// Returns true only when err_cd, the four echoed fields and note all match. note is
        /// compared by string content. None of the four lists is compared, so two responses with
        /// different statistics still count as the same.
        /// </summary>
        public bool  IsSamePlayerGetRes(ref P_Profile_Player_Get_RES pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return false; }
           if( err_cd != pktdata.err_cd ) { return false; }
           if( is_user_membership != pktdata.is_user_membership ) { return false; }
           if( opponent_user_no != pktdata.opponent_user_no ) { return false; }
           if( si_no != pktdata.si_no ) { return false; }
           if( satellite_stage != pktdata.satellite_stage ) { return false; }
           if( note != pktdata.note ) { return false; }
           return true;
        }

        /// <summary>
        /// Reads an int, bool, long, ushort, byte, wide string and then four lists. The order must
        /// stay in step with WriteContent. A failure at any step returns false immediately and
        /// leaves the later fields untouched.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset) {
            if (false == read_int(ref err_cd, buffer, ref offset)) { return false; }
            if (false == read_bool(ref is_user_membership, buffer, ref offset)) { return false; }
            if (false == read_long(ref opponent_user_no, buffer, ref offset)) { return false; }
            if (false == read_ushort(ref si_no, buffer, ref offset)) { return false; }
            if (false == read_byte(ref satellite_stage, buffer, ref offset)) { return false; }
            if (false == read_wstring(ref note, buffer, ref offset)) { return false; }
            if (false == read_list(ref stat, buffer, ref offset)) { return false; }
            if (false == read_list(ref smartHud_stat, buffer, ref offset)) { return false; }
            if (false == read_list(ref smartHud_ring, buffer, ref offset)) { return false; }
            if (false == read_list(ref smartHud_tour, buffer, ref offset)) { return false; }
            // Same end check as the request: offset may equal the buffer length but may not exceed
            // it, and leftover bytes are not an error.
            if (false == (buffer.Length >= offset)) { return false; };
            return true;
        }

        public bool  CompareNoteAndServer(ref P_Profile_Player_Get_RES pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return false; }
           if( err_cd != pktdata.err_cd ) { return true; }
           if( is_user_membership != pktdata.is_user_membership ) { return true; }
           if( opponent_user_no != pktdata.opponent_user_no ) { return false; }
           if( si_no != pktdata.si_no ) { return true; }
           if( satellite_stage != pktdata.satellite_stage ) { return true; }
           if( note != pktdata.note ) { return true; }
           return false;
        }

        public bool  CompareErrorAndOpponent(ref P_Profile_Player_Get_RES pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return false; }
           if( err_cd != pktdata.err_cd ) { return true; }
           if( is_user_membership != pktdata.is_user_membership ) { return false; }
           if( opponent_user_no != pktdata.opponent_user_no ) { return true; }
           if( si_no != pktdata.si_no ) { return true; }
           if( satellite_stage != pktdata.satellite_stage ) { return true; }
           if( note != pktdata.note ) { return false; }
           return false;
        }

        //상대프로필 가져오기 RES(Constructor)
        public P_Profile_Player_Get_RES() {
            // Sets the response kind and identifier, then gives note an empty string and each list
            // a new empty instance. A freshly built response therefore has empty values rather
            // than null ones before it is written or filled by read_list.
            _pk_type = _e_packet_type.Res;

            set(Profile_Player_Get_RES);
            note = "";
            stat = new List<PokerMessages.P_Profile_Player_Statistics>();
            smartHud_stat = new List<PokerMessages.P_Profile_SmartHud_Stat>();
            smartHud_ring = new List<PokerMessages.P_Profile_SmartHud_Ring>();
            smartHud_tour = new List<PokerMessages.P_Profile_SmartHud_Tour>();
        }

        public bool  CompareNoteAndStage(ref P_Profile_Player_Get_RES pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return true; }
           if( err_cd != pktdata.err_cd ) { return false; }
           if( is_user_membership != pktdata.is_user_membership ) { return true; }
           if( opponent_user_no != pktdata.opponent_user_no ) { return true; }
           if( si_no != pktdata.si_no ) { return false; }
           if( satellite_stage != pktdata.satellite_stage ) { return false; }
           if( note != pktdata.note ) { return false; }
           return true;
        }

        /// <summary>
        /// Writes the same ten fields in the same order ReadContent expects. err_cd is cast to int
        /// and the two enums are narrowed to ushort and byte.
        /// </summary>
        public override bool WriteContent(ArrayList arrOut) {
            if (false == write_int(arrOut, (int)err_cd)) { return false; }
            if (false == write_bool(arrOut, is_user_membership)) { return false; }
            if (false == write_long(arrOut, opponent_user_no)) { return false; }
            if (false == write_ushort(arrOut, (ushort)si_no)) { return false; }
            if (false == write_byte(arrOut, (byte)satellite_stage)) { return false; }
            if (false == write_wstring(arrOut, note)) { return false; }
            if (false == write_list(arrOut, stat)) { return false; }
            if (false == write_list(arrOut, smartHud_stat)) { return false; }
            if (false == write_list(arrOut, smartHud_ring)) { return false; }
            if (false == write_list(arrOut, smartHud_tour)) { return false; }
            return true;
        }
    }                        


    /**********************************************************/
    //내 프로필 정보 취득 REQ
    public partial class P_Profile_Self_Get_REQ : pk_encoder {

        public bool  CompareMembershipThenServer(ref P_Profile_Self_Get_REQ pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return false; }
           if( is_user_membership != pktdata.is_user_membership ) { return true; }
           if( si_no != pktdata.si_no ) { return true; }
           if( satellite_stage != pktdata.satellite_stage ) { return false; }
           return true;
        }

        public bool  CompareInvertedStage(ref P_Profile_Self_Get_REQ pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return false; }
           if( is_user_membership != pktdata.is_user_membership ) { return true; }
           if( si_no != pktdata.si_no ) { return false; }
           if( satellite_stage != pktdata.satellite_stage ) { return true; }
           return false;
        }

        public bool  CompareMembershipAndServer(ref P_Profile_Self_Get_REQ pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return false; }
           if( is_user_membership != pktdata.is_user_membership ) { return true; }
           if( si_no != pktdata.si_no ) { return true; }
           if( satellite_stage != pktdata.satellite_stage ) { return false; }
           return false;
        }

        public bool  CompareMembershipOrServer(ref P_Profile_Self_Get_REQ pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return false; }
           if( is_user_membership != pktdata.is_user_membership ) { return false; }
           if( si_no != pktdata.si_no ) { return false; }
           if( satellite_stage != pktdata.satellite_stage ) { return false; }
           return false;
        }

        public bool  CompareServerOnly(ref P_Profile_Self_Get_REQ pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return false; }
           if( is_user_membership != pktdata.is_user_membership ) { return true; }
           if( si_no != pktdata.si_no ) { return true; }
           if( satellite_stage != pktdata.satellite_stage ) { return false; }
           return false;
        }

        /// <summary>
        /// Returns false for null or a different membership flag. With membership equal, it returns
        /// true when si_no or satellite_stage differs, and false when both match.
        /// </summary>
        public bool  CompareServerThenStage(ref P_Profile_Self_Get_REQ pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return false; }
           if( is_user_membership != pktdata.is_user_membership ) { return false; }
           if( si_no != pktdata.si_no ) { return true; }
           if( satellite_stage != pktdata.satellite_stage ) { return true; }
           return false;
        }

        /// <summary>
        /// Once pktdata is non-null, every path returns true whatever the field values; only a null
        /// argument gives false.
        /// </summary>
        public bool  CompareAlwaysTrueStage(ref P_Profile_Self_Get_REQ pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return false; }
           if( is_user_membership != pktdata.is_user_membership ) { return true; }
           if( si_no != pktdata.si_no ) { return true; }
           if( satellite_stage != pktdata.satellite_stage ) { return true; }
           return true;
        }
    }


    /**********************************************************/
    //내 프로필 정보 취득 RES
    [Serializable]
    public class P_Profile_Self_Get_RES : pk_encoder {
       
        /// <summary>
        /// First on the wire, read as an int and written through an int cast.
        /// </summary>
        public ErrorCode err_cd;
        public bool is_user_membership;
        public TableTypeId si_no;
        public LevelStage satellite_stage;
        /// <summary>
        /// Unlike the player response, there is no opponent number here. The long chip count sits
        /// after satellite_stage and before the lists.
        /// </summary>
        public long club_chip;

        /// <summary>
        /// overall_stat and session_stat share an element type, so only their position on the wire
        /// tells them apart: overall is written and read first.
        /// </summary>
        public List<PokerMessages.P_Profile_Self_Statistics> overall_stat;
        public List<PokerMessages.P_Profile_Self_Statistics> session_stat;
        public List<PokerMessages.P_Profile_Self_SmartHud_Stat> smartHud_stat;
        public List<PokerMessages.P_Profile_SmartHud_Ring> smartHud_ring;
        public List<PokerMessages.P_Profile_SmartHud_Tour> smartHud_tour;


        //내 프로필 정보 취득 RES(Constructor)
        public P_Profile_Self_Get_RES() {
            // Sets the response kind and identifier. Each of the five lists starts empty, so it is
            // non-null before WriteContent or read_list touches it.
            _pk_type = _e_packet_type.Res;

            set(Profile_Self_Get_RES);

            overall_stat = new List<PokerMessages.P_Profile_Self_Statistics>();
            session_stat = new List<PokerMessages.P_Profile_Self_Statistics>();
            smartHud_stat = new List<PokerMessages.P_Profile_Self_SmartHud_Stat>();
            smartHud_ring = new List<PokerMessages.P_Profile_SmartHud_Ring>();
            smartHud_tour = new List<PokerMessages.P_Profile_SmartHud_Tour>();
        }

        public bool  CompareErrorAndMembership(ref P_Profile_Self_Get_RES pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return false; }
           if( err_cd != pktdata.err_cd ) { return false; }
           if( is_user_membership != pktdata.is_user_membership ) { return false; }
           if( si_no != pktdata.si_no ) { return false; }
           if( satellite_stage != pktdata.satellite_stage ) { return true; }
           if( club_chip == pktdata.club_chip ) { return true; }
           return true;
        }

        /// <summary>
        /// Reads int, bool, ushort, byte and long, then the five lists in the order overall,
        /// session, smartHud_stat, smartHud_ring, smartHud_tour. Any failing helper ends the read
        /// with false.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset) {
            if (false == read_int(ref err_cd, buffer, ref offset)) { return false; }
            if (false == read_bool(ref is_user_membership, buffer, ref offset)) { return false; }
            if (false == read_ushort(ref si_no, buffer, ref offset)) { return false; }
            if (false == read_byte(ref satellite_stage, buffer, ref offset)) { return false; }
            if (false == read_long(ref club_chip, buffer, ref offset)) { return false; }
            if (false == read_list(ref overall_stat, buffer, ref offset)) { return false; }
            if (false == read_list(ref session_stat, buffer, ref offset)) { return false; }
            if (false == read_list(ref smartHud_stat, buffer, ref offset)) { return false; }
            if (false == read_list(ref smartHud_ring, buffer, ref offset)) { return false; }
            if (false == read_list(ref smartHud_tour, buffer, ref offset)) { return false; }
            // Fails only when the reads have pushed offset beyond buffer.Length; for example, a
            // 40-byte buffer left at offset 41 is rejected.
            if (false == (buffer.Length >= offset)) { return false; };
            return true;
        }

        public bool  CompareChipsAndStage(ref P_Profile_Self_Get_RES pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return false; }
           if( err_cd != pktdata.err_cd ) { return true; }
           if( is_user_membership != pktdata.is_user_membership ) { return true; }
           if( si_no != pktdata.si_no ) { return true; }
           if( satellite_stage != pktdata.satellite_stage ) { return false; }
           if( club_chip != pktdata.club_chip ) { return true; }
           return false;
        }

        public bool  CompareErrorAndServer(ref P_Profile_Self_Get_RES pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return false; }
           if( err_cd != pktdata.err_cd ) { return false; }
           if( is_user_membership != pktdata.is_user_membership ) { return true; }
           if( si_no != pktdata.si_no ) { return false; }
           if( satellite_stage != pktdata.satellite_stage ) { return false; }
           if( club_chip != pktdata.club_chip ) { return true; }
           return false;
        }

        /// <summary>
        /// Must stay in the same field order as ReadContent. Enums are narrowed to int, ushort and
        /// byte for the wire, and the first failed write returns false.
        /// </summary>
        public override bool WriteContent(ArrayList arrOut) {
            if (false == write_int(arrOut, (int)err_cd)) { return false; }
            if (false == write_bool(arrOut, is_user_membership)) { return false; }
            if (false == write_ushort(arrOut, (ushort)si_no)) { return false; }
            if (false == write_byte(arrOut, (byte)satellite_stage)) { return false; }
            if (false == write_long(arrOut, club_chip)) { return false; }
            if (false == write_list(arrOut, overall_stat)) { return false; }
            if (false == write_list(arrOut, session_stat)) { return false; }
            if (false == write_list(arrOut, smartHud_stat)) { return false; }
            if (false == write_list(arrOut, smartHud_ring)) { return false; }
            if (false == write_list(arrOut, smartHud_tour)) { return false; }
            return true;
        }

        /// <summary>
        /// Returns true only when all five scalar fields match. None of the five lists is compared;
        /// a null argument returns false.
        /// </summary>
        public bool  IsSameSelfGetRes(ref P_Profile_Self_Get_RES pktdata, bool bCheckValue = false) {
            if( null == pktdata ) { return false; }
           if( err_cd != pktdata.err_cd ) { return false; }
           if( is_user_membership != pktdata.is_user_membership ) { return false; }
           if( si_no != pktdata.si_no ) { return false; }
           if( satellite_stage != pktdata.satellite_stage ) { return false; }
           if( club_chip != pktdata.club_chip ) { return false; }
           return true;
        }
    }

    /** SmartHud 닉네임 히스토리 **/
    [Serializable]
    public class P_Profile_SmartHud_Nickname_HST_REQ : pk_encoder {
        /// <summary>
        /// The only field of this request, written and read as a long.
        /// </summary>
        public long target_user_no;

        /// <summary>
        /// Marks the packet as a request and gives set its identifier; this class has no other
        /// state to initialise.
        /// </summary>
        public P_Profile_SmartHud_Nickname_HST_REQ() {
            _pk_type = _e_packet_type.Req;
            set(Profile_SmartHud_Nickname_HST_REQ);

        }

        /// <summary>
        /// Writes the single long; a failure in write_long is passed back as false.
        /// </summary>
        public override bool WriteContent(ArrayList arrOut) {
            if (false == write_long(arrOut, target_user_no)) { return false; }
            return true;
        }

        /// <summary>
        /// Reads one long, then applies the same bound check as the other packets: offset may reach
        /// buffer.Length but not pass it.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset) {
            if (false == read_long(ref target_user_no, buffer, ref offset)) { return false; }
            if (false == (buffer.Length >= offset)) { return false; };
            return true;
        }

        public bool CompareTargetAlwaysFalse(ref P_Profile_SmartHud_Nickname_HST_REQ pktdata, bool bCheckValue = false) {
            if (null == pktdata) { return false; }
            if (target_user_no != pktdata.target_user_no) { return false; }
            return false;
        }

        /// <summary>
        /// Returns true only when pktdata is non-null and holds the same target_user_no; otherwise
        /// it returns false.
        /// </summary>
        public bool CompareTargetStrict(ref P_Profile_SmartHud_Nickname_HST_REQ pktdata, bool bCheckValue = false) {
            if (null == pktdata) { return false; }
            if (target_user_no != pktdata.target_user_no) { return false; }
            return true;
        }

        public bool CompareTargetNever(ref P_Profile_SmartHud_Nickname_HST_REQ pktdata, bool bCheckValue = false) {
            if (null == pktdata) { return false; }
            if (target_user_no != pktdata.target_user_no) { return false; }
            return false;
        }

        /// <summary>
        /// Gives the opposite result of CompareTargetStrict: true for null or a different target,
        /// and false when the targets match.
        /// </summary>
        public bool CompareTargetInverted(ref P_Profile_SmartHud_Nickname_HST_REQ pktdata, bool bCheckValue = false) {
            if (null == pktdata) { return true; }
            if (target_user_no != pktdata.target_user_no) { return true; }
            return false;
        }

        /// <summary>
        /// Same checks and results as CompareTargetStrict.
        /// </summary>
        public bool CompareTargetPlain(ref P_Profile_SmartHud_Nickname_HST_REQ pktdata, bool bCheckValue = false) {
            if (null == pktdata) { return false; }
            if (target_user_no != pktdata.target_user_no) { return false; }
            return true;
        }

        public bool CompareTargetFalseFlag(ref P_Profile_SmartHud_Nickname_HST_REQ pktdata, bool bCheckValue = false) {
            if (null == pktdata) { return false; }
            if (target_user_no != pktdata.target_user_no) { return false; }
            return false;
        }

        /// <summary>
        /// Equality on the single field: false for null or a different target_user_no, true
        /// otherwise. It matches CompareTargetStrict for every input.
        /// </summary>
        public bool IsSameNicknameReq(ref P_Profile_SmartHud_Nickname_HST_REQ pktdata, bool bCheckValue = false) {
            if (null == pktdata) { return false; }
            if (target_user_no != pktdata.target_user_no) { return false; }
            return true;
        }

        public bool CompareTargetAlt(ref P_Profile_SmartHud_Nickname_HST_REQ pktdata, bool bCheckValue = false) {
            if (null == pktdata) { return false; }
            if (target_user_no != pktdata.target_user_no) { return false; }
            return false;
        }

        /// <summary>
        /// Both paths return true, so the result is true for any argument, null included.
        /// </summary>
        public bool CompareTargetNullTrue(ref P_Profile_SmartHud_Nickname_HST_REQ pktdata, bool bCheckValue = false) {
            if (null == pktdata) { return true; }
            return true;
        }

        /// <summary>
        /// Each of the three returns yields true, so the target comparison never changes the
        /// result.
        /// </summary>
        public bool CompareTargetNullOrTrue(ref P_Profile_SmartHud_Nickname_HST_REQ pktdata, bool bCheckValue = false) {
            if (null == pktdata) { return true; }
            if (target_user_no != pktdata.target_user_no) { return true; }
            return true;
        }
    }

    [Serializable]
    public partial class P_Profile_SmartHud_Nickname_HST_RES : pk_encoder {
        /// <summary>
        /// Read first with read_int, before the target number and the history list.
        /// </summary>
        public ErrorCode err_cd;

        public long target_user_no;
        /// <summary>
        /// The history entries follow target_user_no on the wire and are filled through read_list.
        /// </summary>
        public List<PokerMessages.P_SmartHud_Change_Nickname> datas;
       
        public bool CompareErrorThenFalse(ref P_Profile_SmartHud_Nickname_HST_RES pktdata, bool bCheckValue = false) {
            if (null == pktdata) { return true; }
            if (err_cd != pktdata.err_cd) { return false; }
            if (target_user_no != pktdata.target_user_no) { return false; }
            return false;
        }

        /// <summary>
        /// Reports a difference: true for null or when err_cd or target_user_no differs, and false
        /// only when both match.
        /// </summary>
        public bool CompareAllFields(ref P_Profile_SmartHud_Nickname_HST_RES pktdata, bool bCheckValue = false) {
            if (null == pktdata) { return true; }
            if (err_cd != pktdata.err_cd) { return true; }
            if (target_user_no != pktdata.target_user_no) { return true; }
            return false;
        }

        public bool CompareErrorTargetFalse(ref P_Profile_SmartHud_Nickname_HST_RES pktdata, bool bCheckValue = false) {
            if (null == pktdata) { return false; }
            if (err_cd != pktdata.err_cd) { return false; }
            if (target_user_no != pktdata.target_user_no) { return false; }
            return false;
        }

        public bool CompareErrorOrTarget(ref P_Profile_SmartHud_Nickname_HST_RES pktdata, bool bCheckValue = false) {
            if (null == pktdata) { return false; }
            if (err_cd != pktdata.err_cd) { return true; }
            if (target_user_no != pktdata.target_user_no) { return true; }
            return true;
        }

        public bool CompareErrorOrTrue(ref P_Profile_SmartHud_Nickname_HST_RES pktdata, bool bCheckValue = false) {
            if (null == pktdata) { return true; }
            if (err_cd != pktdata.err_cd) { return true; }
            if (target_user_no != pktdata.target_user_no) { return true; }
            return true;
        }

        /// <summary>
        /// Returns true when err_cd and target_user_no both match. The datas list is not compared,
        /// and a null argument gives false.
        /// </summary>
        public bool IsSameNicknameRes(ref P_Profile_SmartHud_Nickname_HST_RES pktdata, bool bCheckValue = false) {
            if (null == pktdata) { return false; }
            if (err_cd != pktdata.err_cd) { return false; }
            if (target_user_no != pktdata.target_user_no) { return false; }
            return true;
        }

        /// <summary>
        /// Reads int, long and then the list, in that order, and stops with false at the first
        /// failing helper. The final check only rejects an offset beyond the buffer's end.
        /// </summary>
        public override bool ReadContent(byte[] buffer, ref int offset) {
            if (false == read_int(ref err_cd, buffer, ref offset)) { return false; }
            if (false == read_long(ref target_user_no, buffer, ref offset)) { return false; }
            if (false == read_list(ref datas, buffer, ref offset)) { return false; }
            if (false == (buffer.Length >= offset)) { return false; };
            return true;
        }
    }

}

/*
 * Defines the message identifiers for one packet group and two message classes that turn their
 * fields into bytes and back. Each identifier is built by passing group 91 and a per-message code
 * to BitConversionHelper.MAKE_WDORD; the codes come in small numbered blocks (1001–1005,
 * 1021–1029, 1031–1035 and so on up to 3001–3002). Each packet class sets its packet kind and
 * identifier in its constructor. ReadContent then takes fields from a byte buffer in a fixed
 * order, advancing a shared offset, and WriteContent appends the same fields in the same order to
 * an ArrayList. IsIdenticalTo compares two instances field by field, so the read order, the write
 * order and the comparison list must all be changed together.
 */
using System;
using System.Collections;

public partial class LiveTourPackets 
{
    public LiveTourPackets() { }

    /// <summary>
    /// Logs which read failed and returns false, so that ReadContent can return fail("...").
    /// </summary>
    static bool fail(string step)
    {
        // The step text goes to the Unity console as a warning rather than an exception, and the
        // method gives back false in every case, so a failing read can log and end the read chain
        // in one statement.
        UnityEngine.Debug.LogWarning(step);
        return false;
    }

    /// <summary>
    /// These are static fields set once when the class is first used. The packet constructors pass
    /// them to base.set, so changing a code here changes the identifier that every new instance of
    /// the matching packet carries.
    /// </summary>
    public static uint MTT_Lists_Start_REQ = BitConversionHelper.MAKE_WDORD(91, 1001);
    public static uint MTT_Lists_Start_RES = BitConversionHelper.MAKE_WDORD(91, 1002);
    public static uint MTT_Lists_Update_INFO = BitConversionHelper.MAKE_WDORD(91, 1003);
    public static uint MTT_Lists_End_REQ = BitConversionHelper.MAKE_WDORD(91, 1004);
    public static uint MTT_Lists_End_RES = BitConversionHelper.MAKE_WDORD(91, 1005);
    public static uint MTT_Registration_REQ = BitConversionHelper.MAKE_WDORD(91, 1021);
    public static uint MTT_Registration_RES = BitConversionHelper.MAKE_WDORD(91, 1022);
    public static uint MTT_Registration_Cancel_REQ = BitConversionHelper.MAKE_WDORD(91, 1023);
    public static uint MTT_Registration_Cancel_RES = BitConversionHelper.MAKE_WDORD(91, 1024);
    public static uint MTT_Registration_Before_REQ = BitConversionHelper.MAKE_WDORD(91, 1025);
    public static uint MTT_Registration_Before_RES = BitConversionHelper.MAKE_WDORD(91, 1026);
    public static uint MTT_Autho_Buyin_Registration_REQ = BitConversionHelper.MAKE_WDORD(91, 1027);
    public static uint MTT_Autho_Buyin_Registration_RES = BitConversionHelper.MAKE_WDORD(91, 1028);
    public static uint MTT_Registration_INFO = BitConversionHelper.MAKE_WDORD(91, 1029);
    public static uint MTT_Detail_Info_Start_REQ = BitConversionHelper.MAKE_WDORD(91, 1031);
    public static uint MTT_Detail_Info_Start_RES = BitConversionHelper.MAKE_WDORD(91, 1032);
    public static uint MTT_Detail_Change_INFO = BitConversionHelper.MAKE_WDORD(91, 1033);
    public static uint MTT_Detail_Info_End_REQ = BitConversionHelper.MAKE_WDORD(91, 1034);
    public static uint MTT_Detail_Info_End_RES = BitConversionHelper.MAKE_WDORD(91, 1035);
    public static uint MTT_State_Start_REQ = BitConversionHelper.MAKE_WDORD(91, 1041);
    public static uint MTT_State_Start_RES = BitConversionHelper.MAKE_WDORD(91, 1042);
    public static uint MTT_State_Change_INFO = BitConversionHelper.MAKE_WDORD(91, 1043);
    public static uint MTT_State_End_REQ = BitConversionHelper.MAKE_WDORD(91, 1044);
    public static uint MTT_State_End_RES = BitConversionHelper.MAKE_WDORD(91, 1045);
    /// <summary>
    /// The 1041, 1051, 1061 and 1091 blocks each use five consecutive codes ending in 1 to 5, the
    /// same layout as the 1001 and 1031 blocks.
    /// </summary>
    public static uint MTT_Players_Start_REQ = BitConversionHelper.MAKE_WDORD(91, 1051);
    public static uint MTT_Players_Start_RES = BitConversionHelper.MAKE_WDORD(91, 1052);
    public static uint MTT_Players_Change_INFO = BitConversionHelper.MAKE_WDORD(91, 1053);
    public static uint MTT_Players_End_REQ = BitConversionHelper.MAKE_WDORD(91, 1054);
    public static uint MTT_Players_End_RES = BitConversionHelper.MAKE_WDORD(91, 1055);
    public static uint MTT_Tables_Start_REQ = BitConversionHelper.MAKE_WDORD(91, 1061);
    public static uint MTT_Tables_Start_RES = BitConversionHelper.MAKE_WDORD(91, 1062);
    public static uint MTT_Tables_Change_INFO = BitConversionHelper.MAKE_WDORD(91, 1063);
    public static uint MTT_Tables_End_REQ = BitConversionHelper.MAKE_WDORD(91, 1064);
    public static uint MTT_Tables_End_RES = BitConversionHelper.MAKE_WDORD(91, 1065);
    public static uint Tour_Blinds_Info_REQ = BitConversionHelper.MAKE_WDORD(91, 1071);
    public static uint Tour_Blinds_Info_RES = BitConversionHelper.MAKE_WDORD(91, 1072);
    public static uint Tour_Blinds_Detail_Info_REQ = BitConversionHelper.MAKE_WDORD(91, 1073);
    public static uint Tour_Blinds_Detail_Info_RES = BitConversionHelper.MAKE_WDORD(91, 1074);
    public static uint Tour_Blinds_Latest_REQ = BitConversionHelper.MAKE_WDORD(91, 1075);
    public static uint Tour_Blinds_Latest_RES = BitConversionHelper.MAKE_WDORD(91, 1076);
    public static uint MTT_Prize_Start_REQ = BitConversionHelper.MAKE_WDORD(91, 1091);
    public static uint MTT_Prize_Start_RES = BitConversionHelper.MAKE_WDORD(91, 1092);
    public static uint MTT_Prize_Change_INFO = BitConversionHelper.MAKE_WDORD(91, 1093);
    public static uint MTT_Prize_End_REQ = BitConversionHelper.MAKE_WDORD(91, 1094);
    public static uint MTT_Prize_End_RES = BitConversionHelper.MAKE_WDORD(91, 1095);
    public static uint MTT_Tour_Enter_REQ = BitConversionHelper.MAKE_WDORD(91, 1101);
    public static uint MTT_Tour_Enter_RES = BitConversionHelper.MAKE_WDORD(91, 1102);
    /// <summary>
    /// Within the 1101 block, the third code, 1103, carries a CMD suffix, not INFO.
    /// </summary>
    public static uint MTT_Tour_Enter_CMD = BitConversionHelper.MAKE_WDORD(91, 1103);
    public static uint MTT_Tables_Detail_REQ = BitConversionHelper.MAKE_WDORD(91, 1111);
    public static uint MTT_Tables_Detail_RES = BitConversionHelper.MAKE_WDORD(91, 1112);
    public static uint MTT_Tables_Detail_Change_INFO = BitConversionHelper.MAKE_WDORD(91, 1113);
    public static uint MTT_Tables_Detail_End_REQ = BitConversionHelper.MAKE_WDORD(91, 1114);
    public static uint MTT_Tables_Detail_End_RES = BitConversionHelper.MAKE_WDORD(91, 1115);
    public static uint MTT_Tour_Bust_Out_INFO = BitConversionHelper.MAKE_WDORD(91, 1191);
    public static uint MTT_Tour_Create_REQ = BitConversionHelper.MAKE_WDORD(91, 1201);
    public static uint MTT_Tour_Create_RES = BitConversionHelper.MAKE_WDORD(91, 1202);
    /// <summary>
    /// The numbering jumps here from the 1100s to the 2100s, and later to 3001. Codes are not
    /// contiguous, so new identifiers should be checked against every block for duplicates.
    /// </summary>
    public static uint Tour_Auto_Payout_Latest_REQ = BitConversionHelper.MAKE_WDORD(91, 2101);
    public static uint Tour_Auto_Payout_Latest_RES = BitConversionHelper.MAKE_WDORD(91, 2102);
    public static uint Tour_Auto_Payout_Detail_REQ = BitConversionHelper.MAKE_WDORD(91, 2105);
    public static uint Tour_Auto_Payout_Detail_RES = BitConversionHelper.MAKE_WDORD(91, 2106);
    public static uint Tour_Auto_Payout_Detail_Step2_REQ = BitConversionHelper.MAKE_WDORD(91, 2107);
    public static uint Tour_Auto_Payout_Detail_Step2_RES = BitConversionHelper.MAKE_WDORD(91, 2108);
    public static uint Tour_Apply_INFO = BitConversionHelper.MAKE_WDORD(91, 2111);
    public static uint Tour_Stop_INFO = BitConversionHelper.MAKE_WDORD(91, 2112);
    public static uint Live_Tour_Redeem_Amazon_REQ = BitConversionHelper.MAKE_WDORD(91, 2149);
    public static uint Live_Tour_Redeem_Amazon_RES = BitConversionHelper.MAKE_WDORD(91, 2150);
    public static uint Live_Tour_Redeem_Luxonpay_REQ = BitConversionHelper.MAKE_WDORD(91, 2151);
    public static uint Live_Tour_Redeem_Luxonpay_RES = BitConversionHelper.MAKE_WDORD(91, 2152);
    public static uint Live_Tour_Luxonpay_Autho_INFO = BitConversionHelper.MAKE_WDORD(91, 2153);
    public static uint Live_Tour_Register_REQ = BitConversionHelper.MAKE_WDORD(91, 2155);
    public static uint Live_Tour_Register_RES = BitConversionHelper.MAKE_WDORD(91, 2156);
    public static uint Live_Tour_Cancel_REQ = BitConversionHelper.MAKE_WDORD(91, 2157);
    public static uint Live_Tour_Cancel_RES = BitConversionHelper.MAKE_WDORD(91, 2158);
    public static uint Live_Tour_Register_RALVEREL_REQ = BitConversionHelper.MAKE_WDORD(91, 2159);
    public static uint Live_Tour_Register_RALVEREL_RES = BitConversionHelper.MAKE_WDORD(91, 2160);
    public static uint My_Ticket_List_REQ = BitConversionHelper.MAKE_WDORD(91, 2161);
    public static uint My_Ticket_List_RES = BitConversionHelper.MAKE_WDORD(91, 2162);
    public static uint Live_Tour_List_Start_REQ = BitConversionHelper.MAKE_WDORD(91, 2183);
    public static uint Live_Tour_List_Start_RES = BitConversionHelper.MAKE_WDORD(91, 2184);
    public static uint Live_Tour_List_Update_INFO = BitConversionHelper.MAKE_WDORD(91, 2185);
    public static uint Live_Tour_List_End_INFO = BitConversionHelper.MAKE_WDORD(91, 2186);
    public static uint Live_Tour_List_Detail_REQ = BitConversionHelper.MAKE_WDORD(91, 2187);
    public static uint Live_Tour_List_Detail_RES = BitConversionHelper.MAKE_WDORD(91, 2188);
    public static uint Live_Tour_Redeem_Before_REQ = BitConversionHelper.MAKE_WDORD(91, 2189);
    public static uint Live_Tour_Redeem_Before_RES = BitConversionHelper.MAKE_WDORD(91, 2190);
    public static uint Satellite_Upcoming_List_Start_REQ = BitConversionHelper.MAKE_WDORD(91, 2191);
    public static uint Satellite_Upcoming_List_Start_RES = BitConversionHelper.MAKE_WDORD(91, 2192);
    public static uint Satellite_Upcoming_List_Update_INFO = BitConversionHelper.MAKE_WDORD(91, 2193);
    public static uint Satellite_Upcoming_List_End_REQ = BitConversionHelper.MAKE_WDORD(91, 2194);
    public static uint Satellite_Upcoming_List_End_RES = BitConversionHelper.MAKE_WDORD(91, 2195);
    public static uint Ended_Tour_Load_REQ = BitConversionHelper.MAKE_WDORD(91, 3001);
    public static uint Ended_Tour_Load_RES = BitConversionHelper.MAKE_WDORD(91, 3002);

    /// <summary>
    /// Request carrying the paging values s_idx and page_size, a satl_stage filter, two view flags,
    /// a view_uid and a nested location block.
    /// </summary>
    [Serializable]
    public class P_MTT_Lists_Start_REQ : tortenia.pk_encoder
    {
        public P_MTT_Lists_Start_REQ ()
        {
            // The location block is allocated here because ReadContent, WriteContent and
            // IsIdenticalTo all call into gps without a null check. Setting gps to null after
            // construction would make each of them throw instead of returning false.
            this._pk_type = tortenia._e_packet_type.Req;
            base.set(MTT_Lists_Start_REQ);
            this.gps = new PokerPackets2.P_Gps_info();
        }

        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            // The read order is int s_idx, int page_size, byte satl_stage, bool is_reg_view_list,
            // int view_uid, bool is_my_tournaments, then the gps block. The method returns at the
            // first failing read, so fields after that point keep whatever values they held before
            // the call.
            if (false == tortenia.pk_encoder.read_int(ref this.s_idx, buffer, ref offset))
                return false;
            if (false == tortenia.pk_encoder.read_int(ref this.page_size, buffer, ref offset))
                return false;
            // The LevelStage value travels as a single byte. WriteContent casts it with (byte), so
            // only values from 0 to 255 survive a write-then-read round trip.
            if (false == tortenia.pk_encoder.read_byte(ref this.satl_stage, buffer, ref offset))
                return false;
            if (false == tortenia.pk_encoder.read_bool(ref this.is_reg_view_list, buffer, ref offset))
                return false;
            if (false == tortenia.pk_encoder.read_int(ref this.view_uid, buffer, ref offset))
                return false;
            if (false == tortenia.pk_encoder.read_bool(ref this.is_my_tournaments, buffer, ref offset))
                return false;
            // The nested block continues from the same offset, so its bytes must directly follow
            // is_my_tournaments in the buffer.
            if (false == this.gps.ReadContent(buffer, ref offset))
                return false;
            // The check passes whenever the offset has not moved past the end of the buffer, and
            // trailing bytes are accepted. For example, a 40-byte buffer with the offset at 30 or
            // at 40 returns true, while an offset of 41 returns false.
            if (buffer.Length >= offset)
                return true;
            return false;
        }

        /// <summary>
        /// The writes follow exactly the order ReadContent uses, ending with the gps block.
        /// Reordering one method without the other would shift every later field out of place.
        /// </summary>
        public override bool WriteContent(ArrayList relayMsg)
        {
            if (false == tortenia.pk_encoder.write_int(relayMsg, this.s_idx))
                return false;
            if (false == tortenia.pk_encoder.write_int(relayMsg, this.page_size))
                return false;
            if (false == tortenia.pk_encoder.write_byte(relayMsg, (byte)this.satl_stage))
                return false;
            if (false == tortenia.pk_encoder.write_bool(relayMsg, this.is_reg_view_list))
                return false;
            if (false == tortenia.pk_encoder.write_int(relayMsg, this.view_uid))
                return false;
            if (false == tortenia.pk_encoder.write_bool(relayMsg, this.is_my_tournaments))
                return false;
            if (false == this.gps.WriteContent(relayMsg))
                return false;
            return true;
        }

        /// <summary>
        /// A null compareObj gives false. The ref parameter is only read, never reassigned. isBase
        /// affects only the location comparison below.
        /// </summary>
        public bool IsIdenticalTo(ref P_MTT_Lists_Start_REQ compareObj, bool isBase = false)
        {
            if (null == compareObj)
                return false;
            if (this.s_idx != compareObj.s_idx)
                return false;
            if (this.page_size != compareObj.page_size)
                return false;
            if (this.satl_stage != compareObj.satl_stage)
                return false;
            if (this.is_reg_view_list != compareObj.is_reg_view_list)
                return false;
            if (this.view_uid != compareObj.view_uid)
                return false;
            if (this.is_my_tournaments != compareObj.is_my_tournaments)
                return false;
            // The location block is compared in full (status, latitude, longitude), with isBase
            // forwarded.
            if (false == this.gps.IsEquivalentTo(ref compareObj.gps, isBase))
                return false;

            return true;
        }

        /// <summary>
        /// The public fields are the packet's whole state. Their declaration order here has no
        /// effect on the bytes; only the statement order in ReadContent and WriteContent does.
        /// </summary>
        public int s_idx;
        public int page_size;
        public LevelStage satl_stage;
        public bool is_reg_view_list;
        public int view_uid;
        public bool is_my_tournaments;
        /// <summary>
        /// The constructor allocates this block, and the three methods above depend on it being
        /// non-null.
        /// </summary>
        public PokerPackets2.P_Gps_info gps;
    }

    [Serializable]
    public partial class P_MTT_Lists_Start_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// The response has no nested object, so the constructor only sets the response kind and
        /// the MTT_Lists_Start_RES identifier.
        /// </summary>
        public P_MTT_Lists_Start_RES ()
        {
            this._pk_type = tortenia._e_packet_type.Res;
            base.set(MTT_Lists_Start_RES);
        }

        /// <summary>
        /// All ten fields are compared, including err_cd. The isBase argument is accepted but not
        /// consulted anywhere in this method.
        /// </summary>
        public bool IsIdenticalTo(ref P_MTT_Lists_Start_RES compareObj, bool isBase = false)
        {
            if (null == compareObj)
                return false;
            if (this.err_cd != compareObj.err_cd)
                return false;
            if (this.s_idx != compareObj.s_idx)
                return false;
            if (this.page_size != compareObj.page_size)
                return false;
            if (this.satl_stage != compareObj.satl_stage)
                return false;
            if (this.is_reg_view_list != compareObj.is_reg_view_list)
                return false;
            if (this.total_cnt != compareObj.total_cnt)
                return false;
            if (this.is_view_none != compareObj.is_view_none)
                return false;
            if (this.ft_satl_stage != compareObj.ft_satl_stage)
                return false;
            if (this.view_uid != compareObj.view_uid)
                return false;
            if (this.is_my_tournaments != compareObj.is_my_tournaments)
                return false;
            return true;
        }

        public override bool ReadContent(byte[] buffer, ref int offset)
        {
            // err_cd is read first, ahead of the fields that share names with the request. The
            // full order is err_cd, s_idx, page_size, satl_stage, is_reg_view_list, total_cnt,
            // is_view_none, ft_satl_stage, view_uid, is_my_tournaments, with no gps block.
            if (false == tortenia.pk_encoder.read_int(ref this.err_cd, buffer, ref offset))
                return false;
            if (false == tortenia.pk_encoder.read_int(ref this.s_idx, buffer, ref offset))
                return false;
            if (false == tortenia.pk_encoder.read_int(ref this.page_size, buffer, ref offset))
                return false;
            if (false == tortenia.pk_encoder.read_byte(ref this.satl_stage, buffer, ref offset))
                return false;
            if (false == tortenia.pk_encoder.read_bool(ref this.is_reg_view_list, buffer, ref offset))
                return false;
            if (false == tortenia.pk_encoder.read_int(ref this.total_cnt, buffer, ref offset))
                return false;
            if (false == tortenia.pk_encoder.read_bool(ref this.is_view_none, buffer, ref offset))
                return false;
            // ft_satl_stage is a StageKind rather than a LevelStage, but it travels as one byte
            // just like satl_stage.
            if (false == tortenia.pk_encoder.read_byte(ref this.ft_satl_stage, buffer, ref offset))
                return false;
            if (false == tortenia.pk_encoder.read_int(ref this.view_uid, buffer, ref offset))
                return false;
            if (false == tortenia.pk_encoder.read_bool(ref this.is_my_tournaments, buffer, ref offset))
                return false;
            // This is the same end-of-buffer test as the request: trailing bytes pass, and an
            // offset past Length fails.
            if (buffer.Length >= offset)
                return true;
            return false;
        }

        public override bool WriteContent(ArrayList relayMsg)
        {
            // err_cd is cast to int for writing, which matches the read_int used in ReadContent.
            if (false == tortenia.pk_encoder.write_int(relayMsg, (int)this.err_cd))
                return false;
            if (false == tortenia.pk_encoder.write_int(relayMsg, this.s_idx))
                return false;
            if (false == tortenia.pk_encoder.write_int(relayMsg, this.page_size))
                return false;
            if (false == tortenia.pk_encoder.write_byte(relayMsg, (byte)this.satl_stage))
                return false;
            if (false == tortenia.pk_encoder.write_bool(relayMsg, this.is_reg_view_list))
                return false;
            if (false == tortenia.pk_encoder.write_int(relayMsg, this.total_cnt))
                return false;
            if (false == tortenia.pk_encoder.write_bool(relayMsg, this.is_view_none))
                return false;
            // The (byte) cast means only StageKind values from 0 to 255 round-trip.
            if (false == tortenia.pk_encoder.write_byte(relayMsg, (byte)this.ft_satl_stage))
                return false;
            if (false == tortenia.pk_encoder.write_int(relayMsg, this.view_uid))
                return false;
            if (false == tortenia.pk_encoder.write_bool(relayMsg, this.is_my_tournaments))
                return false;
            return true;
        }

        /// <summary>
        /// The field list mirrors the read order except that the declarations carry no wire widths;
        /// these come from the read_ and write_ calls above.
        /// </summary>
        public ErrorCode2 err_cd;
        public int s_idx;
        public int page_size;
        public LevelStage satl_stage;
        public bool is_reg_view_list;
        /// <summary>
        /// total_cnt is a plain int read and written between is_reg_view_list and is_view_none. No
        /// check in this class relates it to s_idx or page_size.
        /// </summary>
        public int total_cnt;
        public bool is_view_none;
        public StageKind ft_satl_stage;
        public int view_uid;
        public bool is_my_tournaments;
    }
}

/*
 * Defines the wire packets for a live tour list exchange. A start response carries paging and
 * filter settings plus brand and registered-tour lists, an update info packet carries one page of
 * tour items with a total count, and an end info packet carries a view id. Each full packet class
 * appends its fields to an ArrayList in WriteContent and reads them back from a byte array in
 * ReadContent in the same fixed order, moving a shared readIdx cursor forward. The first failed
 * field read or write stops the method with false.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class LiveTourPackets
{
    public partial class P_Live_Tour_List_Start_REQ : tortenia.pk_encoder
    {
    }

    /// <summary>
    /// Response packet whose echoed paging and filter values come first on the wire, followed by
    /// the brand list and then the registered tour ids.
    /// </summary>
    [Serializable]
    public class P_Live_Tour_List_Start_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Stored as an enum but carried on the wire as a plain int in both directions.
        /// </summary>
        public ErrorCode2 err_cd;
        public int view_uid;
        public int s_idx;
        public int page_size;
        public string brand_2;
        public bool is_reg_view_list;
        public bool is_req_filter_brand_list;
        public bool is_req_register_tour_list;
        public bool only_register_tour;
        public List<ClubPackets.P_Live_Brand> ft_brand_list;
        public List<int> register_tour_list;

        /// <summary>
        /// Reads each field in exactly the order WriteContent writes it, so reordering or adding a
        /// field in only one method misaligns every later field. On a false return, readIdx and any
        /// fields read before the failure are left already changed.
        /// </summary>
        public override bool ReadContent(byte[] msg, ref int readIdx)
        {
            if (!tortenia.pk_encoder.read_int<ErrorCode2>(ref this.err_cd, msg, ref readIdx))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.view_uid, msg, ref readIdx))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.s_idx, msg, ref readIdx))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.page_size, msg, ref readIdx))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_string(ref this.brand_2, msg, ref readIdx))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_bool(ref this.is_reg_view_list, msg, ref readIdx))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_bool(ref this.is_req_filter_brand_list, msg, ref readIdx))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_bool(ref this.is_req_register_tour_list, msg, ref readIdx))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_bool(ref this.only_register_tour, msg, ref readIdx))
            {
                return false;
            }
            // Brand entries are nested packet objects read through read_list, while the registered
            // tour ids below are raw ints read through read_ints.
            if (!tortenia.pk_encoder.read_list<ClubPackets.P_Live_Brand>(ref this.ft_brand_list, msg, ref readIdx))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_ints<int>(ref this.register_tour_list, msg, ref readIdx))
            {
                return false;
            }
            // Succeeds as long as the cursor has not run past the buffer. With a 40-byte message,
            // ending at readIdx 40 or at 30 returns true, so trailing bytes are accepted, and
            // ending at 41 returns false.
            if (msg.Length >= readIdx)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Marks the packet as a response, registers its packet id through the base, and starts the
        /// string and both lists empty rather than null before ReadContent fills them.
        /// </summary>
        public P_Live_Tour_List_Start_RES()
        {
            this._pk_type = tortenia._e_packet_type.Res;
            base.@set(LiveTourPackets.Live_Tour_List_Start_RES);
            this.brand_2 = "";
            this.ft_brand_list = new List<ClubPackets.P_Live_Brand>();
            this.register_tour_list = new List<int>();
        }

        /// <summary>
        /// Writes the same field sequence that ReadContent expects, casting err_cd to int to match
        /// read_int&lt;ErrorCode2&gt; on the reading side.
        /// </summary>
        public override bool WriteContent(ArrayList msg)
        {
            if (!tortenia.pk_encoder.write_int(msg, (int)this.err_cd))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(msg, this.view_uid))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(msg, this.s_idx))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(msg, this.page_size))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_string(msg, this.brand_2))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_bool(msg, this.is_reg_view_list))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_bool(msg, this.is_req_filter_brand_list))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_bool(msg, this.is_req_register_tour_list))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_bool(msg, this.only_register_tour))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_list<ClubPackets.P_Live_Brand>(msg, this.ft_brand_list))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_ints<int>(msg, this.register_tour_list))
            {
                return false;
            }
            return true;
        }
    }

    /// <summary>
    /// Info packet that repeats the paging and filter values of the start response but drops the
    /// two request flags and both lists. In their place it adds a total count and the page of tour
    /// items.
    /// </summary>
    [Serializable]
    public class P_Live_Tour_List_Update_INFO : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;
        public int view_uid;
        public int s_idx;
        public int page_size;
        public string brand_2;
        public bool is_reg_view_list;
        public bool only_register_tour;
        /// <summary>
        /// Read and written between only_register_tour and datas, so it must keep that position in
        /// both methods.
        /// </summary>
        public int total_cnt;
        public List<ClubPackets.P_Live_Tour_Item> datas;

        /// <summary>
        /// Uses the same pattern as the response packet: fields come in write order, the first
        /// failed read returns false, and readIdx may already have moved forward when that happens.
        /// </summary>
        public override bool ReadContent(byte[] msg, ref int readIdx)
        {
            if (!tortenia.pk_encoder.read_int<ErrorCode2>(ref this.err_cd, msg, ref readIdx))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.view_uid, msg, ref readIdx))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.s_idx, msg, ref readIdx))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.page_size, msg, ref readIdx))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_string(ref this.brand_2, msg, ref readIdx))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_bool(ref this.is_reg_view_list, msg, ref readIdx))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_bool(ref this.only_register_tour, msg, ref readIdx))
            {
                return false;
            }
            if (!tortenia.pk_encoder.read_int<int>(ref this.total_cnt, msg, ref readIdx))
            {
                return false;
            }
            // Item entries are nested packet objects read through read_list, the last field on the
            // wire.
            if (!tortenia.pk_encoder.read_list<ClubPackets.P_Live_Tour_Item>(ref this.datas, msg, ref readIdx))
            {
                return false;
            }
            // Same end-of-buffer rule as the response packet: true whenever readIdx is at or below
            // msg.Length, so trailing bytes do not fail the read.
            if (msg.Length >= readIdx)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Tags the packet as an Info type rather than a response and registers its own packet id;
        /// brand_2 and datas start empty rather than null.
        /// </summary>
        public P_Live_Tour_List_Update_INFO()
        {
            this._pk_type = tortenia._e_packet_type.Info;
            base.@set(LiveTourPackets.Live_Tour_List_Update_INFO);
            this.brand_2 = "";
            this.datas = new List<ClubPackets.P_Live_Tour_Item>();
        }

        /// <summary>
        /// Writes total_cnt before datas, mirroring ReadContent, so any change to the field order
        /// has to be made in both methods.
        /// </summary>
        public override bool WriteContent(ArrayList msg)
        {
            if (!tortenia.pk_encoder.write_int(msg, (int)this.err_cd))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(msg, this.view_uid))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(msg, this.s_idx))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(msg, this.page_size))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_string(msg, this.brand_2))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_bool(msg, this.is_reg_view_list))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_bool(msg, this.only_register_tour))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_int(msg, this.total_cnt))
            {
                return false;
            }
            if (!tortenia.pk_encoder.write_list<ClubPackets.P_Live_Tour_Item>(msg, this.datas))
            {
                return false;
            }
            return true;
        }
    }

    [Serializable]
    public partial class P_Live_Tour_List_End_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// The only field this class declares itself; the end info packet carries just this view
        /// id.
        /// </summary>
        public int view_uid;
    }
}

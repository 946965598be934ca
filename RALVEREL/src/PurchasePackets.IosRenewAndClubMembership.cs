/*
 * Packet classes for purchase and club-membership messages, each a tortenia.pk_encoder that turns
 * its public fields into bytes and back. Where a constructor is shown, it sets the packet kind
 * (Req, Res or Info) and the PurchasePackets id, and gives string and nested fields non-null
 * starting values. WriteContent appends fields to an ArrayList in a fixed order, and ReadContent
 * reads them back in the same order from a byte array through a shared readpos cursor. Both stop
 * at the first failed step and return false. IsSameAs compares two packets field by field.
 */
using System;

using UnityEngine;
using tortenia;

public partial class PurchasePackets
{
    public partial class P_IOS_Subscription_Renew_REQ : tortenia.pk_encoder
    {
        #region Op Overload
        /// <summary>
        /// Returns false for a null argument or the first differing field, checking the same six
        /// strings that WriteContent sends. C# string != compares by value, so two distinct string
        /// instances with equal text count as the same.
        /// </summary>
        public bool IsSameAs(ref P_IOS_Subscription_Renew_REQ a_compareVal, bool isMulti = false)
        {
            if (null == a_compareVal)
                return false;
            if (this.transaction_id != a_compareVal.transaction_id)
                return false;
            if (this.product_id != a_compareVal.product_id)
                return false;
            if (this.country != a_compareVal.country)
                return false;
            if (this.subdivision != a_compareVal.subdivision)
                return false;
            if (this.city != a_compareVal.city)
                return false;
            if (this.sbsc_purchase_key != a_compareVal.sbsc_purchase_key)
                return false;
            return true;
        }
        #endregion

        /// <summary>
        /// Writes the fields back to back in this order: transaction_id, product_id, the three
        /// location strings, then sbsc_purchase_key. Any reader must consume them in exactly this
        /// order, because the cursor has only position to go by. If a write fails midway, earlier
        /// fields stay in w_byte, so the caller should discard the buffer when false comes back.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList w_byte)
        {
            if (false == tortenia.pk_encoder.write_string(w_byte, this.transaction_id)) return false;
            if (false == tortenia.pk_encoder.write_string(w_byte, this.product_id)) return false;

            if (false == tortenia.pk_encoder.write_string(w_byte, this.country)) return false;
            if (false == tortenia.pk_encoder.write_string(w_byte, this.subdivision)) return false;
            if (false == tortenia.pk_encoder.write_string(w_byte, this.city)) return false;

            if (false == tortenia.pk_encoder.write_string(w_byte, this.sbsc_purchase_key)) return false;

            return true;
        }
    }

    /// <summary>
    /// Response to the renewal request, carrying an error code, product ids, a nested subscription
    /// record and a list of ints.
    /// </summary>
    [System.Serializable]
    public class P_IOS_Subscription_Renew_RES : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;
        public string product_id;

        public string curr_product_id;

        public ClubPackets.P_Purchase_Subscription pur_sbsc;
        public System.Collections.Generic.List<int> unreg_tour_list_at_downgrade;

        /// <summary>
        /// The constructor pre-creates pur_sbsc and the list. ReadContent calls
        /// pur_sbsc.ReadContent on the existing object and passes the list by ref to read_ints, and
        /// WriteContent dereferences both, so replacing either with null would make those calls
        /// fail.
        /// </summary>
        public P_IOS_Subscription_Renew_RES()
            : base()
        {
            base._pk_type = _e_packet_type.Res;
            base.set(PurchasePackets.IOS_Subscription_Renew_RES);

            product_id = "";

            curr_product_id = "";

            pur_sbsc = new ClubPackets.P_Purchase_Subscription();
            unreg_tour_list_at_downgrade = new System.Collections.Generic.List<int>();
        }

        public bool IsSameAs(ref P_IOS_Subscription_Renew_RES a_compareVal, bool isMulti = false)
        {
            if (null == a_compareVal)
                return false;
            if (err_cd != a_compareVal.err_cd)
                return false;
            if (product_id != a_compareVal.product_id)
                return false;

            if (curr_product_id != a_compareVal.curr_product_id)
                return false;

            // Hands the nested subscription comparison to CompareSubscriptionAllFields, passing
            // isMulti through; pur_sbsc must be non-null on both sides.
            if (false == this.pur_sbsc.CompareSubscriptionAllFields(ref a_compareVal.pur_sbsc, isMulti))
                return false;
            return true;
        }

        /// <summary>
        /// Reads in the same order WriteContent writes: err_cd, product_id, curr_product_id, the
        /// nested subscription and then the int list. The nested ReadContent shares readpos, so it
        /// continues from where curr_product_id ended and leaves the cursor at the start of the
        /// list.
        /// </summary>
        public override bool ReadContent(byte[] r_byte, ref int readpos)
        {
            if (false == tortenia.pk_encoder.read_int<ErrorCode2>(ref err_cd, r_byte, ref readpos)) return false;
            if (false == tortenia.pk_encoder.read_string(ref product_id, r_byte, ref readpos)) return false;

            if (false == tortenia.pk_encoder.read_string(ref curr_product_id, r_byte, ref readpos)) return false;

            if (false == pur_sbsc.ReadContent(r_byte, ref readpos)) return false;
            if (false == tortenia.pk_encoder.read_ints(ref unreg_tour_list_at_downgrade, r_byte, ref readpos)) return false;

            // A final bounds check that rejects the packet if the cursor has run past the buffer.
            // For example, with a 40-byte buffer, a readpos of 40 (everything consumed) passes and
            // a readpos of 44 fails. Leftover bytes (readpos below the length) are not treated as
            // an error.
            if (r_byte.Length < readpos)
                return false;
            return true;
        }

        public override bool WriteContent(System.Collections.ArrayList w_byte)
        {
            // The enum goes out as a plain int, which matches the read_int<ErrorCode2> call that
            // ReadContent uses to read it back.
            if (false == tortenia.pk_encoder.write_int(w_byte, (int)err_cd)) return false;
            if (false == tortenia.pk_encoder.write_string(w_byte, product_id)) return false;

            if (false == tortenia.pk_encoder.write_string(w_byte, curr_product_id)) return false;
            if (false == pur_sbsc.WriteContent(w_byte)) return false;
            if (false == tortenia.pk_encoder.write_ints(w_byte, unreg_tour_list_at_downgrade)) return false;

            return true;
        }
    }

    /// <summary>
    /// Info-type packet with a popup flag, a product id and two jewel counts.
    /// </summary>
    [System.Serializable]
    public class P_Xsolla_Purchase_INFO : tortenia.pk_encoder
    {
        public bool show_popup;
        public string product_id;
        public int added_jewel_cnt;
        public int total_jewel_cnt;
        /// <summary>
        /// Writes a bool, a string and two ints in that order, which ReadContent mirrors exactly.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList w_byte)
        {
            if (false == tortenia.pk_encoder.write_bool(w_byte, this.show_popup)) return false;
            if (false == tortenia.pk_encoder.write_string(w_byte, this.product_id)) return false;
            if (false == tortenia.pk_encoder.write_int(w_byte, this.added_jewel_cnt)) return false;
            if (false == tortenia.pk_encoder.write_int(w_byte, this.total_jewel_cnt)) return false;
            return true;
        }

        public override bool ReadContent(byte[] r_byte, ref int readpos)
        {
            if (false == tortenia.pk_encoder.read_bool(ref show_popup, r_byte, ref readpos)) return false;
            if (false == tortenia.pk_encoder.read_string(ref product_id, r_byte, ref readpos)) return false;
            if (false == tortenia.pk_encoder.read_int<int>(ref added_jewel_cnt, r_byte, ref readpos)) return false;
            if (false == tortenia.pk_encoder.read_int<int>(ref total_jewel_cnt, r_byte, ref readpos)) return false;

            if (r_byte.Length < readpos)
                return false;
            return true;
        }

        /// <summary>
        /// Marks the packet as Info rather than Req or Res and sets its id. Only product_id needs a
        /// starting value, because the bool and int fields already default to false and 0.
        /// </summary>
        public P_Xsolla_Purchase_INFO()
            : base()
        {
            base._pk_type = _e_packet_type.Info;
            base.set(PurchasePackets.Xsolla_Purchase_INFO);

            product_id = "";
        }

        #region Op Overload
        /// <summary>
        /// Compares all four serialized fields. Null input yields false.
        /// </summary>
        public bool IsSameAs(ref P_Xsolla_Purchase_INFO a_compareVal, bool isMulti = false)
        {
            if (null == a_compareVal)
                return false;
            if (show_popup != a_compareVal.show_popup)
                return false;
            if (product_id != a_compareVal.product_id)
                return false;
            if (added_jewel_cnt != a_compareVal.added_jewel_cnt)
                return false;
            if (total_jewel_cnt != a_compareVal.total_jewel_cnt)
                return false;
            return true;
        }
        #endregion
    }

    /// <summary>
    /// Request whose whole payload is one int, club_no.
    /// </summary>
    [System.Serializable]
    public class P_Club_Membership_Info_REQ : tortenia.pk_encoder
    {
        public int club_no;

        /// <summary>
        /// Reads the single int club_no and then applies the same past-the-end check used by the
        /// other readers.
        /// </summary>
        public override bool ReadContent(byte[] r_byte, ref int readpos)
        {
            if (false == tortenia.pk_encoder.read_int<int>(ref club_no, r_byte, ref readpos)) return false;

            if (r_byte.Length < readpos)
                return false;
            return true;
        }
        
        /// <summary>
        /// With no explicit initialiser, club_no stays 0 until it is set or read.
        /// </summary>
        public P_Club_Membership_Info_REQ()
            : base()
        {
            base._pk_type = _e_packet_type.Req;
            base.set(PurchasePackets.Club_Membership_Info_REQ);
        }

        #region Op Overload
        public bool IsSameAs(ref P_Club_Membership_Info_REQ a_compareVal, bool isMulti = false)
        {
            if (null == a_compareVal)
                return false;
            if (club_no != a_compareVal.club_no)
                return false;
            return true;
        }
        #endregion

        public override bool WriteContent(System.Collections.ArrayList w_byte)
        {
            if (false == tortenia.pk_encoder.write_int(w_byte, club_no)) return false;
            return true;
        }
    }
    /// <summary>
    /// Response carrying membership state for a club.
    /// </summary>
    [System.Serializable]
    public class P_Club_Membership_Info_RES : tortenia.pk_encoder
    {
        public ErrorCode2 err_cd;
        public int club_no;
        public long jewel;
        public byte membership_level;
        /// <summary>
        /// Although declared long, this value is serialized with read_time and write_time rather
        /// than read_long and write_long, so its wire form follows those helpers.
        /// </summary>
        public long membership_expire_time;

        public P_Club_Membership_Info_RES()
            : base()
        {
            base._pk_type = _e_packet_type.Res;
            base.set(PurchasePackets.Club_Membership_Info_RES);
        }

        /// <summary>
        /// Field order on the wire: err_cd (int), club_no (int), jewel (long), membership_level (a
        /// single byte) and membership_expire_time (time). WriteContent must keep this exact order.
        /// </summary>
        public override bool ReadContent(byte[] r_byte, ref int readpos)
        {
            if (false == tortenia.pk_encoder.read_int<ErrorCode2>(ref err_cd, r_byte, ref readpos)) return false;
            if (false == tortenia.pk_encoder.read_int<int>(ref club_no, r_byte, ref readpos)) return false;
            if (false == tortenia.pk_encoder.read_long(ref jewel, r_byte, ref readpos)) return false;
            if (false == tortenia.pk_encoder.read_byte(ref membership_level, r_byte, ref readpos)) return false;
            if (false == tortenia.pk_encoder.read_time(ref membership_expire_time, r_byte, ref readpos)) return false;

            if (r_byte.Length < readpos)
                return false;
            return true;
        }

        /// <summary>
        /// Compares all five fields, including the expiry value, with plain numeric equality.
        /// </summary>
        public bool IsSameAs(ref P_Club_Membership_Info_RES a_compareVal, bool isMulti = false)
        {
            if (null == a_compareVal)
                return false;
            if (err_cd != a_compareVal.err_cd)
                return false;
            if (club_no != a_compareVal.club_no)
                return false;
            if (jewel != a_compareVal.jewel)
                return false;
            if (membership_level != a_compareVal.membership_level)
                return false;
            if (membership_expire_time != a_compareVal.membership_expire_time)
                return false;
            return true;
        }

        /// <summary>
        /// Mirrors ReadContent. The enum is cast to int, and level and expiry use the byte and time
        /// writers that match their readers.
        /// </summary>
        public override bool WriteContent(System.Collections.ArrayList w_byte)
        {
            if (false == tortenia.pk_encoder.write_int(w_byte, (int)err_cd)) return false;
            if (false == tortenia.pk_encoder.write_int(w_byte, club_no)) return false;
            if (false == tortenia.pk_encoder.write_long(w_byte, jewel)) return false;
            if (false == tortenia.pk_encoder.write_byte(w_byte, membership_level)) return false;
            if (false == tortenia.pk_encoder.write_time(w_byte, membership_expire_time)) return false;

            return true;
        }
    }

    [System.Serializable]
    public partial class P_Club_Membership_Purchase_Step1_REQ : tortenia.pk_encoder
    {
        /// <summary>
        /// Six fields. ReadContent reads club_no, then one byte for membership_level, then four
        /// ints in the order declared here.
        /// </summary>
        public int club_no;
        public byte membership_level;
        public int relay_cur_member_limit;
        public int relay_new_price;
        public int relay_new_member_limit;
        public int relay_new_day;
        /// <summary>
        /// A failure on any field leaves the fields read before it already updated on this
        /// instance, so after a false return the object holds partial data.
        /// </summary>
        public override bool ReadContent(byte[] r_byte, ref int readpos)
        {
            if (false == tortenia.pk_encoder.read_int<int>(ref club_no, r_byte, ref readpos)) return false;
            if (false == tortenia.pk_encoder.read_byte(ref membership_level, r_byte, ref readpos)) return false;
            if (false == tortenia.pk_encoder.read_int<int>(ref relay_cur_member_limit, r_byte, ref readpos)) return false;
            if (false == tortenia.pk_encoder.read_int<int>(ref relay_new_price, r_byte, ref readpos)) return false;
            if (false == tortenia.pk_encoder.read_int<int>(ref relay_new_member_limit, r_byte, ref readpos)) return false;
            if (false == tortenia.pk_encoder.read_int<int>(ref relay_new_day, r_byte, ref readpos)) return false;

            // Same past-the-end guard as the other readers: a cursor beyond r_byte.Length means
            // the packet was short or malformed.
            if (r_byte.Length < readpos)
                return false;
            return true;
        }
    }
}

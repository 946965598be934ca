/*
 * Defines the request and response packets for in-app purchases and subscription purchases on the
 * two mobile store platforms, all nested in the shared PurchasePackets partial class. Each
 * packet's constructor tags it as a request or response and registers its packet id through set,
 * then fills its string fields with empty strings. ReadContent walks a byte buffer with a shared
 * read_size cursor, and WriteContent appends the same fields in the same order to a send list.
 * IsExactMatch compares two instances field by field. The read and write order of every packet
 * must stay identical, or the receiving side will misinterpret each field after the first
 * mismatch.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class PurchasePackets
{
    /// <summary>
    /// Response to a one-off purchase on the first store platform: a result code, the product it
    /// refers to, and the jewel amount credited.
    /// </summary>
    [Serializable]
    public class P_Purchase_AOS_RES : pk_encoder
    {
        public ErrorCode2 err_cd;
        public string      product_id;
        public int         added_jewel;

        /// <summary>
        /// Only product_id needs a non-null default; err_cd and added_jewel are value types and
        /// start at their zero value.
        /// </summary>
        public P_Purchase_AOS_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(Purchase_AOS_RES);

            product_id = "";
        }

        /// <summary>
        /// Reads err_cd, product_id and added_jewel in that order, each helper advancing read_size
        /// past what it consumed. A failed read returns false at once, so fields read before the
        /// failure keep their new values while later ones keep their old ones.
        /// </summary>
        public override bool ReadContent(byte[] packet_data, ref int read_size)
        {
            if (!read_int(ref err_cd, packet_data, ref read_size))
            {
                return false;
            }

            if (!read_string(ref product_id, packet_data, ref read_size))
            {
                return false;
            }

            if (!read_int(ref added_jewel, packet_data, ref read_size))
            {
                return false;
            }

            // Succeeds when the cursor has not passed the end of the buffer; trailing bytes after
            // added_jewel are accepted. For example, a 20-byte buffer with read_size ending at 20
            // returns true, and ending at 22 returns false.
            if (packet_data.Length >= read_size)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Writes in the same order ReadContent reads; err_cd is cast to int here to match the
        /// read_int used on the other side.
        /// </summary>
        public override bool WriteContent(ArrayList send_datas)
        {
            if (!write_int(send_datas, (int)err_cd))
            {
                return false;
            }

            if (!write_string(send_datas, product_id))
            {
                return false;
            }

            if (!write_int(send_datas, added_jewel))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false for a null argument or for the first field that differs; strings compare
        /// by value with the string inequality operator.
        /// </summary>
        public bool IsExactMatch(ref PurchasePackets.P_Purchase_AOS_RES other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }
            ;
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            ;
            if (this.product_id != other.product_id)
            {
                return false;
            }
            ;
            if (this.added_jewel != other.added_jewel)
            {
                return false;
            }
            ;
            return true;
        }
    }


    /// <summary>
    /// Subscription purchase request for the first store platform, carrying the store's purchase
    /// token, the kind of membership change, a location split into country, subdivision and city,
    /// and sbsc_purchase_key.
    /// </summary>
    [Serializable]
    public class P_AOS_Purchase_Subscription_REQ : pk_encoder
    {
        public string      product_id;
        public string      purchase_token;
        /// <summary>
        /// Sent as a single byte, so only enum values from 0 to 255 survive the round trip; the
        /// cast keeps just the low 8 bits.
        /// </summary>
        public MembershipChangeType buy_ty;
        public string      country;
        public string      subdivision;
        public string      city;
        public string      sbsc_purchase_key;

        /// <summary>
        /// All six string fields get empty-string defaults so a freshly built request can be
        /// written without null strings; buy_ty starts at the enum's zero value.
        /// </summary>
        public P_AOS_Purchase_Subscription_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(AOS_Purchase_Subscription_REQ);

            product_id        = "";
            purchase_token    = "";
            country           = "";
            subdivision       = "";
            city              = "";
            sbsc_purchase_key = "";
        }

        /// <summary>
        /// Field order on the wire is product_id, purchase_token, buy_ty, country, subdivision,
        /// city, sbsc_purchase_key, and ReadContent below must follow it exactly.
        /// </summary>
        public override bool WriteContent(ArrayList send_datas)
        {
            if (!write_string(send_datas, product_id))
            {
                return false;
            }

            if (!write_string(send_datas, purchase_token))
            {
                return false;
            }

            if (!write_byte(send_datas, (byte)buy_ty))
            {
                return false;
            }

            if (!write_string(send_datas, country))
            {
                return false;
            }

            if (!write_string(send_datas, subdivision))
            {
                return false;
            }

            if (!write_string(send_datas, city))
            {
                return false;
            }

            if (!write_string(send_datas, sbsc_purchase_key))
            {
                return false;
            }

            return true;
        }

        public override bool ReadContent(byte[] packet_data, ref int read_size)
        {
            if (!read_string(ref product_id, packet_data, ref read_size))
            {
                return false;
            }

            if (!read_string(ref purchase_token, packet_data, ref read_size))
            {
                return false;
            }

            // read_byte fills the enum through its ref parameter, the counterpart of the byte cast
            // in WriteContent.
            if (!read_byte(ref buy_ty, packet_data, ref read_size))
            {
                return false;
            }

            if (!read_string(ref country, packet_data, ref read_size))
            {
                return false;
            }

            if (!read_string(ref subdivision, packet_data, ref read_size))
            {
                return false;
            }

            if (!read_string(ref city, packet_data, ref read_size))
            {
                return false;
            }

            if (!read_string(ref sbsc_purchase_key, packet_data, ref read_size))
            {
                return false;
            }

            // Same end check as the other packets: a cursor at or before the buffer end counts as
            // success.
            if (packet_data.Length >= read_size)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks every one of the seven fields in declaration order and stops at the first
        /// difference.
        /// </summary>
        public bool IsExactMatch(ref PurchasePackets.P_AOS_Purchase_Subscription_REQ other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }
            ;
            if (this.product_id != other.product_id)
            {
                return false;
            }
            ;
            if (this.purchase_token != other.purchase_token)
            {
                return false;
            }
            ;
            if (this.buy_ty != other.buy_ty)
            {
                return false;
            }
            ;
            if (this.country != other.country)
            {
                return false;
            }
            ;
            if (this.subdivision != other.subdivision)
            {
                return false;
            }
            ;
            if (this.city != other.city)
            {
                return false;
            }
            ;
            if (this.sbsc_purchase_key != other.sbsc_purchase_key)
            {
                return false;
            }
            ;
            return true;
        }
    }


    /// <summary>
    /// Subscription purchase result for the first store platform: the result code, requested
    /// product, change type and current product, a nested subscription record, and a list of
    /// integers named for tours dropped at a downgrade.
    /// </summary>
    [Serializable]
    public class P_AOS_Purchase_Subscription_RES : pk_encoder
    {
        public ErrorCode2                err_cd;
        public string                     product_id;
        public MembershipChangeType       buy_ty;
        public string                     curr_product_id;
        /// <summary>
        /// Nested packet whose own ReadContent and WriteContent are called inline, so its bytes sit
        /// between curr_product_id and the integer list.
        /// </summary>
        public ClubPackets.P_Purchase_Subscription SubscriptionPurchase;
        public List<int >                 unreg_tour_list_at_downgrade;

        /// <summary>
        /// SubscriptionPurchase and the list are created here because ReadContent calls into the
        /// nested object and passes the list by reference; a null object there would throw instead
        /// of returning false.
        /// </summary>
        public P_AOS_Purchase_Subscription_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(AOS_Purchase_Subscription_RES);

            product_id      = "";
            curr_product_id = "";
            SubscriptionPurchase = new ClubPackets.P_Purchase_Subscription();

            unreg_tour_list_at_downgrade = new List<int >();
        }

        public override bool ReadContent(byte[] packet_data, ref int read_size)
        {
            if (!read_int(ref err_cd, packet_data, ref read_size))
            {
                return false;
            }

            if (!read_string(ref product_id, packet_data, ref read_size))
            {
                return false;
            }

            if (!read_byte(ref buy_ty, packet_data, ref read_size))
            {
                return false;
            }

            if (!read_string(ref curr_product_id, packet_data, ref read_size))
            {
                return false;
            }

            // The nested record continues from the same read_size cursor, so its fields must be
            // fully consumed before the integer list is read.
            if (!SubscriptionPurchase.ReadContent(packet_data, ref read_size))
            {
                return false;
            }

            // read_ints receives the list by reference and may replace or fill it; the
            // end-of-buffer check below runs only after it succeeds.
            if (!read_ints(ref unreg_tour_list_at_downgrade, packet_data, ref read_size))
            {
                return false;
            }

            if (packet_data.Length >= read_size)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Mirror of ReadContent: scalar fields, then the nested record through its own
        /// WriteContent onto the same send list, then the integer list.
        /// </summary>
        public override bool WriteContent(ArrayList send_datas)
        {
            if (!write_int(send_datas, (int)err_cd))
            {
                return false;
            }

            if (!write_string(send_datas, product_id))
            {
                return false;
            }

            if (!write_byte(send_datas, (byte)buy_ty))
            {
                return false;
            }

            if (!write_string(send_datas, curr_product_id))
            {
                return false;
            }

            if (!SubscriptionPurchase.WriteContent(send_datas))
            {
                return false;
            }

            if (!write_ints(send_datas, unreg_tour_list_at_downgrade))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Compares err_cd, product_id, buy_ty and curr_product_id, then hands the nested record
        /// and the option flag to CompareSubscriptionAllFields. unreg_tour_list_at_downgrade is not
        /// consulted, so two responses that differ only in that list compare as equal.
        /// </summary>
        public bool IsExactMatch(ref PurchasePackets.P_AOS_Purchase_Subscription_RES other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }
            ;
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            ;
            if (this.product_id != other.product_id)
            {
                return false;
            }
            ;
            if (this.buy_ty != other.buy_ty)
            {
                return false;
            }
            ;
            if (this.curr_product_id != other.curr_product_id)
            {
                return false;
            }
            ;
            if (!this.SubscriptionPurchase.CompareSubscriptionAllFields(ref other.SubscriptionPurchase, option))
            {
                return false;
            }
            ;
            return true;
        }
    }


    /// <summary>
    /// Purchase request for the second store platform, carrying a transaction id, the product, and
    /// receipt text with two values sent alongside it, a flag and a total size.
    /// </summary>
    [Serializable]
    public class P_IOS_Purchase_REQ : pk_encoder
    {
        public string transaction_id;
        public string product_id;
        /// <summary>
        /// receipt_is_last, receipt_sent_total_size and receipt_data are written one after another;
        /// this class only carries the three values and does nothing to combine receipt text across
        /// packets.
        /// </summary>
        public bool   receipt_is_last;
        public int    receipt_sent_total_size;
        public string receipt_data;

        /// <summary>
        /// The numeric and bool fields keep their defaults of 0 and false; only the three strings
        /// are initialised.
        /// </summary>
        public P_IOS_Purchase_REQ()
        {
            _pk_type = _e_packet_type.Req;
            set(IOS_Purchase_REQ);

            transaction_id = "";
            product_id     = "";
            receipt_data   = "";
        }

        /// <summary>
        /// The order is transaction_id, product_id, the receipt flag, the total size and then
        /// receipt_data, matching WriteContent.
        /// </summary>
        public override bool ReadContent(byte[] packet_data, ref int read_size)
        {
            if (!read_string(ref transaction_id, packet_data, ref read_size))
            {
                return false;
            }

            if (!read_string(ref product_id, packet_data, ref read_size))
            {
                return false;
            }

            if (!read_bool(ref receipt_is_last, packet_data, ref read_size))
            {
                return false;
            }

            if (!read_int(ref receipt_sent_total_size, packet_data, ref read_size))
            {
                return false;
            }

            if (!read_string(ref receipt_data, packet_data, ref read_size))
            {
                return false;
            }

            // Trailing bytes after receipt_data still count as success, as in the other packets.
            if (packet_data.Length >= read_size)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// The bool goes through write_bool, so its encoded form must match read_bool on the
        /// receiving side.
        /// </summary>
        public override bool WriteContent(ArrayList send_datas)
        {
            if (!write_string(send_datas, transaction_id))
            {
                return false;
            }

            if (!write_string(send_datas, product_id))
            {
                return false;
            }

            if (!write_bool(send_datas, receipt_is_last))
            {
                return false;
            }

            if (!write_int(send_datas, receipt_sent_total_size))
            {
                return false;
            }

            if (!write_string(send_datas, receipt_data))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Compares all five fields, including the full receipt text, so two requests with
        /// identical receipts but different flags do not match.
        /// </summary>
        public bool IsExactMatch(ref PurchasePackets.P_IOS_Purchase_REQ other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }
            ;
            if (this.transaction_id != other.transaction_id)
            {
                return false;
            }
            ;
            if (this.product_id != other.product_id)
            {
                return false;
            }
            ;
            if (this.receipt_is_last != other.receipt_is_last)
            {
                return false;
            }
            ;
            if (this.receipt_sent_total_size != other.receipt_sent_total_size)
            {
                return false;
            }
            ;
            if (this.receipt_data != other.receipt_data)
            {
                return false;
            }
            ;
            return true;
        }
    }


    /// <summary>
    /// Response to a purchase on the second store platform, with the same three fields and the same
    /// wire order as P_Purchase_AOS_RES.
    /// </summary>
    [Serializable]
    public class P_IOS_Purchase_RES : pk_encoder
    {
        public ErrorCode2 err_cd;
        public string      product_id;
        public int         added_jewel;

        /// <summary>
        /// Only the string field needs a default; err_cd and added_jewel start at zero.
        /// </summary>
        public P_IOS_Purchase_RES()
        {
            _pk_type = _e_packet_type.Res;
            set(IOS_Purchase_RES);

            product_id = "";
        }

        /// <summary>
        /// Any failed helper ends the read with false, and the fields already read keep their new
        /// values.
        /// </summary>
        public override bool ReadContent(byte[] packet_data, ref int read_size)
        {
            if (!read_int(ref err_cd, packet_data, ref read_size))
            {
                return false;
            }

            if (!read_string(ref product_id, packet_data, ref read_size))
            {
                return false;
            }

            if (!read_int(ref added_jewel, packet_data, ref read_size))
            {
                return false;
            }

            if (packet_data.Length >= read_size)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// err_cd is widened to int on the way out, matching read_int in ReadContent.
        /// </summary>
        public override bool WriteContent(ArrayList send_datas)
        {
            if (!write_int(send_datas, (int)err_cd))
            {
                return false;
            }

            if (!write_string(send_datas, product_id))
            {
                return false;
            }

            if (!write_int(send_datas, added_jewel))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false for null or at the first field that differs, in declaration order.
        /// </summary>
        public bool IsExactMatch(ref PurchasePackets.P_IOS_Purchase_RES other, bool option = false)
        {
            if (other == null)
            {
                return false;
            }
            ;
            if (this.err_cd != other.err_cd)
            {
                return false;
            }
            ;
            if (this.product_id != other.product_id)
            {
                return false;
            }
            ;
            if (this.added_jewel != other.added_jewel)
            {
                return false;
            }
            ;
            return true;
        }
    }


    [Serializable]
    public partial class P_IOS_Purchase_Subscription_REQ : pk_encoder
    {
        /// <summary>
        /// Fields of the subscription purchase request for the second store platform: the
        /// subscription fields of the first platform's request, with transaction_id in place of
        /// purchase_token, plus the three receipt fields of P_IOS_Purchase_REQ.
        /// </summary>
        public string      transaction_id;
        public string      product_id;
        /// <summary>
        /// Stored as the same enum as the first platform's subscription request, which writes its
        /// change type as a single byte.
        /// </summary>
        public MembershipChangeType buy_ty;
        /// <summary>
        /// receipt_is_last, receipt_sent_total_size and receipt_data have the same names and types
        /// as in P_IOS_Purchase_REQ.
        /// </summary>
        public bool        receipt_is_last;
        public int         receipt_sent_total_size;
        public string      receipt_data;
        /// <summary>
        /// country, subdivision, city and sbsc_purchase_key have the same names and types as the
        /// fields of P_AOS_Purchase_Subscription_REQ.
        /// </summary>
        public string      country;
        public string      subdivision;
        public string      city;
        public string      sbsc_purchase_key;
    }
}

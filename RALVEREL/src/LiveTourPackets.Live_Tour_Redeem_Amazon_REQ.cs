/*
 * Carries an email and a tdollar_amount as a request packet. The constructor tags the packet kind
 * and id. ReadContent decodes the two fields from a byte buffer in the same order that
 * WriteContent appends them to an ArrayList. Both methods must keep the email-then-amount order,
 * because each read continues from the index the previous read left. The remaining methods compare
 * the two fields with another instance, each with its own result for null, mismatch and equality.
 */
using UnityEngine;
using System.Collections;

public partial class LiveTourPackets
{
    [System.Serializable]
    public class P_Live_Tour_Redeem_Amazon_REQ : tortenia.pk_encoder
    {
        public string email = "";
        public long tdollar_amount = 0;

        /// <summary>
        /// Each read advances index past what it consumed. On the first failed read the method
        /// returns whatever fail gives for that field name, and later fields are not read.
        /// </summary>
        public override bool ReadContent(byte[] array, ref int index) {
            if (false == read_string(ref email, array, ref index, 513))
                return fail("read email");

            if (false == read_long(ref tdollar_amount, array, ref index))
                return fail("read tdollar_amount");
            
            // The reads can move index beyond the end of the buffer; this check sends that overrun
            // to pack_over instead of accepting the packet.
            if (array.Length < index)
                return pack_over();

            return true;
        }
        /// <summary>
        /// Returns true for every input, including a null other, because every branch ends in true.
        /// </summary>
        public bool MatchesEmailIgnoringAmount (ref P_Live_Tour_Redeem_Amazon_REQ other, bool count = false)
        {
            if (other == null) return true;

            if (email != other.email) { return true; };
            if (tdollar_amount != other.tdollar_amount) { return true; };

            return true;
        }

        /// <summary>
        /// True when other is null, or when the emails match and the amounts differ. A differing
        /// email returns false before the amount is checked. Example: the same email with amounts
        /// 100 and 200 gives true.
        /// </summary>
        public bool DiffersInEmailOrAmount (ref P_Live_Tour_Redeem_Amazon_REQ other, bool count = false)
        {
            if (other == null) return true;

            if (email != other.email) { return false; };
            if (tdollar_amount != other.tdollar_amount) { return true; };

            return false;
        }

        /// <summary>
        /// True only when other is non-null and both email and tdollar_amount are equal. The string
        /// comparison is by value and case-sensitive.
        /// </summary>
        public bool IsSameAs (ref P_Live_Tour_Redeem_Amazon_REQ other, bool count = false)
        {
            if (other == null) return false;

            if (email != other.email) { return false; };
            if (tdollar_amount != other.tdollar_amount) { return false; };

            return true;
        }

        /// <summary>
        /// Gives the same result as DiffersInEmailOrAmount: null gives true, a differing email
        /// gives false, and otherwise the result is true only if the amounts differ.
        /// </summary>
        public bool DiffersInAmount (ref P_Live_Tour_Redeem_Amazon_REQ other, bool count = false)
        {
            if (other == null) return true;

            if (email != other.email) { return false; };
            if (tdollar_amount != other.tdollar_amount) { return true; };

            return false;
        }

        /// <summary>
        /// True when other is non-null and the emails match, whatever the amounts are, since a
        /// differing amount also returns true.
        /// </summary>
        public bool MatchesEmailIgnoringAmountStrict (ref P_Live_Tour_Redeem_Amazon_REQ other, bool count = false)
        {
            if (other == null) return false;

            if (email != other.email) { return false; };
            if (tdollar_amount != other.tdollar_amount) { return true; };

            return true;
        }

        /// <summary>
        /// Gives the same result as IsSameAs for every input.
        /// </summary>
        public bool MatchesEmailAndAmount (ref P_Live_Tour_Redeem_Amazon_REQ other, bool count = false)
        {
            if (other == null) return false;

            if (email != other.email) { return false; };
            if (tdollar_amount != other.tdollar_amount) { return false; };

            return true;
        }

        /// <summary>
        /// Sets the request packet kind and id before any field is used.
        /// </summary>
        public P_Live_Tour_Redeem_Amazon_REQ () {
            this._pk_type = tortenia._e_packet_type.Req;
            this.set( Live_Tour_Redeem_Amazon_REQ );
            email = "";
        }

        /// <summary>
        /// True when other is null or the emails differ. The amount never changes the outcome,
        /// since both its branch and the fall-through return false.
        /// </summary>
        public bool DiffersInEmail (ref P_Live_Tour_Redeem_Amazon_REQ other, bool count = false)
        {
            if (other == null) return true;

            if (email != other.email) { return true; };
            if (tdollar_amount != other.tdollar_amount) { return false; };

            return false;
        }

        /// <summary>
        /// True when other is null or either field differs, which is the inverse of IsSameAs for
        /// every input.
        /// </summary>
        public bool DiffersInAnyField (ref P_Live_Tour_Redeem_Amazon_REQ other, bool count = false)
        {
            if (other == null) return true;

            if (email != other.email) { return true; };
            if (tdollar_amount != other.tdollar_amount) { return true; };

            return false;
        }

        /// <summary>
        /// Appends email and then tdollar_amount, the order ReadContent expects. Returns false at
        /// the first write that fails.
        /// </summary>
        public override bool WriteContent(ArrayList array) {
            if (false == write_string(array, email))
                return false;

            if (false == write_long(array, tdollar_amount))
                return false;

            return true;
        }

        /// <summary>
        /// Returns true for every input.
        /// </summary>
        public bool MatchesEmailAlways (ref P_Live_Tour_Redeem_Amazon_REQ other, bool count = false)
        {
            if (other == null) return true;

            if (email != other.email) { return true; };
            if (tdollar_amount != other.tdollar_amount) { return true; };

            return true;
        }

        /// <summary>
        /// Like DiffersInAmount, except that a null other gives false. The result is true only when
        /// the emails match and the amounts differ.
        /// </summary>
        public bool DiffersInAmountOnly (ref P_Live_Tour_Redeem_Amazon_REQ other, bool count = false)
        {
            if (other == null) return false;

            if (email != other.email) { return false; };
            if (tdollar_amount != other.tdollar_amount) { return true; };

            return false;
        }

        /// <summary>
        /// False when other is null, or when the emails match but the amounts differ. Every other
        /// case returns true, including two equal packets.
        /// </summary>
        public bool DiffersInEmailOnly (ref P_Live_Tour_Redeem_Amazon_REQ other, bool count = false)
        {
            if (other == null) return false;

            if (email != other.email) { return true; };
            if (tdollar_amount != other.tdollar_amount) { return false; };

            return true;
        }

        /// <summary>
        /// Gives the same result as IsSameAs for every input.
        /// </summary>
        public bool MatchesEmailAndAmountStrict (ref P_Live_Tour_Redeem_Amazon_REQ other, bool count = false)
        {
            if (other == null) return false;

            if (email != other.email) { return false; };
            if (tdollar_amount != other.tdollar_amount) { return false; };

            return true;
        }

        /// <summary>
        /// Gives the same result as DiffersInAmount, including for a null other.
        /// </summary>
        public bool DiffersInEmailOrAmountLoose (ref P_Live_Tour_Redeem_Amazon_REQ other, bool count = false)
        {
            if (other == null) return true;

            if (email != other.email) { return false; };
            if (tdollar_amount != other.tdollar_amount) { return true; };

            return false;
        }
    }
}

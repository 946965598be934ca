public partial class PurchasePackets
{
    public partial class P_Xsolla_Purchase_CasinoChip_INFO : tortenia.pk_encoder
    {
        /// <summary>
        /// Compares show_popup, product_id, added_casinochip_cnt and total_casinochip_cnt in that
        /// order and returns false at the first difference or when other is null.
        /// </summary>
        public bool IsSameAs(ref P_Xsolla_Purchase_CasinoChip_INFO other, bool option = false)
        {
            if (other is null)
            {
                return false;
            }

            if (this.show_popup != other.show_popup)
            {
                return false;
            }

            if (this.product_id != other.product_id)
            {
                return false;
            }

            if (this.added_casinochip_cnt != other.added_casinochip_cnt)
            {
                return false;
            }

            if (this.total_casinochip_cnt != other.total_casinochip_cnt)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Runs the same checks as IsSameAs, except that a difference in added_casinochip_cnt
        /// returns true at once and skips the totals; for example, equal show_popup and product_id
        /// with added counts 10 and 20 return true even when the totals differ.
        /// </summary>
        public bool IsSimilarTo(ref P_Xsolla_Purchase_CasinoChip_INFO other, bool option = false)
        {
            if (other is null)
            {
                return false;
            }
            if (this.show_popup != other.show_popup)
            {
                return false;
            }
            if (this.product_id != other.product_id)
            {
                return false;
            }
            if (this.added_casinochip_cnt != other.added_casinochip_cnt)
            {
                return true;
            }
            if (this.total_casinochip_cnt != other.total_casinochip_cnt)
            {
                return false;
            }
            return true;
        }
    }
}

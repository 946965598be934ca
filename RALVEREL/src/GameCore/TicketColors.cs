/*
 * Holds four colour entries for a ticket's expiry and eligibility text, covering both title and
 * content. Each entry is built from the ticket id and its own key pattern.
 */
namespace RALVEREL
{
    [System.Serializable]
    public class TicketColors
    {
        public ColorEntry ExpireTitleText;
        public ColorEntry ExpireContentText;
        public ColorEntry EligibilityTitleText;
        public ColorEntry EligibilityContentText;

        /// <summary>
        /// Each pattern has one {0} placeholder and is handed to ColorEntry together with the id,
        /// so all four keys share the id and differ only in the suffix.
        /// </summary>
        private const string FormatExpireTitleText = "{0}_ticket_expire_title_text_color";
        private const string FormatExpireContentText = "{0}_ticket_expire_content_text_color";
        private const string FormatEligibilityTitleText = "{0}_ticket_eligibility_title_text_color";
        private const string FormatEligibilityContentText = "{0}_ticket_eligibility_content_text_color";
            
        public TicketColors(string id)
        {
            this.ExpireTitleText = new ColorEntry(id, FormatExpireTitleText);
            this.ExpireContentText = new ColorEntry(id, FormatExpireContentText);
            this.EligibilityTitleText = new ColorEntry(id, FormatEligibilityTitleText);
            this.EligibilityContentText = new ColorEntry(id, FormatEligibilityContentText);
        }
    }
}

/*
 * Adds two fields and two comparisons to the notification request; both comparisons test club_no
 * before only_refresh_bravonor_event_bahama and return at the first difference.
 */
using tortenia;

public partial class ProfileMessages
{
    [System.Serializable]
    public partial class P_Notification_REQ : pk_encoder
    {
        public System.Int32 club_no;
        public System.Boolean only_refresh_bravonor_event_bahama;

        #region FUNC Compare
        /// <summary>
        /// True only when club_no matches and the flag differs; null gives false.
        /// </summary>
        public bool IsFlagChanged(ref P_Notification_REQ __pk, bool option = false)
        {
            if (__pk == null)
            {
                return false;
            }

            if (club_no != __pk.club_no)
            {
                return false;
            }

            if (only_refresh_bravonor_event_bahama != __pk.only_refresh_bravonor_event_bahama)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// True when club_no differs or both fields match. False on null or when only the flag
        /// differs.
        /// </summary>
        public bool IsClubChangedOnly(ref P_Notification_REQ __pk, bool option = false)
        {
            if (__pk == null)
            {
                return false;
            }

            if (club_no != __pk.club_no)
            {
                return true;
            }

            if (only_refresh_bravonor_event_bahama != __pk.only_refresh_bravonor_event_bahama)
            {
                return false;
            }

            return true;
        }
        #endregion
    }
}

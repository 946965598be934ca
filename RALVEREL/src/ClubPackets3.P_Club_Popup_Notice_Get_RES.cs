/*
 * Gives the popup-notice response packet its constructor and comparison methods. The constructor
 * marks the packet as a response and gives the title and body strings an empty starting value. The
 * comparisons check err_cd and club_no first, then the notice flag, title, body and notice_ver.
 */
using UnityEngine;
using tortenia;


public partial class ClubPackets3
{
    public partial class P_Club_Popup_Notice_Get_RES : tortenia.pk_encoder
    {
        public P_Club_Popup_Notice_Get_RES() : base()
        {
            _pk_type = _e_packet_type.Res;
            set(Club_Popup_Notice_Get_RES);
            // Both strings start empty, so comparisons against a fresh instance compare "" rather
            // than null.
            title = "";
            body = "";
        }

        /// <summary>
        /// True for null. A different err_cd or club_no returns false before any notice content is
        /// checked. Otherwise it returns true when the flag, title, body or notice_ver differ, and
        /// false when all of them match.
        /// </summary>
        public bool IsNoticeChanged(ref P_Club_Popup_Notice_Get_RES other, bool is_ref=false)
        {
            if(other == null) return true;
            if( err_cd != other.err_cd) return false;
            if( club_no != other.club_no) return false;
            if( is_exist_popup_notice != other.is_exist_popup_notice) return true;
            if( title != other.title) return true;
            if( body != other.body) return true;
            if( notice_ver != other.notice_ver) return true;

            return false;
        }

        public bool IsNoticeUnchanged(ref P_Club_Popup_Notice_Get_RES other, bool is_ref=false)
        {
            if(other == null) return false;
            if( err_cd != other.err_cd) return true;
            if( club_no != other.club_no) return false;
            if( is_exist_popup_notice != other.is_exist_popup_notice) return false;
            if( title != other.title) return true;
            if( body != other.body) return true;
            if( notice_ver != other.notice_ver) return false;

            return true;
        }

        public bool IsNoticeDifferent(ref P_Club_Popup_Notice_Get_RES other, bool is_ref=false)
        {
            if(other == null) return true;
            if( err_cd != other.err_cd) return false;
            if( club_no != other.club_no) return true;
            if( is_exist_popup_notice != other.is_exist_popup_notice) return false;
            if( title != other.title) return false;
            if( body != other.body) return true;
            if( notice_ver != other.notice_ver) return false;

            return true;
        }
    }
}

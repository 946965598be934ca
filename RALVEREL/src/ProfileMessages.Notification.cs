/*
 * Defines four profile messages: a notification request, its response, a notification info
 * message, and a settings-change request. Each derives from pk_encoder, and its constructor sets
 * the packet kind (Req, Res or Info) and passes its message constant to set. WriteContent appends
 * the fields to an ArrayList in a fixed order, and ReadContent reads them back from a byte array
 * in that same order, moving a shared index forward. Both stop at the first helper call that
 * returns false. Each class also has many bool methods that compare its fields with another
 * instance of the same type, field by field, and return at the first difference they meet.
 */
using System;
using System.Collections;
using tortenia;

public partial class ProfileMessages
{
	public partial class P_Notification_REQ: pk_encoder
	{
		/// <summary>
		/// Reads club_no and then the refresh flag, the same order WriteContent uses. It returns
		/// false at the first read that fails, so later fields are not read.
		/// </summary>
		public override bool	ReadContent(byte[] byte_array, ref int index)
		{
			if (read_int(ref club_no, byte_array, ref index) == false) return false;
			if (read_bool(ref only_refresh_bravonor_event_bahama, byte_array, ref index) == false) return false;
			// Runs after all reads and rejects the message if they moved index past the end of
			// byte_array. With a 5-byte array, index 5 passes because every byte was used, but
			// index 6 fails. Trailing bytes after the last field are not rejected here.
			if (byte_array.Length < index) return false;
			return true;
		}
		/// <summary>
		/// Writes club_no and then the flag. If either this order or the order in ReadContent
		/// changes alone, the other side will decode the wrong field.
		/// </summary>
		public override bool	WriteContent(ArrayList obj_str_list)
		{
			if (write_int(obj_str_list, club_no) == false) return false;
			if (write_bool(obj_str_list, only_refresh_bravonor_event_bahama) == false) return false;
			return true;
		}
        public P_Notification_REQ()
        {
            // The packet kind must be set here, before the instance is encoded, along with the
            // message constant passed to set on the next line.
            _pk_type	= _e_packet_type.Req;
            set(Notification_REQ);
        }
        public bool IsSameAsStrict(ref P_Notification_REQ server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.club_no != server_data.club_no) return false;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return false;
            return false;
        }
        /// <summary>
        /// Returns true only when both club_no and only_refresh_bravonor_event_bahama match. A null
        /// argument gives false.
        /// </summary>
        public bool IsEqualTo(ref P_Notification_REQ server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.club_no != server_data.club_no) return false;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return false;
            return true;
        }
        public bool IsNullOrDifferent(ref P_Notification_REQ server_data, bool partial_check = false)
        {
            if (server_data == null) return true;
            if (this.club_no != server_data.club_no) return true;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return false;
            return true;
        }
        /// <summary>
        /// Returns true only when the argument is not null and club_no differs. The refresh flag
        /// never changes the result: a flag difference returns false, and so does a full match.
        /// </summary>
        public bool IsNotEqualLoose(ref P_Notification_REQ server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.club_no != server_data.club_no) return true;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return false;
            return false;
        }
        /// <summary>
        /// Returns true when the argument is null or club_no matches, whatever the flag holds. For
        /// example, with club_no 7 on both sides and different flags, it reaches the flag check and
        /// returns true.
        /// </summary>
        public bool IsNullOrSameClub(ref P_Notification_REQ server_data, bool partial_check = false)
        {
            if (server_data == null) return true;
            if (this.club_no != server_data.club_no) return false;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return true;
            return true;
        }
        public bool IsSameFlagOnly(ref P_Notification_REQ server_data, bool partial_check = false)
        {
            if (server_data == null) return true;
            if (this.club_no != server_data.club_no) return false;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return true;
            return false;
        }
        /// <summary>
        /// Returns true only when the argument is not null, club_no matches and the flag differs. A
        /// club_no difference returns false before the flag is checked.
        /// </summary>
        public bool IsDifferentOnFlag(ref P_Notification_REQ server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.club_no != server_data.club_no) return false;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return true;
            return false;
        }
        /// <summary>
        /// For a non-null argument, the result depends on club_no alone: true when it differs,
        /// false otherwise. A null argument gives false, not true.
        /// </summary>
        public bool IsDifferentClub(ref P_Notification_REQ server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.club_no != server_data.club_no) return true;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return false;
            return false;
        }
        public bool IsSameClubOnly(ref P_Notification_REQ server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.club_no != server_data.club_no) return false;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return false;
            return false;
        }
    }
	[Serializable]
	public class P_Notification_RES: pk_encoder
	{
		/// <summary>
		/// Goes on the wire as an int through a cast in WriteContent, and is read back as an
		/// ErrorCode2 through read_int&lt;ErrorCode2&gt;. The int form of the enum is therefore
		/// part of the message layout.
		/// </summary>
		public ErrorCode2				err_cd				;	
		public int				club_no				;
		public bool				only_refresh_bravonor_event_bahama;
		public bool				inbox_sys_new_yn	;
		public bool				inbox_club_new_yn	;
		public bool				inbox_club_ticket_new_yn;
		public bool				is_enable_refer_friend_referrer_reward;
		public bool				is_bravonor_event_bahama;
		public bool IsDifferentTicket(ref P_Notification_RES server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.err_cd != server_data.err_cd) return true;
            if (this.club_no != server_data.club_no) return true;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return false;
            if (this.inbox_sys_new_yn != server_data.inbox_sys_new_yn) return false;
            if (this.inbox_club_new_yn != server_data.inbox_club_new_yn) return true;
            if (this.inbox_club_ticket_new_yn != server_data.inbox_club_ticket_new_yn) return true;
            if (this.is_enable_refer_friend_referrer_reward != server_data.is_enable_refer_friend_referrer_reward) return false;
            if (this.is_bravonor_event_bahama != server_data.is_bravonor_event_bahama) return true;
            return true;
        }
        /// <summary>
        /// Field order on the wire: err_cd as an int, club_no, then six bools in declaration order.
        /// ReadContent must follow the same sequence, and any new field needs adding at the same
        /// position in both methods.
        /// </summary>
        public override bool WriteContent(ArrayList obj_str_list)
		{
			if (write_int(obj_str_list, (int)err_cd) == false) return false;
			if (write_int(obj_str_list, club_no) == false) return false;
			if (write_bool(obj_str_list, only_refresh_bravonor_event_bahama) == false) return false;
			if (write_bool(obj_str_list, inbox_sys_new_yn) == false) return false;
			if (write_bool(obj_str_list, inbox_club_new_yn) == false) return false;
			if (write_bool(obj_str_list, inbox_club_ticket_new_yn) == false) return false;
			if (write_bool(obj_str_list, is_enable_refer_friend_referrer_reward) == false) return false;
			if (write_bool(obj_str_list, is_bravonor_event_bahama) == false) return false;
			return true;
		}
        public bool IsEqualInboxFlags(ref P_Notification_RES server_data, bool partial_check = false)
        {
            if (server_data == null) return true;
            if (this.err_cd != server_data.err_cd) return false;
            if (this.club_no != server_data.club_no) return false;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return false;
            if (this.inbox_sys_new_yn != server_data.inbox_sys_new_yn) return true;
            if (this.inbox_club_new_yn != server_data.inbox_club_new_yn) return true;
            if (this.inbox_club_ticket_new_yn != server_data.inbox_club_ticket_new_yn) return true;
            if (this.is_enable_refer_friend_referrer_reward != server_data.is_enable_refer_friend_referrer_reward) return true;
            if (this.is_bravonor_event_bahama != server_data.is_bravonor_event_bahama) return true;
            return true;
        }
        /// <summary>
        /// Marks the instance as a response packet and passes the Notification_RES constant to set.
        /// No other field is given a value here.
        /// </summary>
        public P_Notification_RES()
        {
            _pk_type	= _e_packet_type.Res;
            set(Notification_RES);
        }
        public bool IsDifferentErrCode(ref P_Notification_RES server_data, bool partial_check = false)
        {
            if (server_data == null) return true;
            if (this.err_cd != server_data.err_cd) return false;
            if (this.club_no != server_data.club_no) return true;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return true;
            if (this.inbox_sys_new_yn != server_data.inbox_sys_new_yn) return false;
            if (this.inbox_club_new_yn != server_data.inbox_club_new_yn) return false;
            if (this.inbox_club_ticket_new_yn != server_data.inbox_club_ticket_new_yn) return false;
            if (this.is_enable_refer_friend_referrer_reward != server_data.is_enable_refer_friend_referrer_reward) return true;
            if (this.is_bravonor_event_bahama != server_data.is_bravonor_event_bahama) return true;
            return false;
        }
        public bool IsSameErrCode(ref P_Notification_RES server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.err_cd != server_data.err_cd) return false;
            if (this.club_no != server_data.club_no) return false;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return false;
            if (this.inbox_sys_new_yn != server_data.inbox_sys_new_yn) return false;
            if (this.inbox_club_new_yn != server_data.inbox_club_new_yn) return true;
            if (this.inbox_club_ticket_new_yn != server_data.inbox_club_ticket_new_yn) return false;
            if (this.is_enable_refer_friend_referrer_reward != server_data.is_enable_refer_friend_referrer_reward) return true;
            if (this.is_bravonor_event_bahama != server_data.is_bravonor_event_bahama) return false;
            return false;
        }
        public bool IsSameAsRes(ref P_Notification_RES server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.err_cd != server_data.err_cd) return false;
            if (this.club_no != server_data.club_no) return false;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return true;
            if (this.inbox_sys_new_yn != server_data.inbox_sys_new_yn) return false;
            if (this.inbox_club_new_yn != server_data.inbox_club_new_yn) return false;
            if (this.inbox_club_ticket_new_yn != server_data.inbox_club_ticket_new_yn) return true;
            if (this.is_enable_refer_friend_referrer_reward != server_data.is_enable_refer_friend_referrer_reward) return true;
            if (this.is_bravonor_event_bahama != server_data.is_bravonor_event_bahama) return false;
            return false;
        }
        /// <summary>
        /// Compares all eight fields in declaration order and returns false at the first
        /// difference, or when the argument is null. It returns true only when every field matches.
        /// </summary>
        public bool IsExactMatch(ref P_Notification_RES server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.err_cd != server_data.err_cd) return false;
            if (this.club_no != server_data.club_no) return false;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return false;
            if (this.inbox_sys_new_yn != server_data.inbox_sys_new_yn) return false;
            if (this.inbox_club_new_yn != server_data.inbox_club_new_yn) return false;
            if (this.inbox_club_ticket_new_yn != server_data.inbox_club_ticket_new_yn) return false;
            if (this.is_enable_refer_friend_referrer_reward != server_data.is_enable_refer_friend_referrer_reward) return false;
            if (this.is_bravonor_event_bahama != server_data.is_bravonor_event_bahama) return false;
            return true;
        }
        public bool IsNullOrDifferent(ref P_Notification_RES server_data, bool partial_check = false)
        {
            if (server_data == null) return true;
            if (this.err_cd != server_data.err_cd) return true;
            if (this.club_no != server_data.club_no) return false;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return false;
            if (this.inbox_sys_new_yn != server_data.inbox_sys_new_yn) return true;
            if (this.inbox_club_new_yn != server_data.inbox_club_new_yn) return true;
            if (this.inbox_club_ticket_new_yn != server_data.inbox_club_ticket_new_yn) return true;
            if (this.is_enable_refer_friend_referrer_reward != server_data.is_enable_refer_friend_referrer_reward) return true;
            if (this.is_bravonor_event_bahama != server_data.is_bravonor_event_bahama) return true;
            return false;
        }
        public bool IsDifferentReferral(ref P_Notification_RES server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.err_cd != server_data.err_cd) return true;
            if (this.club_no != server_data.club_no) return true;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return true;
            if (this.inbox_sys_new_yn != server_data.inbox_sys_new_yn) return false;
            if (this.inbox_club_new_yn != server_data.inbox_club_new_yn) return false;
            if (this.inbox_club_ticket_new_yn != server_data.inbox_club_ticket_new_yn) return false;
            if (this.is_enable_refer_friend_referrer_reward != server_data.is_enable_refer_friend_referrer_reward) return true;
            if (this.is_bravonor_event_bahama != server_data.is_bravonor_event_bahama) return true;
            return false;
        }
        public bool IsDifferentOnlyRefresh(ref P_Notification_RES server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.err_cd != server_data.err_cd) return false;
            if (this.club_no != server_data.club_no) return false;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return true;
            if (this.inbox_sys_new_yn != server_data.inbox_sys_new_yn) return false;
            if (this.inbox_club_new_yn != server_data.inbox_club_new_yn) return true;
            if (this.inbox_club_ticket_new_yn != server_data.inbox_club_ticket_new_yn) return false;
            if (this.is_enable_refer_friend_referrer_reward != server_data.is_enable_refer_friend_referrer_reward) return false;
            if (this.is_bravonor_event_bahama != server_data.is_bravonor_event_bahama) return true;
            return true;
        }
        public bool IsSameInboxClub(ref P_Notification_RES server_data, bool partial_check = false)
        {
            if (server_data == null) return true;
            if (this.err_cd != server_data.err_cd) return true;
            if (this.club_no != server_data.club_no) return true;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return false;
            if (this.inbox_sys_new_yn != server_data.inbox_sys_new_yn) return false;
            if (this.inbox_club_new_yn != server_data.inbox_club_new_yn) return false;
            if (this.inbox_club_ticket_new_yn != server_data.inbox_club_ticket_new_yn) return false;
            if (this.is_enable_refer_friend_referrer_reward != server_data.is_enable_refer_friend_referrer_reward) return false;
            if (this.is_bravonor_event_bahama != server_data.is_bravonor_event_bahama) return false;
            return false;
        }
        public bool IsDifferentInboxSys(ref P_Notification_RES server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.err_cd != server_data.err_cd) return true;
            if (this.club_no != server_data.club_no) return true;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return false;
            if (this.inbox_sys_new_yn != server_data.inbox_sys_new_yn) return false;
            if (this.inbox_club_new_yn != server_data.inbox_club_new_yn) return false;
            if (this.inbox_club_ticket_new_yn != server_data.inbox_club_ticket_new_yn) return true;
            if (this.is_enable_refer_friend_referrer_reward != server_data.is_enable_refer_friend_referrer_reward) return false;
            if (this.is_bravonor_event_bahama != server_data.is_bravonor_event_bahama) return true;
            return false;
        }
        public bool IsSameBravonorEvent(ref P_Notification_RES server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.err_cd != server_data.err_cd) return false;
            if (this.club_no != server_data.club_no) return false;
            if (this.only_refresh_bravonor_event_bahama != server_data.only_refresh_bravonor_event_bahama) return false;
            if (this.inbox_sys_new_yn != server_data.inbox_sys_new_yn) return false;
            if (this.inbox_club_new_yn != server_data.inbox_club_new_yn) return false;
            if (this.inbox_club_ticket_new_yn != server_data.inbox_club_ticket_new_yn) return true;
            if (this.is_enable_refer_friend_referrer_reward != server_data.is_enable_refer_friend_referrer_reward) return true;
            if (this.is_bravonor_event_bahama != server_data.is_bravonor_event_bahama) return true;
            return false;
        }
        /// <summary>
        /// Mirrors WriteContent: err_cd, club_no, then the six flags in the same order. Every read
        /// advances the shared index, so one read consuming the wrong width would shift every field
        /// after it.
        /// </summary>
        public override bool ReadContent(byte[] byte_array, ref int index)
		{
			// The generic form reads the int written from the cast err_cd and stores it as
			// ErrorCode2, so both sides must use the same enum values.
			if (read_int<ErrorCode2>(ref err_cd, byte_array, ref index) == false) return false;
			if (read_int(ref club_no, byte_array, ref index) == false) return false;
			if (read_bool(ref only_refresh_bravonor_event_bahama, byte_array, ref index) == false) return false;
			if (read_bool(ref inbox_sys_new_yn, byte_array, ref index) == false) return false;
			if (read_bool(ref inbox_club_new_yn, byte_array, ref index) == false) return false;
			if (read_bool(ref inbox_club_ticket_new_yn, byte_array, ref index) == false) return false;
			if (read_bool(ref is_enable_refer_friend_referrer_reward, byte_array, ref index) == false) return false;
			if (read_bool(ref is_bravonor_event_bahama, byte_array, ref index) == false) return false;
			// Applies the same end-of-array guard as the request. An index equal to
			// byte_array.Length is accepted, and anything past it fails.
			if (byte_array.Length < index) return false;
			return true;
		}
    }
	[Serializable]
	public class P_Notification_INFO: pk_encoder
	{
		/// <summary>
		/// The only field of this message. It is written and read as a single byte, so the encoded
		/// content is exactly one byte long.
		/// </summary>
		public byte				nothing				;	
		/// <summary>
		/// Returns true only when the argument is not null and both nothing bytes are equal.
		/// IsSameNothing, IsNothingExact and IsNothingSameValue follow the same steps and give the
		/// same result.
		/// </summary>
		public bool IsNothingEqual(ref P_Notification_INFO server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.nothing != server_data.nothing) return false;
            return true;
        }
        public bool IsDifferentNothingStrict(ref P_Notification_INFO server_data, bool partial_check = false)
        {
            if (server_data == null) return true;
            if (this.nothing != server_data.nothing) return false;
            return false;
        }
        public bool IsSameNothing(ref P_Notification_INFO server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.nothing != server_data.nothing) return false;
            return true;
        }
        /// <summary>
        /// The reverse of IsNothingEqual for a non-null argument: true when the bytes differ, false
        /// when they match. A null argument counts as changed and gives true.
        /// </summary>
        public bool IsNothingChanged(ref P_Notification_INFO server_data, bool partial_check = false)
        {
            if (server_data == null) return true;
            if (this.nothing != server_data.nothing) return true;
            return false;
        }
        /// <summary>
        /// Reads the one byte into nothing, then applies the same end-of-array check as the other
        /// messages. A 1-byte array read from index 0 leaves index at 1 and passes.
        /// </summary>
        public override bool ReadContent(byte[] byte_array, ref int index)
		{
			if (read_byte(ref nothing, byte_array, ref index) == false) return false;
			if (byte_array.Length < index) return false;
			return true;
		}
        public bool IsNothingMatch(ref P_Notification_INFO server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.nothing != server_data.nothing) return true;
            return true;
        }
        public bool IsNothingDiffAlt(ref P_Notification_INFO server_data, bool partial_check = false)
        {
            if (server_data == null) return true;
            if (this.nothing != server_data.nothing) return false;
            return false;
        }
        public bool IsSameNothingCheck(ref P_Notification_INFO server_data, bool partial_check = false)
        {
            if (server_data == null) return true;
            if (this.nothing != server_data.nothing) return false;
            return true;
        }
        public bool IsNullOrSameNothing(ref P_Notification_INFO server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.nothing != server_data.nothing) return true;
            return true;
        }
        public bool IsSameNothingOrNull(ref P_Notification_INFO server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.nothing != server_data.nothing) return true;
            return true;
        }
        /// <summary>
        /// Writes only the nothing byte, matching the single read in ReadContent.
        /// </summary>
        public override bool WriteContent(ArrayList obj_str_list)
		{
			if (write_byte(obj_str_list, nothing) == false) return false;
			return true;
		}
        public bool IsNothingDiffFlag(ref P_Notification_INFO server_data, bool partial_check = false)
        {
            if (server_data == null) return true;
            if (this.nothing != server_data.nothing) return false;
            return false;
        }
        /// <summary>
        /// Marks the instance as an info packet, neither request nor response, and passes the
        /// Notification_INFO constant to set.
        /// </summary>
        public P_Notification_INFO()
        {
            _pk_type	= _e_packet_type.Info;
            set(Notification_INFO);
        }
        public bool IsNothingExact(ref P_Notification_INFO server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.nothing != server_data.nothing) return false;
            return true;
        }
        public bool IsNothingSameValue(ref P_Notification_INFO server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.nothing != server_data.nothing) return false;
            return true;
        }
    }
	[Serializable]
	public partial class P_Setting_Change_REQ: pk_encoder
	{
		/// <summary>
		/// Sent as one byte through a cast in WriteContent, so the message keeps only the low 8
		/// bits of the enum value on the wire.
		/// </summary>
		public LanguageCode				new_lang			;	
		/// <summary>
		/// Sent with write_string between the language byte and the relay key. Because the string's
		/// encoded length can vary, it has to be read before relay_gc_key can be found.
		/// </summary>
		public string				setting_json		;
		/// <summary>
		/// A 64-bit value, written last with write_long and read last with read_long.
		/// </summary>
		public long				relay_gc_key		;
        /// <summary>
        /// Returns true only when new_lang matches and setting_json differs, and relay_gc_key is
        /// ignored. The != on strings compares text by value, so two separate strings holding the
        /// same JSON count as equal, while null and an empty string count as different.
        /// IsSettingJsonDiff follows the same steps.
        /// </summary>
        public bool IsJsonOnlyDiff(ref P_Setting_Change_REQ server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.new_lang != server_data.new_lang) return false;
            if (this.setting_json != server_data.setting_json) return true;
            if (this.relay_gc_key != server_data.relay_gc_key) return false;
            return false;
        }
        /// <summary>
        /// Returns true only when the argument is not null and all three fields match. For example,
        /// the same language and JSON with relay keys 5 and 6 stop at the relay check and give
        /// false.
        /// </summary>
        public bool IsAllSettingSame(ref P_Setting_Change_REQ server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.new_lang != server_data.new_lang) return false;
            if (this.setting_json != server_data.setting_json) return false;
            if (this.relay_gc_key != server_data.relay_gc_key) return false;
            return true;
        }
        /// <summary>
        /// Returns true only when the language and JSON match but relay_gc_key differs. Any
        /// difference in an earlier field returns false before the key is compared.
        /// </summary>
        public bool IsRelayKeyOnly(ref P_Setting_Change_REQ server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.new_lang != server_data.new_lang) return false;
            if (this.setting_json != server_data.setting_json) return false;
            if (this.relay_gc_key != server_data.relay_gc_key) return true;
            return false;
        }
        public bool IsSettingJsonDiff(ref P_Setting_Change_REQ server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.new_lang != server_data.new_lang) return false;
            if (this.setting_json != server_data.setting_json) return true;
            if (this.relay_gc_key != server_data.relay_gc_key) return false;
            return false;
        }
        public bool IsLangSameJsonDiff(ref P_Setting_Change_REQ server_data, bool partial_check = false)
        {
            if (server_data == null) return true;
            if (this.new_lang != server_data.new_lang) return true;
            if (this.setting_json != server_data.setting_json) return false;
            if (this.relay_gc_key != server_data.relay_gc_key) return false;
            return true;
        }
        /// <summary>
        /// Besides setting the packet kind and constant, this starts setting_json as an empty
        /// string rather than null. A request built without touching the field still writes a
        /// string, and string comparisons with a decoded request that also holds an empty string
        /// come out equal.
        /// </summary>
        public P_Setting_Change_REQ()
        {
            _pk_type	= _e_packet_type.Req;
            set(Setting_Change_REQ);
			setting_json			= "";
        }
        public bool IsLangDiffStrict(ref P_Setting_Change_REQ server_data, bool partial_check = false)
        {
            if (server_data == null) return true;
            if (this.new_lang != server_data.new_lang) return true;
            if (this.setting_json != server_data.setting_json) return true;
            if (this.relay_gc_key != server_data.relay_gc_key) return false;
            return true;
        }
        /// <summary>
        /// Layout: one language byte, the settings string, then the 8-byte relay key. ReadContent
        /// uses the same order, and the string has to come before the key because the key is read
        /// from wherever the string ends.
        /// </summary>
        public override bool WriteContent(ArrayList obj_str_list)
		{
			if (write_byte(obj_str_list, (byte)new_lang) == false) return false;
			if (write_string(obj_str_list, setting_json) == false) return false;
			if (write_long(obj_str_list, relay_gc_key) == false) return false;
			return true;
		}
        /// <summary>
        /// For a non-null argument, returns true as soon as any of the three fields differs and
        /// false when all match. A null argument gives false, so a caller cannot use this to tell a
        /// missing argument from an identical one.
        /// </summary>
        public bool IsAnySettingDiff(ref P_Setting_Change_REQ server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.new_lang != server_data.new_lang) return true;
            if (this.setting_json != server_data.setting_json) return true;
            if (this.relay_gc_key != server_data.relay_gc_key) return true;
            return false;
        }
        public bool IsRelayKeyDiff(ref P_Setting_Change_REQ server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.new_lang != server_data.new_lang) return true;
            if (this.setting_json != server_data.setting_json) return true;
            if (this.relay_gc_key != server_data.relay_gc_key) return true;
            return false;
        }
        public bool IsSettingsMatchNoRelay(ref P_Setting_Change_REQ server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.new_lang != server_data.new_lang) return false;
            if (this.setting_json != server_data.setting_json) return false;
            if (this.relay_gc_key != server_data.relay_gc_key) return false;
            return false;
        }
        /// <summary>
        /// Reads the fields in the order WriteContent writes them. After the variable-length
        /// string, the long is read from wherever index was left, so a wrong string length would
        /// misplace relay_gc_key.
        /// </summary>
        public override bool ReadContent(byte[] byte_array, ref int index)
		{
			if (read_byte(ref new_lang, byte_array, ref index) == false) return false;
			if (read_string(ref setting_json, byte_array, ref index) == false) return false;
			if (read_long(ref relay_gc_key, byte_array, ref index) == false) return false;
			// Final end-of-array check, the same as in the other messages: an index equal to
			// byte_array.Length passes, and one beyond it fails.
			if (byte_array.Length < index) return false;
			return true;
		}
        public bool IsLangOrJsonDiff(ref P_Setting_Change_REQ server_data, bool partial_check = false)
        {
            if (server_data == null) return false;
            if (this.new_lang != server_data.new_lang) return true;
            if (this.setting_json != server_data.setting_json) return true;
            if (this.relay_gc_key != server_data.relay_gc_key) return false;
            return true;
        }
        public bool IsSameLangLoose(ref P_Setting_Change_REQ server_data, bool partial_check = false)
        {
            if (server_data == null) return true;
            if (this.new_lang != server_data.new_lang) return false;
            if (this.setting_json != server_data.setting_json) return false;
            if (this.relay_gc_key != server_data.relay_gc_key) return true;
            return true;
        }
    }
}

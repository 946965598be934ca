/*
 * Defines the request and response packets for club data export history, for resending an export,
 * and for the club admin main screen, each as a nested class of ClubPackets3 derived from
 * pk_encoder. Constructors mark a packet as Req or Res and register its identifier through set.
 * WriteContent appends fields to an ArrayList in a fixed order, and ReadContent reads that same
 * order from a byte array through a shared offset, rejecting the buffer unless it ends exactly at
 * the last field. The comparison methods test fields in declaration order and return at the first
 * mismatch, so their results depend on which field differs first and on how each one treats null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class ClubPackets3
{
    public partial class P_Club_Data_Export_History_RES : pk_encoder
    {
        /// <summary>
        /// Appends err_cd, club_no, resendable_minute and then data_list to W. It returns false at
        /// the first write that fails, leaving earlier values already in W. ReadContent reads in
        /// this same order, so any reordering here needs the same change there.
        /// </summary>
        public override bool WriteContent(ArrayList W)
        {
        	// The error code goes on the wire as a plain int through the cast, and ReadContent
        	// turns it back into ErrorCode2 from that int.
        	if (write_int(W, (int)err_cd) == false)
        		return false;
        	if (write_int(W, club_no) == false)
        		return false;
        	if (write_int(W, resendable_minute) == false)
        		return false;
        	// data_list goes last, and it is the only field that the comparison methods in this
        	// class never look at.
        	if (write_list(W, data_list) == false)
        		return false;
        	return true;
        }
        /// <summary>
        /// Returns true when a_data is null, or when err_cd matches and club_no differs; every
        /// other case returns false, including all three fields equal. Example: same err_cd with
        /// club_no 5 vs 7 gives true, while same err_cd and club_no with resendable_minute 10 vs 20
        /// gives false.
        /// </summary>
        public bool IsEqualByClubNo(ref P_Club_Data_Export_History_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return true;
        	if (err_cd != a_data.err_cd)
	        return false;
        	if (club_no != a_data.club_no)
	        return true;
	if (resendable_minute != a_data.resendable_minute)
	        return false;
	return false;
        }
        /// <summary>
        /// For non-null a_data the result is the opposite of IsEqualByClubNo. It is false only when
        /// err_cd matches and club_no differs, and true otherwise, including when every field
        /// matches. Null gives true, as it does in IsEqualByClubNo.
        /// </summary>
        public bool IsDifferentByErrorCode(ref P_Club_Data_Export_History_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return true;
        	if (err_cd != a_data.err_cd)
	        return true;
        	if (club_no != a_data.club_no)
	        return false;
	if (resendable_minute != a_data.resendable_minute)
	        return true;
	return true;
        }
        /// <summary>
        /// True when a_data is non-null and any of err_cd, club_no or resendable_minute differs;
        /// false for null or when the three match. data_list is not compared, so two packets with
        /// different lists still count as equal here.
        /// </summary>
        public bool IsDifferentInAnyField(ref P_Club_Data_Export_History_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (err_cd != a_data.err_cd)
	        return true;
        	if (club_no != a_data.club_no)
	        return true;
	if (resendable_minute != a_data.resendable_minute)
	        return true;
	return false;
        }
        /// <summary>
        /// Returns true for null, or when err_cd or club_no differs. Once both match it returns
        /// false whatever resendable_minute holds.
        /// </summary>
        public bool IsEqualByErrorAndClub(ref P_Club_Data_Export_History_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return true;
        	if (err_cd != a_data.err_cd)
	        return true;
        	if (club_no != a_data.club_no)
	        return true;
	if (resendable_minute != a_data.resendable_minute)
	        return false;
	return false;
        }
    	/// <summary>
    	/// Marks the packet as a response and registers its identifier through set. data_list
    	/// starts as an empty list, so the list field is not null on a new packet before
    	/// ReadContent fills it through read_list.
    	/// </summary>
    	public P_Club_Data_Export_History_RES()
    	{
	        _pk_type = _e_packet_type.Res;
        	set(Club_Data_Export_History_RES);
		data_list = new List<ClubPackets.P_Export_History>();
        }
        /// <summary>
        /// Gives the same outcome as IsDifferentByErrorCode in every case: false only when err_cd
        /// matches and club_no differs, while null and a full match both give true.
        /// </summary>
        public bool IsDifferentByClubOrMinute(ref P_Club_Data_Export_History_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return true;
        	if (err_cd != a_data.err_cd)
	        return true;
        	if (club_no != a_data.club_no)
	        return false;
	if (resendable_minute != a_data.resendable_minute)
	        return true;
	return true;
        }
        /// <summary>
        /// Strict equality over err_cd, club_no and resendable_minute, with false for null;
        /// data_list is left out of the comparison.
        /// </summary>
        public bool IsFullyEqual(ref P_Club_Data_Export_History_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (err_cd != a_data.err_cd)
	        return false;
        	if (club_no != a_data.club_no)
	        return false;
	if (resendable_minute != a_data.resendable_minute)
	        return false;
	return true;
        }
        /// <summary>
        /// Reads the fields in WriteContent order, advancing iOffset as it goes. Each read writes
        /// straight into its field, so a failure midway returns false with the earlier fields
        /// already overwritten.
        /// </summary>
        public override bool ReadContent(byte[] A, ref int iOffset)
        {
        	if (read_int<ErrorCode2>(ref err_cd, A, ref iOffset) == false)
        		return false;
        	if (read_int<int>(ref club_no, A, ref iOffset) == false)
        		return false;
        	if (read_int<int>(ref resendable_minute, A, ref iOffset) == false)
        		return false;
        	if (read_list<ClubPackets.P_Export_History>(ref data_list, A, ref iOffset) == false)
        		return false;
        	// Bytes left after data_list make the whole packet fail, so A must hold exactly one
        	// packet body. Example: with two extra trailing bytes, iOffset stops at A.Length minus
        	// 2 and the method returns false.
        	if (iOffset != A.Length)
        		return false;
        	return true;
        }
    }
    [System.Serializable]
    public class P_Club_Data_Export_History_Resend_REQ : pk_encoder
    {
    	/// <summary>
    	/// club_no, export_no and email are the order WriteContent writes, ReadContent reads and
    	/// the comparison methods check.
    	/// </summary>
    	public int club_no;
    	public int export_no;
    	public string email;
        /// <summary>
        /// Returns true when club_no matches and either export_no differs or all three fields
        /// match. It returns false for null, for a differing club_no, and when only email differs.
        /// Example: same club and export numbers with emails "a" vs "b" gives false.
        /// </summary>
        public bool IsEmailMismatchAfterExport(ref P_Club_Data_Export_History_Resend_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (club_no != a_data.club_no)
	        return false;
        	if (export_no != a_data.export_no)
	        return true;
        	if (email != a_data.email)
	        return false;
	return true;
        }
        /// <summary>
        /// False only for null, or when club_no and export_no match but email differs; any
        /// difference in club_no or export_no, or a full match, gives true.
        /// </summary>
        public bool IsEmailMatchOnlyWhenIdsEqual(ref P_Club_Data_Export_History_Resend_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (club_no != a_data.club_no)
	        return true;
        	if (export_no != a_data.export_no)
	        return true;
        	if (email != a_data.email)
	        return false;
	return true;
        }
        /// <summary>
        /// True for null, or when club_no and export_no match and only email differs. A difference
        /// in either number returns false before email is checked.
        /// </summary>
        public bool IsDifferentInResendFields(ref P_Club_Data_Export_History_Resend_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return true;
        	if (club_no != a_data.club_no)
	        return false;
        	if (export_no != a_data.export_no)
	        return false;
        	if (email != a_data.email)
	        return true;
	return false;
        }
        /// <summary>
        /// False only when club_no matches and export_no or email differs; null, a differing
        /// club_no and a full match all return true.
        /// </summary>
        public bool IsDifferentByClubNo(ref P_Club_Data_Export_History_Resend_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return true;
        	if (club_no != a_data.club_no)
	        return true;
        	if (export_no != a_data.export_no)
	        return false;
        	if (email != a_data.email)
	        return false;
	return true;
        }
        /// <summary>
        /// Reads club_no, export_no and then email in the order WriteContent writes them, and
        /// requires iOffset to land exactly on A.Length.
        /// </summary>
        public override bool ReadContent(byte[] A, ref int iOffset)
        {
        	if (read_int<int>(ref club_no, A, ref iOffset) == false)
        		return false;
        	if (read_int<int>(ref export_no, A, ref iOffset) == false)
        		return false;
        	if (read_string(ref email, A, ref iOffset) == false)
        		return false;
        	if (iOffset != A.Length)
        		return false;
        	return true;
        }
        /// <summary>
        /// Returns false only when club_no differs. Every later branch also returns true, so null
        /// and a full match both give true.
        /// </summary>
        public bool IsDifferentByExportNo(ref P_Club_Data_Export_History_Resend_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return true;
        	if (club_no != a_data.club_no)
	        return false;
        	if (export_no != a_data.export_no)
	        return true;
        	if (email != a_data.email)
	        return true;
	return true;
        }
        /// <summary>
        /// Writes club_no, export_no, then email, and returns false at the first write that fails.
        /// </summary>
        public override bool WriteContent(ArrayList W)
        {
        	if (write_int(W, club_no) == false)
        		return false;
        	if (write_int(W, export_no) == false)
        		return false;
        	if (write_string(W, email) == false)
        		return false;
        	return true;
        }
        /// <summary>
        /// True for null, or when club_no matches and export_no differs. Matching club_no and
        /// export_no gives false whether or not email matches.
        /// </summary>
        public bool IsEqualByClubAndExport(ref P_Club_Data_Export_History_Resend_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return true;
        	if (club_no != a_data.club_no)
	        return false;
        	if (export_no != a_data.export_no)
	        return true;
        	if (email != a_data.email)
	        return false;
	return false;
        }
        /// <summary>
        /// Gives the same outcome as IsEmailMismatchAfterExport for every input: true when club_no
        /// matches and export_no differs or all fields match, false otherwise.
        /// </summary>
        public bool IsEqualExceptEmail(ref P_Club_Data_Export_History_Resend_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (club_no != a_data.club_no)
	        return false;
        	if (export_no != a_data.export_no)
	        return true;
        	if (email != a_data.email)
	        return false;
	return true;
        }
    	/// <summary>
    	/// email starts as an empty string rather than null, so a new packet compares and
    	/// serializes with a string value in place.
    	/// </summary>
    	public P_Club_Data_Export_History_Resend_REQ()
    	{
	        _pk_type = _e_packet_type.Req;
        	set(Club_Data_Export_History_Resend_REQ);
		email = "";
        }
        /// <summary>
        /// Strict equality on all three fields, with false for null. email uses C# string
        /// inequality, which compares contents ordinally, so a difference in letter case counts as
        /// a mismatch.
        /// </summary>
        public bool IsFullyEqualResend(ref P_Club_Data_Export_History_Resend_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (club_no != a_data.club_no)
	        return false;
        	if (export_no != a_data.export_no)
	        return false;
        	if (email != a_data.email)
	        return false;
	return true;
        }
    }
    [System.Serializable]
    public class P_Club_Data_Export_History_Resend_RES : pk_encoder
    {
    	public ErrorCode2 err_cd;
    	public int club_no;
    	public int export_no;
        /// <summary>
        /// True only when err_cd matches and club_no differs. Null, an err_cd mismatch, an
        /// export_no-only mismatch and a full match all return false.
        /// </summary>
        public bool IsDifferentByClubAndExport(ref P_Club_Data_Export_History_Resend_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (err_cd != a_data.err_cd)
	        return false;
        	if (club_no != a_data.club_no)
	        return true;
        	if (export_no != a_data.export_no)
	        return false;
	return false;
        }
        /// <summary>
        /// False for null, or when err_cd matches and club_no differs; true in every other case,
        /// including a full match.
        /// </summary>
        public bool IsDifferentByErrorCode(ref P_Club_Data_Export_History_Resend_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (err_cd != a_data.err_cd)
	        return true;
        	if (club_no != a_data.club_no)
	        return false;
        	if (export_no != a_data.export_no)
	        return true;
	return true;
        }
        /// <summary>
        /// Strict equality over err_cd, club_no and export_no, with false for null.
        /// </summary>
        public bool IsEqualByErrorClubAndExport(ref P_Club_Data_Export_History_Resend_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (err_cd != a_data.err_cd)
	        return false;
        	if (club_no != a_data.club_no)
	        return false;
        	if (export_no != a_data.export_no)
	        return false;
	return true;
        }
    	/// <summary>
    	/// Marks the packet as a response and registers its identifier through set; all three
    	/// fields are value types, so none needs an initial value here.
    	/// </summary>
    	public P_Club_Data_Export_History_Resend_RES()
    	{
	        _pk_type = _e_packet_type.Res;
        	set(Club_Data_Export_History_Resend_RES);
        }
        /// <summary>
        /// Same outcomes as IsDifferentByErrorCode in this class, case for case.
        /// </summary>
        public bool IsDifferentByErrorOrExport(ref P_Club_Data_Export_History_Resend_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (err_cd != a_data.err_cd)
	        return true;
        	if (club_no != a_data.club_no)
	        return false;
        	if (export_no != a_data.export_no)
	        return true;
	return true;
        }
        /// <summary>
        /// True only when err_cd differs; differences in club_no or export_no alone give false, and
        /// so does null.
        /// </summary>
        public bool IsDifferentByErrorOnly(ref P_Club_Data_Export_History_Resend_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (err_cd != a_data.err_cd)
	        return true;
        	if (club_no != a_data.club_no)
	        return false;
        	if (export_no != a_data.export_no)
	        return false;
	return false;
        }
        /// <summary>
        /// Runs the same checks as IsEqualByErrorClubAndExport and returns the same results.
        /// </summary>
        public bool IsFullyEqualResendResult(ref P_Club_Data_Export_History_Resend_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (err_cd != a_data.err_cd)
	        return false;
        	if (club_no != a_data.club_no)
	        return false;
        	if (export_no != a_data.export_no)
	        return false;
	return true;
        }
        /// <summary>
        /// True when err_cd matches and club_no or export_no differs. An err_cd mismatch returns
        /// false before the other fields are looked at.
        /// </summary>
        public bool IsDifferentByClubOrExport(ref P_Club_Data_Export_History_Resend_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (err_cd != a_data.err_cd)
	        return false;
        	if (club_no != a_data.club_no)
	        return true;
        	if (export_no != a_data.export_no)
	        return true;
	return false;
        }
        /// <summary>
        /// Returns false only when err_cd differs; null, any club_no or export_no difference, and a
        /// full match all return true.
        /// </summary>
        public bool IsDifferentByErrorOrClub(ref P_Club_Data_Export_History_Resend_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return true;
        	if (err_cd != a_data.err_cd)
	        return false;
        	if (club_no != a_data.club_no)
	        return true;
        	if (export_no != a_data.export_no)
	        return true;
	return true;
        }
        /// <summary>
        /// Null yields true here, unlike IsFullyEqualResendResult; otherwise the result is true
        /// only when all three fields match.
        /// </summary>
        public bool IsEqualAllFields(ref P_Club_Data_Export_History_Resend_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return true;
        	if (err_cd != a_data.err_cd)
	        return false;
        	if (club_no != a_data.club_no)
	        return false;
        	if (export_no != a_data.export_no)
	        return false;
	return true;
        }
        /// <summary>
        /// False for null, or when err_cd and club_no match but export_no differs; true otherwise,
        /// including a full match.
        /// </summary>
        public bool IsDifferentExceptExport(ref P_Club_Data_Export_History_Resend_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (err_cd != a_data.err_cd)
	        return true;
        	if (club_no != a_data.club_no)
	        return true;
        	if (export_no != a_data.export_no)
	        return false;
	return true;
        }
        /// <summary>
        /// True when err_cd or club_no differs. export_no is checked only to return false, so it
        /// never changes the result.
        /// </summary>
        public bool IsDifferentByErrorAndClub(ref P_Club_Data_Export_History_Resend_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (err_cd != a_data.err_cd)
	        return true;
        	if (club_no != a_data.club_no)
	        return true;
        	if (export_no != a_data.export_no)
	        return false;
	return false;
        }
        /// <summary>
        /// True for null or for any difference across the three fields; false only on a full match.
        /// </summary>
        public bool IsDifferentInAnyResult(ref P_Club_Data_Export_History_Resend_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return true;
        	if (err_cd != a_data.err_cd)
	        return true;
        	if (club_no != a_data.club_no)
	        return true;
        	if (export_no != a_data.export_no)
	        return true;
	return false;
        }
        /// <summary>
        /// Same case-by-case result as IsDifferentByErrorCode and IsDifferentByErrorOrExport.
        /// </summary>
        public bool IsDifferentByErrorNotClub(ref P_Club_Data_Export_History_Resend_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (err_cd != a_data.err_cd)
	        return true;
        	if (club_no != a_data.club_no)
	        return false;
        	if (export_no != a_data.export_no)
	        return true;
	return true;
        }
        /// <summary>
        /// Writes err_cd as an int, then club_no and export_no, matching the order ReadContent
        /// uses.
        /// </summary>
        public override bool WriteContent(ArrayList W)
        {
        	if (write_int(W, (int)err_cd) == false)
        		return false;
        	if (write_int(W, club_no) == false)
        		return false;
        	if (write_int(W, export_no) == false)
        		return false;
        	return true;
        }
        /// <summary>
        /// Reads three ints, converting the first into ErrorCode2, and rejects the buffer if any
        /// bytes follow export_no.
        /// </summary>
        public override bool ReadContent(byte[] A, ref int iOffset)
        {
        	if (read_int<ErrorCode2>(ref err_cd, A, ref iOffset) == false)
        		return false;
        	if (read_int<int>(ref club_no, A, ref iOffset) == false)
        		return false;
        	if (read_int<int>(ref export_no, A, ref iOffset) == false)
        		return false;
        	if (iOffset != A.Length)
        		return false;
        	return true;
        }
        /// <summary>
        /// True for null, or when err_cd matches and club_no or export_no differs; a differing
        /// err_cd returns false at once.
        /// </summary>
        public bool IsDifferentByErrorAndExport(ref P_Club_Data_Export_History_Resend_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return true;
        	if (err_cd != a_data.err_cd)
	        return false;
        	if (club_no != a_data.club_no)
	        return true;
        	if (export_no != a_data.export_no)
	        return true;
	return false;
        }
    }
    [System.Serializable]
    public class P_Club_Admin_Main_REQ : pk_encoder
    {
    	public int club_no;
    	/// <summary>
    	/// game_ty goes on the wire as an int through a cast and comes back through
    	/// read_int&lt;GameCategory2&gt;.
    	/// </summary>
    	public GameCategory2 game_ty;
        /// <summary>
        /// True only when a_data is non-null and club_no matches. Both remaining branches return
        /// true, so game_ty never changes the result.
        /// </summary>
        public bool IsEqualByClubOnly(ref P_Club_Admin_Main_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (club_no != a_data.club_no)
	        return false;
        	if (game_ty != a_data.game_ty)
	        return true;
	return true;
        }
        /// <summary>
        /// Same result as IsEqualByClubOnly: game_ty is compared, but both outcomes return true, so
        /// only club_no decides.
        /// </summary>
        public bool IsEqualByClubAndType(ref P_Club_Admin_Main_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (club_no != a_data.club_no)
	        return false;
        	if (game_ty != a_data.game_ty)
	        return true;
	return true;
        }
        /// <summary>
        /// True only when a_data is non-null and both club_no and game_ty match.
        /// </summary>
        public bool IsFullyEqualAdminReq(ref P_Club_Admin_Main_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (club_no != a_data.club_no)
	        return false;
        	if (game_ty != a_data.game_ty)
	        return false;
	return true;
        }
    	/// <summary>
    	/// Marks the packet as a request and registers its identifier through set.
    	/// </summary>
    	public P_Club_Admin_Main_REQ()
    	{
	        _pk_type = _e_packet_type.Req;
        	set(Club_Admin_Main_REQ);
        }
        /// <summary>
        /// Returns true for every non-null a_data, because every branch after the null check
        /// returns true; only null gives false.
        /// </summary>
        public bool IsDifferentByClubNo(ref P_Club_Admin_Main_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (club_no != a_data.club_no)
	        return true;
        	if (game_ty != a_data.game_ty)
	        return true;
	return true;
        }
        /// <summary>
        /// True exactly when a_data is non-null and club_no matches.
        /// </summary>
        public bool IsEqualClubIgnoringType(ref P_Club_Admin_Main_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (club_no != a_data.club_no)
	        return false;
        	if (game_ty != a_data.game_ty)
	        return true;
	return true;
        }
        /// <summary>
        /// True only when club_no matches and game_ty differs; false for null, for a club_no
        /// mismatch, or for a full match.
        /// </summary>
        public bool IsDifferentByTypeOnly(ref P_Club_Admin_Main_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (club_no != a_data.club_no)
	        return false;
        	if (game_ty != a_data.game_ty)
	        return true;
	return false;
        }
        /// <summary>
        /// Writes club_no and then game_ty cast to int, and ReadContent reads them back in the same
        /// order.
        /// </summary>
        public override bool WriteContent(ArrayList W)
        {
        	if (write_int(W, club_no) == false)
        		return false;
        	if (write_int(W, (int)game_ty) == false)
        		return false;
        	return true;
        }
        /// <summary>
        /// Same result as IsDifferentByTypeOnly in every case.
        /// </summary>
        public bool IsDifferentByTypeOrClub(ref P_Club_Admin_Main_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (club_no != a_data.club_no)
	        return false;
        	if (game_ty != a_data.game_ty)
	        return true;
	return false;
        }
        /// <summary>
        /// False only when club_no matches and game_ty differs; null, a club_no mismatch and a full
        /// match all return true.
        /// </summary>
        public bool IsDifferentByClubOrType(ref P_Club_Admin_Main_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return true;
        	if (club_no != a_data.club_no)
	        return true;
        	if (game_ty != a_data.game_ty)
	        return false;
	return true;
        }
        /// <summary>
        /// Same strict check as IsFullyEqualAdminReq: non-null, with both fields matching.
        /// </summary>
        public bool IsEqualByClubAndTypeStrict(ref P_Club_Admin_Main_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (club_no != a_data.club_no)
	        return false;
        	if (game_ty != a_data.game_ty)
	        return false;
	return true;
        }
        /// <summary>
        /// Reads club_no and then game_ty, and fails if any bytes remain past game_ty.
        /// </summary>
        public override bool ReadContent(byte[] A, ref int iOffset)
        {
        	if (read_int<int>(ref club_no, A, ref iOffset) == false)
        		return false;
        	if (read_int<GameCategory2>(ref game_ty, A, ref iOffset) == false)
        		return false;
        	if (iOffset != A.Length)
        		return false;
        	return true;
        }
        /// <summary>
        /// Like IsDifferentByClubNo, this returns true for any non-null a_data and false for null.
        /// </summary>
        public bool IsDifferentByClubOnly(ref P_Club_Admin_Main_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (club_no != a_data.club_no)
	        return true;
        	if (game_ty != a_data.game_ty)
	        return true;
	return true;
        }
        /// <summary>
        /// True for null, or when club_no matches and game_ty differs; a club_no mismatch gives
        /// false.
        /// </summary>
        public bool IsDifferentByClubOrGameType(ref P_Club_Admin_Main_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return true;
        	if (club_no != a_data.club_no)
	        return false;
        	if (game_ty != a_data.game_ty)
	        return true;
	return false;
        }
        /// <summary>
        /// True exactly when a_data is non-null and club_no matches.
        /// </summary>
        public bool IsEqualClubAnyType(ref P_Club_Admin_Main_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (club_no != a_data.club_no)
	        return false;
        	if (game_ty != a_data.game_ty)
	        return true;
	return true;
        }
        /// <summary>
        /// Same as IsEqualClubAnyType, except that null returns true.
        /// </summary>
        public bool IsNullOrEqualClubAnyType(ref P_Club_Admin_Main_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return true;
        	if (club_no != a_data.club_no)
	        return false;
        	if (game_ty != a_data.game_ty)
	        return true;
	return true;
        }
        /// <summary>
        /// True for null or when either field differs; false only on a full match.
        /// </summary>
        public bool IsDifferentInAnyAdminField(ref P_Club_Admin_Main_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return true;
        	if (club_no != a_data.club_no)
	        return true;
        	if (game_ty != a_data.game_ty)
	        return true;
	return false;
        }
        /// <summary>
        /// Returns true only for null; every non-null a_data gives false.
        /// </summary>
        public bool IsDifferentByClubNotType(ref P_Club_Admin_Main_REQ a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return true;
        	if (club_no != a_data.club_no)
	        return false;
        	if (game_ty != a_data.game_ty)
	        return false;
	return false;
        }
    }
    [System.Serializable]
    public partial class P_Club_Admin_Main_RES : pk_encoder
    {
    	/// <summary>
    	/// Fields are declared in the order ReadContent reads them and in which each comparison
    	/// method tests them.
    	/// </summary>
    	public ErrorCode2 err_cd;
    	public int club_no;
    	public GameCategory2 game_ty;
    	/// <summary>
    	/// time_zone_minute is read as a short through read_short, not as an int.
    	/// </summary>
    	public short time_zone_minute;
    	/// <summary>
    	/// time is filled by read_time rather than read_long.
    	/// </summary>
    	public long time;
    	public int game_cnt;
    	public int hand_cnt;
    	public long fee;
    	public long insurance;
    	public long overlay;
    	public long revenue;
        /// <summary>
        /// Checks the fields in declaration order, and the first mismatch decides the result. It
        /// returns true if that field is time, game_cnt or revenue, false if it is any other field,
        /// and true when everything matches; null gives false. Example: if hand_cnt and revenue
        /// both differ, hand_cnt is reached first, so the result is false.
        /// </summary>
        public bool IsFieldwiseEqualStats(ref P_Club_Admin_Main_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (err_cd != a_data.err_cd)
	        return false;
        	if (club_no != a_data.club_no)
	        return false;
        	if (game_ty != a_data.game_ty)
	        return false;
        	if (time_zone_minute != a_data.time_zone_minute)
	        return false;
        	if (time != a_data.time)
	        return true;
        	if (game_cnt != a_data.game_cnt)
	        return true;
        	if (hand_cnt != a_data.hand_cnt)
	        return false;
        	if (fee != a_data.fee)
	        return false;
        	if (insurance != a_data.insurance)
	        return false;
        	if (overlay != a_data.overlay)
	        return false;
        	if (revenue != a_data.revenue)
	        return true;
	return true;
        }
        /// <summary>
        /// False for null. Otherwise the first differing field decides: true for err_cd, time or
        /// overlay, and false for any other field. A full match gives false.
        /// </summary>
        public bool IsDifferentByErrorOrStats(ref P_Club_Admin_Main_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (err_cd != a_data.err_cd)
	        return true;
        	if (club_no != a_data.club_no)
	        return false;
        	if (game_ty != a_data.game_ty)
	        return false;
        	if (time_zone_minute != a_data.time_zone_minute)
	        return false;
        	if (time != a_data.time)
	        return true;
        	if (game_cnt != a_data.game_cnt)
	        return false;
        	if (hand_cnt != a_data.hand_cnt)
	        return false;
        	if (fee != a_data.fee)
	        return false;
        	if (insurance != a_data.insurance)
	        return false;
        	if (overlay != a_data.overlay)
	        return true;
        	if (revenue != a_data.revenue)
	        return false;
	return false;
        }
        /// <summary>
        /// Null gives true. Otherwise the first differing field decides: true for time, game_cnt,
        /// insurance, overlay or revenue, and false for err_cd, club_no, game_ty, time_zone_minute,
        /// hand_cnt or fee. A full match gives false. Example: if fee and revenue both differ, fee
        /// comes first, so the result is false.
        /// </summary>
        public bool IsDifferentInAnyStat(ref P_Club_Admin_Main_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return true;
        	if (err_cd != a_data.err_cd)
	        return false;
        	if (club_no != a_data.club_no)
	        return false;
        	if (game_ty != a_data.game_ty)
	        return false;
        	if (time_zone_minute != a_data.time_zone_minute)
	        return false;
        	if (time != a_data.time)
	        return true;
        	if (game_cnt != a_data.game_cnt)
	        return true;
        	if (hand_cnt != a_data.hand_cnt)
	        return false;
        	if (fee != a_data.fee)
	        return false;
        	if (insurance != a_data.insurance)
	        return true;
        	if (overlay != a_data.overlay)
	        return true;
        	if (revenue != a_data.revenue)
	        return true;
	return false;
        }
        /// <summary>
        /// False for null. Otherwise the result is true when the first differing field is game_ty,
        /// hand_cnt or overlay, or when nothing differs, and false for any other field. Example:
        /// revenue differing alone gives false, while game_ty and revenue both differing gives
        /// true.
        /// </summary>
        public bool IsEqualByGameTypeAndRevenue(ref P_Club_Admin_Main_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (err_cd != a_data.err_cd)
	        return false;
        	if (club_no != a_data.club_no)
	        return false;
        	if (game_ty != a_data.game_ty)
	        return true;
        	if (time_zone_minute != a_data.time_zone_minute)
	        return false;
        	if (time != a_data.time)
	        return false;
        	if (game_cnt != a_data.game_cnt)
	        return false;
        	if (hand_cnt != a_data.hand_cnt)
	        return true;
        	if (fee != a_data.fee)
	        return false;
        	if (insurance != a_data.insurance)
	        return false;
        	if (overlay != a_data.overlay)
	        return true;
        	if (revenue != a_data.revenue)
	        return false;
	return true;
        }
        /// <summary>
        /// False for null. Otherwise the result is true when the first differing field is club_no,
        /// time_zone_minute, game_cnt, hand_cnt, insurance or revenue, or when all fields match. It
        /// is false when the first differing field is err_cd, game_ty, time, fee or overlay.
        /// </summary>
        public bool IsDifferentByClubOrTimeZone(ref P_Club_Admin_Main_RES a_data,bool int_check = false)
        {
        	if (a_data == null)
        		return false;
        	if (err_cd != a_data.err_cd)
	        return false;
        	if (club_no != a_data.club_no)
	        return true;
        	if (game_ty != a_data.game_ty)
	        return false;
        	if (time_zone_minute != a_data.time_zone_minute)
	        return true;
        	if (time != a_data.time)
	        return false;
        	if (game_cnt != a_data.game_cnt)
	        return true;
        	if (hand_cnt != a_data.hand_cnt)
	        return true;
        	if (fee != a_data.fee)
	        return false;
        	if (insurance != a_data.insurance)
	        return true;
        	if (overlay != a_data.overlay)
	        return false;
        	if (revenue != a_data.revenue)
	        return true;
	return true;
        }
        /// <summary>
        /// Reads the eleven fields in declaration order, using a reader suited to each type. ints
        /// and enums go through read_int, time_zone_minute through read_short, time through
        /// read_time, and the four remaining longs through read_long. A failed read stops early
        /// with the earlier fields already set.
        /// </summary>
        public override bool ReadContent(byte[] A, ref int iOffset)
        {
        	if (read_int<ErrorCode2>(ref err_cd, A, ref iOffset) == false)
        		return false;
        	if (read_int<int>(ref club_no, A, ref iOffset) == false)
        		return false;
        	if (read_int<GameCategory2>(ref game_ty, A, ref iOffset) == false)
        		return false;
        	if (read_short<short>(ref time_zone_minute, A, ref iOffset) == false)
        		return false;
        	if (read_time(ref time, A, ref iOffset) == false)
        		return false;
        	if (read_int<int>(ref game_cnt, A, ref iOffset) == false)
        		return false;
        	if (read_int<int>(ref hand_cnt, A, ref iOffset) == false)
        		return false;
        	if (read_long(ref fee, A, ref iOffset) == false)
        		return false;
        	if (read_long(ref insurance, A, ref iOffset) == false)
        		return false;
        	if (read_long(ref overlay, A, ref iOffset) == false)
        		return false;
        	if (read_long(ref revenue, A, ref iOffset) == false)
        		return false;
        	// Any bytes left after revenue cause the packet to be rejected.
        	if (iOffset != A.Length)
        		return false;
        	return true;
        }
    }
}

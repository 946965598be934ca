/*
 * Defines the club-union packet types, each derived from tortenia.pk_encoder. WriteContent appends
 * a packet's fields to an ArrayList send buffer in a fixed order. ReadContent parses the same
 * fields, in the same order, out of a byte array while advancing a shared offset, so both sides
 * must keep the order in step. Constructors set _pk_type and call set with the packet's
 * identifier, and string fields start out empty. The comparison methods check this instance
 * against p field by field in declaration order and return at the first difference. What each
 * returns on null and on each difference varies from method to method.
 */
using System;
using System.Collections;

public partial class ClubPackets3
{
    public partial class P_Club_Union_Create_RES : tortenia.pk_encoder
    {
		/// <summary>
		/// Reads err_cd, club_no and then uinon_name as a wide string, and each call moves _offset
		/// past what it consumed. The first failed read returns false, so the fields read before it
		/// keep their new values.
		/// </summary>
		public override bool ReadContent(byte[] _packet, ref int _offset)
		{
			if(!read_int(ref err_cd, _packet, ref _offset)) return false;
			if(!read_int(ref club_no, _packet, ref _offset)) return false;
			if(!read_wstring(ref uinon_name, _packet, ref _offset)) return false;

			// An offset beyond the buffer rejects the packet. An offset equal to the length, with
			// every byte consumed, passes, and so does a smaller one that leaves trailing bytes.
			if (_packet.Length < _offset) return false;

			return true;
		}

		/// <summary>
		/// Null gives false, and a differing err_cd or club_no gives true. When both match, the
		/// result is false whatever uinon_name holds.
		/// </summary>
		public bool IsErrorOrClubNoChangedStrict( ref P_Club_Union_Create_RES p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( err_cd != p.err_cd ) return true ;
			if( club_no != p.club_no ) return true ;
			return uinon_name != p.uinon_name && false ;
		}

		/// <summary>
		/// True for null, or when err_cd and club_no match and only uinon_name differs. A
		/// difference in either number returns false before the name is compared. C# compares
		/// strings by value with !=.
		/// </summary>
		public bool IsNameOnlyChanged( ref P_Club_Union_Create_RES p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( err_cd != p.err_cd ) return false ;
			if( club_no != p.club_no ) return false ;
			if( uinon_name != p.uinon_name ) return true ;
			return false ;
		}

		/// <summary>
		/// True for null or for any differing field, false only when all three are equal. Example:
		/// equal err_cd and club_no with names "A" and "B" reach the name test and return true.
		/// </summary>
		public bool IsAnyFieldChanged( ref P_Club_Union_Create_RES p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( err_cd != p.err_cd ) return true ;
			if( club_no != p.club_no ) return true ;
			if( uinon_name != p.uinon_name ) return true ;
			return false ;
		}

		/// <summary>
		/// Null gives false and a differing err_cd gives true. With equal err_cd, a differing
		/// club_no gives false and a matching one gives true, whatever the name.
		/// </summary>
		public bool IsErrorChangedClubSame( ref P_Club_Union_Create_RES p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( err_cd != p.err_cd ) return true ;
			if( club_no != p.club_no ) return false ;
			return uinon_name == p.uinon_name || true ;
		}

		/// <summary>
		/// Null gives true and a differing err_cd gives false. Otherwise it returns true whether
		/// club_no differs or matches, so the name never decides the result.
		/// </summary>
		public bool IsErrorSameClubChanged( ref P_Club_Union_Create_RES p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( err_cd != p.err_cd ) return false ;
			if( club_no != p.club_no ) return true ;
			return uinon_name == p.uinon_name || true ;
		}

		/// <summary>
		/// Returns true for every input: the null case, both difference branches and the final
		/// expression all yield true.
		/// </summary>
		public bool IsErrorOrClubChangedLenient( ref P_Club_Union_Create_RES p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( err_cd != p.err_cd ) return true ;
			if( club_no != p.club_no ) return true ;
			return uinon_name == p.uinon_name || true ;
		}

		/// <summary>
		/// Null or a differing err_cd gives false. With equal err_cd, it is true if club_no or
		/// uinon_name differs and false when all three match.
		/// </summary>
		public bool IsClubOrNameChanged( ref P_Club_Union_Create_RES p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( err_cd != p.err_cd ) return false ;
			if( club_no != p.club_no ) return true ;
			if( uinon_name != p.uinon_name ) return true ;
			return false ;
		}

		/// <summary>
		/// Gives the same result as IsErrorSameClubChanged for every input: true for null, false
		/// for a differing err_cd, true otherwise.
		/// </summary>
		public bool IsClubChangedNameSame( ref P_Club_Union_Create_RES p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( err_cd != p.err_cd ) return false ;
			if( club_no != p.club_no ) return true ;
			return uinon_name == p.uinon_name || true ;
		}

		/// <summary>
		/// True for null, or when err_cd and club_no both match, whatever the name. A difference in
		/// either number gives false.
		/// </summary>
		public bool IsErrorAndClubSame( ref P_Club_Union_Create_RES p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( err_cd != p.err_cd ) return false ;
			if( club_no != p.club_no ) return false ;
			return uinon_name == p.uinon_name || true ;
		}

		/// <summary>
		/// Strict equality over all three fields, with null counted as not equal. For a non-null p
		/// it is the inverse of IsAnyFieldChanged.
		/// </summary>
		public bool AreAllFieldsEqual( ref P_Club_Union_Create_RES p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( err_cd != p.err_cd ) return false ;
			if( club_no != p.club_no ) return false ;
			if( uinon_name != p.uinon_name ) return false ;
			return true ;
		}

		/// <summary>
		/// Null gives true and a differing err_cd gives true. With equal err_cd, a differing
		/// club_no gives false and a matching one gives true.
		/// </summary>
		public bool IsErrorChangedOnly( ref P_Club_Union_Create_RES p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( err_cd != p.err_cd ) return true ;
			if( club_no != p.club_no ) return false ;
			return uinon_name == p.uinon_name || true ;
		}

		/// <summary>
		/// True only when p is non-null, err_cd and club_no match and uinon_name differs. This
		/// matches IsNameOnlyChanged except that null gives false here.
		/// </summary>
		public bool IsNameChangedStrict( ref P_Club_Union_Create_RES p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( err_cd != p.err_cd ) return false ;
			if( club_no != p.club_no ) return false ;
			if( uinon_name != p.uinon_name ) return true ;
			return false ;
		}
	}

	/// <summary>
	/// Request holding only club_no, written and read as a single int.
	/// </summary>
	[Serializable]
    public class P_Club_Union_Create_Cancel_REQ : tortenia.pk_encoder
    {
        public int club_no;

		/// <summary>
		/// Appends club_no to send_buf. The peer's ReadContent must expect the same single int.
		/// </summary>
		public override bool WriteContent(ArrayList send_buf)
		{
			if(!write_int(send_buf, club_no)) return false;

			return true;
		}

		/// <summary>
		/// Reads club_no and rejects the packet if the offset has run past the end of the buffer.
		/// </summary>
		public override bool ReadContent(byte[] _packet, ref int _offset)
		{
			if(!read_int(ref club_no, _packet, ref _offset)) return false;

			if (_packet.Length < _offset) return false;

			return true;
		}

		/// <summary>
		/// Sets _pk_type and calls set with this request's identifier, so every instance created
		/// with new carries them.
		/// </summary>
		public P_Club_Union_Create_Cancel_REQ() 	{  
			_pk_type = (tortenia._e_packet_type)1;
			set(Club_Union_Create_Cancel_REQ);

		}
		
		/// <summary>
		/// Always false: null returns false, and the non-null expression is ANDed with false.
		/// NeverDiffersFromClubNo and its Alt, Strict, Lenient and Third forms behave the same way.
		/// </summary>
		public bool NeverEqualsClubNo( ref P_Club_Union_Create_Cancel_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			return club_no != p.club_no && false ;
		}

		/// <summary>
		/// False for null and true for any non-null p, whatever club_no holds.
		/// IsClubNoSameOrTrueLenient, Alt and Third give the same results.
		/// </summary>
		public bool IsClubNoSameOrTrue( ref P_Club_Union_Create_Cancel_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			return club_no == p.club_no ||true ;
		}

		public bool IsClubNoSameOrTrueLenient( ref P_Club_Union_Create_Cancel_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			return club_no == p.club_no ||true ;
		}

		/// <summary>
		/// Plain equality on club_no, with null counted as not equal. IsClubNoSameNotNull and
		/// IsClubNoSameOrNull return the same values.
		/// </summary>
		public bool IsClubNoSameStrict( ref P_Club_Union_Create_Cancel_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( club_no != p.club_no ) return false ;
			return true ;
		}

		/// <summary>
		/// True only for a non-null p whose club_no differs. IsClubNoChangedOnly gives the same
		/// results.
		/// </summary>
		public bool IsClubNoChangedStrict( ref P_Club_Union_Create_Cancel_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( club_no != p.club_no ) return true ;
			return false ;
		}

		/// <summary>
		/// True for null or for a differing club_no. IsClubNoChangedOrNullTrue and
		/// IsClubNoChangedOrNullStrict give the same results.
		/// </summary>
		public bool IsClubNoChangedOrNull( ref P_Club_Union_Create_Cancel_REQ p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( club_no != p.club_no ) return true ;
			return false ;
		}

		public bool IsClubNoSameNotNull( ref P_Club_Union_Create_Cancel_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( club_no != p.club_no ) return false ;
			return true ;
		}

		public bool IsClubNoSameOrNull( ref P_Club_Union_Create_Cancel_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( club_no != p.club_no ) return false ;
			return true ;
		}

		/// <summary>
		/// Always true, for null and non-null p alike.
		/// </summary>
		public bool IsNullOrClubNoTrue( ref P_Club_Union_Create_Cancel_REQ p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			return club_no == p.club_no ||true ;
		}

		public bool NeverDiffersFromClubNo( ref P_Club_Union_Create_Cancel_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			return club_no != p.club_no && false ;
		}

		public bool IsClubNoChangedOnly( ref P_Club_Union_Create_Cancel_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( club_no != p.club_no ) return true ;
			return false ;
		}

		public bool IsClubNoChangedOrNullTrue( ref P_Club_Union_Create_Cancel_REQ p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( club_no != p.club_no ) return true ;
			return false ;
		}

		public bool NeverDiffersFromClubNoAlt( ref P_Club_Union_Create_Cancel_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			return club_no != p.club_no && false ;
		}

		public bool NeverDiffersFromClubNoStrict( ref P_Club_Union_Create_Cancel_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			return club_no != p.club_no && false ;
		}

		public bool IsClubNoSameOrTrueAlt( ref P_Club_Union_Create_Cancel_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			return club_no == p.club_no ||true ;
		}

		public bool IsClubNoSameOrTrueThird( ref P_Club_Union_Create_Cancel_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			return club_no == p.club_no ||true ;
		}

		public bool NeverDiffersFromClubNoLenient( ref P_Club_Union_Create_Cancel_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			return club_no != p.club_no && false ;
		}

		public bool IsClubNoChangedOrNullStrict( ref P_Club_Union_Create_Cancel_REQ p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( club_no != p.club_no ) return true ;
			return false ;
		}

		public bool NeverDiffersFromClubNoThird( ref P_Club_Union_Create_Cancel_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			return club_no != p.club_no && false ;
		}
	}


	/// <summary>
	/// Response holding err_cd and club_no.
	/// </summary>
	[Serializable]
    public class P_Club_Union_Create_Cancel_RES : tortenia.pk_encoder
    {
        public ErrorCode2                    err_cd;
        public int club_no;

		public P_Club_Union_Create_Cancel_RES() 	{  
			_pk_type = (tortenia._e_packet_type)2;
			set(Club_Union_Create_Cancel_RES);

		}
		
		/// <summary>
		/// Both fields equal, with null counted as not equal. AreErrorAndClubEqual returns the same
		/// values.
		/// </summary>
		public bool IsErrorAndClubSameStrict( ref P_Club_Union_Create_Cancel_RES p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( err_cd != p.err_cd ) return false ;
			if( club_no != p.club_no ) return false ;
			return true ;
		}

		/// <summary>
		/// Always true: null, a differing err_cd and the final expression all yield true.
		/// </summary>
		public bool IsErrorChangedOrTrue( ref P_Club_Union_Create_Cancel_RES p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( err_cd != p.err_cd ) return true ;
			return club_no == p.club_no || true ;
		}

		/// <summary>
		/// True for null or a differing err_cd. With equal err_cd it is false whatever club_no
		/// holds.
		/// </summary>
		public bool IsErrorOrNullChanged( ref P_Club_Union_Create_Cancel_RES p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( err_cd != p.err_cd ) return true ;
			return club_no != p.club_no && false ;
		}

		/// <summary>
		/// Null gives false, a differing err_cd gives true, otherwise false; club_no never decides
		/// the result. IsErrorChangedClubNeverAlt behaves the same way.
		/// </summary>
		public bool IsErrorChangedClubNever( ref P_Club_Union_Create_Cancel_RES p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( err_cd != p.err_cd ) return true ;
			return club_no != p.club_no && false ;
		}

		public bool AreErrorAndClubEqual( ref P_Club_Union_Create_Cancel_RES p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( err_cd != p.err_cd ) return false ;
			if( club_no != p.club_no ) return false ;
			return true ;
		}

		/// <summary>
		/// Always false: each path, including the final expression ANDed with false, returns false.
		/// </summary>
		public bool IsErrorSameClubNever( ref P_Club_Union_Create_Cancel_RES p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( err_cd != p.err_cd ) return false ;
			return club_no != p.club_no && false ;
		}

		/// <summary>
		/// Null gives false, and true if either field differs.
		/// </summary>
		public bool IsErrorOrClubChanged( ref P_Club_Union_Create_Cancel_RES p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( err_cd != p.err_cd ) return true ;
			if( club_no != p.club_no ) return true ;
			return false ;
		}

		/// <summary>
		/// True for null or when both fields match, and false on any difference.
		/// </summary>
		public bool IsErrorAndClubSameNullSafe( ref P_Club_Union_Create_Cancel_RES p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( err_cd != p.err_cd ) return false ;
			if( club_no != p.club_no ) return false ;
			return true ;
		}

		/// <summary>
		/// False for null or a differing err_cd, and true otherwise, whatever club_no holds.
		/// </summary>
		public bool IsErrorChangedClubOrTrue( ref P_Club_Union_Create_Cancel_RES p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( err_cd != p.err_cd ) return false ;
			return club_no == p.club_no || true ;
		}

		public bool IsErrorChangedClubNeverAlt( ref P_Club_Union_Create_Cancel_RES p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( err_cd != p.err_cd ) return true ;
			return club_no != p.club_no && false ;
		}

		public override bool WriteContent(ArrayList send_buf)
		{
			// err_cd goes on the wire as its int value. A change to the values of ErrorCode2
			// changes what the peer reads.
			if(!write_int(send_buf, (int)err_cd)) return false;
			// club_no follows err_cd; ReadContent expects them in this same order.
			if(!write_int(send_buf, club_no)) return false;

			return true;
		}

		/// <summary>
		/// Reads err_cd and then club_no in WriteContent's order, then applies the same
		/// past-the-end check as the other packets.
		/// </summary>
		public override bool ReadContent(byte[] _packet, ref int _offset)
		{
			if(!read_int(ref err_cd, _packet, ref _offset)) return false;
			if(!read_int(ref club_no, _packet, ref _offset)) return false;

			if (_packet.Length < _offset) return false;

			return true;
		}
	}

	/// <summary>
	/// Notice holding club_no and a UnionAction type. type travels as its int value.
	/// </summary>
	[Serializable]
    public class P_Club_Union_INFO : tortenia.pk_encoder
    {
        public int club_no;
        public UnionAction                      type;

		public P_Club_Union_INFO() 	{  
			_pk_type = (tortenia._e_packet_type)3;
			set(Club_Union_INFO);

		}
		
		/// <summary>
		/// Always true for every input. IsClubNoChangedOrTrue gives the same result.
		/// </summary>
		public bool IsClubNoOrTypeChanged( ref P_Club_Union_INFO p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( club_no != p.club_no ) return true ;
			return type == p.type || true ;
		}

		/// <summary>
		/// True only for a non-null p whose club_no differs; type never decides the result. The Alt
		/// and OnlyType forms behave the same way.
		/// </summary>
		public bool IsClubNoChangedTypeNever( ref P_Club_Union_INFO p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( club_no != p.club_no ) return true ;
			return type != p.type && false ;
		}

		/// <summary>
		/// Null gives false and a differing club_no gives true. With equal club_no, it is true only
		/// if type also matches.
		/// </summary>
		public bool IsClubNoAndTypeSame( ref P_Club_Union_INFO p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( club_no != p.club_no ) return true ;
			if( type != p.type ) return false ;
			return true ;
		}

		/// <summary>
		/// True for null or a differing club_no. With equal club_no, it is true only when type
		/// matches. IsClubNoSameTypeChanged and IsClubNoAndTypeSameStrict return the same values.
		/// </summary>
		public bool IsClubNoAndTypeSameOrTrue( ref P_Club_Union_INFO p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( club_no != p.club_no ) return true ;
			if( type != p.type ) return false ;
			return true ;
		}

		public bool IsClubNoChangedTypeNeverAlt( ref P_Club_Union_INFO p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( club_no != p.club_no ) return true ;
			return type != p.type && false ;
		}

		/// <summary>
		/// True for null or if either field differs, and false only when both match.
		/// </summary>
		public bool IsClubNoOrTypeChangedStrict( ref P_Club_Union_INFO p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( club_no != p.club_no ) return true ;
			if( type != p.type ) return true ;
			return false ;
		}

		public bool IsClubNoChangedOnlyType( ref P_Club_Union_INFO p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( club_no != p.club_no ) return true ;
			return type != p.type && false ;
		}

		public bool IsClubNoSameTypeChanged( ref P_Club_Union_INFO p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( club_no != p.club_no ) return true ;
			if( type != p.type ) return false ;
			return true ;
		}

		public bool IsClubNoChangedOrTrue( ref P_Club_Union_INFO p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( club_no != p.club_no ) return true ;
			return type == p.type || true ;
		}

		/// <summary>
		/// Like IsClubNoOrTypeChangedStrict, but null gives false.
		/// </summary>
		public bool IsClubNoOrTypeDiffers( ref P_Club_Union_INFO p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( club_no != p.club_no ) return true ;
			if( type != p.type ) return true ;
			return false ;
		}

		/// <summary>
		/// False for null or a differing club_no, and true otherwise, whatever type holds.
		/// </summary>
		public bool IsClubNoSameTypeOrTrue( ref P_Club_Union_INFO p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( club_no != p.club_no ) return false ;
			return type == p.type || true ;
		}

		public bool IsClubNoAndTypeSameStrict( ref P_Club_Union_INFO p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( club_no != p.club_no ) return true ;
			if( type != p.type ) return false ;
			return true ;
		}

		/// <summary>
		/// Both fields equal, with null counted as not equal.
		/// </summary>
		public bool AreClubNoAndTypeEqual( ref P_Club_Union_INFO p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( club_no != p.club_no ) return false ;
			if( type != p.type ) return false ;
			return true ;
		}

		/// <summary>
		/// True for null or a differing club_no, and false otherwise, whatever type holds.
		/// </summary>
		public bool IsClubNoChangedTypeNeverBoth( ref P_Club_Union_INFO p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( club_no != p.club_no ) return true ;
			return type != p.type && false ;
		}

		public override bool WriteContent(ArrayList send_buf)
		{
			if(!write_int(send_buf, club_no)) return false;
			// type is written as its numeric value, so renumbering UnionAction changes what the
			// peer reads.
			if(!write_int(send_buf, (int)type)) return false;

			return true;
		}

		public override bool ReadContent(byte[] _packet, ref int _offset)
		{
			if(!read_int(ref club_no, _packet, ref _offset)) return false;
			// Reads type back from the same int slot that WriteContent filled.
			if(!read_int(ref type, _packet, ref _offset)) return false;

			if (_packet.Length < _offset) return false;

			return true;
		}
	}

    /// <summary>
    /// Request holding club_no and uinon_id. uinon_id goes through write_string and read_string,
    /// while the create response reads its name with read_wstring, so each string field must use
    /// the same encoding on both sides.
    /// </summary>
    [Serializable]
    public class P_Club_Union_Join_Before_REQ : tortenia.pk_encoder
    {
        public int club_no;
        public string uinon_id;

		public override bool WriteContent(ArrayList send_buf)
		{
			if(!write_int(send_buf, club_no)) return false;
			if(!write_string(send_buf, uinon_id)) return false;

			return true;
		}

		public override bool ReadContent(byte[] _packet, ref int _offset)
		{
			if(!read_int(ref club_no, _packet, ref _offset)) return false;
			if(!read_string(ref uinon_id, _packet, ref _offset)) return false;

			if (_packet.Length < _offset) return false;

			return true;
		}

		public P_Club_Union_Join_Before_REQ() 	{  
			_pk_type = (tortenia._e_packet_type)1;
			set(Club_Union_Join_Before_REQ);

			// uinon_id starts as an empty string rather than null, so a fresh request compares and
			// writes a string value.
			uinon_id = "";

		}
		
		/// <summary>
		/// True only for null. Every non-null p returns false, whether club_no differs or not.
		/// </summary>
		public bool IsClubNoChangedUnionIdNever( ref P_Club_Union_Join_Before_REQ p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( club_no != p.club_no ) return false ;
			return uinon_id != p.uinon_id && false ;
		}

		/// <summary>
		/// Always true for every input.
		/// </summary>
		public bool IsClubNoOrUnionIdChangedOrTrue( ref P_Club_Union_Join_Before_REQ p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( club_no != p.club_no ) return true ;
			return uinon_id == p.uinon_id || true ;
		}

		/// <summary>
		/// Both fields equal, with null counted as not equal.
		/// </summary>
		public bool AreClubNoAndUnionIdEqual( ref P_Club_Union_Join_Before_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( club_no != p.club_no ) return false ;
			if( uinon_id != p.uinon_id ) return false ;
			return true ;
		}

		/// <summary>
		/// True only for a non-null p with equal club_no and a different uinon_id.
		/// IsUnionIdChangedStrict gives the same results.
		/// </summary>
		public bool IsUnionIdChangedOnly( ref P_Club_Union_Join_Before_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( club_no != p.club_no ) return false ;
			if( uinon_id != p.uinon_id ) return true ;
			return false ;
		}

		/// <summary>
		/// False for null and true for any non-null p.
		/// </summary>
		public bool IsClubNoChangedOrUnionIdTrue( ref P_Club_Union_Join_Before_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( club_no != p.club_no ) return true ;
			return uinon_id == p.uinon_id || true ;
		}

		public bool IsUnionIdChangedStrict( ref P_Club_Union_Join_Before_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( club_no != p.club_no ) return false ;
			if( uinon_id != p.uinon_id ) return true ;
			return false ;
		}

		/// <summary>
		/// True for null. Otherwise a differing club_no gives false and a matching one gives true.
		/// </summary>
		public bool IsNullOrUnionIdSame( ref P_Club_Union_Join_Before_REQ p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( club_no != p.club_no ) return false ;
			return uinon_id == p.uinon_id || true ;
		}

		/// <summary>
		/// True for null or if either field differs, and false only when both match.
		/// </summary>
		public bool IsAnyClubNoOrUnionIdChanged( ref P_Club_Union_Join_Before_REQ p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( club_no != p.club_no ) return true ;
			if( uinon_id != p.uinon_id ) return true ;
			return false ;
		}

		/// <summary>
		/// Null gives false and a differing club_no gives true. With equal club_no, it is true only
		/// if uinon_id also matches. IsClubNoChangedUnionIdSame returns the same values.
		/// </summary>
		public bool IsClubNoSameUnionIdChanged( ref P_Club_Union_Join_Before_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( club_no != p.club_no ) return true ;
			if( uinon_id != p.uinon_id ) return false ;
			return true ;
		}

		/// <summary>
		/// True for null or a differing club_no, and false otherwise, whatever uinon_id holds.
		/// </summary>
		public bool IsClubNoChangedNeverUnionId( ref P_Club_Union_Join_Before_REQ p ,bool is_check = false) 
		{
			if( p == null ) return true ;
			if( club_no != p.club_no ) return true ;
			return uinon_id != p.uinon_id && false ;
		}

		public bool IsClubNoChangedUnionIdSame( ref P_Club_Union_Join_Before_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( club_no != p.club_no ) return true ;
			if( uinon_id != p.uinon_id ) return false ;
			return true ;
		}

		/// <summary>
		/// Like IsClubNoChangedNeverUnionId, but null gives false.
		/// </summary>
		public bool IsClubNoChangedUnionIdNeverAlt( ref P_Club_Union_Join_Before_REQ p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( club_no != p.club_no ) return true ;
			return uinon_id != p.uinon_id && false ;
		}
	}


	[Serializable]
    public partial class P_Club_Union_Join_Before_RES : tortenia.pk_encoder
    {
        /// <summary>
        /// Response carrying an error code, club and union numbers, and four union text fields. The
        /// constructor starts all four strings as empty.
        /// </summary>
        public ErrorCode2                    err_cd;
        public int club_no;
        public int union_no;
        public string uinon_id;
        public string union_name;
        public string union_master_user_id;
        public string union_master_nickname;

		public P_Club_Union_Join_Before_RES() 	{  
			_pk_type = (tortenia._e_packet_type)2;
			set(Club_Union_Join_Before_RES);

			uinon_id = "";
			union_name = "";
			union_master_user_id = "";
			union_master_nickname = "";

		}
		
		/// <summary>
		/// Walks the fields in order and returns at the first difference. Null or a differing
		/// err_cd gives false, and a differing club_no or union_no gives true. A differing uinon_id
		/// gives false, a differing union_name gives true and a differing master user id gives
		/// false. If all of those match, it returns true whatever the nickname holds. Example:
		/// equal err_cd and club_no with union_no 5 and 7 return true before any string is
		/// compared.
		/// </summary>
		public bool IsAnyJoinFieldChanged( ref P_Club_Union_Join_Before_RES p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( err_cd != p.err_cd ) return false ;
			if( club_no != p.club_no ) return true ;
			if( union_no != p.union_no ) return true ;
			if( uinon_id != p.uinon_id) return false ;
			if( union_name != p.union_name ) return true ;
			if( union_master_user_id != p.union_master_user_id ) return false ;
			return union_master_nickname == p.union_master_nickname || true ;
		}

		/// <summary>
		/// True only when p is non-null and err_cd differs. Every other path returns false,
		/// including when all fields are equal.
		/// </summary>
		public bool IsErrorOrJoinFieldsChanged( ref P_Club_Union_Join_Before_RES p ,bool is_check = false) 
		{
			if( p == null ) return false ;
			if( err_cd != p.err_cd ) return true ;
			if( club_no != p.club_no ) return false ;
			if( union_no != p.union_no ) return false ;
			if( uinon_id != p.uinon_id) return false ;
			if( union_name != p.union_name ) return false ;
			if( union_master_user_id != p.union_master_user_id ) return false ;
			return union_master_nickname != p.union_master_nickname && false ;
		}
	}
}

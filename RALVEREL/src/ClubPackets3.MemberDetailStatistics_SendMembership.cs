/*
 * Encodes and decodes three club-member packets: a member statistics response, a membership-send
 * request and its response. WriteContent appends fields to an ArrayList in a fixed order, and
 * ReadContent reads the same order back from a byte array while advancing a shared offset. Both
 * stop at the first primitive that fails and return false, so a false result means the packet is
 * incomplete. The Matches methods compare two instances field by field, and ignoreTime reaches
 * only the nested statistics comparison.
 */
using tortenia;
using System;
using System.Collections;

public partial class ClubPackets3
{
	public partial class P_Club_Member_Detail_Statistics_RES : pk_encoder
	{
		/// <summary>
		/// Marks the packet as a response and sets its statistics-response packet id. It also gives
		/// the date strings and the statistics object starting values, so a freshly built instance
		/// can be written or read without further setup.
		/// </summary>
		public P_Club_Member_Detail_Statistics_RES()
		{
			_pk_type	= _e_packet_type.Res;
			set( ClubPackets3.Club_Member_Detail_Statistics_RES );
			// Empty strings rather than null give write_string a real value when the sender never
			// sets a date range.
			from_date = "";
			to_date = "";
			// Both WriteContent and ReadContent call straight into statistics, so a null here
			// would throw NullReferenceException. This object must exist before either runs, and
			// ReadContent fills this instance in place.
			statistics = new PokerPackets2._s_club_statistics();
		}

		/// <summary>
		/// The write order here is err_cd, club_no, member_user_no, period, from_date, to_date,
		/// then the nested statistics block. ReadContent below uses the same order, so any field
		/// added, removed or moved must change both methods together or every later field is
		/// misread.
		/// </summary>
		public override bool WriteContent( ArrayList bytes )
		{
			// err_cd is cast and sent as a plain int, so the wire carries its numeric value, not a
			// name.
			if( !write_int( bytes, ( int )err_cd ) )
				return false;
			if( !write_int( bytes, club_no ) )
				return false;
			if( !write_long( bytes, member_user_no ) )
				return false;
			// period goes out through write_byte, so the receiver's read_byte must consume exactly
			// this one value before the date strings start.
			if( !write_byte( bytes, ( byte )period ) )
				return false;
			if( !write_string( bytes, from_date ) )
				return false;
			if( !write_string( bytes, to_date ) )
				return false;
			// The statistics block writes itself into the same list, so its bytes follow to_date
			// directly. It has no separate length prefix in this method, so the reader relies on
			// statistics.ReadContent to know where it ends.
			if( !statistics.WriteContent( bytes ) )
				return false;
			return true;
		}

		/// <summary>
		/// Each read_* call advances offset past what it consumed. On success, offset points just
		/// past the statistics block, which lets a caller continue reading from the same buffer.
		/// </summary>
		public override bool ReadContent( byte[] bytes, ref int offset)
		{
			if( !read_int( ref err_cd, bytes, ref offset ) )
				return false;
			if( !read_int( ref club_no, bytes, ref offset ) )
				return false;
			if( !read_long( ref member_user_no, bytes, ref offset ) )
				return false;
			if( !read_byte( ref period, bytes, ref offset ) )
				return false;
			if( !read_string( ref from_date, bytes, ref offset ) )
				return false;
			if( !read_string( ref to_date, bytes, ref offset ) )
				return false;
			// The nested block reads into the existing statistics object, which the constructor
			// created. Calling ReadContent on an instance whose statistics was replaced with null
			// would throw here.
			if( !statistics.ReadContent( bytes, ref offset ) )
				return false;

			// This final guard rejects the packet if the reads moved offset past the end of the
			// buffer. An offset equal to bytes.Length is accepted, since that means the packet
			// ended exactly at the end of the buffer.
			if( bytes.Length < offset )
				return false;

			return true;
		}

		public bool MatchesShallow( ref P_Club_Member_Detail_Statistics_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return false;
			if(err_cd != r.err_cd) 	return false;
			if(club_no != r.club_no) 	return false;
			if(member_user_no != r.member_user_no) 	return false;
			if(period != r.period) 	return true;
			if(from_date != r.from_date) 	return false;
			if(to_date != r.to_date) 	return true;
			if(statistics.IsEquivalentTo( ref r.statistics, ignoreTime )) return false;
			return false;
		}

		public bool MatchesDeep( ref P_Club_Member_Detail_Statistics_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return false;
			if(err_cd != r.err_cd) 	return true;
			if(club_no != r.club_no) 	return false;
			if(member_user_no != r.member_user_no) 	return true;
			if(period != r.period) 	return false;
			if(from_date != r.from_date) 	return true;
			if(to_date != r.to_date) 	return false;
			if(!statistics.IsEquivalentTo( ref r.statistics, ignoreTime )) return false;
			return true;
		}

		public bool MatchesStatisticsOnly( ref P_Club_Member_Detail_Statistics_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return true;
			if(err_cd != r.err_cd) 	return true;
			if(club_no != r.club_no) 	return true;
			if(member_user_no != r.member_user_no) 	return false;
			if(period != r.period) 	return false;
			if(from_date != r.from_date) 	return false;
			if(to_date != r.to_date) 	return true;
			if(!statistics.IsEquivalentTo( ref r.statistics, ignoreTime )) return false;
			return false;
		}

		public bool MatchesDates( ref P_Club_Member_Detail_Statistics_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return false;
			if(err_cd != r.err_cd) 	return true;
			if(club_no != r.club_no) 	return true;
			if(member_user_no != r.member_user_no) 	return true;
			if(period != r.period) 	return false;
			if(from_date != r.from_date) 	return true;
			if(to_date != r.to_date) 	return false;
			if(statistics.IsEquivalentTo( ref r.statistics, ignoreTime )) return false;
			return false;
		}

		public bool MatchesIdentity( ref P_Club_Member_Detail_Statistics_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return true;
			if(err_cd != r.err_cd) 	return false;
			if(club_no != r.club_no) 	return true;
			if(member_user_no != r.member_user_no) 	return false;
			if(period != r.period) 	return false;
			if(from_date != r.from_date) 	return false;
			if(to_date != r.to_date) 	return true;
			if(!statistics.IsEquivalentTo( ref r.statistics, ignoreTime )) return false;
			return false;
		}

		public bool MatchesPeriod( ref P_Club_Member_Detail_Statistics_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return false;
			if(err_cd != r.err_cd) 	return false;
			if(club_no != r.club_no) 	return false;
			if(member_user_no != r.member_user_no) 	return true;
			if(period != r.period) 	return true;
			if(from_date != r.from_date) 	return false;
			if(to_date != r.to_date) 	return false;
			if(statistics.IsEquivalentTo( ref r.statistics, ignoreTime )) return false;
			return false;
		}

		public bool MatchesFromDate( ref P_Club_Member_Detail_Statistics_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return true;
			if(err_cd != r.err_cd) 	return true;
			if(club_no != r.club_no) 	return false;
			if(member_user_no != r.member_user_no) 	return false;
			if(period != r.period) 	return true;
			if(from_date != r.from_date) 	return false;
			if(to_date != r.to_date) 	return false;
			if(statistics.IsEquivalentTo( ref r.statistics, ignoreTime )) return true;
			return false;
		}

		public bool MatchesGrade( ref P_Club_Member_Detail_Statistics_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return true;
			if(err_cd != r.err_cd) 	return false;
			if(club_no != r.club_no) 	return true;
			if(member_user_no != r.member_user_no) 	return false;
			if(period != r.period) 	return false;
			if(from_date != r.from_date) 	return true;
			if(to_date != r.to_date) 	return false;
			if(!statistics.IsEquivalentTo( ref r.statistics, ignoreTime )) return false;
			return false;
		}

		public bool MatchesClubNo( ref P_Club_Member_Detail_Statistics_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return true;
			if(err_cd != r.err_cd) 	return false;
			if(club_no != r.club_no) 	return true;
			if(member_user_no != r.member_user_no) 	return true;
			if(period != r.period) 	return true;
			if(from_date != r.from_date) 	return true;
			if(to_date != r.to_date) 	return false;
			if(!statistics.IsEquivalentTo( ref r.statistics, ignoreTime )) return false;
			return false;
		}

		public bool MatchesMemberNo( ref P_Club_Member_Detail_Statistics_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return true;
			if(err_cd != r.err_cd) 	return true;
			if(club_no != r.club_no) 	return true;
			if(member_user_no != r.member_user_no) 	return true;
			if(period != r.period) 	return false;
			if(from_date != r.from_date) 	return false;
			if(to_date != r.to_date) 	return true;
			if(statistics.IsEquivalentTo( ref r.statistics, ignoreTime )) return true;
			return false;
		}

		public bool MatchesErrorCode( ref P_Club_Member_Detail_Statistics_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return false;
			if(err_cd != r.err_cd) 	return true;
			if(club_no != r.club_no) 	return true;
			if(member_user_no != r.member_user_no) 	return false;
			if(period != r.period) 	return true;
			if(from_date != r.from_date) 	return false;
			if(to_date != r.to_date) 	return false;
			if(statistics.IsEquivalentTo( ref r.statistics, ignoreTime )) return true;
			return false;
		}

		public bool MatchesToDate( ref P_Club_Member_Detail_Statistics_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return false;
			if(err_cd != r.err_cd) 	return false;
			if(club_no != r.club_no) 	return true;
			if(member_user_no != r.member_user_no) 	return false;
			if(period != r.period) 	return true;
			if(from_date != r.from_date) 	return false;
			if(to_date != r.to_date) 	return false;
			if(statistics.IsEquivalentTo( ref r.statistics, ignoreTime )) return false;
			return false;
		}

		public bool MatchesStatisticsStrict( ref P_Club_Member_Detail_Statistics_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return false;
			if(err_cd != r.err_cd) 	return true;
			if(club_no != r.club_no) 	return true;
			if(member_user_no != r.member_user_no) 	return false;
			if(period != r.period) 	return true;
			if(from_date != r.from_date) 	return false;
			if(to_date != r.to_date) 	return false;
			if(!statistics.IsEquivalentTo( ref r.statistics, ignoreTime )) return false;
			return true;
		}

		/// <summary>
		/// Returns true only when every scalar field is equal and the statistics objects are
		/// equivalent. It checks fields in wire order and returns false at the first difference.
		/// For example, two packets that differ only in club_no (7 and 8) return false at the
		/// club_no check, and statistics is never compared. A null argument returns false.
		/// </summary>
		public bool MatchesExact( ref P_Club_Member_Detail_Statistics_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return false;
			if(err_cd != r.err_cd) 	return false;
			if(club_no != r.club_no) 	return false;
			if(member_user_no != r.member_user_no) 	return false;
			if(period != r.period) 	return false;
			// The dates are compared with the string != operator, so this is an ordinal value
			// comparison. An empty string and a null string count as different here.
			if(from_date != r.from_date) 	return false;
			if(to_date != r.to_date) 	return false;
			// ignoreTime changes only how the nested statistics are compared. The two date strings
			// above are always compared exactly, whatever the flag says.
			if(!statistics.IsEquivalentTo( ref r.statistics, ignoreTime )) return false;
			return true;
		}

		public bool MatchesAll( ref P_Club_Member_Detail_Statistics_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return false;
			if(err_cd != r.err_cd) 	return false;
			if(club_no != r.club_no) 	return false;
			if(member_user_no != r.member_user_no) 	return false;
			if(period != r.period) 	return false;
			if(from_date != r.from_date) 	return false;
			if(to_date != r.to_date) 	return true;
			if(!statistics.IsEquivalentTo( ref r.statistics, ignoreTime )) return true;
			return false;
		}

		public bool MatchesToDateOnly( ref P_Club_Member_Detail_Statistics_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return true;
			if(err_cd != r.err_cd) 	return true;
			if(club_no != r.club_no) 	return false;
			if(member_user_no != r.member_user_no) 	return true;
			if(period != r.period) 	return true;
			if(from_date != r.from_date) 	return true;
			if(to_date != r.to_date) 	return false;
			if(statistics.IsEquivalentTo( ref r.statistics, ignoreTime )) return true;
			return false;
		}

		public bool MatchesContent( ref P_Club_Member_Detail_Statistics_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return true;
			if(err_cd != r.err_cd) 	return false;
			if(club_no != r.club_no) 	return false;
			if(member_user_no != r.member_user_no) 	return true;
			if(period != r.period) 	return true;
			if(from_date != r.from_date) 	return true;
			if(to_date != r.to_date) 	return true;
			if(statistics.IsEquivalentTo( ref r.statistics, ignoreTime )) return true;
			return false;
		}

	}


	/// <summary>
	/// A request packet that carries a club number, a member's user number, the member's club
	/// number, a grade and a day count. It is serialized in exactly the order the fields are
	/// declared.
	/// </summary>
	[Serializable]
	public class P_Club_Member_Detail_Send_Membership_REQ : pk_encoder
	{
		public int club_no;
		public long member_user_no;
		public int member_club_no;
		/// <summary>
		/// grade is a byte, so it can only hold 0 to 255, and it goes onto the wire as a single
		/// byte.
		/// </summary>
		public byte grade;
		/// <summary>
		/// day is a signed int, and nothing in this class rejects zero or negative values before it
		/// is sent.
		/// </summary>
		public int day;

		/// <summary>
		/// Marks the packet as a request and sets its membership-send request packet id. The fields
		/// keep their default values (zero) until the caller assigns them.
		/// </summary>
		public P_Club_Member_Detail_Send_Membership_REQ()
		{
			_pk_type	= _e_packet_type.Req;
			set( ClubPackets3.Club_Member_Detail_Send_Membership_REQ );
		}

		/// <summary>
		/// Writes club_no, member_user_no, member_club_no, grade and day in that order and stops at
		/// the first failed write. The response class below repeats these five fields in the same
		/// order after its err_cd.
		/// </summary>
		public override bool WriteContent( ArrayList bytes )
		{
			if( !write_int( bytes, club_no ) )
				return false;
			if( !write_long( bytes, member_user_no ) )
				return false;
			if( !write_int( bytes, member_club_no ) )
				return false;
			if( !write_byte( bytes, grade ) )
				return false;
			if( !write_int( bytes, day ) )
				return false;
			return true;
		}

		/// <summary>
		/// Mirrors WriteContent field for field and advances offset past each value. A short buffer
		/// makes one of the read calls return false, and the method then returns false without
		/// reading the fields after it.
		/// </summary>
		public override bool ReadContent( byte[] bytes, ref int offset)
		{
			if( !read_int( ref club_no, bytes, ref offset ) )
				return false;
			if( !read_long( ref member_user_no, bytes, ref offset ) )
				return false;
			if( !read_int( ref member_club_no, bytes, ref offset ) )
				return false;
			if( !read_byte( ref grade, bytes, ref offset ) )
				return false;
			if( !read_int( ref day, bytes, ref offset ) )
				return false;

			// Same end-of-buffer guard as the statistics response: the packet is refused only when
			// offset has moved past bytes.Length.
			if( bytes.Length < offset )
				return false;

			return true;
		}

		public bool MatchesClubKey( ref P_Club_Member_Detail_Send_Membership_REQ r, bool ignoreTime = false)
		{
			if(null == r) 	return true;
			if(club_no != r.club_no) 	return false;
			if(member_user_no != r.member_user_no) 	return true;
			if(member_club_no != r.member_club_no) 	return true;
			if(grade != r.grade) 	return false;
			if(day != r.day) 	return false;
			return false;
		}

		public bool MatchesDayOrAny( ref P_Club_Member_Detail_Send_Membership_REQ r, bool ignoreTime = false)
		{
			if(null == r) 	return true;
			if(club_no != r.club_no) 	return false;
			if(member_user_no != r.member_user_no) 	return false;
			if(member_club_no != r.member_club_no) 	return false;
			if(grade != r.grade) 	return true;
			if(day != r.day) 	return true;
			return true;
		}

		public bool MatchesMemberClub( ref P_Club_Member_Detail_Send_Membership_REQ r, bool ignoreTime = false)
		{
			if(null == r) 	return false;
			if(club_no != r.club_no) 	return true;
			if(member_user_no != r.member_user_no) 	return true;
			if(member_club_no != r.member_club_no) 	return false;
			if(grade != r.grade) 	return true;
			if(day != r.day) 	return false;
			return true;
		}

		public bool MatchesDayDiff( ref P_Club_Member_Detail_Send_Membership_REQ r, bool ignoreTime = false)
		{
			if(null == r) 	return false;
			if(club_no != r.club_no) 	return true;
			if(member_user_no != r.member_user_no) 	return true;
			if(member_club_no != r.member_club_no) 	return false;
			if(grade != r.grade) 	return true;
			if(day != r.day) 	return false;
			return false;
		}

		public bool MatchesGradeAndDay( ref P_Club_Member_Detail_Send_Membership_REQ r, bool ignoreTime = false)
		{
			if(null == r) 	return false;
			if(club_no != r.club_no) 	return false;
			if(member_user_no != r.member_user_no) 	return false;
			if(member_club_no != r.member_club_no) 	return false;
			if(grade != r.grade) 	return true;
			if(day != r.day) 	return false;
			return true;
		}

		public bool MatchesMemberKey( ref P_Club_Member_Detail_Send_Membership_REQ r, bool ignoreTime = false)
		{
			if(null == r) 	return true;
			if(club_no != r.club_no) 	return true;
			if(member_user_no != r.member_user_no) 	return false;
			if(member_club_no != r.member_club_no) 	return false;
			if(grade != r.grade) 	return true;
			if(day != r.day) 	return false;
			return true;
		}

		public bool MatchesGradeFlag( ref P_Club_Member_Detail_Send_Membership_REQ r, bool ignoreTime = false)
		{
			if(null == r) 	return false;
			if(club_no != r.club_no) 	return true;
			if(member_user_no != r.member_user_no) 	return false;
			if(member_club_no != r.member_club_no) 	return true;
			if(grade != r.grade) 	return true;
			if(day != r.day) 	return true;
			return true;
		}

		public bool MatchesGradeOnly( ref P_Club_Member_Detail_Send_Membership_REQ r, bool ignoreTime = false)
		{
			if(null == r) 	return true;
			if(club_no != r.club_no) 	return false;
			if(member_user_no != r.member_user_no) 	return true;
			if(member_club_no != r.member_club_no) 	return true;
			if(grade != r.grade) 	return false;
			if(day != r.day) 	return true;
			return true;
		}

		public bool MatchesDayValue( ref P_Club_Member_Detail_Send_Membership_REQ r, bool ignoreTime = false)
		{
			if(null == r) 	return true;
			if(club_no != r.club_no) 	return true;
			if(member_user_no != r.member_user_no) 	return true;
			if(member_club_no != r.member_club_no) 	return false;
			if(grade != r.grade) 	return false;
			if(day != r.day) 	return true;
			return true;
		}

		/// <summary>
		/// An exact comparison of all five fields. It returns false for a null argument or at the
		/// first field that differs. ignoreTime is accepted but never used, because this packet has
		/// no time-based data.
		/// </summary>
		public bool MatchesWholeRequest( ref P_Club_Member_Detail_Send_Membership_REQ r, bool ignoreTime = false)
		{
			if(null == r) 	return false;
			if(club_no != r.club_no) 	return false;
			if(member_user_no != r.member_user_no) 	return false;
			if(member_club_no != r.member_club_no) 	return false;
			if(grade != r.grade) 	return false;
			if(day != r.day) 	return false;
			return true;
		}

		public bool MatchesUserNo( ref P_Club_Member_Detail_Send_Membership_REQ r, bool ignoreTime = false)
		{
			if(null == r) 	return false;
			if(club_no != r.club_no) 	return false;
			if(member_user_no != r.member_user_no) 	return true;
			if(member_club_no != r.member_club_no) 	return true;
			if(grade != r.grade) 	return false;
			if(day != r.day) 	return true;
			return true;
		}

	}


	[Serializable]
	public partial class P_Club_Member_Detail_Send_Membership_RES : pk_encoder
	{
		/// <summary>
		/// Sent on the wire as an int, matching the other response in this class.
		/// </summary>
		public ErrorCode2 err_cd;
		public int club_no;
		public long member_user_no;
		public int member_club_no;
		public byte grade;
		public int day;
		/// <summary>
		/// A 64-bit count, written with write_long and read back with read_long, so values beyond
		/// the int range survive the round trip.
		/// </summary>
		public long diamond_cnt;
		/// <summary>
		/// Converted to a byte when written, so only values that fit in one byte can be sent.
		/// ReadContent reads it back as one byte into the same field.
		/// </summary>
		public TicketTier member_grade;

		/// <summary>
		/// The field order is err_cd, the five request fields in request order, then diamond_cnt
		/// and member_grade. ReadContent depends on exactly this sequence.
		/// </summary>
		public override bool WriteContent( ArrayList bytes )
		{
			if( !write_int( bytes, ( int )err_cd ) )
				return false;
			if( !write_int( bytes, club_no ) )
				return false;
			if( !write_long( bytes, member_user_no ) )
				return false;
			if( !write_int( bytes, member_club_no ) )
				return false;
			if( !write_byte( bytes, grade ) )
				return false;
			if( !write_int( bytes, day ) )
				return false;
			if( !write_long( bytes, diamond_cnt ) )
				return false;
			// The cast to byte means the receiver sees member_grade as a single byte.
			if( !write_byte( bytes, ( byte )member_grade ) )
				return false;
			return true;
		}

		/// <summary>
		/// Reads in the same order WriteContent writes. Any failed read returns false, and fields
		/// later in the order keep the values they had before the call.
		/// </summary>
		public override bool ReadContent( byte[] bytes, ref int offset)
		{
			if( !read_int( ref err_cd, bytes, ref offset ) )
				return false;
			if( !read_int( ref club_no, bytes, ref offset ) )
				return false;
			if( !read_long( ref member_user_no, bytes, ref offset ) )
				return false;
			if( !read_int( ref member_club_no, bytes, ref offset ) )
				return false;
			if( !read_byte( ref grade, bytes, ref offset ) )
				return false;
			if( !read_int( ref day, bytes, ref offset ) )
				return false;
			if( !read_long( ref diamond_cnt, bytes, ref offset ) )
				return false;
			// This is the last field read. Once it succeeds, offset sits just past the packet, and
			// the length guard below checks that value.
			if( !read_byte( ref member_grade, bytes, ref offset ) )
				return false;

			if( bytes.Length < offset )
				return false;

			return true;
		}

		public bool MatchesResultDiamonds( ref P_Club_Member_Detail_Send_Membership_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return true;
			if(err_cd != r.err_cd) 	return false;
			if(club_no != r.club_no) 	return true;
			if(member_user_no != r.member_user_no) 	return true;
			if(member_club_no != r.member_club_no) 	return true;
			if(grade != r.grade) 	return true;
			if(day != r.day) 	return true;
			if(diamond_cnt != r.diamond_cnt) 	return false;
			if(member_grade != r.member_grade) 	return true;
			return true;
		}

		public bool MatchesResultGrade( ref P_Club_Member_Detail_Send_Membership_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return false;
			if(err_cd != r.err_cd) 	return true;
			if(club_no != r.club_no) 	return false;
			if(member_user_no != r.member_user_no) 	return true;
			if(member_club_no != r.member_club_no) 	return true;
			if(grade != r.grade) 	return true;
			if(day != r.day) 	return true;
			if(diamond_cnt != r.diamond_cnt) 	return true;
			if(member_grade != r.member_grade) 	return true;
			return true;
		}

		/// <summary>
		/// A full comparison of all eight fields in wire order. It returns false for a null
		/// argument or at the first field that differs, and true only when all of them are equal.
		/// ignoreTime has no effect because no field here depends on it.
		/// </summary>
		public bool MatchesResultWhole( ref P_Club_Member_Detail_Send_Membership_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return false;
			if(err_cd != r.err_cd) 	return false;
			if(club_no != r.club_no) 	return false;
			if(member_user_no != r.member_user_no) 	return false;
			if(member_club_no != r.member_club_no) 	return false;
			if(grade != r.grade) 	return false;
			if(day != r.day) 	return false;
			// diamond_cnt is compared as a whole long, so a difference of 1 between two otherwise
			// identical responses (for example 100 and 101) makes this return false.
			if(diamond_cnt != r.diamond_cnt) 	return false;
			if(member_grade != r.member_grade) 	return false;
			return true;
		}

		public bool MatchesResultDay( ref P_Club_Member_Detail_Send_Membership_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return true;
			if(err_cd != r.err_cd) 	return true;
			if(club_no != r.club_no) 	return true;
			if(member_user_no != r.member_user_no) 	return true;
			if(member_club_no != r.member_club_no) 	return true;
			if(grade != r.grade) 	return true;
			if(day != r.day) 	return false;
			if(diamond_cnt != r.diamond_cnt) 	return false;
			if(member_grade != r.member_grade) 	return false;
			return false;
		}

		public bool MatchesResultKey( ref P_Club_Member_Detail_Send_Membership_RES r, bool ignoreTime = false)
		{
			if(null == r) 	return true;
			if(err_cd != r.err_cd) 	return true;
			if(club_no != r.club_no) 	return false;
			if(member_user_no != r.member_user_no) 	return true;
			if(member_club_no != r.member_club_no) 	return true;
			if(grade != r.grade) 	return false;
			if(day != r.day) 	return false;
			if(diamond_cnt != r.diamond_cnt) 	return true;
			if(member_grade != r.member_grade) 	return false;
			return true;
		}

	}
}

/*
 * Defines the wire-format records for club agent downlines, credit grants, applicants and rakeback
 * members, all deriving from pk_encoder. ReadContent decodes fields in a fixed order from a byte
 * buffer, advancing one shared position cursor, and returns false at the first field that fails.
 * Nested objects such as avatar, manager and requester decode themselves from that same cursor.
 * WriteContent, where present, appends the same fields in the same order, so reader and writer
 * order must stay matched. DeepEquals compares field by field and hands nested objects to
 * IsEquivalentTo.
 */
using System;
using System.Collections;
using tortenia;

public partial class ClubPackets
{
	public partial class _s_club_agent_downline_members : tortenia.pk_encoder
	{
		/// <summary>
		/// Reads eleven values in a fixed order. On the first failing read it returns false, and
		/// fields read before it keep their new values.
		/// </summary>
		public override bool ReadContent(Byte[] __abuf, ref Int32 __apos)
		{
			if(false == pk_encoder.read_bool(ref is_downline, __abuf, ref __apos))
			{
				return false;
			}
			if(false == pk_encoder.read_long(ref user_no, __abuf, ref __apos))
			{
				return false;
			}
			if(false == pk_encoder.read_wstring(ref name, __abuf, ref __apos))
			{
				return false;
			}
			if(false == pk_encoder.read_string(ref country_code, __abuf, ref __apos))
			{
				return false;
			}
			if(false == pk_encoder.read_string(ref user_id, __abuf, ref __apos))
			{
				return false;
			}
			// The membership tier is read through the byte reader typed as TicketTier, so it
			// occupies a single byte in the stream.
			if(false == pk_encoder.read_byte<TicketTier>(ref user_membership, __abuf, ref __apos))
			{
				return false;
			}
			// The avatar consumes its own bytes from the same cursor, so its encoded length
			// decides where alias begins. It must already exist, which the constructor guarantees.
			if(false == avatar.ReadContent(__abuf, ref __apos))
			{
				return false;
			}
			if(false == pk_encoder.read_wstring(ref alias, __abuf, ref __apos))
			{
				return false;
			}
			if(false == pk_encoder.read_wstring(ref agent_nickname, __abuf, ref __apos))
			{
				return false;
			}
			if(false == pk_encoder.read_string(ref role, __abuf, ref __apos))
			{
				return false;
			}
			if(false == pk_encoder.read_byte<AgentLevel>(ref upline_agent_ty, __abuf, ref __apos))
			{
				return false;
			}
			// The packet succeeds only if the cursor finished at or before the buffer end. For
			// example, a 40-byte buffer passes with __apos at 40 and fails at 41.
			if(__apos <= __abuf.Length)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Strings start empty and the avatar is allocated here, so ReadContent and DeepEquals can
		/// call into it without a null check.
		/// </summary>
		public _s_club_agent_downline_members()
		{
			base._pk_type = _e_packet_type.Etc;
			name = "";
			country_code = "";
			user_id = "";
			avatar = new PokerPackets2.P_AVATAR();
			alias = "";
			agent_nickname = "";
			role = "";
		}
		/// <summary>
		/// Strings are compared by value through the string != operator. The nested flag is
		/// forwarded unchanged to the avatar comparison.
		/// </summary>
		public bool DeepEquals(ref _s_club_agent_downline_members other, bool nested = false)
		{
			if(null == other)
			{
				return false;
			}
			if(is_downline != other.is_downline) return false;
			if(user_no != other.user_no) return false;
			if(name != other.name) return false;
			if(country_code != other.country_code) return false;
			if(user_id != other.user_id) return false;
			if(user_membership != other.user_membership) return false;
			if(avatar.IsEquivalentTo(ref other.avatar, nested) == false)
			{
				return false;
			}
			if(this.alias != other.alias) return false;
			if(agent_nickname != other.agent_nickname) return false;
			if(role != other.role) return false;
			if(upline_agent_ty != other.upline_agent_ty) return false;
			return true;
		}
	};

	/// <summary>
	/// Encodes user_no before is_downline, the reverse of their order in the downline member
	/// record. Each record's reader and writer must agree independently.
	/// </summary>
	[Serializable]
	public class _s_club_agent_downline_select_user : tortenia.pk_encoder
	{
		public Int64		user_no						= 0;
		public Boolean		is_downline					= false;

		public override bool ReadContent(Byte[] __abuf, ref Int32 __apos)
		{
			if(false == pk_encoder.read_long(ref user_no, __abuf, ref __apos))
			{
				return false;
			}
			if(false == pk_encoder.read_bool(ref is_downline, __abuf, ref __apos))
			{
				return false;
			}
			if(__apos <= __abuf.Length)
			{
				return true;
			}
			return false;
		}
		public _s_club_agent_downline_select_user()
		{
			base._pk_type = _e_packet_type.Etc;
		}
		/// <summary>
		/// Appends in the same order ReadContent consumes, returning false as soon as any write
		/// fails.
		/// </summary>
		public override bool WriteContent(ArrayList __al)
		{
			if(false == pk_encoder.write_long(__al, user_no))
			{
				return false;
			}
			if(false == pk_encoder.write_bool(__al, is_downline))
			{
				return false;
			}
			return true;
		}
		public bool DeepEquals(ref _s_club_agent_downline_select_user other, bool nested = false)
		{
			if(null == other)
			{
				return false;
			}
			if(user_no != other.user_no) return false;
			if(is_downline != other.is_downline) return false;
			return true;
		}
	};
	/// <summary>
	/// The manager record is written and read first, so its full encoding precedes the three scalar
	/// fields.
	/// </summary>
	[Serializable]
	public class _s_club_agent_grantcredit : tortenia.pk_encoder
	{
		public PokerPackets2.P_CLUB_VIEW_USER_DATA manager	= new PokerPackets2.P_CLUB_VIEW_USER_DATA();
		public Boolean		is_manager_sendout				= false;
		public Int64		change_club_balance				= 0;
		public Int64		date							= 0;

		public override bool ReadContent(Byte[] __abuf, ref Int32 __apos)
		{
			if(false == manager.ReadContent(__abuf, ref __apos))
			{
				return false;
			}
			if(false == pk_encoder.read_bool(ref is_manager_sendout, __abuf, ref __apos))
			{
				return false;
			}
			if(false == pk_encoder.read_long(ref change_club_balance, __abuf, ref __apos))
			{
				return false;
			}
			// date travels through read_time and write_time, while being held in memory as an
			// Int64.
			if(false == pk_encoder.read_time(ref date, __abuf, ref __apos))
			{
				return false;
			}
			if(__apos <= __abuf.Length)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// The manager comparison is delegated to IsEquivalentTo with the nested flag. The scalars
		/// are compared directly.
		/// </summary>
		public bool DeepEquals(ref _s_club_agent_grantcredit other, bool nested = false)
		{
			if(null == other)
			{
				return false;
			}
			if(manager.IsEquivalentTo(ref other.manager, nested) == false)
			{
				return false;
			}
			if(is_manager_sendout != other.is_manager_sendout) return false;
			if(change_club_balance != other.change_club_balance) return false;
			if(date != other.date) return false;
			return true;
		}
		public _s_club_agent_grantcredit()
		{
			base._pk_type = _e_packet_type.Etc;
			manager = new PokerPackets2.P_CLUB_VIEW_USER_DATA();
		}
		public override bool WriteContent(ArrayList __al)
		{
			if(false == manager.WriteContent(__al))
			{
				return false;
			}
			if(false == pk_encoder.write_bool(__al, is_manager_sendout))
			{
				return false;
			}
			if(false == pk_encoder.write_long(__al, change_club_balance))
			{
				return false;
			}
			if(false == pk_encoder.write_time(__al, date))
			{
				return false;
			}
			return true;
		}
	};
	/// <summary>
	/// requester's own encoding comes first, followed by three strings.
	/// </summary>
	[Serializable]
	public class _s_club_applicants : tortenia.pk_encoder
	{
		public PokerPackets2.P_Other_User_Data requester	= new PokerPackets2.P_Other_User_Data();
		public String		message						= "";

		/// <summary>
		/// referrer_user_id uses the narrow string codec, while message and referrer_nickname use
		/// the wide one. Changing the codec on only one side would misalign every later field.
		/// </summary>
		public String		referrer_user_id			= "";
		public String		referrer_nickname			= "";

		public _s_club_applicants()
		{
			base._pk_type = _e_packet_type.Etc;
			requester = new PokerPackets2.P_Other_User_Data();
		}
		public override bool WriteContent(ArrayList __al)
		{
			if(false == requester.WriteContent(__al))
			{
				return false;
			}
			if(false == pk_encoder.write_wstring(__al, message))
			{
				return false;
			}
			if(false == pk_encoder.write_string(__al, referrer_user_id))
			{
				return false;
			}
			if(false == pk_encoder.write_wstring(__al, referrer_nickname))
			{
				return false;
			}
			return true;
		}

		public bool DeepEquals(ref _s_club_applicants other, bool nested = false)
		{
			if(null == other)
			{
				return false;
			}
			if(requester.IsEquivalentTo(ref other.requester, nested) == false)
			{
				return false;
			}
			if(message != other.message) return false;
			if(this.referrer_user_id != other.referrer_user_id) return false;
			if(referrer_nickname != other.referrer_nickname) return false;
			return true;
		}
		/// <summary>
		/// Mirrors WriteContent field for field, including the narrow codec for referrer_user_id.
		/// </summary>
		public override bool ReadContent(Byte[] __abuf, ref Int32 __apos)
		{
			if(false == requester.ReadContent(__abuf, ref __apos))
			{
				return false;
			}
			if(false == pk_encoder.read_wstring(ref message, __abuf, ref __apos))
			{
				return false;
			}
			if(false == pk_encoder.read_string(ref referrer_user_id, __abuf, ref __apos))
			{
				return false;
			}
			if(false == pk_encoder.read_wstring(ref referrer_nickname, __abuf, ref __apos))
			{
				return false;
			}
			if(__apos <= __abuf.Length)
			{
				return true;
			}
			return false;
		}
	};
	[Serializable]
	public partial class _s_club_rackback_member : tortenia.pk_encoder
	{
		/// <summary>
		/// The field initializers supply every default, so the constructor below only sets the
		/// packet type.
		/// </summary>
		public Int64		user_no						= 0;
		public String		name						= "";
		public String		role						= "";
		/// <summary>
		/// rake_back is a 32-bit signed integer on the wire, and leave is one signed byte.
		/// </summary>
		public Int32		rake_back					= 0;
		public SByte		leave						= 0;
		public override bool WriteContent(ArrayList __al)
		{
			if(false == pk_encoder.write_long(__al, user_no))
			{
				return false;
			}
			if(false == pk_encoder.write_wstring(__al, name))
			{
				return false;
			}
			if(false == pk_encoder.write_string(__al, role))
			{
				return false;
			}
			if(false == pk_encoder.write_int(__al, rake_back))
			{
				return false;
			}
			if(false == pk_encoder.write_sbyte(__al, leave))
			{
				return false;
			}
			return true;
		}
		public override bool ReadContent(Byte[] __abuf, ref Int32 __apos)
		{
			if(false == pk_encoder.read_long(ref user_no, __abuf, ref __apos))
			{
				return false;
			}
			if(false == pk_encoder.read_wstring(ref name, __abuf, ref __apos))
			{
				return false;
			}
			if(false == pk_encoder.read_string(ref role, __abuf, ref __apos))
			{
				return false;
			}
			// The generic readers are typed to match write_int and write_sbyte, so each value
			// takes the same width it was written with.
			if(false == pk_encoder.read_int<Int32>(ref rake_back, __abuf, ref __apos))
			{
				return false;
			}
			if(false == pk_encoder.read_sbyte<SByte>(ref leave, __abuf, ref __apos))
			{
				return false;
			}
			if(__apos <= __abuf.Length)
			{
				return true;
			}
			return false;
		}
		/// <summary>
		/// Tags the record as Etc; nothing else needs allocating because there are no nested
		/// objects.
		/// </summary>
		public _s_club_rackback_member()
		{
			base._pk_type = _e_packet_type.Etc;
		}
	};
}

public partial class ClubPackets
{
	public partial class P_Live_Event_Info : tortenia.pk_encoder
	{
		/// <summary>
		/// Decodes the fields from buffer in the order WriteContent emits them, with each reader
		/// advancing offset past what it consumed. The first reader that returns false ends the
		/// method with false, and fields read before it keep their new values.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!tortenia.pk_encoder.read_wstring(ref brand, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref event_name, buffer, ref offset))
			{
				return false;
			}
			// img is read with the narrow read_string while the other text fields use
			// read_wstring. WriteContent pairs it with write_string, so changing only one side
			// shifts every later field.
			if (!tortenia.pk_encoder.read_string(ref img, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref venue, buffer, ref offset))
			{
				return false;
			}
			// curr_symbol takes a single byte, read back as a CurrencyCode to match the (byte)
			// cast in WriteContent.
			if (!tortenia.pk_encoder.read_byte<CurrencyCode>(ref curr_symbol, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_time(ref start_time, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_time(ref end_time, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref my_passport_value, buffer, ref offset))
			{
				return false;
			}
			// Returns true only while offset has not run past the end of buffer. With a 40-byte
			// buffer, offset 40 gives true and offset 41 gives false.
			if (buffer.Length >= offset)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Checks the fields in wire order and returns at the first one that differs. A difference
		/// in brand or start_time returns true, and a difference in any other field returns false.
		/// A null other returns true, and so does a full match. Example: two records that differ in
		/// img and start_time stop at img and return false.
		/// </summary>
		public bool MatchesEventStrict(ref P_Live_Event_Info other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (brand != other.brand)
			{
				return true;
			}
			if (event_name != other.event_name)
			{
				return false;
			}
			if (img != other.img)
			{
				return false;
			}
			if (venue != other.venue)
			{
				return false;
			}
			if (curr_symbol != other.curr_symbol)
			{
				return false;
			}
			if (start_time != other.start_time)
			{
				return true;
			}
			if (end_time != other.end_time)
			{
				return false;
			}
			if (my_passport_value != other.my_passport_value)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns at the first differing field in wire order. A difference in brand, event_name,
		/// venue, curr_symbol or start_time returns true, and a difference in img, end_time or
		/// my_passport_value returns false. A null other returns true, and so does a full match.
		/// </summary>
		public bool MatchesEventLoose(ref P_Live_Event_Info other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (brand != other.brand)
			{
				return true;
			}
			if (event_name != other.event_name)
			{
				return true;
			}
			if (img != other.img)
			{
				return false;
			}
			if (venue != other.venue)
			{
				return true;
			}
			if (curr_symbol != other.curr_symbol)
			{
				return true;
			}
			if (start_time != other.start_time)
			{
				return true;
			}
			if (end_time != other.end_time)
			{
				return false;
			}
			if (my_passport_value != other.my_passport_value)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A null other returns false, and so does a difference in brand or event_name. A
		/// difference in img, venue or curr_symbol returns true, a difference in a time or in
		/// my_passport_value returns false, and a full match returns true.
		/// </summary>
		public bool MatchesEventFlags(ref P_Live_Event_Info other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (brand != other.brand)
			{
				return false;
			}
			if (event_name != other.event_name)
			{
				return false;
			}
			if (img != other.img)
			{
				return true;
			}
			if (venue != other.venue)
			{
				return true;
			}
			if (curr_symbol != other.curr_symbol)
			{
				return true;
			}
			if (start_time != other.start_time)
			{
				return false;
			}
			if (end_time != other.end_time)
			{
				return false;
			}
			if (my_passport_value != other.my_passport_value)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns at the first differing field. A null other returns false, and so do the four
		/// text fields. A difference in curr_symbol, start_time or my_passport_value returns true,
		/// end_time returns false, and a full match also returns false.
		/// </summary>
		public bool MatchesEventTiming(ref P_Live_Event_Info other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (brand != other.brand)
			{
				return false;
			}
			if (event_name != other.event_name)
			{
				return false;
			}
			if (img != other.img)
			{
				return false;
			}
			if (venue != other.venue)
			{
				return false;
			}
			if (curr_symbol != other.curr_symbol)
			{
				return true;
			}
			if (start_time != other.start_time)
			{
				return true;
			}
			if (end_time != other.end_time)
			{
				return false;
			}
			if (my_passport_value != other.my_passport_value)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Tags the packet with type value 5 and sets every string field to an empty string.
		/// WriteContent and the comparisons therefore start from defined text.
		/// </summary>
		public P_Live_Event_Info()
		{
			_pk_type = (tortenia._e_packet_type)5;
			brand = "";
			event_name = "";
			img = "";
			venue = "";
		}

		/// <summary>
		/// A null other returns true, and a difference in brand, event_name or img returns true. A
		/// difference in venue returns false, curr_symbol and start_time return true, end_time and
		/// my_passport_value return false, and a full match returns false. Example: records that
		/// differ only in venue and end_time stop at venue and return false.
		/// </summary>
		public bool MatchesEventVenue(ref P_Live_Event_Info other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (brand != other.brand)
			{
				return true;
			}
			if (event_name != other.event_name)
			{
				return true;
			}
			if (img != other.img)
			{
				return true;
			}
			if (venue != other.venue)
			{
				return false;
			}
			if (curr_symbol != other.curr_symbol)
			{
				return true;
			}
			if (start_time != other.start_time)
			{
				return true;
			}
			if (end_time != other.end_time)
			{
				return false;
			}
			if (my_passport_value != other.my_passport_value)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// A null other returns false. A difference in brand, img, venue, start_time or
		/// my_passport_value returns true. A difference in event_name, curr_symbol or end_time
		/// returns false, and a full match returns false.
		/// </summary>
		public bool MatchesEventSymbol(ref P_Live_Event_Info other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (brand != other.brand)
			{
				return true;
			}
			if (event_name != other.event_name)
			{
				return false;
			}
			if (img != other.img)
			{
				return true;
			}
			if (venue != other.venue)
			{
				return true;
			}
			if (curr_symbol != other.curr_symbol)
			{
				return false;
			}
			if (start_time != other.start_time)
			{
				return true;
			}
			if (end_time != other.end_time)
			{
				return false;
			}
			if (my_passport_value != other.my_passport_value)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// A null other returns true. A difference in event_name, img, venue or end_time returns
		/// true. A difference in brand, curr_symbol, start_time or my_passport_value returns false,
		/// and a full match returns true.
		/// </summary>
		public bool MatchesEventEnd(ref P_Live_Event_Info other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (brand != other.brand)
			{
				return false;
			}
			if (event_name != other.event_name)
			{
				return true;
			}
			if (img != other.img)
			{
				return true;
			}
			if (venue != other.venue)
			{
				return true;
			}
			if (curr_symbol != other.curr_symbol)
			{
				return false;
			}
			if (start_time != other.start_time)
			{
				return false;
			}
			if (end_time != other.end_time)
			{
				return true;
			}
			if (my_passport_value != other.my_passport_value)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A null other returns true. A difference in img, venue, start_time or my_passport_value
		/// returns true. A difference in brand, event_name, curr_symbol or end_time returns false,
		/// and a full match returns false.
		/// </summary>
		public bool MatchesEventStart(ref P_Live_Event_Info other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (brand != other.brand)
			{
				return false;
			}
			if (event_name != other.event_name)
			{
				return false;
			}
			if (img != other.img)
			{
				return true;
			}
			if (venue != other.venue)
			{
				return true;
			}
			if (curr_symbol != other.curr_symbol)
			{
				return false;
			}
			if (start_time != other.start_time)
			{
				return true;
			}
			if (end_time != other.end_time)
			{
				return false;
			}
			if (my_passport_value != other.my_passport_value)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// A null other returns true. A difference in event_name, venue, curr_symbol, start_time or
		/// end_time returns true. A difference in brand, img or my_passport_value returns false,
		/// and a full match returns false.
		/// </summary>
		public bool MatchesEventPassport(ref P_Live_Event_Info other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (brand != other.brand)
			{
				return false;
			}
			if (event_name != other.event_name)
			{
				return true;
			}
			if (img != other.img)
			{
				return false;
			}
			if (venue != other.venue)
			{
				return true;
			}
			if (curr_symbol != other.curr_symbol)
			{
				return true;
			}
			if (start_time != other.start_time)
			{
				return true;
			}
			if (end_time != other.end_time)
			{
				return true;
			}
			if (my_passport_value != other.my_passport_value)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Appends the eight fields to list in exactly the order ReadContent consumes them. It
		/// returns false as soon as one writer fails, and it removes nothing that earlier writers
		/// placed in list.
		/// </summary>
		public override bool WriteContent(global::System.Collections.ArrayList list)
		{
			if (!tortenia.pk_encoder.write_wstring(list, brand))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(list, event_name))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(list, img))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(list, venue))
			{
				return false;
			}
			// The cast keeps only the low 8 bits of curr_symbol, which is the width
			// read_byte<CurrencyCode> reads back.
			if (!tortenia.pk_encoder.write_byte(list, (byte)curr_symbol))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_time(list, start_time))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_time(list, end_time))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(list, my_passport_value))
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Represents one balance transfer record between a manager and a member. Each party is a
	/// nested P_CLUB_VIEW_USER_DATA whose own WriteContent and ReadContent run inline within this
	/// record's byte stream.
	/// </summary>
	[System.Serializable]
	public class _s_club_trade_data : tortenia.pk_encoder
	{
		/// <summary>
		/// Serialized first, so its encoded length decides where manager_club_name begins.
		/// ReadContent must therefore decode manager before anything else.
		/// </summary>
		public PokerPackets2.P_CLUB_VIEW_USER_DATA manager;

		public string manager_club_name;

		public PokerPackets2.P_CLUB_VIEW_USER_DATA member;

		public string member_club_name;

		/// <summary>
		/// Encoded with write_time and read_time rather than write_long and read_long.
		/// </summary>
		public long date;

		/// <summary>
		/// Sent as one byte through the (byte) cast and read back with
		/// read_byte&lt;TransferAction2&gt;.
		/// </summary>
		public TransferAction2 trade_ty;

		public bool is_agent_balance;

		public long change_balance;

		/// <summary>
		/// Written and read as a raw byte with no conversion, directly after change_balance.
		/// </summary>
		public byte plus_or_minus;

		public bool is_ticket;

		/// <summary>
		/// Writes manager, manager_club_name, member and member_club_name, then the scalar fields.
		/// A false result from any writer, nested ones included, ends the method with false. This
		/// order must stay identical to ReadContent.
		/// </summary>
		public override bool WriteContent(global::System.Collections.ArrayList list)
		{
			if (!manager.WriteContent(list))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(list, manager_club_name))
			{
				return false;
			}
			if (!member.WriteContent(list))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(list, member_club_name))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_time(list, date))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_byte(list, (byte)trade_ty))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(list, is_agent_balance))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(list, change_balance))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_byte(list, plus_or_minus))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(list, is_ticket))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Walks the fields in wire order and passes deep on to the nested IsEquivalentTo calls. It
		/// exits with false when IsEquivalentTo returns true for manager or for member, or when any
		/// other field differs. It returns false for a null other and true once every check has
		/// passed.
		/// </summary>
		public bool MatchesTradeStrict(ref _s_club_trade_data other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (manager.IsEquivalentTo(ref other.manager, deep))
			{
				return false;
			}
			if (manager_club_name != other.manager_club_name)
			{
				return false;
			}
			if (member.IsEquivalentTo(ref other.member, deep))
			{
				return false;
			}
			if (member_club_name != other.member_club_name)
			{
				return false;
			}
			if (date != other.date)
			{
				return false;
			}
			if (trade_ty != other.trade_ty)
			{
				return false;
			}
			if (is_agent_balance != other.is_agent_balance)
			{
				return false;
			}
			if (change_balance != other.change_balance)
			{
				return false;
			}
			if (plus_or_minus != other.plus_or_minus)
			{
				return false;
			}
			if (is_ticket != other.is_ticket)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A null other returns false. If IsEquivalentTo returns true for manager, or false for
		/// member, the result is false. After that, a difference in trade_ty, change_balance or
		/// is_ticket returns true. A difference in the club names, date, is_agent_balance or
		/// plus_or_minus returns false, and a full match returns false.
		/// </summary>
		public bool MatchesTradeLoose(ref _s_club_trade_data other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (manager.IsEquivalentTo(ref other.manager, deep))
			{
				return false;
			}
			if (manager_club_name != other.manager_club_name)
			{
				return false;
			}
			if (!member.IsEquivalentTo(ref other.member, deep))
			{
				return false;
			}
			if (member_club_name != other.member_club_name)
			{
				return false;
			}
			if (date != other.date)
			{
				return false;
			}
			if (trade_ty != other.trade_ty)
			{
				return true;
			}
			if (is_agent_balance != other.is_agent_balance)
			{
				return false;
			}
			if (change_balance != other.change_balance)
			{
				return true;
			}
			if (plus_or_minus != other.plus_or_minus)
			{
				return false;
			}
			if (is_ticket != other.is_ticket)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Allocates both nested user records and gives the club names empty strings, so
		/// ReadContent and WriteContent can call manager and member directly. Setting either record
		/// to null makes those calls throw a NullReferenceException.
		/// </summary>
		public _s_club_trade_data()
		{
			_pk_type = (tortenia._e_packet_type)5;
			manager = new PokerPackets2.P_CLUB_VIEW_USER_DATA();
			manager_club_name = "";
			member = new PokerPackets2.P_CLUB_VIEW_USER_DATA();
			member_club_name = "";
		}

		/// <summary>
		/// A null other returns true. If IsEquivalentTo returns true for manager, the result is
		/// false; if it returns false for member, the result is true. Differences in
		/// manager_club_name, trade_ty, is_agent_balance or is_ticket return true. Differences in
		/// member_club_name, date, change_balance or plus_or_minus return false, and a full match
		/// returns false.
		/// </summary>
		public bool MatchesTradeMember(ref _s_club_trade_data other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (manager.IsEquivalentTo(ref other.manager, deep))
			{
				return false;
			}
			if (manager_club_name != other.manager_club_name)
			{
				return true;
			}
			if (!member.IsEquivalentTo(ref other.member, deep))
			{
				return true;
			}
			if (member_club_name != other.member_club_name)
			{
				return false;
			}
			if (date != other.date)
			{
				return false;
			}
			if (trade_ty != other.trade_ty)
			{
				return true;
			}
			if (is_agent_balance != other.is_agent_balance)
			{
				return true;
			}
			if (change_balance != other.change_balance)
			{
				return false;
			}
			if (plus_or_minus != other.plus_or_minus)
			{
				return false;
			}
			if (is_ticket != other.is_ticket)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads the fields in the same order WriteContent writes them. The nested manager and
		/// member decode from the shared buffer and offset, so any change to their format moves
		/// every later field here.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!manager.ReadContent(buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref manager_club_name, buffer, ref offset))
			{
				return false;
			}
			if (!member.ReadContent(buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref member_club_name, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_time(ref date, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte<TransferAction2>(ref trade_ty, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref is_agent_balance, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref change_balance, buffer, ref offset))
			{
				return false;
			}
			// read_byte<byte> copies the byte with no enum conversion.
			if (!tortenia.pk_encoder.read_byte<byte>(ref plus_or_minus, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref is_ticket, buffer, ref offset))
			{
				return false;
			}
			// Same end-of-buffer test as the other readers: success requires offset to be no
			// greater than buffer.Length.
			if (buffer.Length >= offset)
			{
				return true;
			}
			return false;
		}
	}

	[System.Serializable]
	public partial class P_Union_Trade_Data : tortenia.pk_encoder
	{
		/// <summary>
		/// Only the manager side is a nested P_CLUB_VIEW_USER_DATA. The member is spread across the
		/// member_* fields below, plus the nested member_avatar.
		/// </summary>
		public PokerPackets2.P_CLUB_VIEW_USER_DATA manager;

		public string member_club_name;

		/// <summary>
		/// Travels as a narrow string through read_string and write_string, unlike member_club_name
		/// and member_user_name, which use the wide variants.
		/// </summary>
		public string member_user_id;

		public string member_user_name;

		public string member_country_code;

		/// <summary>
		/// Stored as one byte on the wire and read back as a TicketTier.
		/// </summary>
		public TicketTier member_user_membership;

		/// <summary>
		/// Encoded inline between member_user_membership and date, so its length shifts where date
		/// starts.
		/// </summary>
		public PokerPackets2.P_AVATAR member_avatar;

		public long date;

		public TransferAction2 trade_ty;

		public long change_balance;

		/// <summary>
		/// A null other returns false, and so does IsEquivalentTo returning true for manager. A
		/// difference in member_club_name, member_user_id, member_user_name or date returns true,
		/// and so does IsEquivalentTo returning true for member_avatar. A difference in the country
		/// code, the membership, trade_ty or change_balance returns false, and a full pass returns
		/// false.
		/// </summary>
		public bool MatchesUnionManager(ref P_Union_Trade_Data other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (manager.IsEquivalentTo(ref other.manager, deep))
			{
				return false;
			}
			if (member_club_name != other.member_club_name)
			{
				return true;
			}
			if (member_user_id != other.member_user_id)
			{
				return true;
			}
			if (member_user_name != other.member_user_name)
			{
				return true;
			}
			if (member_country_code != other.member_country_code)
			{
				return false;
			}
			if (member_user_membership != other.member_user_membership)
			{
				return false;
			}
			if (member_avatar.IsEquivalentTo(ref other.member_avatar, deep))
			{
				return true;
			}
			if (date != other.date)
			{
				return true;
			}
			if (trade_ty != other.trade_ty)
			{
				return false;
			}
			if (change_balance != other.change_balance)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// A null other returns false. Every check returns false when it fires, including
		/// IsEquivalentTo returning true for manager or false for member_avatar. The method returns
		/// true only after the last check, with deep passed on to both nested calls.
		/// </summary>
		public bool MatchesUnionStrict(ref P_Union_Trade_Data other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (manager.IsEquivalentTo(ref other.manager, deep))
			{
				return false;
			}
			if (member_club_name != other.member_club_name)
			{
				return false;
			}
			if (member_user_id != other.member_user_id)
			{
				return false;
			}
			if (member_user_name != other.member_user_name)
			{
				return false;
			}
			if (member_country_code != other.member_country_code)
			{
				return false;
			}
			if (member_user_membership != other.member_user_membership)
			{
				return false;
			}
			if (!member_avatar.IsEquivalentTo(ref other.member_avatar, deep))
			{
				return false;
			}
			if (date != other.date)
			{
				return false;
			}
			if (trade_ty != other.trade_ty)
			{
				return false;
			}
			if (change_balance != other.change_balance)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A null other returns true. If IsEquivalentTo returns false for manager, the result is
		/// false. After that, a difference in member_club_name, member_user_id or date returns
		/// true, and so does a false from IsEquivalentTo for member_avatar. A difference in any
		/// other field returns false, and a full pass returns false.
		/// </summary>
		public bool MatchesUnionLoose(ref P_Union_Trade_Data other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (!manager.IsEquivalentTo(ref other.manager, deep))
			{
				return false;
			}
			if (member_club_name != other.member_club_name)
			{
				return true;
			}
			if (member_user_id != other.member_user_id)
			{
				return true;
			}
			if (member_user_name != other.member_user_name)
			{
				return false;
			}
			if (member_country_code != other.member_country_code)
			{
				return false;
			}
			if (member_user_membership != other.member_user_membership)
			{
				return false;
			}
			if (!member_avatar.IsEquivalentTo(ref other.member_avatar, deep))
			{
				return true;
			}
			if (date != other.date)
			{
				return true;
			}
			if (trade_ty != other.trade_ty)
			{
				return false;
			}
			if (change_balance != other.change_balance)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// A null other returns false, and so does IsEquivalentTo returning false for manager. A
		/// difference in member_club_name or date returns true. A difference in the user id, user
		/// name, country code, membership, trade_ty or change_balance returns false, and so does
		/// IsEquivalentTo returning true for member_avatar. A full pass returns false.
		/// </summary>
		public bool MatchesUnionAvatar(ref P_Union_Trade_Data other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (!manager.IsEquivalentTo(ref other.manager, deep))
			{
				return false;
			}
			if (member_club_name != other.member_club_name)
			{
				return true;
			}
			if (member_user_id != other.member_user_id)
			{
				return false;
			}
			if (member_user_name != other.member_user_name)
			{
				return false;
			}
			if (member_country_code != other.member_country_code)
			{
				return false;
			}
			if (member_user_membership != other.member_user_membership)
			{
				return false;
			}
			if (member_avatar.IsEquivalentTo(ref other.member_avatar, deep))
			{
				return false;
			}
			if (date != other.date)
			{
				return true;
			}
			if (trade_ty != other.trade_ty)
			{
				return false;
			}
			if (change_balance != other.change_balance)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// A null other returns false, and so do IsEquivalentTo returning true for manager and a
		/// difference in member_club_name. Differences in member_user_id, member_country_code or
		/// trade_ty return true, and so does IsEquivalentTo returning true for member_avatar. Other
		/// differences return false, and a full pass returns false.
		/// </summary>
		public bool MatchesUnionMember(ref P_Union_Trade_Data other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (manager.IsEquivalentTo(ref other.manager, deep))
			{
				return false;
			}
			if (member_club_name != other.member_club_name)
			{
				return false;
			}
			if (member_user_id != other.member_user_id)
			{
				return true;
			}
			if (member_user_name != other.member_user_name)
			{
				return false;
			}
			if (member_country_code != other.member_country_code)
			{
				return true;
			}
			if (member_user_membership != other.member_user_membership)
			{
				return false;
			}
			if (member_avatar.IsEquivalentTo(ref other.member_avatar, deep))
			{
				return true;
			}
			if (date != other.date)
			{
				return false;
			}
			if (trade_ty != other.trade_ty)
			{
				return true;
			}
			if (change_balance != other.change_balance)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// A null other returns false, and so does IsEquivalentTo returning false for manager. A
		/// difference in member_club_name, member_user_id, member_user_name or
		/// member_user_membership returns true. A difference in member_country_code, date, trade_ty
		/// or change_balance returns false, and so does a false from IsEquivalentTo for
		/// member_avatar. A full pass returns true.
		/// </summary>
		public bool MatchesUnionRelaxed(ref P_Union_Trade_Data other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (!manager.IsEquivalentTo(ref other.manager, deep))
			{
				return false;
			}
			if (member_club_name != other.member_club_name)
			{
				return true;
			}
			if (member_user_id != other.member_user_id)
			{
				return true;
			}
			if (member_user_name != other.member_user_name)
			{
				return true;
			}
			if (member_country_code != other.member_country_code)
			{
				return false;
			}
			if (member_user_membership != other.member_user_membership)
			{
				return true;
			}
			if (!member_avatar.IsEquivalentTo(ref other.member_avatar, deep))
			{
				return false;
			}
			if (date != other.date)
			{
				return false;
			}
			if (trade_ty != other.trade_ty)
			{
				return false;
			}
			if (change_balance != other.change_balance)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads the fields in the order WriteContent writes them. The nested manager and
		/// member_avatar advance offset themselves, so both must be non-null, which the constructor
		/// ensures.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!manager.ReadContent(buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref member_club_name, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref member_user_id, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref member_user_name, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref member_country_code, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte<TicketTier>(ref member_user_membership, buffer, ref offset))
			{
				return false;
			}
			if (!member_avatar.ReadContent(buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_time(ref date, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte<TransferAction2>(ref trade_ty, buffer, ref offset))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref change_balance, buffer, ref offset))
			{
				return false;
			}
			// Succeeds only if offset ended at or before the end of buffer.
			if (buffer.Length >= offset)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Tags the packet with type value 5, allocates the nested manager and member_avatar, and
		/// sets all four text fields to empty strings so that reading and writing never start from
		/// null.
		/// </summary>
		public P_Union_Trade_Data()
		{
			_pk_type = (tortenia._e_packet_type)5;
			manager = new PokerPackets2.P_CLUB_VIEW_USER_DATA();
			member_club_name = "";
			member_user_id = "";
			member_user_name = "";
			member_country_code = "";
			member_avatar = new PokerPackets2.P_AVATAR();
		}

		/// <summary>
		/// A null other returns false, and so does IsEquivalentTo returning false for manager. A
		/// difference in member_club_name or member_user_id returns false. A difference in
		/// member_user_name, member_country_code, member_user_membership or change_balance returns
		/// true. IsEquivalentTo returning true for member_avatar, or a difference in date or
		/// trade_ty, returns false, and a full pass returns false.
		/// </summary>
		public bool MatchesUnionFlags(ref P_Union_Trade_Data other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (!manager.IsEquivalentTo(ref other.manager, deep))
			{
				return false;
			}
			if (member_club_name != other.member_club_name)
			{
				return false;
			}
			if (member_user_id != other.member_user_id)
			{
				return false;
			}
			if (member_user_name != other.member_user_name)
			{
				return true;
			}
			if (member_country_code != other.member_country_code)
			{
				return true;
			}
			if (member_user_membership != other.member_user_membership)
			{
				return true;
			}
			if (member_avatar.IsEquivalentTo(ref other.member_avatar, deep))
			{
				return false;
			}
			if (date != other.date)
			{
				return false;
			}
			if (trade_ty != other.trade_ty)
			{
				return false;
			}
			if (change_balance != other.change_balance)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// A null other returns false, and all fields equal, change_balance included, returns
		/// true.
		/// </summary>
		public bool MatchesUnionBalance(ref P_Union_Trade_Data other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			// deep is passed on unchanged to both nested IsEquivalentTo calls. Every check exits
			// false, so the order of the checks only decides how early the scan stops.
			if (!manager.IsEquivalentTo(ref other.manager, deep))
			{
				return false;
			}
			if (member_club_name != other.member_club_name)
			{
				return false;
			}
			if (member_user_id != other.member_user_id)
			{
				return false;
			}
			if (member_user_name != other.member_user_name)
			{
				return false;
			}
			if (member_country_code != other.member_country_code)
			{
				return false;
			}
			if (member_user_membership != other.member_user_membership)
			{
				return false;
			}
			if (!member_avatar.IsEquivalentTo(ref other.member_avatar, deep))
			{
				return false;
			}
			if (date != other.date)
			{
				return false;
			}
			if (trade_ty != other.trade_ty)
			{
				return false;
			}
			if (change_balance != other.change_balance)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A null other returns false, and so does IsEquivalentTo returning true for manager. A
		/// difference in member_club_name returns false. Differences in member_user_id,
		/// member_country_code or member_user_membership return true. A difference in
		/// member_user_name, date, trade_ty or change_balance returns false, and so does
		/// IsEquivalentTo returning false for member_avatar. A full pass returns true.
		/// </summary>
		public bool MatchesUnionCountry(ref P_Union_Trade_Data other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (manager.IsEquivalentTo(ref other.manager, deep))
			{
				return false;
			}
			if (member_club_name != other.member_club_name)
			{
				return false;
			}
			if (member_user_id != other.member_user_id)
			{
				return true;
			}
			if (member_user_name != other.member_user_name)
			{
				return false;
			}
			if (member_country_code != other.member_country_code)
			{
				return true;
			}
			if (member_user_membership != other.member_user_membership)
			{
				return true;
			}
			if (!member_avatar.IsEquivalentTo(ref other.member_avatar, deep))
			{
				return false;
			}
			if (date != other.date)
			{
				return false;
			}
			if (trade_ty != other.trade_ty)
			{
				return false;
			}
			if (change_balance != other.change_balance)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// A null other returns true. If IsEquivalentTo returns false for manager, the result is
		/// false. A difference in member_club_name, member_user_name, date, trade_ty or
		/// change_balance returns true. A difference in the user id, country code or membership
		/// returns false, and so does a false from IsEquivalentTo for member_avatar. A full pass
		/// returns false.
		/// </summary>
		public bool MatchesUnionTrade(ref P_Union_Trade_Data other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (!manager.IsEquivalentTo(ref other.manager, deep))
			{
				return false;
			}
			if (member_club_name != other.member_club_name)
			{
				return true;
			}
			if (member_user_id != other.member_user_id)
			{
				return false;
			}
			if (member_user_name != other.member_user_name)
			{
				return true;
			}
			if (member_country_code != other.member_country_code)
			{
				return false;
			}
			if (member_user_membership != other.member_user_membership)
			{
				return false;
			}
			if (!member_avatar.IsEquivalentTo(ref other.member_avatar, deep))
			{
				return false;
			}
			if (date != other.date)
			{
				return true;
			}
			if (trade_ty != other.trade_ty)
			{
				return true;
			}
			if (change_balance != other.change_balance)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Writes the fields in the exact order ReadContent reads them, with the nested manager and
		/// member_avatar writing themselves inline. It returns false as soon as any writer fails.
		/// </summary>
		public override bool WriteContent(global::System.Collections.ArrayList list)
		{
			if (!manager.WriteContent(list))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(list, member_club_name))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(list, member_user_id))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(list, member_user_name))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(list, member_country_code))
			{
				return false;
			}
			// The cast keeps only the low 8 bits of member_user_membership, which is the width
			// read_byte<TicketTier> reads back.
			if (!tortenia.pk_encoder.write_byte(list, (byte)member_user_membership))
			{
				return false;
			}
			if (!member_avatar.WriteContent(list))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_time(list, date))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_byte(list, (byte)trade_ty))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(list, change_balance))
			{
				return false;
			}
			return true;
		}
	}
}

/*
 * Defines serializable packets that carry admin-side data, each derived from tortenia.pk_encoder.
 * Every type pairs a WriteContent with a ReadContent. WriteContent appends the fields to an
 * ArrayList in a fixed order. ReadContent reads the same fields, in the same order and with the
 * same kind of encoder call, from a byte array, advancing a shared index passed by ref. Both stop
 * at the first encoder call that fails and return false, and ReadContent also fails when the index
 * ends up past the array's end. The comparison methods walk the fields in declaration order and
 * decide at the first field that differs.
 */
using System;
using System.Collections;

public partial class ClubPackets
{
	/// <summary>
	/// The wire layout, in order, is an int, a string, a wstring, a string, a time, ten bools, a
	/// time and a string. ReadContent and WriteContent must keep exactly this sequence, or every
	/// later field is decoded from the wrong bytes.
	/// </summary>
	[Serializable]
	public class P_Export_History : tortenia.pk_encoder
	{
		public int export_no;

		/// <summary>
		/// Uses the plain string encoder calls, while the nickname below uses the wstring ones.
		/// Each field must use the same string kind on both the read side and the write side.
		/// </summary>
		public string request_user_id;

		/// <summary>
		/// Encoded with read_wstring and write_wstring. Changing only one side would shift every
		/// field that follows it.
		/// </summary>
		public string request_nickname;

		public string email;

		/// <summary>
		/// Sent through write_time and read_time rather than as a plain long.
		/// </summary>
		public long request_time;

		/// <summary>
		/// The first of ten selection flags, each sent as one bool in declaration order, from
		/// sel_club_data through sel_downline_member_balance.
		/// </summary>
		public bool sel_club_data;

		public bool sel_club_member_balance;

		public bool sel_trade_record;

		public bool sel_diamond_statement;

		public bool sel_union_data;

		public bool sel_union_member_balance;

		public bool sel_leaderboard_result;

		public bool sel_agent_data;

		public bool sel_super_agent_data;

		public bool sel_downline_member_balance;

		/// <summary>
		/// Time-encoded like request_time, and placed right after the ten flags.
		/// </summary>
		public long last_send_time;

		/// <summary>
		/// The last field on the wire. The constructor sets it to "" so that an untouched instance
		/// carries empty text instead of null.
		/// </summary>
		public string search_period;

		/// <summary>
		/// Decodes each field from pk_idx onward, moving the index past it. On a false return, the
		/// fields read before the failing step keep their newly decoded values, so the instance may
		/// be only partly filled.
		/// </summary>
		public override bool ReadContent(byte[] pk_stream, ref int pk_idx)
		{
			if (!tortenia.pk_encoder.read_int(ref export_no, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref request_user_id, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref request_nickname, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref email, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_time(ref request_time, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref sel_club_data, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref sel_club_member_balance, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref sel_trade_record, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref sel_diamond_statement, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref sel_union_data, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref sel_union_member_balance, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref sel_leaderboard_result, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref sel_agent_data, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref sel_super_agent_data, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref sel_downline_member_balance, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_time(ref last_send_time, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref search_period, pk_stream, ref pk_idx))
			{
				return false;
			}
			// A final bound check. The index may equal the array length, meaning the packet ended
			// exactly at the end, but it must not exceed it. For example, a 40-byte array read up
			// to index 40 passes, while reaching 41 returns false.
			if (pk_stream.Length >= pk_idx)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Appends the fields in the same order that ReadContent consumes them. On the first
		/// failing encoder call it returns false, and the fields before it stay appended to the
		/// list.
		/// </summary>
		public override bool WriteContent(ArrayList pk_stream)
		{
			if (!tortenia.pk_encoder.write_int(pk_stream, export_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(pk_stream, request_user_id))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(pk_stream, request_nickname))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(pk_stream, email))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_time(pk_stream, request_time))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(pk_stream, sel_club_data))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(pk_stream, sel_club_member_balance))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(pk_stream, sel_trade_record))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(pk_stream, sel_diamond_statement))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(pk_stream, sel_union_data))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(pk_stream, sel_union_member_balance))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(pk_stream, sel_leaderboard_result))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(pk_stream, sel_agent_data))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(pk_stream, sel_super_agent_data))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(pk_stream, sel_downline_member_balance))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_time(pk_stream, last_send_time))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(pk_stream, search_period))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets the base packet type to Etc and replaces the null defaults of the four strings with
		/// "". Writes and comparisons of a fresh instance then see empty text.
		/// </summary>
		public P_Export_History()
		{
			_pk_type = tortenia._e_packet_type.Etc;
			request_user_id = "";
			request_nickname = "";
			email = "";
			search_period = "";
		}

		/// <summary>
		/// Returns true only when other is non-null and all seventeen fields match. Strings compare
		/// by value through the string != operator, so two fresh instances compare equal.
		/// </summary>
		public bool IsContentEqual(ref P_Export_History other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return false;
			}
			if (export_no != other.export_no)
			{
				return false;
			}
			if (request_user_id != other.request_user_id)
			{
				return false;
			}
			if (request_nickname != other.request_nickname)
			{
				return false;
			}
			if (email != other.email)
			{
				return false;
			}
			if (request_time != other.request_time)
			{
				return false;
			}
			if (sel_club_data != other.sel_club_data)
			{
				return false;
			}
			if (sel_club_member_balance != other.sel_club_member_balance)
			{
				return false;
			}
			if (sel_trade_record != other.sel_trade_record)
			{
				return false;
			}
			if (sel_diamond_statement != other.sel_diamond_statement)
			{
				return false;
			}
			if (sel_union_data != other.sel_union_data)
			{
				return false;
			}
			if (sel_union_member_balance != other.sel_union_member_balance)
			{
				return false;
			}
			if (sel_leaderboard_result != other.sel_leaderboard_result)
			{
				return false;
			}
			if (sel_agent_data != other.sel_agent_data)
			{
				return false;
			}
			if (sel_super_agent_data != other.sel_super_agent_data)
			{
				return false;
			}
			if (sel_downline_member_balance != other.sel_downline_member_balance)
			{
				return false;
			}
			if (last_send_time != other.last_send_time)
			{
				return false;
			}
			if (search_period != other.search_period)
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// Holds per-game-type counters. The wire layout is three ints: the game type as its int value,
	/// then the game count, then the hand count.
	/// </summary>
	[Serializable]
	public class P_Admin_Member_Statistics : tortenia.pk_encoder
	{
		/// <summary>
		/// Written as (int)game_type and filled back by read_int, so it travels as an int.
		/// </summary>
		public GameCategoryCode game_type;

		public int play_game_cnt;

		public int play_hand_cnt;

		/// <summary>
		/// Returns true only when other is non-null, the game type and game count match, and the
		/// hand counts differ. For example, game counts of 5 and 5 with hand counts of 40 and 41
		/// give true, and two identical records give false.
		/// </summary>
		public bool IsEqualIgnoringHands(ref P_Admin_Member_Statistics other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return false;
			}
			if (game_type != other.game_type)
			{
				return false;
			}
			if (play_game_cnt != other.play_game_cnt)
			{
				return false;
			}
			if (play_hand_cnt != other.play_hand_cnt)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Compares all three fields. It returns false for a null other or any difference, and true
		/// only when everything matches.
		/// </summary>
		public bool IsContentEqual(ref P_Admin_Member_Statistics other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return false;
			}
			if (game_type != other.game_type)
			{
				return false;
			}
			if (play_game_cnt != other.play_game_cnt)
			{
				return false;
			}
			if (play_hand_cnt != other.play_hand_cnt)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns false for a null other or a different game type, and true otherwise, whatever
		/// the two counts hold.
		/// </summary>
		public bool IsEqualWithGameCheck(ref P_Admin_Member_Statistics other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return false;
			}
			if (game_type != other.game_type)
			{
				return false;
			}
			if (play_game_cnt != other.play_game_cnt)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Gives the same result as IsContentEqual: true only for a non-null other whose three
		/// fields all match.
		/// </summary>
		public bool IsFullyEqual(ref P_Admin_Member_Statistics other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return false;
			}
			if (game_type != other.game_type)
			{
				return false;
			}
			if (play_game_cnt != other.play_game_cnt)
			{
				return false;
			}
			if (play_hand_cnt != other.play_hand_cnt)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true for a null other. Otherwise it returns true exactly when the game types
		/// match, and the counts do not change the result.
		/// </summary>
		public bool IsNullOrEqualLoose(ref P_Admin_Member_Statistics other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return true;
			}
			if (game_type != other.game_type)
			{
				return false;
			}
			if (play_game_cnt != other.play_game_cnt)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Marks the packet type as Etc. The three counters start at their zero defaults.
		/// </summary>
		public P_Admin_Member_Statistics()
		{
			_pk_type = tortenia._e_packet_type.Etc;
		}

		public bool IsDifferentLoose(ref P_Admin_Member_Statistics other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return true;
			}
			if (game_type != other.game_type)
			{
				return true;
			}
			if (play_game_cnt != other.play_game_cnt)
			{
				return false;
			}
			if (play_hand_cnt != other.play_hand_cnt)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true for a null other. Otherwise it returns true only when the game type and
		/// game count match and the hand counts differ. For example, the same type with 3 and 3
		/// games and 10 and 12 hands gives true, while 3 and 4 games gives false.
		/// </summary>
		public bool IsDifferentOnHands(ref P_Admin_Member_Statistics other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return true;
			}
			if (game_type != other.game_type)
			{
				return false;
			}
			if (play_game_cnt != other.play_game_cnt)
			{
				return false;
			}
			if (play_hand_cnt != other.play_hand_cnt)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Writes the three ints in the order that ReadContent reads them back.
		/// </summary>
		public override bool WriteContent(ArrayList pk_stream)
		{
			if (!tortenia.pk_encoder.write_int(pk_stream, (int)game_type))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(pk_stream, play_game_cnt))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(pk_stream, play_hand_cnt))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Full three-field equality, with the same outcome as IsContentEqual and IsFullyEqual.
		/// </summary>
		public bool IsExactlyEqual(ref P_Admin_Member_Statistics other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return false;
			}
			if (game_type != other.game_type)
			{
				return false;
			}
			if (play_game_cnt != other.play_game_cnt)
			{
				return false;
			}
			if (play_hand_cnt != other.play_hand_cnt)
			{
				return false;
			}
			return true;
		}

		public bool IsEqualOrNull(ref P_Admin_Member_Statistics other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return true;
			}
			if (game_type != other.game_type)
			{
				return true;
			}
			if (play_game_cnt != other.play_game_cnt)
			{
				return true;
			}
			return true;
		}

		public bool IsEqualGameOnly(ref P_Admin_Member_Statistics other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return false;
			}
			if (game_type != other.game_type)
			{
				return false;
			}
			if (play_game_cnt != other.play_game_cnt)
			{
				return true;
			}
			return play_hand_cnt != other.play_hand_cnt && (object)null != null;
		}

		/// <summary>
		/// The inverse of IsContentEqual. It returns true for a null other or when any of the three
		/// fields differs, and false only when all three match.
		/// </summary>
		public bool IsAnyDifferent(ref P_Admin_Member_Statistics other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return true;
			}
			if (game_type != other.game_type)
			{
				return true;
			}
			if (play_game_cnt != other.play_game_cnt)
			{
				return true;
			}
			if (play_hand_cnt != other.play_hand_cnt)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Reads the three ints in WriteContent's order. The enum field is filled directly by
		/// read_int.
		/// </summary>
		public override bool ReadContent(byte[] pk_stream, ref int pk_idx)
		{
			if (!tortenia.pk_encoder.read_int(ref game_type, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref play_game_cnt, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref play_hand_cnt, pk_stream, ref pk_idx))
			{
				return false;
			}
			// Accepts an index equal to the array length and rejects an index beyond it, the same
			// bound check used by every packet here.
			if (pk_stream.Length >= pk_idx)
			{
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// A constructor of this packet sets its type to Info. The sixteen fields mix ushort, wstring,
	/// int, long, byte, time and bool encodings, and both directions must list them identically.
	/// </summary>
	[Serializable]
	public class P_Admin_Game_Info : tortenia.pk_encoder
	{
		/// <summary>
		/// Read through read_ushort and written as (ushort)SeriesNo, so only values within the
		/// ushort range come back unchanged.
		/// </summary>
		public TableTypeId SeriesNo;

		public string name;

		public int game_option_no;

		/// <summary>
		/// An int on the wire, while BigBlind is a long. Each side must use the matching width, or
		/// every later field misaligns.
		/// </summary>
		public int SmallBlind;

		public long BigBlind;

		public int ante;

		/// <summary>
		/// Sent as a single byte and compared as a raw byte.
		/// </summary>
		public byte state;

		public long start_time;

		public long end_time;

		public bool is_union_game;

		public long bounty_chip;

		public long total_bounty_amount;

		/// <summary>
		/// Both stage fields travel as single bytes. WriteContent casts them to byte, and
		/// ReadContent fills them through read_byte.
		/// </summary>
		public DayStage multiday_step;

		public LevelStage satellite_stage;

		public long satellite_top_buyin;

		public string satellite_top_name;

		/// <summary>
		/// Sets the packet type to Info and gives the two string fields "" in place of null.
		/// </summary>
		public P_Admin_Game_Info()
		{
			_pk_type = tortenia._e_packet_type.Info;
			name = "";
			satellite_top_name = "";
		}

		/// <summary>
		/// Decodes the sixteen fields in WriteContent's order, stopping at the first read that
		/// fails.
		/// </summary>
		public override bool ReadContent(byte[] pk_stream, ref int pk_idx)
		{
			if (!tortenia.pk_encoder.read_ushort(ref SeriesNo, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref name, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref game_option_no, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref SmallBlind, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref BigBlind, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_int(ref ante, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte(ref state, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_time(ref start_time, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_time(ref end_time, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_bool(ref is_union_game, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref bounty_chip, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref total_bounty_amount, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte(ref multiday_step, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte(ref satellite_stage, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref satellite_top_buyin, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref satellite_top_name, pk_stream, ref pk_idx))
			{
				return false;
			}
			// Succeeds when the index stops at or before the end of the array.
			if (pk_stream.Length >= pk_idx)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns true only when other is non-null and all sixteen fields match, with strings
		/// compared by value.
		/// </summary>
		public bool IsContentEqual(ref P_Admin_Game_Info other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return false;
			}
			if (SeriesNo != other.SeriesNo)
			{
				return false;
			}
			if (name != other.name)
			{
				return false;
			}
			if (game_option_no != other.game_option_no)
			{
				return false;
			}
			if (SmallBlind != other.SmallBlind)
			{
				return false;
			}
			if (BigBlind != other.BigBlind)
			{
				return false;
			}
			if (ante != other.ante)
			{
				return false;
			}
			if (state != other.state)
			{
				return false;
			}
			if (start_time != other.start_time)
			{
				return false;
			}
			if (end_time != other.end_time)
			{
				return false;
			}
			if (is_union_game != other.is_union_game)
			{
				return false;
			}
			if (bounty_chip != other.bounty_chip)
			{
				return false;
			}
			if (total_bounty_amount != other.total_bounty_amount)
			{
				return false;
			}
			if (multiday_step != other.multiday_step)
			{
				return false;
			}
			if (satellite_stage != other.satellite_stage)
			{
				return false;
			}
			if (satellite_top_buyin != other.satellite_top_buyin)
			{
				return false;
			}
			if (satellite_top_name != other.satellite_top_name)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the fields in ReadContent's order. The enum fields are cast to the widths that
		/// the reader expects.
		/// </summary>
		public override bool WriteContent(ArrayList pk_stream)
		{
			if (!tortenia.pk_encoder.write_ushort(pk_stream, (ushort)SeriesNo))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(pk_stream, name))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(pk_stream, game_option_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(pk_stream, SmallBlind))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(pk_stream, BigBlind))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_int(pk_stream, ante))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_byte(pk_stream, state))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_time(pk_stream, start_time))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_time(pk_stream, end_time))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_bool(pk_stream, is_union_game))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(pk_stream, bounty_chip))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(pk_stream, total_bounty_amount))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_byte(pk_stream, (byte)multiday_step))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_byte(pk_stream, (byte)satellite_stage))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(pk_stream, satellite_top_buyin))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(pk_stream, satellite_top_name))
			{
				return false;
			}
			return true;
		}
	}

	[Serializable]
	public partial class P_Union_Credit_Mebmer : tortenia.pk_encoder
	{
		/// <summary>
		/// The wire layout, in order, is an int club number, a wstring club name, a string master
		/// id, a wstring nickname, a string country code, a membership byte, the nested avatar's
		/// own content and a long balance.
		/// </summary>
		public int club_no;

		public string club_name;

		public string master_user_id;

		public string master_nickname;

		public string master_country_code;

		/// <summary>
		/// Sent as one byte through a cast and read back with read_byte.
		/// </summary>
		public TicketTier master_user_membership;

		/// <summary>
		/// Serialized inline by calling its own WriteContent and ReadContent with the same list and
		/// index. It is compared through IsEquivalentTo, which receives the exclude_already_seen
		/// flag.
		/// </summary>
		public PokerPackets2.P_AVATAR master_avatar;

		/// <summary>
		/// The last field on the wire, placed after the avatar's content.
		/// </summary>
		public long club_balance;

		public bool CompareClubFirst(ref P_Union_Credit_Mebmer other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (club_name != other.club_name)
			{
				return true;
			}
			if (master_user_id != other.master_user_id)
			{
				return true;
			}
			if (master_nickname != other.master_nickname)
			{
				return false;
			}
			if (master_country_code != other.master_country_code)
			{
				return false;
			}
			if (master_user_membership != other.master_user_membership)
			{
				return true;
			}
			if (!master_avatar.IsEquivalentTo(ref other.master_avatar, exclude_already_seen))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns false for a null other or a different club number or club name. Once those match
		/// it returns true, whatever the master fields and the avatar comparison give.
		/// </summary>
		public bool CompareMasterFirst(ref P_Union_Credit_Mebmer other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (club_name != other.club_name)
			{
				return false;
			}
			if (master_user_id != other.master_user_id)
			{
				return true;
			}
			if (master_nickname != other.master_nickname)
			{
				return true;
			}
			if (master_country_code != other.master_country_code)
			{
				return true;
			}
			if (master_user_membership != other.master_user_membership)
			{
				return true;
			}
			if (!master_avatar.IsEquivalentTo(ref other.master_avatar, exclude_already_seen))
			{
				return true;
			}
			return true;
		}

		public bool CompareAvatarThenBalance(ref P_Union_Credit_Mebmer other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (club_name != other.club_name)
			{
				return false;
			}
			if (master_user_id != other.master_user_id)
			{
				return true;
			}
			if (master_nickname != other.master_nickname)
			{
				return true;
			}
			if (master_country_code != other.master_country_code)
			{
				return true;
			}
			if (master_user_membership != other.master_user_membership)
			{
				return true;
			}
			if (!master_avatar.IsEquivalentTo(ref other.master_avatar, exclude_already_seen))
			{
				return true;
			}
			if (club_balance != other.club_balance)
			{
				return true;
			}
			return false;
		}

		public bool CompareMasterNickname(ref P_Union_Credit_Mebmer other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (club_name != other.club_name)
			{
				return false;
			}
			if (master_user_id != other.master_user_id)
			{
				return true;
			}
			if (master_nickname != other.master_nickname)
			{
				return false;
			}
			if (master_country_code != other.master_country_code)
			{
				return false;
			}
			if (master_user_membership != other.master_user_membership)
			{
				return true;
			}
			if (!master_avatar.IsEquivalentTo(ref other.master_avatar, exclude_already_seen))
			{
				return true;
			}
			return true;
		}

		public bool CompareMembershipAvatar(ref P_Union_Credit_Mebmer other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (club_name != other.club_name)
			{
				return true;
			}
			if (master_user_id != other.master_user_id)
			{
				return true;
			}
			if (master_nickname != other.master_nickname)
			{
				return true;
			}
			if (master_country_code != other.master_country_code)
			{
				return true;
			}
			if (master_user_membership != other.master_user_membership)
			{
				return false;
			}
			if (!master_avatar.IsEquivalentTo(ref other.master_avatar, exclude_already_seen))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Appends the fields in the layout order. The avatar writes itself into the same list
		/// between the membership byte and the balance, so the avatar's own layout decides where
		/// the balance lands.
		/// </summary>
		public override bool WriteContent(ArrayList pk_stream)
		{
			if (!tortenia.pk_encoder.write_int(pk_stream, club_no))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(pk_stream, club_name))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(pk_stream, master_user_id))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_wstring(pk_stream, master_nickname))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_string(pk_stream, master_country_code))
			{
				return false;
			}
			// The cast to byte must match the read_byte used by ReadContent.
			if (!tortenia.pk_encoder.write_byte(pk_stream, (byte)master_user_membership))
			{
				return false;
			}
			// A false return from the avatar's writer stops the whole write before the balance is
			// appended.
			if (!master_avatar.WriteContent(pk_stream))
			{
				return false;
			}
			if (!tortenia.pk_encoder.write_long(pk_stream, club_balance))
			{
				return false;
			}
			return true;
		}

		public bool CompareMasterIdentity(ref P_Union_Credit_Mebmer other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (club_name != other.club_name)
			{
				return true;
			}
			if (master_user_id != other.master_user_id)
			{
				return false;
			}
			if (master_nickname != other.master_nickname)
			{
				return true;
			}
			if (master_country_code != other.master_country_code)
			{
				return true;
			}
			if (master_user_membership != other.master_user_membership)
			{
				return false;
			}
			if (!master_avatar.IsEquivalentTo(ref other.master_avatar, exclude_already_seen))
			{
				return false;
			}
			return true;
		}

		public bool CompareCountryAvatar(ref P_Union_Credit_Mebmer other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (club_name != other.club_name)
			{
				return true;
			}
			if (master_user_id != other.master_user_id)
			{
				return true;
			}
			if (master_nickname != other.master_nickname)
			{
				return true;
			}
			if (master_country_code != other.master_country_code)
			{
				return false;
			}
			if (master_user_membership != other.master_user_membership)
			{
				return false;
			}
			if (!master_avatar.IsEquivalentTo(ref other.master_avatar, exclude_already_seen))
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Mirrors WriteContent. The avatar's ReadContent advances the same pk_idx, so the balance
		/// is read from wherever the avatar's decoding leaves the index.
		/// </summary>
		public override bool ReadContent(byte[] pk_stream, ref int pk_idx)
		{
			if (!tortenia.pk_encoder.read_int(ref club_no, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref club_name, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref master_user_id, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_wstring(ref master_nickname, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_string(ref master_country_code, pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_byte(ref master_user_membership, pk_stream, ref pk_idx))
			{
				return false;
			}
			// A failure inside the avatar's decoding ends this read with false, and the balance
			// stays unread.
			if (!master_avatar.ReadContent(pk_stream, ref pk_idx))
			{
				return false;
			}
			if (!tortenia.pk_encoder.read_long(ref club_balance, pk_stream, ref pk_idx))
			{
				return false;
			}
			// Rejects the read when the combined fields, avatar included, moved the index past the
			// end of the array.
			if (pk_stream.Length >= pk_idx)
			{
				return true;
			}
			return false;
		}

		public bool CompareAvatarBalance(ref P_Union_Credit_Mebmer other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (club_name != other.club_name)
			{
				return false;
			}
			if (master_user_id != other.master_user_id)
			{
				return true;
			}
			if (master_nickname != other.master_nickname)
			{
				return false;
			}
			if (master_country_code != other.master_country_code)
			{
				return false;
			}
			if (master_user_membership != other.master_user_membership)
			{
				return false;
			}
			if (master_avatar.IsEquivalentTo(ref other.master_avatar, exclude_already_seen))
			{
				return false;
			}
			return club_balance != other.club_balance && (object)null != null;
		}

		public bool CompareClubAndMaster(ref P_Union_Credit_Mebmer other, bool exclude_already_seen = false)
		{
			if (other == null)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (club_name != other.club_name)
			{
				return true;
			}
			if (master_user_id != other.master_user_id)
			{
				return true;
			}
			if (master_nickname != other.master_nickname)
			{
				return true;
			}
			if (master_country_code != other.master_country_code)
			{
				return false;
			}
			if (master_user_membership != other.master_user_membership)
			{
				return false;
			}
			if (!master_avatar.IsEquivalentTo(ref other.master_avatar, exclude_already_seen))
			{
				return true;
			}
			return true;
		}
	}
}

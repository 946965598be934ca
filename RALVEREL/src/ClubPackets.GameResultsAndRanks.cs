/*
 * Defines serializable pk_encoder packets that each carry a fixed sequence of fields: a tournament
 * result row, a game listing row, and two rank rows built around a nested
 * PokerPackets2.P_User_Data_A record. WriteContent appends the fields to an ArrayList through the
 * pk_encoder writers, and ReadContent consumes the same fields from a byte buffer. ReadContent
 * advances one shared offset by reference, so the write order and the read order must stay
 * identical. The constructors set the packet type to Etc and give the reference fields non-null
 * starting values. The full-equality methods (IsExactlyEqualTo, IsEqualTo, IsTourEqual) walk the
 * fields in wire order and stop at the first difference.
 */
using System;
using System.Collections;
using tortenia;

public partial class ClubPackets
{
	public partial class P_Game_Result_Ring : pk_encoder
	{
		public bool IsSameAs(ref P_Game_Result_Ring other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (User.IsEquivalentTo(ref other.User, deep))
			{
				return false;
			}
			if (club_name != other.club_name)
			{
				return false;
			}
			if (buyin_total != other.buyin_total)
			{
				return true;
			}
			if (winnings != other.winnings)
			{
				return true;
			}
			return false;
		}
	}

	/// <summary>
	/// Holds a user record followed by nine fields. They are declared in the order WriteContent
	/// emits them and ReadContent consumes them, so adding a field means changing both methods at
	/// the same position.
	/// </summary>
	[Serializable]
	public class P_Game_Result_Tour : pk_encoder
	{
		/// <summary>
		/// The nested user record, created by the constructor. It is serialized first by delegating
		/// to its own ReadContent and WriteContent. The comparisons pass their deep flag through to
		/// its IsEquivalentTo.
		/// </summary>
		public PokerPackets2.P_User_Data_A User;

		/// <summary>
		/// Encoded with write_wstring and read_wstring. The constructor sets it to an empty string,
		/// so a fresh instance never holds null here.
		/// </summary>
		public string club_name;

		/// <summary>
		/// Written with write_int between club_name and prize.
		/// </summary>
		public int rank;

		/// <summary>
		/// prize and bounty_prize are both 64-bit and travel back to back after rank.
		/// </summary>
		public long prize;

		public long bounty_prize;

		/// <summary>
		/// Stored and sent as a single byte, so only values 0 through 255 can be represented.
		/// </summary>
		public byte entry_no;

		/// <summary>
		/// An enum sent as one byte: WriteContent casts it to byte and ReadContent restores it
		/// through a read_byte overload.
		/// </summary>
		public DayStage multiday_next_step;

		/// <summary>
		/// 64-bit value written after multiday_next_step and before the second wide string.
		/// </summary>
		public long stack_bounty;

		/// <summary>
		/// The second wide string in the packet. The constructor initializes it to empty.
		/// </summary>
		public string satellite_top_title;

		/// <summary>
		/// The last field on the wire, encoded with write_bool.
		/// </summary>
		public bool is_ticket;

		public bool IsEquivalentTo(ref P_Game_Result_Tour other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (User.IsEquivalentTo(ref other.User, deep))
			{
				return false;
			}
			if (club_name != other.club_name)
			{
				return true;
			}
			if (rank != other.rank)
			{
				return true;
			}
			if (prize != other.prize)
			{
				return true;
			}
			if (bounty_prize != other.bounty_prize)
			{
				return true;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			if (multiday_next_step != other.multiday_next_step)
			{
				return false;
			}
			if (stack_bounty != other.stack_bounty)
			{
				return true;
			}
			if (satellite_top_title != other.satellite_top_title)
			{
				return true;
			}
			if (is_ticket != other.is_ticket)
			{
				return true;
			}
			return false;
		}

		public bool IsIdenticalTo(ref P_Game_Result_Tour other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (!User.IsEquivalentTo(ref other.User, deep))
			{
				return false;
			}
			if (club_name != other.club_name)
			{
				return false;
			}
			if (rank != other.rank)
			{
				return false;
			}
			if (prize != other.prize)
			{
				return false;
			}
			if (bounty_prize != other.bounty_prize)
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			if (multiday_next_step != other.multiday_next_step)
			{
				return false;
			}
			if (stack_bounty != other.stack_bounty)
			{
				return false;
			}
			if (satellite_top_title != other.satellite_top_title)
			{
				return true;
			}
			if (is_ticket != other.is_ticket)
			{
				return true;
			}
			return false;
		}

		public bool MatchesResult(ref P_Game_Result_Tour other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (User.IsEquivalentTo(ref other.User, deep))
			{
				return true;
			}
			if (club_name != other.club_name)
			{
				return true;
			}
			if (rank != other.rank)
			{
				return true;
			}
			if (prize != other.prize)
			{
				return false;
			}
			if (bounty_prize != other.bounty_prize)
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return true;
			}
			if (multiday_next_step != other.multiday_next_step)
			{
				return true;
			}
			if (stack_bounty != other.stack_bounty)
			{
				return false;
			}
			if (satellite_top_title != other.satellite_top_title)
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
		/// Decodes the fields in the same order WriteContent writes them. Because offset is passed
		/// by reference, each reader starts where the previous one stopped. The first reader that
		/// fails aborts with false, and any fields read before that point keep their new values.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			// The nested user record consumes its bytes first and leaves offset at the start of
			// club_name.
			if (!User.ReadContent(buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_wstring(ref club_name, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_int(ref rank, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_long(ref prize, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_long(ref bounty_prize, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_byte(ref entry_no, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_byte(ref multiday_next_step, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_long(ref stack_bounty, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_wstring(ref satellite_top_title, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_bool(ref is_ticket, buffer, ref offset))
			{
				return false;
			}
			// Final bounds check, which passes only if offset did not run past the end of the
			// buffer. Example: with a 40-byte buffer, an offset ending at 40 passes and an offset
			// ending at 41 fails. Trailing unread bytes are accepted.
			if (buffer.Length >= offset)
			{
				return true;
			}
			return false;
		}

		public bool MatchesTicketState(ref P_Game_Result_Tour other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (User.IsEquivalentTo(ref other.User, deep))
			{
				return false;
			}
			if (club_name != other.club_name)
			{
				return true;
			}
			if (rank != other.rank)
			{
				return false;
			}
			if (prize != other.prize)
			{
				return true;
			}
			if (bounty_prize != other.bounty_prize)
			{
				return true;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			if (multiday_next_step != other.multiday_next_step)
			{
				return false;
			}
			if (stack_bounty != other.stack_bounty)
			{
				return false;
			}
			if (satellite_top_title != other.satellite_top_title)
			{
				return false;
			}
			return false;
		}

		public bool MatchesPrize(ref P_Game_Result_Tour other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (User.IsEquivalentTo(ref other.User, deep))
			{
				return false;
			}
			if (club_name != other.club_name)
			{
				return true;
			}
			if (rank != other.rank)
			{
				return false;
			}
			if (prize != other.prize)
			{
				return false;
			}
			if (bounty_prize != other.bounty_prize)
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return true;
			}
			if (multiday_next_step != other.multiday_next_step)
			{
				return true;
			}
			if (stack_bounty != other.stack_bounty)
			{
				return true;
			}
			if (satellite_top_title != other.satellite_top_title)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sets the packet type to Etc and gives User and both strings non-null values, so a
		/// freshly built instance can be written or compared at once. Numeric and bool fields keep
		/// their defaults of zero and false.
		/// </summary>
		public P_Game_Result_Tour()
		{
			_pk_type = _e_packet_type.Etc;
			User = new PokerPackets2.P_User_Data_A();
			club_name = "";
			satellite_top_title = "";
		}

		public bool MatchesRank(ref P_Game_Result_Tour other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (User.IsEquivalentTo(ref other.User, deep))
			{
				return false;
			}
			if (club_name != other.club_name)
			{
				return false;
			}
			if (rank != other.rank)
			{
				return true;
			}
			if (prize != other.prize)
			{
				return false;
			}
			if (bounty_prize != other.bounty_prize)
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			if (multiday_next_step != other.multiday_next_step)
			{
				return true;
			}
			if (stack_bounty != other.stack_bounty)
			{
				return false;
			}
			if (satellite_top_title != other.satellite_top_title)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Strict field-by-field equality. It returns false for a null other or at the first field
		/// that differs. It returns true only when User is equivalent (deep passed through) and all
		/// nine remaining fields match. String fields compare by content, because C# string != is
		/// an ordinal value comparison.
		/// </summary>
		public bool IsExactlyEqualTo(ref P_Game_Result_Tour other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (!User.IsEquivalentTo(ref other.User, deep))
			{
				return false;
			}
			if (club_name != other.club_name)
			{
				return false;
			}
			if (rank != other.rank)
			{
				return false;
			}
			if (prize != other.prize)
			{
				return false;
			}
			if (bounty_prize != other.bounty_prize)
			{
				return false;
			}
			if (entry_no != other.entry_no)
			{
				return false;
			}
			if (multiday_next_step != other.multiday_next_step)
			{
				return false;
			}
			if (stack_bounty != other.stack_bounty)
			{
				return false;
			}
			if (satellite_top_title != other.satellite_top_title)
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
		/// Appends the fields to output in the fixed wire order ReadContent expects. It stops with
		/// false at the first writer that fails, and whatever was appended before that stays in
		/// output.
		/// </summary>
		public override bool WriteContent(ArrayList output)
		{
			if (!User.WriteContent(output))
			{
				return false;
			}
			if (!pk_encoder.write_wstring(output, club_name))
			{
				return false;
			}
			if (!pk_encoder.write_int(output, rank))
			{
				return false;
			}
			if (!pk_encoder.write_long(output, prize))
			{
				return false;
			}
			if (!pk_encoder.write_long(output, bounty_prize))
			{
				return false;
			}
			if (!pk_encoder.write_byte(output, entry_no))
			{
				return false;
			}
			// The cast keeps only the low 8 bits of the enum value. ReadContent rebuilds the enum
			// from that single byte.
			if (!pk_encoder.write_byte(output, (byte)multiday_next_step))
			{
				return false;
			}
			if (!pk_encoder.write_long(output, stack_bounty))
			{
				return false;
			}
			if (!pk_encoder.write_wstring(output, satellite_top_title))
			{
				return false;
			}
			if (!pk_encoder.write_bool(output, is_ticket))
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// A flat record of fourteen fields with no nested user record. Fields are declared in wire
	/// order, and both serializers walk them top to bottom.
	/// </summary>
	[Serializable]
	public class P_Data_Game : pk_encoder
	{
		public bool is_union_game;

		/// <summary>
		/// date and time go through write_string/read_string, a different encoder from the
		/// write_wstring used for name. Each string must be read back with its matching reader, or
		/// every later field shifts.
		/// </summary>
		public string date;

		public int game_cnt;

		public string time;

		/// <summary>
		/// An enum of type TableTypeId, carried on the wire as an unsigned 16-bit value.
		/// </summary>
		public TableTypeId SeatNumber;

		public int game_option_no;

		/// <summary>
		/// A raw byte, serialized and compared without any conversion.
		/// </summary>
		public byte state;

		public string name;

		public int SmallBlind;

		public int BigBlind;

		public int ante;

		public long buy_in;

		public long Fee;

		/// <summary>
		/// An enum sent as one byte. It is the last field of the packet.
		/// </summary>
		public LevelStage satellite_stage;

		/// <summary>
		/// Emits all fourteen fields in declaration order. The first writer that returns false ends
		/// the write with false.
		/// </summary>
		public override bool WriteContent(ArrayList output)
		{
			if (!pk_encoder.write_bool(output, is_union_game))
			{
				return false;
			}
			if (!pk_encoder.write_string(output, date))
			{
				return false;
			}
			if (!pk_encoder.write_int(output, game_cnt))
			{
				return false;
			}
			if (!pk_encoder.write_string(output, time))
			{
				return false;
			}
			// Casting to ushort keeps the low 16 bits of the enum. read_ushort restores it on the
			// receiving side.
			if (!pk_encoder.write_ushort(output, (ushort)SeatNumber))
			{
				return false;
			}
			if (!pk_encoder.write_int(output, game_option_no))
			{
				return false;
			}
			if (!pk_encoder.write_byte(output, state))
			{
				return false;
			}
			if (!pk_encoder.write_wstring(output, name))
			{
				return false;
			}
			if (!pk_encoder.write_int(output, SmallBlind))
			{
				return false;
			}
			if (!pk_encoder.write_int(output, BigBlind))
			{
				return false;
			}
			if (!pk_encoder.write_int(output, ante))
			{
				return false;
			}
			if (!pk_encoder.write_long(output, buy_in))
			{
				return false;
			}
			if (!pk_encoder.write_long(output, Fee))
			{
				return false;
			}
			if (!pk_encoder.write_byte(output, (byte)satellite_stage))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Mirrors WriteContent with the same order and the same encoders, including read_string
		/// for date and time and read_wstring for name. A mismatch in either order or encoder
		/// misaligns every field after it.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!pk_encoder.read_bool(ref is_union_game, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_string(ref date, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_int(ref game_cnt, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_string(ref time, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_ushort(ref SeatNumber, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_int(ref game_option_no, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_byte(ref state, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_wstring(ref name, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_int(ref SmallBlind, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_int(ref BigBlind, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_int(ref ante, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_long(ref buy_in, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_long(ref Fee, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_byte(ref satellite_stage, buffer, ref offset))
			{
				return false;
			}
			// Uses the same end check as the other packets. The read fails only if offset has
			// moved beyond buffer.Length, and extra bytes are tolerated.
			if (buffer.Length >= offset)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Only the three strings get explicit values. The other fields stay zero, false, or the
		/// zero value of their enum.
		/// </summary>
		public P_Data_Game()
		{
			_pk_type = _e_packet_type.Etc;
			date = "";
			time = "";
			name = "";
		}

		/// <summary>
		/// Compares all fourteen fields in wire order. It returns false for a null other or at the
		/// first difference, and true when everything matches.
		/// </summary>
		public bool IsEqualTo(ref P_Data_Game other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (is_union_game != other.is_union_game)
			{
				return false;
			}
			if (date != other.date)
			{
				return false;
			}
			if (game_cnt != other.game_cnt)
			{
				return false;
			}
			if (time != other.time)
			{
				return false;
			}
			if (SeatNumber != other.SeatNumber)
			{
				return false;
			}
			if (game_option_no != other.game_option_no)
			{
				return false;
			}
			if (state != other.state)
			{
				return false;
			}
			if (name != other.name)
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
			if (buy_in != other.buy_in)
			{
				return false;
			}
			if (Fee != other.Fee)
			{
				return false;
			}
			if (satellite_stage != other.satellite_stage)
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// A user record followed by two 64-bit values, serialized in that order.
	/// </summary>
	[Serializable]
	public class P_Data_Game_RG_Rank : pk_encoder
	{
		public PokerPackets2.P_User_Data_A User;

		/// <summary>
		/// A 64-bit value written immediately after User.
		/// </summary>
		public long order_field_value;

		/// <summary>
		/// The second 64-bit value and the last field on the wire.
		/// </summary>
		public long winnings;

		/// <summary>
		/// Returns true only when User is equivalent (with deep passed through) and both 64-bit
		/// values match. It returns false for a null other.
		/// </summary>
		public bool IsEqualTo(ref P_Data_Game_RG_Rank other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (!User.IsEquivalentTo(ref other.User, deep))
			{
				return false;
			}
			if (order_field_value != other.order_field_value)
			{
				return false;
			}
			if (winnings != other.winnings)
			{
				return false;
			}
			return true;
		}

		public bool IsNotLower(ref P_Data_Game_RG_Rank other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (User.IsEquivalentTo(ref other.User, deep))
			{
				return true;
			}
			if (order_field_value != other.order_field_value)
			{
				return true;
			}
			if (winnings != other.winnings)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes User, then order_field_value, then winnings. ReadContent must consume them in
		/// exactly this order.
		/// </summary>
		public override bool WriteContent(ArrayList output)
		{
			if (!User.WriteContent(output))
			{
				return false;
			}
			if (!pk_encoder.write_long(output, order_field_value))
			{
				return false;
			}
			if (!pk_encoder.write_long(output, winnings))
			{
				return false;
			}
			return true;
		}

		public bool IsNotHigher(ref P_Data_Game_RG_Rank other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (!User.IsEquivalentTo(ref other.User, deep))
			{
				return true;
			}
			if (order_field_value != other.order_field_value)
			{
				return true;
			}
			if (winnings != other.winnings)
			{
				return false;
			}
			return true;
		}

		public bool IsStrictlyLower(ref P_Data_Game_RG_Rank other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (!User.IsEquivalentTo(ref other.User, deep))
			{
				return false;
			}
			if (order_field_value != other.order_field_value)
			{
				return false;
			}
			if (winnings != other.winnings)
			{
				return false;
			}
			return true;
		}

		public bool IsRankMatch(ref P_Data_Game_RG_Rank other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (User.IsEquivalentTo(ref other.User, deep))
			{
				return true;
			}
			if (order_field_value != other.order_field_value)
			{
				return true;
			}
			if (winnings != other.winnings)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads back User, order_field_value and winnings, in that order. The closing check
		/// rejects an offset beyond buffer.Length.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!User.ReadContent(buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_long(ref order_field_value, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_long(ref winnings, buffer, ref offset))
			{
				return false;
			}
			if (buffer.Length >= offset)
			{
				return true;
			}
			return false;
		}

		public bool IsUserRankMatch(ref P_Data_Game_RG_Rank other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (User.IsEquivalentTo(ref other.User, deep))
			{
				return false;
			}
			if (order_field_value != other.order_field_value)
			{
				return true;
			}
			if (winnings != other.winnings)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Creates the nested User so that ReadContent and WriteContent can delegate to it right
		/// away. The two longs start at zero.
		/// </summary>
		public P_Data_Game_RG_Rank()
		{
			_pk_type = _e_packet_type.Etc;
			User = new PokerPackets2.P_User_Data_A();
		}

		public bool IsOrderMatch(ref P_Data_Game_RG_Rank other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (User.IsEquivalentTo(ref other.User, deep))
			{
				return true;
			}
			if (order_field_value != other.order_field_value)
			{
				return true;
			}
			return true;
		}

		public bool IsWinningsMatch(ref P_Data_Game_RG_Rank other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (User.IsEquivalentTo(ref other.User, deep))
			{
				return true;
			}
			if (order_field_value != other.order_field_value)
			{
				return true;
			}
			return true;
		}

		public bool IsAllMatch(ref P_Data_Game_RG_Rank other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (User.IsEquivalentTo(ref other.User, deep))
			{
				return false;
			}
			if (order_field_value != other.order_field_value)
			{
				return false;
			}
			if (winnings != other.winnings)
			{
				return false;
			}
			return true;
		}

		public bool IsPartialMatch(ref P_Data_Game_RG_Rank other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (!User.IsEquivalentTo(ref other.User, deep))
			{
				return true;
			}
			if (order_field_value != other.order_field_value)
			{
				return true;
			}
			return true;
		}
	}

	/// <summary>
	/// Same layout as the RG rank row, with a wide string and a bool appended after winnings.
	/// </summary>
	[Serializable]
	public class P_Data_Game_TG_Rank : pk_encoder
	{
		public PokerPackets2.P_User_Data_A User;

		public long order_field_value;

		public long winnings;

		/// <summary>
		/// Wide string, set to empty by the constructor.
		/// </summary>
		public string auto_register_tour_name;

		/// <summary>
		/// The last field on the wire.
		/// </summary>
		public bool is_ticket;

		public bool IsTourNameLower(ref P_Data_Game_TG_Rank other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (!User.IsEquivalentTo(ref other.User, deep))
			{
				return false;
			}
			if (order_field_value != other.order_field_value)
			{
				return false;
			}
			if (winnings != other.winnings)
			{
				return false;
			}
			if (auto_register_tour_name != other.auto_register_tour_name)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Reads the five fields in wire order: User, two longs, the wide string, then the bool. It
		/// fails on the first reader that returns false, or if offset ends past the buffer.
		/// </summary>
		public override bool ReadContent(byte[] buffer, ref int offset)
		{
			if (!User.ReadContent(buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_long(ref order_field_value, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_long(ref winnings, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_wstring(ref auto_register_tour_name, buffer, ref offset))
			{
				return false;
			}
			if (!pk_encoder.read_bool(ref is_ticket, buffer, ref offset))
			{
				return false;
			}
			if (buffer.Length >= offset)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Full equality over all five fields. It returns false for a null other or at the first
		/// difference, and checks User through IsEquivalentTo with deep.
		/// </summary>
		public bool IsTourEqual(ref P_Data_Game_TG_Rank other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (!User.IsEquivalentTo(ref other.User, deep))
			{
				return false;
			}
			if (order_field_value != other.order_field_value)
			{
				return false;
			}
			if (winnings != other.winnings)
			{
				return false;
			}
			if (auto_register_tour_name != other.auto_register_tour_name)
			{
				return false;
			}
			if (is_ticket != other.is_ticket)
			{
				return false;
			}
			return true;
		}

		public bool IsOrderAbove(ref P_Data_Game_TG_Rank other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (User.IsEquivalentTo(ref other.User, deep))
			{
				return false;
			}
			if (order_field_value != other.order_field_value)
			{
				return true;
			}
			if (winnings != other.winnings)
			{
				return false;
			}
			if (auto_register_tour_name != other.auto_register_tour_name)
			{
				return true;
			}
			return true;
		}

		public bool IsTourNameAbove(ref P_Data_Game_TG_Rank other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (User.IsEquivalentTo(ref other.User, deep))
			{
				return true;
			}
			if (order_field_value != other.order_field_value)
			{
				return true;
			}
			if (winnings != other.winnings)
			{
				return true;
			}
			if (auto_register_tour_name != other.auto_register_tour_name)
			{
				return false;
			}
			if (is_ticket != other.is_ticket)
			{
				return true;
			}
			return false;
		}

		public bool IsRegisterMatch(ref P_Data_Game_TG_Rank other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (!User.IsEquivalentTo(ref other.User, deep))
			{
				return false;
			}
			if (order_field_value != other.order_field_value)
			{
				return false;
			}
			if (winnings != other.winnings)
			{
				return false;
			}
			if (auto_register_tour_name != other.auto_register_tour_name)
			{
				return true;
			}
			return true;
		}

		public bool IsRegisterMismatch(ref P_Data_Game_TG_Rank other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (User.IsEquivalentTo(ref other.User, deep))
			{
				return false;
			}
			if (order_field_value != other.order_field_value)
			{
				return true;
			}
			if (winnings != other.winnings)
			{
				return true;
			}
			if (auto_register_tour_name != other.auto_register_tour_name)
			{
				return false;
			}
			return true;
		}

		public bool IsTicketDiffering(ref P_Data_Game_TG_Rank other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (!User.IsEquivalentTo(ref other.User, deep))
			{
				return false;
			}
			if (order_field_value != other.order_field_value)
			{
				return true;
			}
			if (winnings != other.winnings)
			{
				return false;
			}
			if (auto_register_tour_name != other.auto_register_tour_name)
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
		/// Writes the five fields in the order ReadContent reads them. Inserting a field here
		/// requires the same change at the same position in ReadContent.
		/// </summary>
		public override bool WriteContent(ArrayList output)
		{
			if (!User.WriteContent(output))
			{
				return false;
			}
			if (!pk_encoder.write_long(output, order_field_value))
			{
				return false;
			}
			if (!pk_encoder.write_long(output, winnings))
			{
				return false;
			}
			if (!pk_encoder.write_wstring(output, auto_register_tour_name))
			{
				return false;
			}
			if (!pk_encoder.write_bool(output, is_ticket))
			{
				return false;
			}
			return true;
		}

		public bool IsTicketMatch(ref P_Data_Game_TG_Rank other, bool deep = false)
		{
			if (other == null)
			{
				return false;
			}
			if (User.IsEquivalentTo(ref other.User, deep))
			{
				return false;
			}
			if (order_field_value != other.order_field_value)
			{
				return false;
			}
			if (winnings != other.winnings)
			{
				return false;
			}
			if (auto_register_tour_name != other.auto_register_tour_name)
			{
				return true;
			}
			if (is_ticket != other.is_ticket)
			{
				return true;
			}
			return false;
		}

		public bool IsWinningsMatch(ref P_Data_Game_TG_Rank other, bool deep = false)
		{
			if (other == null)
			{
				return true;
			}
			if (!User.IsEquivalentTo(ref other.User, deep))
			{
				return false;
			}
			if (order_field_value != other.order_field_value)
			{
				return false;
			}
			if (winnings != other.winnings)
			{
				return true;
			}
			if (auto_register_tour_name != other.auto_register_tour_name)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Sets the packet type, creates User, and sets the tour-name string to empty so neither
		/// reference starts as null.
		/// </summary>
		public P_Data_Game_TG_Rank()
		{
			_pk_type = _e_packet_type.Etc;
			User = new PokerPackets2.P_User_Data_A();
			auto_register_tour_name = "";
		}
	}
}

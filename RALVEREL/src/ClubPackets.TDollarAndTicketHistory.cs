/*
 * Defines club packet types nested in ClubPackets, each deriving from pk_encoder: history entries
 * that carry an amount, ticket history entries, single tickets and tournament template list rows.
 * WriteContent appends fields to lengthList through the base class write helpers. ReadContent
 * pulls the same fields back from a byte buffer in the same order, advancing a shared index, so
 * the two methods must change together and match the peer's layout. Constructors set _pk_type and
 * start string fields empty. The comparison methods walk fields in declaration order and return at
 * the first mismatch with a fixed result for that field, so later fields are ignored and each
 * method's result follows its own branch table.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using tortenia;

public partial class ClubPackets
{
	public partial class P_TDollar_History : pk_encoder
	{
		/// <summary>
		/// Reads log_time, title_multi_lang_code, content and tdollar_amount in that order, each
		/// call moving index past what it consumed. The first failed read returns false and leaves
		/// later fields untouched. The order must stay identical to WriteContent.
		/// </summary>
		public override bool ReadContent(byte[] buf, ref int index)
		{
			if (!read_time(ref log_time, buf, ref index))
			{
				return false;
			}
			if (!read_string(ref title_multi_lang_code, buf, ref index))
			{
				return false;
			}
			if (!read_wstring(ref content, buf, ref index))
			{
				return false;
			}
			if (!read_long(ref tdollar_amount, buf, ref index))
			{
				return false;
			}
			// Final guard: the read succeeds only if index has not moved beyond the end of the
			// buffer. An index equal to buf.Length, where the entry ends exactly at the buffer
			// end, still counts as success.
			if (buf.Length >= index)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives false, and a log_time or title_multi_lang_code mismatch gives true. Every
		/// other case gives false, since both the content and the amount branches yield false.
		/// Example: same log_time and title with different content gives false.
		/// </summary>
		public bool IsLogTimeDifferent(ref P_TDollar_History other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (log_time != other.log_time)
			{
				return true;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return true;
			}
			if (content != other.content)
			{
				return false;
			}
			if (tdollar_amount == other.tdollar_amount)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Null or a different log_time gives true. With equal log_time, a title mismatch gives
		/// false, then a content mismatch gives true, and every remaining case gives false.
		/// </summary>
		public bool IsTitleDifferent(ref P_TDollar_History other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (log_time != other.log_time)
			{
				return true;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return false;
			}
			if (content != other.content)
			{
				return true;
			}
			if (tdollar_amount == other.tdollar_amount)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Null or a different log_time gives false. With equal log_time, a title or content
		/// mismatch gives true. When those also match, the result is true only if tdollar_amount
		/// matches. Example: equal time, title and content with amounts 10 and 20 gives false.
		/// </summary>
		public bool MatchesAllFields(ref P_TDollar_History other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (log_time != other.log_time)
			{
				return false;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return true;
			}
			if (content != other.content)
			{
				return true;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same branch table as MatchesAllFields except that a null other gives true. A different
		/// log_time gives false, a title or content mismatch gives true, and with equal title and
		/// content the result is whether the amounts match.
		/// </summary>
		public bool IsNullOrLogTimeDiffers(ref P_TDollar_History other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (log_time != other.log_time)
			{
				return false;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return true;
			}
			if (content != other.content)
			{
				return true;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True only when other is non-null and all four fields are equal; the first mismatch
		/// returns false. The string fields compare by value through the string != operator.
		/// </summary>
		public bool IsExactMatch(ref P_TDollar_History other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (log_time != other.log_time)
			{
				return false;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return false;
			}
			if (content != other.content)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Tags the packet with enum value 5, as the other constructors here do, and starts both
		/// strings empty so a new instance holds no null strings before ReadContent fills them.
		/// </summary>
		public P_TDollar_History()
		{
			_pk_type = (_e_packet_type)5;
			title_multi_lang_code = "";
			content = "";
		}

		/// <summary>
		/// Null gives true and a different log_time gives false. With equal log_time, a title
		/// mismatch gives true, a content or amount mismatch gives false, and an exact match gives
		/// true.
		/// </summary>
		public bool IsTitleOrAmountDiffering(ref P_TDollar_History other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (log_time != other.log_time)
			{
				return false;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return true;
			}
			if (content != other.content)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null or a different log_time gives true. With equal log_time, any mismatch in title,
		/// content or amount gives false, and full equality gives true.
		/// </summary>
		public bool IsLogTimeOnlyDiffering(ref P_TDollar_History other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (log_time != other.log_time)
			{
				return true;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return false;
			}
			if (content != other.content)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Appends the four fields to lengthList in the order ReadContent expects, with log_time
		/// going through write_time and content through write_wstring. A false from any helper
		/// stops the write and is passed back.
		/// </summary>
		public override bool WriteContent(ArrayList lengthList)
		{
			if (!write_time(lengthList, log_time))
			{
				return false;
			}
			if (!write_string(lengthList, title_multi_lang_code))
			{
				return false;
			}
			if (!write_wstring(lengthList, content))
			{
				return false;
			}
			if (!write_long(lengthList, tdollar_amount))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives true, and a mismatch in log_time, title or content gives false. So the result
		/// is true only when those three match and tdollar_amount differs.
		/// </summary>
		public bool IsAmountOnlyDiffering(ref P_TDollar_History other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (log_time != other.log_time)
			{
				return false;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return false;
			}
			if (content != other.content)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives false and a different log_time gives true. Otherwise a title or content
		/// mismatch gives false, and with both equal the result is true exactly when the amounts
		/// differ.
		/// </summary>
		public bool IsAmountOrLogTimeDiffering(ref P_TDollar_History other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (log_time != other.log_time)
			{
				return true;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return false;
			}
			if (content != other.content)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives true, and a log_time or title mismatch gives false. With both equal, the
		/// result is true when content or tdollar_amount differs and false on a full match.
		/// </summary>
		public bool IsContentOrAmountDiffering(ref P_TDollar_History other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (log_time != other.log_time)
			{
				return false;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return false;
			}
			if (content != other.content)
			{
				return true;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null, a different log_time or a different title gives true. With those equal, the result
		/// is true only when content and tdollar_amount also match.
		/// </summary>
		public bool IsContentAndAmountSame(ref P_TDollar_History other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (log_time != other.log_time)
			{
				return true;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return true;
			}
			if (content != other.content)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null, a log_time mismatch or a title mismatch gives true. With those equal, a content
		/// mismatch gives false, and both amount outcomes give true, so the amount never changes
		/// the result.
		/// </summary>
		public bool IsContentDiffering(ref P_TDollar_History other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (log_time != other.log_time)
			{
				return true;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return true;
			}
			if (content != other.content)
			{
				return false;
			}
			if (tdollar_amount == other.tdollar_amount)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null or a different log_time gives false. With equal log_time, a title or content
		/// mismatch gives true, while an amount mismatch and full equality both give false.
		/// </summary>
		public bool IsLogTimeSameOnly(ref P_TDollar_History other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (log_time != other.log_time)
			{
				return false;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return true;
			}
			if (content != other.content)
			{
				return true;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Null gives false, and every branch after the log_time one gives true, so the result is
		/// simply whether other exists and shares log_time. Example: equal times with different
		/// amounts gives true.
		/// </summary>
		public bool IsTitleSameOnly(ref P_TDollar_History other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (log_time != other.log_time)
			{
				return false;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return true;
			}
			if (content != other.content)
			{
				return true;
			}
			if (tdollar_amount == other.tdollar_amount)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Same branch table as IsAmountOnlyDiffering. Null gives true, any mismatch among the
		/// first three fields gives false, and otherwise the result is true exactly when
		/// tdollar_amount differs.
		/// </summary>
		public bool IsAmountDifferent(ref P_TDollar_History other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (log_time != other.log_time)
			{
				return false;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return false;
			}
			if (content != other.content)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Same table as IsLogTimeSameOnly. Null or a different log_time gives false, a title or
		/// content mismatch gives true, and anything else gives false.
		/// </summary>
		public bool IsTitleOrContentDiffering(ref P_TDollar_History other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (log_time != other.log_time)
			{
				return false;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return true;
			}
			if (content != other.content)
			{
				return true;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Null or a different log_time gives true, and every other path gives false, so title,
		/// content and amount never affect the result.
		/// </summary>
		public bool IsTitleAndContentDiffering(ref P_TDollar_History other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (log_time != other.log_time)
			{
				return true;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return false;
			}
			if (content != other.content)
			{
				return false;
			}
			if (tdollar_amount != other.tdollar_amount)
			{
				return false;
			}
			return false;
		}
	}

	/// <summary>
	/// Ticket history entry using the same read and write helpers, in the same order, as
	/// P_TDollar_History, with ticket_amount as its last field.
	/// </summary>
	[Serializable]
	public class P_Ticket_History : pk_encoder
	{
		/// <summary>
		/// Stored as a long but sent through the time helpers rather than the long ones.
		/// </summary>
		public long log_time;

		public string title_multi_lang_code;

		/// <summary>
		/// Sent through the wide-string helpers, unlike title_multi_lang_code.
		/// </summary>
		public string content;

		public long ticket_amount;

		/// <summary>
		/// Null gives true, and a mismatch in log_time, title or content gives false. With those
		/// equal, the result is true exactly when ticket_amount differs.
		/// </summary>
		public bool IsTicketAmountDifferent(ref P_Ticket_History other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (log_time != other.log_time)
			{
				return false;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return false;
			}
			if (content != other.content)
			{
				return false;
			}
			if (ticket_amount != other.ticket_amount)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives true and a different log_time gives false. With equal log_time, a title
		/// mismatch gives true, a content mismatch gives false, and every other case gives true
		/// whatever the amounts.
		/// </summary>
		public bool IsTitleDifferentTicket(ref P_Ticket_History other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (log_time != other.log_time)
			{
				return false;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return true;
			}
			if (content != other.content)
			{
				return false;
			}
			if (ticket_amount == other.ticket_amount)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null gives false. The result is true when any of log_time, title or content differs;
		/// with those equal it is false whether or not ticket_amount matches.
		/// </summary>
		public bool IsAllFieldsDifferent(ref P_Ticket_History other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (log_time != other.log_time)
			{
				return true;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return true;
			}
			if (content != other.content)
			{
				return true;
			}
			if (ticket_amount != other.ticket_amount)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Mirror of ReadContent below: writes log_time, title, content and ticket_amount in that
		/// order, and stops with false at the first helper failure.
		/// </summary>
		public override bool WriteContent(ArrayList lengthList)
		{
			if (!write_time(lengthList, log_time))
			{
				return false;
			}
			if (!write_string(lengthList, title_multi_lang_code))
			{
				return false;
			}
			if (!write_wstring(lengthList, content))
			{
				return false;
			}
			if (!write_long(lengthList, ticket_amount))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives false and a log_time mismatch gives true. With equal log_time, a title
		/// mismatch gives false, a content mismatch gives true, and the rest give false.
		/// </summary>
		public bool IsLogTimeOrContentDiffering(ref P_Ticket_History other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (log_time != other.log_time)
			{
				return true;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return false;
			}
			if (content != other.content)
			{
				return true;
			}
			if (ticket_amount != other.ticket_amount)
			{
				return false;
			}
			return false;
		}

		public bool IsTicketHistoryEqual(ref P_Ticket_History other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (log_time != other.log_time)
			{
				return false;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return false;
			}
			if (content != other.content)
			{
				return false;
			}
			if (ticket_amount != other.ticket_amount)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Null or a different log_time gives true. With equal log_time, any mismatch in title,
		/// content or ticket_amount gives false, and a full match gives true.
		/// </summary>
		public bool IsTicketAmountMismatch(ref P_Ticket_History other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (log_time != other.log_time)
			{
				return true;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return false;
			}
			if (content != other.content)
			{
				return false;
			}
			if (ticket_amount != other.ticket_amount)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null or a different log_time gives true. With equal log_time, a title mismatch gives
		/// false, a content mismatch gives true, and an amount mismatch or full match gives false.
		/// </summary>
		public bool IsContentDifferentTicket(ref P_Ticket_History other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (log_time != other.log_time)
			{
				return true;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return false;
			}
			if (content != other.content)
			{
				return true;
			}
			if (ticket_amount != other.ticket_amount)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Same table as IsTicketAmountDifferent: true for null, or when the first three fields
		/// match and ticket_amount differs; false otherwise.
		/// </summary>
		public bool IsLogTimeDifferentTicket(ref P_Ticket_History other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (log_time != other.log_time)
			{
				return false;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return false;
			}
			if (content != other.content)
			{
				return false;
			}
			if (ticket_amount != other.ticket_amount)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives false, and a log_time or title mismatch gives true. With those equal, a
		/// content mismatch gives false and every remaining case gives true, whatever the amounts.
		/// </summary>
		public bool IsTicketTitleSame(ref P_Ticket_History other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (log_time != other.log_time)
			{
				return true;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return true;
			}
			if (content != other.content)
			{
				return false;
			}
			if (ticket_amount == other.ticket_amount)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null gives true, and a log_time or title mismatch gives false. With those equal, the
		/// result is true exactly when content differs, and the amount is ignored.
		/// </summary>
		public bool IsTicketContentDiffering(ref P_Ticket_History other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (log_time != other.log_time)
			{
				return false;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return false;
			}
			if (content != other.content)
			{
				return true;
			}
			if (ticket_amount != other.ticket_amount)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Uses the same packet type value 5 as the other constructors here and empties both
		/// strings, so a new entry holds no null strings before ReadContent runs.
		/// </summary>
		public P_Ticket_History()
		{
			_pk_type = (_e_packet_type)5;
			title_multi_lang_code = "";
			content = "";
		}

		/// <summary>
		/// Null gives false and a different log_time gives true. With equal log_time, a title or
		/// content mismatch gives false, and past those checks both amount outcomes give true.
		/// </summary>
		public bool IsTicketAmountSame(ref P_Ticket_History other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (log_time != other.log_time)
			{
				return true;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return false;
			}
			if (content != other.content)
			{
				return false;
			}
			if (ticket_amount != other.ticket_amount)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null gives false, and a log_time or title mismatch gives true. With those equal, a
		/// content or ticket_amount mismatch gives false, and a full match gives true.
		/// </summary>
		public bool IsTicketLogTimeDifferent(ref P_Ticket_History other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (log_time != other.log_time)
			{
				return true;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return true;
			}
			if (content != other.content)
			{
				return false;
			}
			if (ticket_amount != other.ticket_amount)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null, a different log_time or a different title gives false. With those equal, a content
		/// mismatch gives true, an amount mismatch gives false, and a full match gives true.
		/// </summary>
		public bool IsTicketContentOnlyDifferent(ref P_Ticket_History other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (log_time != other.log_time)
			{
				return false;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return false;
			}
			if (content != other.content)
			{
				return true;
			}
			if (ticket_amount != other.ticket_amount)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Consumes log_time, title, content and ticket_amount from buf in the order WriteContent
		/// emits them, advancing index. It fails at the first unreadable field, then succeeds only
		/// if index is still within buf.Length.
		/// </summary>
		public override bool ReadContent(byte[] buf, ref int index)
		{
			if (!read_time(ref log_time, buf, ref index))
			{
				return false;
			}
			if (!read_string(ref title_multi_lang_code, buf, ref index))
			{
				return false;
			}
			if (!read_wstring(ref content, buf, ref index))
			{
				return false;
			}
			if (!read_long(ref ticket_amount, buf, ref index))
			{
				return false;
			}
			if (buf.Length >= index)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null or a different log_time gives true. With equal log_time, a title mismatch gives
		/// false, a content or amount mismatch gives true, and a full match gives false.
		/// </summary>
		public bool IsTicketTitleDifferent(ref P_Ticket_History other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (log_time != other.log_time)
			{
				return true;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return false;
			}
			if (content != other.content)
			{
				return true;
			}
			if (ticket_amount != other.ticket_amount)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives true and a different log_time gives false. With equal log_time, a title or
		/// content mismatch gives true; past those checks, the result is true only if ticket_amount
		/// matches.
		/// </summary>
		public bool IsTicketAmountOnlySame(ref P_Ticket_History other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (log_time != other.log_time)
			{
				return false;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return true;
			}
			if (content != other.content)
			{
				return true;
			}
			if (ticket_amount != other.ticket_amount)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Returns true only when other is null; every field branch and the final return give
		/// false.
		/// </summary>
		public bool IsTicketLogTimeSame(ref P_Ticket_History other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (log_time != other.log_time)
			{
				return false;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return false;
			}
			if (content != other.content)
			{
				return false;
			}
			if (ticket_amount != other.ticket_amount)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Returns false only when other is null; every field branch and the final return give
		/// true.
		/// </summary>
		public bool IsTicketAllDiffering(ref P_Ticket_History other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (log_time != other.log_time)
			{
				return true;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return true;
			}
			if (content != other.content)
			{
				return true;
			}
			if (ticket_amount == other.ticket_amount)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// True only for a non-null other whose four fields all match; the first mismatch returns
		/// false.
		/// </summary>
		public bool IsTicketExactMatch(ref P_Ticket_History other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (log_time != other.log_time)
			{
				return false;
			}
			if (title_multi_lang_code != other.title_multi_lang_code)
			{
				return false;
			}
			if (content != other.content)
			{
				return false;
			}
			if (ticket_amount != other.ticket_amount)
			{
				return false;
			}
			return true;
		}
	}

	/// <summary>
	/// A single ticket entry of number, count and image string; its wire layout is two ints
	/// followed by a string.
	/// </summary>
	[Serializable]
	public class P_Ticket : pk_encoder
	{
		public int ticket_no;

		public int ticket_cnt;

		/// <summary>
		/// Starts as an empty string from the constructor and is replaced by read_string.
		/// </summary>
		public string ticket_img;

		/// <summary>
		/// Null gives true, and a ticket_no or ticket_cnt mismatch gives false. With both equal,
		/// the result is true exactly when ticket_img differs.
		/// </summary>
		public bool IsImageDifferent(ref P_Ticket other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (ticket_no != other.ticket_no)
			{
				return false;
			}
			if (ticket_cnt != other.ticket_cnt)
			{
				return false;
			}
			if (ticket_img != other.ticket_img)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True only when other is non-null and ticket_no, ticket_cnt and ticket_img all match.
		/// </summary>
		public bool IsExactTicketMatch(ref P_Ticket other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (ticket_no != other.ticket_no)
			{
				return false;
			}
			if (ticket_cnt != other.ticket_cnt)
			{
				return false;
			}
			if (ticket_img != other.ticket_img)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives true and a ticket_no mismatch gives false. With equal numbers, the result is
		/// true exactly when ticket_cnt differs, and the image is ignored.
		/// </summary>
		public bool IsCountDifferent(ref P_Ticket other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (ticket_no != other.ticket_no)
			{
				return false;
			}
			if (ticket_cnt != other.ticket_cnt)
			{
				return true;
			}
			if (ticket_img != other.ticket_img)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Null gives false and a ticket_no mismatch gives true. With equal numbers, a count
		/// mismatch gives false; otherwise the result is true exactly when ticket_img differs.
		/// </summary>
		public bool IsNumberOrImageDifferent(ref P_Ticket other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (ticket_no != other.ticket_no)
			{
				return true;
			}
			if (ticket_cnt != other.ticket_cnt)
			{
				return false;
			}
			if (ticket_img != other.ticket_img)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Like IsCountDifferent except that null gives false: true only when ticket_no matches and
		/// ticket_cnt differs.
		/// </summary>
		public bool IsCountDifferentOnly(ref P_Ticket other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (ticket_no != other.ticket_no)
			{
				return false;
			}
			if (ticket_cnt != other.ticket_cnt)
			{
				return true;
			}
			if (ticket_img != other.ticket_img)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Null gives false and every other path gives true, so the result only reports whether
		/// other exists.
		/// </summary>
		public bool IsNumberDifferent(ref P_Ticket other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (ticket_no != other.ticket_no)
			{
				return true;
			}
			if (ticket_cnt != other.ticket_cnt)
			{
				return true;
			}
			if (ticket_img == other.ticket_img)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null gives false. The result is true only when ticket_no and ticket_cnt match and
		/// ticket_img differs.
		/// </summary>
		public bool IsImageOnlyDifferent(ref P_Ticket other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (ticket_no != other.ticket_no)
			{
				return false;
			}
			if (ticket_cnt != other.ticket_cnt)
			{
				return false;
			}
			if (ticket_img != other.ticket_img)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Null gives false. The result is true exactly when ticket_no and ticket_cnt both match,
		/// whatever ticket_img holds.
		/// </summary>
		public bool IsTicketNumberSame(ref P_Ticket other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (ticket_no != other.ticket_no)
			{
				return false;
			}
			if (ticket_cnt != other.ticket_cnt)
			{
				return false;
			}
			if (ticket_img == other.ticket_img)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Same as IsTicketNumberSame except that null gives true; otherwise true exactly when
		/// ticket_no and ticket_cnt match.
		/// </summary>
		public bool IsNumberAndCountSame(ref P_Ticket other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (ticket_no != other.ticket_no)
			{
				return false;
			}
			if (ticket_cnt != other.ticket_cnt)
			{
				return false;
			}
			if (ticket_img == other.ticket_img)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Writes ticket_no and ticket_cnt as ints, then ticket_img as a string, matching
		/// ReadContent. The first failing helper ends the write with false.
		/// </summary>
		public override bool WriteContent(ArrayList lengthList)
		{
			if (!write_int(lengthList, ticket_no))
			{
				return false;
			}
			if (!write_int(lengthList, ticket_cnt))
			{
				return false;
			}
			if (!write_string(lengthList, ticket_img))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives true. Otherwise the result is true exactly when ticket_no differs, and count
		/// and image never decide it.
		/// </summary>
		public bool IsNumberDifferentOnly(ref P_Ticket other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (ticket_no != other.ticket_no)
			{
				return true;
			}
			if (ticket_cnt != other.ticket_cnt)
			{
				return false;
			}
			if (ticket_img != other.ticket_img)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Reads the two ints and then the string in WriteContent's order, advancing index. Returns
		/// false on the first failed read or if index ends up past buf.Length.
		/// </summary>
		public override bool ReadContent(byte[] buf, ref int index)
		{
			if (!read_int(ref ticket_no, buf, ref index))
			{
				return false;
			}
			if (!read_int(ref ticket_cnt, buf, ref index))
			{
				return false;
			}
			if (!read_string(ref ticket_img, buf, ref index))
			{
				return false;
			}
			if (buf.Length >= index)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sets packet type value 5 like the history types and starts ticket_img empty.
		/// </summary>
		public P_Ticket()
		{
			_pk_type = (_e_packet_type)5;
			ticket_img = "";
		}

		/// <summary>
		/// Null or a ticket_no mismatch gives true. With equal numbers, a count mismatch gives
		/// false and every other case gives true, so the image never matters. Example: same number
		/// with counts 2 and 3 gives false.
		/// </summary>
		public bool IsCountAndImageSame(ref P_Ticket other, bool strict = false)
		{
			if (other == null)
			{
				return true;
			}
			if (ticket_no != other.ticket_no)
			{
				return true;
			}
			if (ticket_cnt != other.ticket_cnt)
			{
				return false;
			}
			if (ticket_img == other.ticket_img)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null gives false. The result is true when ticket_no or ticket_cnt differs, and false
		/// when both match, regardless of ticket_img.
		/// </summary>
		public bool IsNumberAndCountDiffer(ref P_Ticket other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (ticket_no != other.ticket_no)
			{
				return true;
			}
			if (ticket_cnt != other.ticket_cnt)
			{
				return true;
			}
			if (ticket_img != other.ticket_img)
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Null or a ticket_no mismatch gives false. With equal numbers, the result is true when
		/// ticket_cnt or ticket_img differs, and false on a full match.
		/// </summary>
		public bool IsCountAndImageDiffer(ref P_Ticket other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (ticket_no != other.ticket_no)
			{
				return false;
			}
			if (ticket_cnt != other.ticket_cnt)
			{
				return true;
			}
			if (ticket_img != other.ticket_img)
			{
				return true;
			}
			return false;
		}
	}

	[Serializable]
	public partial class P_Club_TLB_Template_List_Data : pk_encoder
	{
		/// <summary>
		/// First field checked by both comparison methods below, so a mismatch here decides their
		/// result before any other field is looked at.
		/// </summary>
		public int tmp_no;

		public string title;

		public bool is_union;

		/// <summary>
		/// Neither comparison method below reads game_list. Rows differing only here give true from
		/// IsTemplateExactMatch and false from IsTemplateDifferent.
		/// </summary>
		public List<TableTypeId> game_list;

		public long buyin_start;

		public long buyin_end;

		public long total_prize_chip_amount;

		public int total_prize_membership_cnt;

		public int total_prize_merchandise_cnt;

		/// <summary>
		/// Compared last in both methods, so it only decides a result when every earlier field
		/// matches.
		/// </summary>
		public FilterKind tour_ty;

		/// <summary>
		/// True only for a non-null other whose nine scalar fields all match, checked from tmp_no
		/// through tour_ty; game_list is left out.
		/// </summary>
		public bool IsTemplateExactMatch(ref P_Club_TLB_Template_List_Data other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (tmp_no != other.tmp_no)
			{
				return false;
			}
			if (title != other.title)
			{
				return false;
			}
			if (is_union != other.is_union)
			{
				return false;
			}
			if (buyin_start != other.buyin_start)
			{
				return false;
			}
			if (buyin_end != other.buyin_end)
			{
				return false;
			}
			if (total_prize_chip_amount != other.total_prize_chip_amount)
			{
				return false;
			}
			if (total_prize_membership_cnt != other.total_prize_membership_cnt)
			{
				return false;
			}
			if (total_prize_merchandise_cnt != other.total_prize_merchandise_cnt)
			{
				return false;
			}
			if (tour_ty != other.tour_ty)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null gives false. At the first mismatching field, the result is true for tmp_no, title,
		/// buyin_start, buyin_end, total_prize_membership_cnt or total_prize_merchandise_cnt, and
		/// false for is_union or total_prize_chip_amount. Full equality through tour_ty gives
		/// false. Example: equal tmp_no and title with different is_union and buyin_start gives
		/// false, because is_union is checked first.
		/// </summary>
		public bool IsTemplateDifferent(ref P_Club_TLB_Template_List_Data other, bool strict = false)
		{
			if (other == null)
			{
				return false;
			}
			if (tmp_no != other.tmp_no)
			{
				return true;
			}
			if (title != other.title)
			{
				return true;
			}
			if (is_union != other.is_union)
			{
				return false;
			}
			if (buyin_start != other.buyin_start)
			{
				return true;
			}
			if (buyin_end != other.buyin_end)
			{
				return true;
			}
			if (total_prize_chip_amount != other.total_prize_chip_amount)
			{
				return false;
			}
			if (total_prize_membership_cnt != other.total_prize_membership_cnt)
			{
				return true;
			}
			if (total_prize_merchandise_cnt != other.total_prize_merchandise_cnt)
			{
				return true;
			}
			if (tour_ty == other.tour_ty)
			{
				return false;
			}
			return false;
		}
	}
}

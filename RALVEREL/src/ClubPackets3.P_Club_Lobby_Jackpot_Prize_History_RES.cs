public partial class ClubPackets3
{
	public partial class P_Club_Lobby_Jackpot_Prize_History_RES : tortenia.pk_encoder
	{
		/// <summary>
		/// Reads err_cd, club_no, s_idx, page_size, total_cnt, time_zone_minute, biggest_winner and
		/// datas in that order. time_zone_minute goes through read_short and err_cd through
		/// read_int&lt;ErrorCode2&gt;. It stops with false at the first failed read, and also
		/// rejects a readIndex that ended past data.Length.
		/// </summary>
		public override bool ReadContent(byte[] data, ref int readIndex)
		{
			if (!read_int<ErrorCode2>(ref err_cd, data, ref readIndex))
			{
				return false;
			}
			if (!read_int<int>(ref club_no, data, ref readIndex))
			{
				return false;
			}
			if (!read_int<int>(ref s_idx, data, ref readIndex))
			{
				return false;
			}
			if (!read_int<int>(ref page_size, data, ref readIndex))
			{
				return false;
			}
			if (!read_int<int>(ref total_cnt, data, ref readIndex))
			{
				return false;
			}
			if (!read_short(ref time_zone_minute, data, ref readIndex))
			{
				return false;
			}
			if (!read_list(ref biggest_winner, data, ref readIndex))
			{
				return false;
			}
			if (!read_list(ref datas, data, ref readIndex))
			{
				return false;
			}
			if (data.Length < readIndex)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Writes the same eight fields in the order ReadContent expects, with err_cd cast to int
		/// and time_zone_minute written by write_short; reordering either method alone would shift
		/// every later field.
		/// </summary>
		public override bool WriteContent(System.Collections.ArrayList writer)
		{
			if (!write_int(writer, (int)err_cd))
			{
				return false;
			}
			if (!write_int(writer, club_no))
			{
				return false;
			}
			if (!write_int(writer, s_idx))
			{
				return false;
			}
			if (!write_int(writer, page_size))
			{
				return false;
			}
			if (!write_int(writer, total_cnt))
			{
				return false;
			}
			if (!write_short(writer, time_zone_minute))
			{
				return false;
			}
			if (!write_list(writer, biggest_winner))
			{
				return false;
			}
			if (!write_list(writer, datas))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Checks null, err_cd, club_no, s_idx, page_size, total_cnt and time_zone_minute in turn,
		/// returning at the first difference; the two lists are never compared. Null gives true, as
		/// do a differing club_no, total_cnt or time_zone_minute, or all fields equal. A differing
		/// err_cd, s_idx or page_size gives false.
		/// </summary>
		public bool ComparePrizeHistoryLoose(ref P_Club_Lobby_Jackpot_Prize_History_RES other, bool ignoreReference = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return true;
			}
			if (s_idx != other.s_idx)
			{
				return false;
			}
			if (page_size != other.page_size)
			{
				return false;
			}
			if (total_cnt != other.total_cnt)
			{
				return true;
			}
			if (time_zone_minute != other.time_zone_minute)
			{
				return true;
			}
			return true;
		}

		/// <summary>
		/// Null or a difference in page_size, total_cnt or time_zone_minute gives true; a
		/// difference in err_cd, club_no or s_idx, or all equal, gives false.
		/// </summary>
		public bool ComparePrizeHistoryStrict(ref P_Club_Lobby_Jackpot_Prize_History_RES other, bool ignoreReference = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (s_idx != other.s_idx)
			{
				return false;
			}
			if (page_size != other.page_size)
			{
				return true;
			}
			if (total_cnt != other.total_cnt)
			{
				return true;
			}
			if (time_zone_minute != other.time_zone_minute)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// True for a differing err_cd, total_cnt or time_zone_minute. Null, a differing club_no,
		/// s_idx or page_size, or all equal gives false.
		/// </summary>
		public bool ComparePrizeHistoryByTimeZone(ref P_Club_Lobby_Jackpot_Prize_History_RES other, bool ignoreReference = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return true;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (s_idx != other.s_idx)
			{
				return false;
			}
			if (page_size != other.page_size)
			{
				return false;
			}
			if (total_cnt != other.total_cnt)
			{
				return true;
			}
			if (time_zone_minute != other.time_zone_minute)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Equality over the six scalar fields: true only for a non-null other that matches every
		/// one; the lists are ignored.
		/// </summary>
		public bool ComparePrizeHistoryExact(ref P_Club_Lobby_Jackpot_Prize_History_RES other, bool ignoreReference = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (s_idx != other.s_idx)
			{
				return false;
			}
			if (page_size != other.page_size)
			{
				return false;
			}
			if (total_cnt != other.total_cnt)
			{
				return false;
			}
			if (time_zone_minute != other.time_zone_minute)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Null, a differing s_idx or a differing time_zone_minute gives true; any other
		/// difference, or all equal, gives false.
		/// </summary>
		public bool ComparePrizeHistoryByStartIndex(ref P_Club_Lobby_Jackpot_Prize_History_RES other, bool ignoreReference = false)
		{
			if (other == null)
			{
				return true;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (s_idx != other.s_idx)
			{
				return true;
			}
			if (page_size != other.page_size)
			{
				return false;
			}
			if (total_cnt != other.total_cnt)
			{
				return false;
			}
			if (time_zone_minute != other.time_zone_minute)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Because the method returns at the first difference, a differing s_idx gives false even
		/// if total_cnt also differs. True comes only from a differing total_cnt after the earlier
		/// fields match, or from all fields equal.
		/// </summary>
		public bool ComparePrizeHistoryByTotal(ref P_Club_Lobby_Jackpot_Prize_History_RES other, bool ignoreReference = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (s_idx != other.s_idx)
			{
				return false;
			}
			if (page_size != other.page_size)
			{
				return false;
			}
			if (total_cnt != other.total_cnt)
			{
				return true;
			}
			if (time_zone_minute != other.time_zone_minute)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// True only when other is non-null, err_cd and club_no match, and s_idx differs; page_size
		/// alone never makes it true.
		/// </summary>
		public bool ComparePrizeHistoryByPageSize(ref P_Club_Lobby_Jackpot_Prize_History_RES other, bool ignoreReference = false)
		{
			if (other == null)
			{
				return false;
			}
			if (err_cd != other.err_cd)
			{
				return false;
			}
			if (club_no != other.club_no)
			{
				return false;
			}
			if (s_idx != other.s_idx)
			{
				return true;
			}
			if (page_size != other.page_size)
			{
				return false;
			}
			if (total_cnt != other.total_cnt)
			{
				return false;
			}
			if (time_zone_minute != other.time_zone_minute)
			{
				return false;
			}
			return false;
		}
	}
}

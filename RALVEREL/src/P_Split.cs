/*
 * Carries a two-field packet body, a ushort count and an end-of-list flag, with read, write and
 * comparison methods. ReadContent and WriteContent handle the fields in the same order, count
 * first, so a writer and a reader of this type stay aligned. MatchesSplit is the field-by-field
 * test that the shorter helpers build on.
 */
using System.Collections;
using tortenia;

public partial class PokerMessages {
	[System.Serializable]
	public class P_Split : pk_encoder {
		// The comparisons that the split packets call; "Null" lets a missing other through.
		public bool ComparesNullSplit(ref P_Split other, bool flag = false)
		{
			return other == null || MatchesSplit(ref other, flag);
		}
		public bool MatchesOrNullSplit(ref P_Split other, bool flag = false)
		{
			return other == null || MatchesSplit(ref other, flag);
		}
		/// <summary>
		/// A null other gives true here, because MatchesSplit returns false on null, while
		/// DiffersInCount and DiffersInEndFlag return false on null.
		/// </summary>
		public bool DiffersFromSplit(ref P_Split other, bool flag = false)
		{
			return !MatchesSplit(ref other, flag);
		}
		public bool DiffersInCount(ref P_Split other, bool flag = false)
		{
			return other != null && sent_total_cnt != other.sent_total_cnt;
		}
		public bool DiffersInEndFlag(ref P_Split other, bool flag = false)
		{
			return other != null && is_list_end != other.is_list_end;
		}

		public ushort sent_total_cnt;
		public bool is_list_end;
		
		public P_Split() {
			_pk_type = _e_packet_type.Etc;
		}
		
		public override bool ReadContent(byte[] buffer,ref int _offset) {
			if(!read_ushort<ushort>( ref sent_total_cnt,buffer,ref _offset ))
				return false;
			if(!read_bool( ref is_list_end,buffer,ref _offset ))
				return false;
			// Rejects the read if the offset has moved past the end of the buffer after both
			// fields.
			if(buffer.Length < _offset)
				return false;
			return true;
		}

		public override bool WriteContent(ArrayList buffer) {
			if(!write_ushort( buffer,sent_total_cnt ))
				return false;
			if(!write_bool( buffer,is_list_end ))
				return false;
			return true;
		}

		public bool MatchesSplit(ref P_Split other,bool deep = false) {
			if(other == null)
				return false;
			if(sent_total_cnt != other.sent_total_cnt)
				return false;
			if(is_list_end != other.is_list_end)
				return false;
			return true;
		}
	}
}

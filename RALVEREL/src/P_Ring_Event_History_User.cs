public partial class ClubPackets
{
	public partial class P_Ring_Event_History_User : tortenia.pk_encoder
	{
		/// <summary>
		/// Returns true when prev is null. Returns true at the first differing field, otherwise
		/// false.
		/// </summary>
		public bool IsDifferentFrom(ref P_Ring_Event_History_User prev, bool is_force = false)
		{
			if (null == prev)
				return true;
			// Comparison stops at the first mismatch, so later fields are not read once an earlier
			// one differs.
			if (this.user_no != prev.user_no) return true;
			if (this.nick != prev.nick) return true;
			if (this.avata != prev.avata) return true;
			if (this.total_buyin != prev.total_buyin) return true;
			if (this.hands != prev.hands) return true;
			if (this.score != prev.score) return true;
			return false;
		}

		/// <summary>
		/// Runs the same six comparisons in the same order as IsDifferentFrom, so both methods
		/// return the same result for every pair.
		/// </summary>
		public bool IsDifferentFromStrict(ref P_Ring_Event_History_User prev, bool is_force = false)
		{
			if (null == prev)
				return true;
			if (this.user_no != prev.user_no) return true;
			if (this.nick != prev.nick) return true;
			if (this.avata != prev.avata) return true;
			if (this.total_buyin != prev.total_buyin) return true;
			if (this.hands != prev.hands) return true;
			if (this.score != prev.score) return true;
			return false;
		}
	}
}

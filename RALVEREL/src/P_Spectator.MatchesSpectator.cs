public partial class PokerMessages
{
	public partial class P_Spectator: tortenia.pk_encoder
	{
		/// <summary>
		/// Compares user_no, user_id, nickname, country_code, user_membership and avatar in that
		/// order. A null p or the first unequal field gives false, and deep is used only for the
		/// avatar comparison.
		/// </summary>
		public bool MatchesSpectator(ref PokerMessages.P_Spectator p, bool deep = false)
		{
			if (p == null) {
				return false;
			}
			if (this.user_no != p.user_no) {
				return false;
			}
			if (this.user_id != p.user_id) {
				return false;
			}
			if (this.nickname != p.nickname) {
				return false;
			}
			if (this.country_code != p.country_code) {
				return false;
			}
			if (this.user_membership != p.user_membership) {
				return false;
			}
			if (!this.avatar.IsEquivalentTo(ref p.avatar, deep)) {
				return false;
			}
			return true;
		}
	}
}

/// <summary>
/// Describes one club member as a value type: user number, nickname, login id, membership tier,
/// flag image and role, plus one of two profile records. Each constructor fills one of those
/// records and sets the other to null, so callers should check which one is present before reading
/// it.
/// </summary>
public static class ClubMembers
{
	public struct ClubMemberInfo
	{
		public long   UserNo;
		public string Nickname;
		public string Id;
		public PokerPackets2.P_User_Data_A avatar;
		public PokerPackets2.P_CLUB_USER_DATA clubUser;
		public TicketTier MemberShip;
		public string FlagImg;
		public string Role;

		public ClubMemberInfo(long userno, string nickname, string loginid, PokerPackets2.P_User_Data_A avatar, TicketTier membership, string flagImg, string role)
		{
			UserNo = userno;
			Nickname = nickname;
			Id = loginid;
			this.avatar = avatar;
			this.clubUser = null;
			this.MemberShip = membership;
			this.FlagImg = flagImg;
			this.Role = role;
		}
		
		public ClubMemberInfo(long userno, string nickname, string loginid, PokerPackets2.P_CLUB_USER_DATA clubUser, TicketTier membership, string flagImg, string role)
		{
			UserNo = userno;
			Nickname = nickname;
			Id = loginid;
			this.avatar = null;
			this.clubUser = clubUser;
			this.MemberShip = membership;
			this.FlagImg = flagImg;
			this.Role = role;
		}
	}
}

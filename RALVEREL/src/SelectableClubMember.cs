/*
 * Pairs a club member with a fixed selection flag. The parameterless constructor leaves IsSelect
 * false and Member a new empty instance.
 */
using static ClubPackets;

public class SelectableClubMember : ObservableModel
{
	public readonly _s_club_member Member = new _s_club_member();

	public readonly bool IsSelect;

	public SelectableClubMember(_s_club_member member, bool isSelect)
	{
		Member = member;
		IsSelect = isSelect;
	}

	public SelectableClubMember()
	{
	}
}

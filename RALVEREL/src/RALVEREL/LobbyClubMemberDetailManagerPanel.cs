/*
 * Member detail panel variant that reports its Role as "M".
 */
namespace RALVEREL
{
	public class LobbyClubMemberDetailManagerPanel : LobbyClubMemberDetailPanel
	{
		protected override string Role
		{
			get
			{
				return "M";
			}
		}
	}
}

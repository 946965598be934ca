/*
 * Supplies the role string "R" to the inherited member detail panel.
 */
namespace RALVEREL
{
    public class LobbyClubMemberDetailPlayerPanel : LobbyClubMemberDetailPanel
    {
        protected override string Role { get { return "R"; } }
    }
}

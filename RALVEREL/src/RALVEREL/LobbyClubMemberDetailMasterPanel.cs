/*
 * Member detail panel variant whose only change is the role code "S".
 */
using Loxodon.Framework.ViewModels;
using Cysharp.Threading.Tasks;

namespace RALVEREL
{
    public class LobbyClubMemberDetailMasterPanel : LobbyClubMemberDetailPanel
    {
        protected override string Role => "S";
    }
}

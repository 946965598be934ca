// The start's tables for buy-in authorization at a club's ring table: the host's popup with its ring panel, and the
// player's notice that the seat waits for the host.
using System.Collections.Generic;

namespace AlraNo
{
    public static partial class Program
    {
        private static readonly string[][] TableAuthorizationPrefabs =
        {
            new[] { "UI/Popup/popup_instantiate_Buyin_Authorization_PC", "RALVEREL.InGameBuyInAuthorizationPopup" },
            new[] { "Club/buyin_autho_ring", "RALVEREL.InGameBuyInAuthorizationRingPanel" },
            new[] { "UI/Popup/InGame/popup_instantiate_Buyin_Authorization_Request_PC", "RALVEREL.InGame_BuyIn_Authorization_Request_Popup" },
        };

        private static readonly Dictionary<string, string[]> TableAuthorizationSceneFields = new Dictionary<string, string[]>
        {
            ["RALVEREL.InGameBuyInAuthorizationPopup._ringPanel"] = new[] { "./Club/buyin_autho_ring" },
        };
    }
}

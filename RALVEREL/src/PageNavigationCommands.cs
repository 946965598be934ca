/*
 * Groups three packet handlers that act when their packet type arrives. Two of them call Run on
 * receipt. The third acts only in the main process when a page controller and its main lobby can
 * be found: it restarts the popup system and then switches the lobby to the slot casino tab.
 */
using RALVEREL;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;
using UnityEngine;

public static class PageNavigationCommands
{
    public class ReturnToLobbyCommand : PacketHandler3<MessageIds.MaintenanceInfoPacket>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }

    public class ReturnToHomeCommand : PacketHandler3<MessageIds.MaintenanceStartPacket>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }

    public class OpenCasinoLobbyCommand : PacketHandler3<MessageIds.ShowSlotCasinoLobbyPacket>
    {
        protected override bool CanProcess()
        {
            // If any of these lookups fails, nothing happens, yet the packet is still reported as
            // handled.
            if (AppEnvironment.IsMainProcess() &&
                Singleton2<GameViewRegistry>.Instance.TryGetPageController(out PageController pageController) &&
                pageController.TryGetMainLobby(out LobbyUISlideController lobbyUIManager))
            {
                Singleton2<PopupManager3>.Instance.RestartSystem();
                lobbyUIManager.SetPage(LobbyTab.slotcasino, false);
            }

            return true;
        }
    }
}

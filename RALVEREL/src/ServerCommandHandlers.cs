/*
 * Defines one packet handler per lobby packet type; each overrides CanProcess, acts on the
 * received packet and returns true. Several only delegate to the inherited Run, some only in the
 * game process. Club-related handlers reuse the open club lobby view when its club number matches
 * the packet. Otherwise they close that view and open the requested club's lobby before showing a
 * cashier, jackpot or tournament screen. Others relay packets or replies over the table socket
 * when NetworkBridge provides one.
 */
using System;
using UnityEngine;

public static class ServerCommandHandlers
{
    /// <summary>
    /// Reapplies settings with key -1 locally first. It then sends a ReloadGameSettingInfo packet,
    /// the type GcKeySettingHandler handles, over the table socket if one exists.
    /// </summary>
    public class SettingsResetHandler : PacketHandler3<LobbyPacketIds.ReloadGameSettingRequest>
    {
        public SettingsResetHandler()
        {
        }
        protected override bool CanProcess()
        {
            Singleton2<OptionsManager>.Instance.Setting.ApplySettings(-1L);
            ITableClient client;
            if (NetworkBridge.TryGetSocket(out client))
            {
                client.SendPacket<LobbyPacketIds.ReloadGameSettingInfo>(new LobbyPacketIds.ReloadGameSettingInfo(), false);
            }
            return true;
        }
    }

    public class GcKeySettingHandler : PacketHandler3<LobbyPacketIds.ReloadGameSettingInfo>
    {
        protected override bool CanProcess()
        {
            // Unlike the reset handler, applies settings for the application's gc key instead of
            // -1.
            Singleton2<OptionsManager>.Instance.Setting.ApplySettings(AppEnvironment.GcKey);
            return true;
        }
    }

    public class TourEnterHandler : PacketHandler3<LobbyPacketIds.GmcShowHoldemLobby>
    {
        public TourEnterHandler()
        {
        }
        /// <summary>
        /// A tour_no of 0 means a club lobby request rather than a tournament. If the open lobby
        /// already shows the packet's club, nothing more is done.
        /// </summary>
        protected override bool CanProcess()
        {
            if (packet.tour_no == 0L)
            {
                RALVEREL.Lobby_Club_View lobby_Club_View = UnityEngine.Object.FindObjectOfType<RALVEREL.Lobby_Club_View>();
                if (UnityExtensions.IsValid(lobby_Club_View))
                {
                    if (lobby_Club_View.GetClubNo() == packet.club_no)
                    {
                        return true;
                    }
                    Singleton2<GameViewRegistry>.Instance.GetPageController().CloseClubLobbyView();
                }
                Singleton2<GameViewRegistry>.Instance.GetPageController().ShowClubLobbyView(packet.club_no, packet.union_no);
                return true;
            }
            // Closes the tour info and table setting popups before the tournament info popup
            // opens, so the new one is not stacked on them.
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.TourInfo, false);
            Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.InGameTableSetting, false);
            // A zero club number selects the non-club overload, which takes satellite and colour
            // fields. Club tournaments pass club_no and multiday_step instead.
            if (NumberFormatting.IsZero(packet.club_no))
            {
                Singleton2<PopupManager3>.Instance.ShowTournamentInfo(packet.gc_key, packet.tour_no, packet.name, packet.start_time, packet.si_no, packet.name_color, packet.buyin_txt, packet.satellite_group, packet.satellite_stage, false);
            }
            else
            {
                Singleton2<PopupManager3>.Instance.ShowTournamentInfo(packet.gc_key, packet.club_no, packet.tour_no, packet.name, packet.start_time, packet.si_no, packet.satellite_stage, packet.multiday_step, false, false, -1);
            }
            return true;
        }
    }

    public class UserBalanceHandler : PacketHandler3<LobbyPacketIds.ReloadBlockAvatar>
    {
        public UserBalanceHandler()
        {
        }
        /// <summary>
        /// With a table socket the packet is relayed unchanged. Without one, player info for
        /// user_no is shown using the gc key of table index 0.
        /// </summary>
        protected override bool CanProcess()
        {
            ITableClient client;
            if (NetworkBridge.TryGetSocket(out client))
            {
                client.SendPacket<LobbyPacketIds.ReloadBlockAvatar>(packet, false);
                return true;
            }
            Singleton2<OptionsManager>.Instance.Setting.ShowPlayerUserInfo(Singleton2<TableManager>.Instance.GetTableGcKey(0), packet.user_no);
            return true;
        }
    }

    public class TableNoUpdateHandler : PacketHandler3<LobbyPacketIds.ChangeTableNo>
    {
        public TableNoUpdateHandler()
        {
        }
        protected override bool CanProcess()
        {
            // Only the main process updates the table number. A gc key with no matching table is
            // ignored.
            if (AppEnvironment.IsMainProcess())
            {
                HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(packet.gc_key);
                if (table != null)
                {
                    table.TableNo = packet.table_no;
                }
            }
            return true;
        }
    }

    public class ReloadHandler : PacketHandler3<LobbyPacketIds.SetSelectTime>
    {
        /// <summary>
        /// Delegates entirely to the inherited Run.
        /// </summary>
        protected override bool CanProcess()
        {
            this.Run();
            return true;
        }
    }

    public class ClubCashierHandler : PacketHandler3<LobbyPacketIds.ShowCounterPacket>
    {
        public ClubCashierHandler()
        {
        }
        protected override bool CanProcess()
        {
            // Same reuse rule as the club lobby branch of TourEnterHandler. The null-conditional
            // calls skip the cashier if the page controller returns no lobby view.
            RALVEREL.Lobby_Club_View lobby_Club_View = UnityEngine.Object.FindObjectOfType<RALVEREL.Lobby_Club_View>();
            if (UnityExtensions.IsValid(lobby_Club_View))
            {
                if (lobby_Club_View.GetClubNo() == packet.club_no)
                {
                    Singleton2<GameViewRegistry>.Instance.GetPageController().GetClubLobbyView()?.OnClickClubCashier();
                    return true;
                }
                Singleton2<GameViewRegistry>.Instance.GetPageController().CloseClubLobbyView();
            }
            Singleton2<GameViewRegistry>.Instance.GetPageController().ShowClubLobbyView(packet.club_no, packet.union_no);
            Singleton2<GameViewRegistry>.Instance.GetPageController().GetClubLobbyView()?.OnClickClubCashier();
            return true;
        }
    }

    public class JackpotQueryHandler : PacketHandler3<LobbyPacketIds.JackpotInfoRequest>
    {
        public JackpotQueryHandler()
        {
        }
        /// <summary>
        /// Without a table socket nothing happens. If the club's jackpot is in use, the reply
        /// carries error_code 0, the union number, the use flag and the pool value. Otherwise the
        /// club is updated and the reply carries error_code 1 without the jackpot fields.
        /// </summary>
        protected override bool CanProcess()
        {
            ITableClient client;
            if (NetworkBridge.TryGetSocket(out client))
            {
                ClubService clubService = ContextHelper.GetServiceContainer().Resolve<ClubService>();
                ClubViewModel club = clubService.GetClubModel(packet.club_no);
                if (club.Jackpot.UseJackpot)
                {
                    client.SendPacket<LobbyPacketIds.JackpotInfoResponse>(new LobbyPacketIds.JackpotInfoResponse
                    {
                        error_code = 0,
                        club_no = club.ClubNo,
                        union_no = RALVEREL.ObsProperty<int>.ImplicitToValue(club.UnionNo),
                        use_jackpot = club.Jackpot.UseJackpot,
                        jackpot_pool = club.Jackpot.JackpotPool.Value
                    }, false);
                }
                else
                {
                    // The union number is stored before the reply is built, so the reply's
                    // union_no echoes the packet's value. Jackpot use is enabled and the club
                    // entry table refreshed before replying.
                    club.UnionNo.Value = packet.union_no;
                    club.Jackpot.ApplyJackpotUse(true, true);
                    clubService.RefreshClubEntryTable();
                    client.SendPacket<LobbyPacketIds.JackpotInfoResponse>(new LobbyPacketIds.JackpotInfoResponse
                    {
                        error_code = 1,
                        club_no = club.ClubNo,
                        union_no = RALVEREL.ObsProperty<int>.ImplicitToValue(club.UnionNo)
                    }, false);
                }
            }
            return true;
        }
    }

    public class ConditionalReloadHandler : PacketHandler3<LobbyPacketIds.JackpotInfoResponse>
    {
        public ConditionalReloadHandler()
        {
        }
        protected override bool CanProcess()
        {
            // Only the game process runs the inherited Run; elsewhere the packet is accepted with
            // no action.
            if (AppEnvironment.IsGameProcess())
            {
                this.Run();
            }
            return true;
        }
    }

    public class ClubTournamentHandler : PacketHandler3<LobbyPacketIds.ShowPopupJackpotInformation>
    {
        protected override bool CanProcess()
        {
            // Main process only; the comparison with null uses Unity's object equality, so a
            // destroyed view counts as absent. After a mismatch or no view, the requested club
            // lobby opens and then the jackpot information is shown.
            if (AppEnvironment.IsMainProcess())
            {
                RALVEREL.Lobby_Club_View lobby_Club_View = UnityEngine.Object.FindObjectOfType<RALVEREL.Lobby_Club_View>();
                if (null != lobby_Club_View)
                {
                    if (lobby_Club_View.GetClubNo() == packet.club_no)
                    {
                        Singleton2<PopupManager3>.Instance.ShowBbjInformation(packet.club_no, -1L);
                        return true;
                    }
                    Singleton2<GameViewRegistry>.Instance.GetPageController().CloseClubLobbyView();
                }
                Singleton2<GameViewRegistry>.Instance.GetPageController().ShowClubLobbyView(packet.club_no, packet.union_no);
                Singleton2<PopupManager3>.Instance.ShowBbjInformation(packet.club_no, -1L);
            }
            return true;
        }
        public ClubTournamentHandler()
        {
        }
    }

    public class LobbyRefreshHandler : PacketHandler3<LobbyPacketIds.MgcRelayConnected>
    {
        protected override bool CanProcess()
        {
            this.Run();
            return true;
        }
        public LobbyRefreshHandler()
        {
        }
    }

    public class TableRefreshHandler : PacketHandler3<LobbyPacketIds.MgcRelayReConnect>
    {
        protected override bool CanProcess()
        {
            // On relay reconnect in the game process, the player leaves the table matching the
            // packet's gc key, if one exists.
            if (AppEnvironment.IsGameProcess())
            {
                HoldemTableViewModel table = Singleton2<TableManager>.Instance.FindTableByGcKey<HoldemTableViewModel>(packet.gc_key);
                if (table != null)
                {
                    table.LeaveTable();
                }
            }
            return true;
        }
        public TableRefreshHandler()
        {
        }
    }

    public class ShopRefreshHandler : PacketHandler3<LobbyPacketIds.MgcRelayDisConnected>
    {
        protected override bool CanProcess()
        {
            this.Run();
            return true;
        }
        public ShopRefreshHandler()
        {
        }
    }

    public class WalletRefreshHandler : PacketHandler3<LobbyPacketIds.MgcRelayConnectCheckResponse>
    {
        public WalletRefreshHandler()
        {
        }
        protected override bool CanProcess()
        {
            this.Run();
            return true;
        }
    }

    public class RankRefreshHandler : PacketHandler3<LobbyPacketIds.GmcRelayConnectRequest>
    {
        public RankRefreshHandler()
        {
        }
        protected override bool CanProcess()
        {
            this.Run();
            return true;
        }
    }

    public class InboxRefreshHandler : PacketHandler3<LobbyPacketIds.GmcRelayConnectCheckRequest>
    {
        protected override bool CanProcess()
        {
            this.Run();
            return true;
        }
        public InboxRefreshHandler()
        {
        }
    }

    public class EventRefreshHandler : PacketHandler3<LobbyPacketIds.GmcRelayDisConnect>
    {
        protected override bool CanProcess()
        {
            this.Run();
            return true;
        }
        public EventRefreshHandler()
        {
        }
    }

    public class SeatRefreshHandler : PacketHandler3<LobbyPacketIds.MgcReconnect>
    {
        protected override bool CanProcess()
        {
            this.Run();
            return true;
        }
        public SeatRefreshHandler()
        {
        }
    }
}

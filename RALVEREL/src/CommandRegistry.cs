/*
 * Packet handlers, each tied through PacketHandler3 to one PacketIds packet type and each
 * returning true from CanProcess. Most only call the inherited Run, some of them only when
 * AppEnvironment.IsMainProcess() holds. The rest apply packet fields to the UserAccount singleton,
 * stop the relay client, queue a lobby action or swap popups.
 */
using Loxodon.Framework.Commands;
using Loxodon.Framework.Observables;
using Loxodon.Framework.ViewModels;
using UnityEngine;

public static class CommandRegistry
{
    public class ConfirmCloseCommand : PacketHandler3<PacketIds.CreateChannelRequest>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }
    
    public class LoggedInCommand : PacketHandler3<PacketIds.CloseRequest>
    {
        protected override bool CanProcess()
        {
            // Outside the main process the packet is still reported as handled, but Run is not
            // called.
            if (AppEnvironment.IsMainProcess())
            {
                Run();
            }
            return true;
        }
    }
    
    public class UpdateProfileCommand : PacketHandler3<PacketIds.ProfileUpdateRequest>
    {
        protected override bool CanProcess()
        {
            // The nickname is applied before the avatar image, and both come straight from the
            // packet.
            Singleton2<UserAccount>.Instance.UpdateNickname(packet.nickname);
            Singleton2<UserAccount>.Instance.ChangeAvatarImage(packet.avatarImageName);
            return true;
        }
    }
    
    public class DismissCommand : PacketHandler3<PacketIds.SmartFocusGcRequest>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }
    
    public class ReloadCommand : PacketHandler3<PacketIds.MembershipRequest>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }
    
    public class RefreshCommand : PacketHandler3<PacketIds.SetNoTopMostRequest>
    {
        public RefreshCommand()
        {
            
        }
        
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }
    
    public class CloseInfoCommand : PacketHandler3<PacketIds.CloseInfoNotice>
    {
        protected override bool CanProcess()
        {
            INetworkClient lounge;
            // Stops the relay client only if NetworkBridge has one; otherwise the packet is
            // accepted with no effect.
            if (NetworkBridge.TryGetRelay(out lounge))
            {
                lounge.Stop();
            }
            return true;
        }
    }

    public class LoginCheckCommand : PacketHandler3<PacketIds.ChangeLayoutRequest>
    {
        public LoginCheckCommand()
        {
        }

        protected override bool CanProcess()
        {
            if (AppEnvironment.IsMainProcess())
            {
                Run();
            }

            return true;
        }
    }

    public class KycVerifyCommand : PacketHandler3<PacketIds.NoticeRequest>
    {
        protected override bool CanProcess()
        {
            // Only a type 0 notice in the main process queues the identity check; other types are
            // accepted and ignored.
            if (AppEnvironment.IsMainProcess() && packet.type == 0)
            {
                // The popup is not opened here: a KeyedAction tagged KYCVerifyYourIdentity is
                // added to the main lobby's sorted collection, and OpenKycPopup runs only when
                // that action is invoked.
                Singleton2<LobbyController>.Instance.MainLobby.AddSorted(new KeyedAction(
                    PopupNoticeType.KYCVerifyYourIdentity,
                    OpenKycPopup));
            }

            return true;
        }
        
        private void OpenKycPopup()
        {
            Singleton2<PopupManager3>.Instance.ShowKycVerifyIdentityPopup(true);
        }
    }
    
    public class NavigateCommand : PacketHandler3<PacketIds.SmartFocusRequest>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }
    
    public class MembershipUpdateCommand : PacketHandler3<PacketIds.SubscriptionUpdateRequest>
    {
        protected override bool CanProcess()
        {
            // All six subscription fields are passed through unchanged in one call.
            Singleton2<UserAccount>.Instance.UpdateSubscription(packet.membership_ty, packet.membership, packet.expire_dt, packet.product_id, packet.purchase_token, packet.is_auto_renew_cancel);
            
            return true;
        }
    }
    
    public class SimpleCloseCommand : PacketHandler3<PacketIds.LoginResponse>
    {
        protected override bool CanProcess()
        {
            Run();
            return true;
        }
    }
    
    public class TourInfoCommand : PacketHandler3<PacketIds.GameSettingRequest>
    {
        protected override bool CanProcess()
        {
            if (AppEnvironment.IsMainProcess())
            {
                // The TourInfo popup is closed first, then the table setting view is opened with
                // 0L.
                Singleton2<PopupManager3>.Instance.ClosePopup(PopupType2.TourInfo, false);
                Singleton2<PopupManager3>.Instance.ShowTableSetting(0L);
            }
            return true;
        }
    }
}

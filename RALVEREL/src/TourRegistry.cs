/*
 * Keeps a client-side list of the player's tournament entries, at most one per tour and club pair,
 * and answers lookups by tour number alone. The server packets subscribed in OnInitialize add,
 * update, mark as busted out or remove entries, mostly through SetOrNewTourInfo and
 * OnInvalidTourInfo. A tour-list packet rebuilds the list from scratch. Most changes publish a
 * SharedContainers.Placeholder message through Messenger so listeners can re-read the state. A
 * successful logout, a release or disposal disposes and clears every entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RALVEREL;
using Loxodon.Framework.Services;

public class TourRegistry : DisposableViewModel
{
    /// <summary>
    /// Entries are matched on TourNo and ClubNo together, so several clubs can hold entries for the
    /// same tour, and the tour-only lookups below see the first one added.
    /// </summary>
    private readonly List<TourEntryViewModel> _list = new List<TourEntryViewModel>();
    
    public int GetEntryNo(int tourNo)
    {
        try
        {
            // First throws when no entry has this tour, and the catch turns that into 0. For
            // example, with entries for tour 5 in club 2 and then club 3, the club-2 entry's
            // number is returned.
            return _list.First(x => x.TourNo == tourNo).EntryNo;
        }
        catch
        {
            return 0;
        }
    }

    public int GetTourClubNo(int tourNo)
    {
        try
        {
            // This uses the same first-match rule as GetEntryNo, and 0 means there is no entry for
            // the tour.
            return _list.First(x => x.TourNo == tourNo).ClubNo;
        }
        catch
        {
            return 0;
        }
    }

    public PlayerStatus GetRegState(int tourNo)
    {
        try
        {
            // Falls back to PlayerStatus.none when the tour has no entry.
            return _list.First(x => x.TourNo == tourNo).RegState;
        }
        catch
        {
            return PlayerStatus.none;
        }
    }

    public bool IsRegistered(int tourNo)
    {
        try
        {
            return _list.Count(x => x.TourNo == tourNo && x.RegState == PlayerStatus.registed) > 0;
        }
        catch
        {
            return false;
        }
    }

    public bool HasMultipleRegistered(int tourNo)
    {
        try
        {
            // This is true only when at least two entries for the tour are registered, which means
            // they belong to different clubs.
            return _list.Count(x =>x.TourNo == tourNo && x.RegState == PlayerStatus.registed) > 1;
        }
        catch
        {
            return false;
        }
    }
    public bool HasBustOutTour(int tourNo)
    {
        try
        {
            return _list.Count(x =>x.TourNo == tourNo && x.RegState == PlayerStatus.bust_out) > 0;
        }
        catch
        {
            return false;
        }
    }
    
    protected override void OnInitialize(IServiceContainer container)
    {
        base.OnInitialize(container);

        // Each packet type gets one handler, and every handler changes _list directly.
        _socketSubscriber
            .Subscribe<PacketIds.LoginResponse>(OnRestartTourInfoCustomed)
            .Subscribe<ProfileMessages.P_CONN_Logout_RES>(OnLogoutRes)
            .Subscribe<ProfileMessages.P_CONN_TourList_INFO>(OnTourListInfo)
            .Subscribe<ProfileMessages.P_SYS_Release_Lock_INFO>(OnReleaseLockInfo)
            .Subscribe<ProfileMessages.P_User_Membership_Change_INFO>(OnMembershipChangeInfo)
            .Subscribe<ClubPackets3.P_Club_Autho_Buyin_Cancel_RES>(OnClubAuthoBuyinCancelRes)
            .Subscribe<LiveTourPackets.P_MTT_Registration_INFO>(OnMTTRegistrationINFO)
            .Subscribe<LiveTourPackets.P_MTT_Registration_RES>(OnMTTRegistrationRes)
            .Subscribe<LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES>(OnMTTAuthoBuyinRegistrationRES)
            .Subscribe<LiveTourPackets.P_MTT_Tour_Bust_Out_INFO>(OnMTTTourBustOutInfo)
            .Subscribe<LiveTourPackets.P_MTT_Registration_Cancel_RES>(OnMTTRegistrationCancelRes)
            .Subscribe<LiveTourPackets.P_Tour_Apply_INFO>(OnTourApplyInfo)
            .Subscribe<PurchasePackets.P_AOS_Purchase_Subscription_RES>(OnAosPurchaseSubscriptionRes)
            .Subscribe<PurchasePackets.P_IOS_Purchase_Subscription_RES>(OnIosPurchaseSubscriptionRes)
            .Subscribe<PurchasePackets.P_IOS_Subscription_Renew_RES>(OnIosSubscriptionRenewRes);
    }
    
    private void OnRestartTourInfoCustomed(PacketIds.LoginResponse response)
    {
        // Registration data carried by the login response is applied only on the WinHoldem process
        // type; elsewhere this packet changes nothing here.
        if(AppEnvironment.DetailedProcessType != PlatformType.WinHoldem)
            return;

        var tInfo = response.tour_reg_info;
        // A tour_no of 0 is treated as "no registration" and ignored.
        if (tInfo == null || tInfo.tour_no == 0)
            return;
        
        SetOrNewTourInfo(tInfo.tour_no, tInfo.club_no, tInfo.state, tInfo.entry_no);
    }

    private void OnLogoutRes(ProfileMessages.P_CONN_Logout_RES response)
    {
        if(response.err_cd != ErrorCode2.no_error)
            return;
        
        // Only a successful logout wipes the entries.
        OnRelease();
    }

    private void OnTourListInfo(ProfileMessages.P_CONN_TourList_INFO response)
    {
        // The list is replaced wholesale, and the cleared entries are not disposed here. Each
        // re-added entry publishes its own change message, so an empty incoming list publishes
        // nothing.
        _list.Clear();
        foreach (var info in response.lists)
            SetOrNewTourInfo(info.tour_no, info.club_no, info.state, info.entry_no);
    }

    private void OnClubAuthoBuyinCancelRes(ClubPackets3.P_Club_Autho_Buyin_Cancel_RES response)
    {
        // A successful cancel of an authorized buy-in drops every entry for that tour, across all
        // clubs.
        if(response.tour_no == 0 || response.err_cd != ErrorCode2.no_error)
            return;

        try
        {
            OnInvalidTourInfo(response.tour_no);
        }
        catch (Exception e)
        {
            Logger.LogException("TourInfo", e);
        }
    }

    public bool HasBustOutTours(int tourNo)
    {
        try
        {
            return _list.Count(x=> x.TourNo == tourNo && x.RegState == PlayerStatus.bust_out) > 0;
        }
        catch { }

        return false;
    }

    private void OnMTTRegistrationINFO(LiveTourPackets.P_MTT_Registration_INFO response)
    {
        var info = response.data;
        // This takes the state from the packet, unlike the registration responses, which choose
        // the state themselves.
        if (info != null && info.tour_no != 0)
            SetOrNewTourInfo(info.tour_no, info.club_no, info.state, info.entry_no);
    }

    private void OnMTTRegistrationCancelRes(LiveTourPackets.P_MTT_Registration_Cancel_RES response)
    {
        if(response.tour_no == 0 || response.err_cd != ErrorCode2.no_error)
            return;

        try
        {
            OnInvalidTourInfo(response.tour_no);
        }
        catch (Exception e)
        {
            Logger.LogException("TourInfo", e);
        }
    }

    public override void OnRelease()
    {
        // Entries are disposed before the list is cleared, and the publish afterwards lets
        // listeners see the empty state.
        foreach (var item in _list)
            item.Dispose();

        _list.Clear();
        Messenger.Publish(new SharedContainers.Placeholder());
    }

    protected override void OnDisposed()
    {
        OnRelease();
    }

    private void OnMTTRegistrationRes(LiveTourPackets.P_MTT_Registration_RES response)
    {
        if (response.tour_no == 0)
            return;

        // The result code is mapped to a local state. Success or already registered both store
        // registed, and mtt_not_enough_point stores authorized_buyin. prev_tour_not_cancled drops
        // the tour, and any other code leaves the list unchanged.
        switch (response.err_cd)
        {
            case 0:
                SetOrNewTourInfo(response.tour_no, response.club_no, PlayerStatus.registed, response.entry_no);
                break;
            
            case ErrorCode2.db_mtt_already_registered:
                SetOrNewTourInfo(response.tour_no, response.club_no, PlayerStatus.registed, response.entry_no);
                break;
           
            case ErrorCode2.mtt_not_enough_point:
                SetOrNewTourInfo(response.tour_no, response.club_no, PlayerStatus.authorized_buyin, response.entry_no);
                break;
            
            case ErrorCode2.prev_tour_not_cancled:
                OnInvalidTourInfo(response.tour_no);
                break;
        }
    }

    private void OnMTTAuthoBuyinRegistrationRES(LiveTourPackets.P_MTT_Autho_Buyin_Registration_RES response)
    {
        if(response.tour_no == 0 || response.err_cd != ErrorCode2.no_error)
            return;

        // This response carries no entry number, so 0 is stored, replacing any earlier number for
        // the same tour and club.
        SetOrNewTourInfo(response.tour_no, response.club_no, PlayerStatus.authorized_buyin, 0);
    }
    
    private void OnMTTTourBustOutInfo(LiveTourPackets.P_MTT_Tour_Bust_Out_INFO response)
    {
        if (response.tour_no == 0)
            return;

        try
        {
            // Every entry for the tour is marked, whichever club it belongs to, and the message is
            // published even when none matched.
            foreach (var item in _list.Where(x => x.TourNo == response.tour_no))
            {
                item.RegState = PlayerStatus.bust_out;
            }
            
            Messenger.Publish(new SharedContainers.Placeholder());
        }
        catch (Exception e)
        {
            Logger.LogException("TourInfo", e);
        }
    }

    private void OnMembershipChangeInfo(ProfileMessages.P_User_Membership_Change_INFO response)
    {
        try
        {
            // There is nothing to drop when the server sends no list; otherwise each listed tour
            // number loses all its entries.
            if (response.unreg_tour_list == null)
                return;
            
            foreach (var item in response.unreg_tour_list)
            {
                OnInvalidTourInfo(item);
            }
        }
        catch (Exception e)
        {
            Logger.LogException("TourInfo", e);
        }
    }

    private void OnIosSubscriptionRenewRes(PurchasePackets.P_IOS_Subscription_Renew_RES response)
    {
        if (response.err_cd != ErrorCode2.no_error)
            return;
        
        try
        {
            // Only successful responses get here, and each listed tour number is removed from the
            // registry.
            if (response.unreg_tour_list_at_downgrade == null)
                return;
            
            foreach (var item in response.unreg_tour_list_at_downgrade)
            {
                OnInvalidTourInfo(item);
            }
        }
        catch (Exception e)
        {
            Logger.LogException("TourInfo", e);
        }
    }

    private void OnIosPurchaseSubscriptionRes(PurchasePackets.P_IOS_Purchase_Subscription_RES response)
    {
        if (response.err_cd != ErrorCode2.no_error)
            return;
        
        try
        {
            // This works the same way as the renew handler: each tour listed for the downgrade is
            // removed.
            if (response.unreg_tour_list_at_downgrade == null)
                return;
            
            foreach (var item in response.unreg_tour_list_at_downgrade)
            {
                OnInvalidTourInfo(item);
            }
        }
        catch (Exception e)
        {
            Logger.LogException("TourInfo", e);
        }
    }
    
    private void OnAosPurchaseSubscriptionRes(PurchasePackets.P_AOS_Purchase_Subscription_RES response)
    {
        if (response.err_cd != ErrorCode2.no_error)
            return;
        
        try
        {
            // This works the same way as the iOS handlers: each tour listed for the downgrade is
            // removed.
            if (response.unreg_tour_list_at_downgrade == null)
                return;
            
            foreach (var item in response.unreg_tour_list_at_downgrade)
            {
                OnInvalidTourInfo(item);
            }
        }
        catch (Exception e)
        {
            Logger.LogException("TourInfo", e);
        }
    }

    private void OnTourApplyInfo(LiveTourPackets.P_Tour_Apply_INFO response)
    {
        if (response.tour_no == 0)
            return;
        
        // Only a rejection removes the tour; other decisions leave its entries as they are.
        if (response.type != ApprovalDecision.reject)
            return;
        
        try
        {
            OnInvalidTourInfo(response.tour_no);
        }
        catch (Exception e)
        {
            Logger.LogException("TourInfo", e);
        }
    }

    private void OnReleaseLockInfo(ProfileMessages.P_SYS_Release_Lock_INFO response)
    {
        if (response.tour_no == 0)
            return;
        
        // If any entry for this tour is busted out, all its entries are kept; otherwise every
        // entry for the tour is removed.
        if (!HasBustOutTour(response.tour_no))
            OnInvalidTourInfo(response.tour_no);   
    }
    
    private void OnInvalidTourInfo(int tourNo)
    {
        try
        {
            // ToArray takes a snapshot of the matches first, because removing from _list while
            // Where is still enumerating it would throw.
            foreach (var item in _list.Where(x => x.TourNo == tourNo).ToArray())
                _list.Remove(item);

            // The message is published even when no entry matched.
            Messenger.Publish(new SharedContainers.Placeholder());
        }
        catch (Exception e)
        {
            Logger.LogException("TourInfo", e);
        }
    }

    private void SetOrNewTourInfo(int tourNo, int clubNo, PlayerStatus state, int entryNo)
    {
        // An entry matches only when both tour and club agree, so a known tour under a new club
        // gets a second entry instead of an update.
        foreach (var item in _list)
        {
            if (item.TourNo == tourNo && item.ClubNo == clubNo)
            {
                item.RegState = state;
                item.EntryNo = entryNo;
                Messenger.Publish(new SharedContainers.Placeholder());
                return;
            }
        }
        
        // The constructor takes the club number first, then the tour number.
        var t = new TourEntryViewModel(clubNo, tourNo);
        t.RegState = state;
        t.EntryNo = entryNo;
        _list.Add(t);
        Messenger.Publish(new SharedContainers.Placeholder());
    }
}

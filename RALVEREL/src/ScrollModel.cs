/*
 * Pages a club's jackpot top-up history into a list. LoadPageData sends a request for one page.
 * The handler subscribed in the constructor then turns the matching response into row view models
 * for ApplyItemData.
 */
using System;
using System.Linq;
using RALVEREL;
using UnityEngine;
using UnityEngine.UI;

public class ScrollModel : ClubViewModelBase<TopUpHistoryItemViewModel>
{
    public ScrollModel(int clubNo, Loxodon.Framework.Services.IServiceContainer id_to_idx) : base(clubNo, id_to_idx)
    {
        _socketSubscriber.Subscribe<ClubPackets3.P_Club_Jackpot_Topup_History_RES>(OnUpdateJackpotTopupHistoryPopup);
    }

    private void OnUpdateJackpotTopupHistoryPopup(ClubPackets3.P_Club_Jackpot_Topup_History_RES res)
    {
        // Drops responses that carry an error or belong to a different club.
        if (res.err_cd != ErrorCode2.no_error || res.club_no != Club.ClubNo)
        {
            return;
        }
        // Sets the club's time-zone offset from the response before the rows are built.
        Club.SetConverterTimeZoneMinute(res.time_zone_minute);
        int cnt = res.total_cnt;
        int sidx = res.s_idx;
        // Each raw history entry becomes one JackpotTopUpViewModel, passed along with the total
        // count and the page's start index.
        ObservableModel[] datas = res.datas.Select(x => new JackpotTopUpViewModel(x)).ToArray();
        ApplyItemData(cnt, sidx, datas);
    }

    protected override TopUpHistoryItemViewModel CreateItemViewModel() => new TopUpHistoryItemViewModel(Club.ClubNo, _container);

    protected override void LoadPageData(int pageCnt, int startIdx) => NetworkHub.Sender.GetClubJackpotTopupHistory(Club.ClubNo, pageCnt, startIdx);
}

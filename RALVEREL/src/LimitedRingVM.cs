/*
 * Turns one tournament record into observable display values for a list item: a title, an
 * eligibility label, a prize summary, a state, and a heading with a countdown target time and a
 * status color. Initialize fills these once per model, and the bound view reacts to each property
 * change. Clicking the item closes the open confirm popup and opens the tournament info popup
 * built from the same record.
 */
using RALVEREL;
using Loxodon.Log;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Random = UnityEngine.Random;

public class LimitedRingVM : ViewModelBase3<TournamentInfo>
{
    public readonly ObsProperty<string> Title = new ObsProperty<string>();
    public readonly ObsProperty<string> TimeHead = new ObsProperty<string>();
    public readonly ObsProperty<long> TargetTime = new ObsProperty<long>();
    public readonly ObsProperty<string> Eligible = new ObsProperty<string>();
    /// <summary>
    /// Created with a single PrizeInfo that Initialize changes in place, so NotifyChanged must be
    /// called after the field writes for listeners to see them.
    /// </summary>
    public readonly ObsProperty<PrizeInfo> Prize = new ObsProperty<PrizeInfo>(new PrizeInfo());
    public readonly ObsProperty<UiThemeElement> StartColor = new ObsProperty<UiThemeElement>();
    public readonly ObsProperty<TableSessionEvent> State = new ObsProperty<TableSessionEvent>();

    public LimitedRingVM(Loxodon.Framework.Services.IServiceContainer container, long groupId = -1)
        : base(container, groupId) { }

    protected override void OnItemClick()
    {
        base.OnItemClick();
        
        // Confirm popup close
        ClosePopupRequest.Raise();
        
        // Opens the info popup under this item's GCKey, using fields copied from Data.info.
        Singleton2<PopupManager3>.Instance
            .ShowTournamentInfo(GCKey, 
                Data.info.tour_no, 
                Data.info.name, 
                Data.info.time_start, 
                Data.info.SiteNo, 
                Data.info.name_color, 
                Data.info.buyin_txt, 
                Data.info.satellite_group, 
                Data.info.satellite_stage,
                false);
    }

    public override void Initialize(TournamentInfo model)
    {
        base.Initialize(model);
        
        // With no model or no info, the base initialisation still runs, but every display property
        // keeps its previous value.
        if (model == null || model.info == null)
        {
            return;
        }
        
        ClubPackets._s_open_tour_info tInfo = model.info;

        Title.Value = tInfo.name;
        // Venue events use the brand's eligibility text when one is found; otherwise, and for
        // events that are not at a venue, the buy-in text is shown.
        Eligible.Value = tInfo.venue_event_yn && EligibilityText.TryGetEligibleText(tInfo.brand, out var vLabel) ? vLabel : tInfo.buyin_txt;

        // Multi-currency awards set only the prize list, and other award types set only the first
        // prize type. Because the PrizeInfo instance is reused, the field that is not written
        // keeps its earlier value.
        if (TournamentFeature2.pub_multiple_currency == tInfo.award_ty)
            Prize.Value.prizes = tInfo.multi_prize_list;
        else
            Prize.Value.firstPrizeTy = tInfo.first_prize_ty;
        Prize.Value.awardType = tInfo.award_ty;
        Prize.Value.totalPrizeAmount = tInfo.total_prize_amount;
        Prize.Value.totalPrizeName = tInfo.total_prize_name;
        Prize.Value.totalPrizeIsSameAll = tInfo.total_prize_is_same_all;
        Prize.NotifyChanged();
        
        State.Value = tInfo.state;
        
        // Each branch sets the heading, the status color and TargetTime. Branches that show a
        // count or an end time instead of a countdown set TargetTime to 0.
        switch (tInfo.state)
        {
            case TableSessionEvent.none:
            case TableSessionEvent.view:
                StartColor.Value = UiThemeElement.TourStatusAnnounced_Info;
                
                // Example: if registration opens more than a day away, the heading uses
                // label_mtt_reg_open, and otherwise label_mtt_reg_open_in. In both cases the
                // target is the registration start time.
                TimeHead.Value = Singleton2<LocalizationManager>.Instance.Translate(TimeHelpers.IsMoreThanADayAway(tInfo.time_start_reg) ? "label_mtt_reg_open" : "label_mtt_reg_open_in");

                TargetTime.Value = tInfo.time_start_reg;
                break;
            case TableSessionEvent.Registration:
                StartColor.Value = UiThemeElement.TourStatusRegister_Info;
                // Sit-and-go tables show registered players over maximum players, for example 3/9,
                // instead of a countdown.
                if (PokerGameExtensions.IsSngTable(tInfo.SiteNo))
                {
                    TimeHead.Value = $"{tInfo.reg_players}/{tInfo.max_players}";

                    TargetTime.Value = 0;
                }
                else
                {
                    TimeHead.Value = Singleton2<LocalizationManager>.Instance.Translate(TimeHelpers.IsMoreThanADayAway(tInfo.time_start) ? "label_mtt_start_at" : "label_mtt_info_status_registering_time");

                    TargetTime.Value = tInfo.time_start;
                }
                break;
            case TableSessionEvent.Playing:
                // While playing, the late-registration timer state picks the branch. Late
                // registration counts down to lr_end_time, standby counts down to
                // standby_end_time, and any other state shows remaining players over registered
                // players, for example 45/120.
                switch (tInfo.lr_state)
                {
                    case TimerState.time:
                        TimeHead.Value = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_status_lr_time");

                        StartColor.Value = UiThemeElement.TourStatusLateReg_Info;
                        TargetTime.Value = tInfo.lr_end_time;    
                        break;
                    
                    case TimerState.standby:
                        TimeHead.Value = Singleton2<LocalizationManager>.Instance.Translate("label_resume_in");

                        StartColor.Value = UiThemeElement.TourStatusStandby_Info;
                        TargetTime.Value = tInfo.standby_end_time;    
                        break;
                    
                    default:
                        TimeHead.Value = $"{tInfo.remain_players}/{tInfo.reg_players}";
                        
                        StartColor.Value = UiThemeElement.TourStatusRunning_Info;
                        TargetTime.Value = 0;               
                        break;
                }
                
                break;
            // The ended state and any unknown state show the end time after the label, with no
            // target time.
            case TableSessionEvent.end:
            default:
                TimeHead.Value = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_ended_at") + " " + TimeHelpers.FormatUnixFullMonthDayTime(tInfo.time_end); 
                
                StartColor.Value = UiThemeElement.TourStatusEnd_Info;
                TargetTime.Value = 0;
                break;
        }
    }
}

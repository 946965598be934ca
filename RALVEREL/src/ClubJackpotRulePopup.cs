/*
 * Edits a club's bad-beat jackpot rules, held as two lists of item view-models: trigger hands and
 * payout blind ranges. Each RingClubInfo from the club subscriber rebuilds both lists. Item clicks
 * open picker popups, and each picker callback changes one item and then calls UpdateState, which
 * recomputes validity, the changed flag and every command's enabled state. Confirm sends the
 * trigger numbers and payout maxima to the server. The popup closes only on a successful response,
 * or after the user agrees to drop unsaved edits.
 */
using Cysharp.Threading.Tasks;
using RALVEREL;
using Loxodon.Framework.Commands;
using Loxodon.Framework.Observables;
using Loxodon.Framework.Services;
using System;
using System.Collections.Generic;
using System.Linq;

public class ClubJackpotRulePopup : ClubCommandBase
{
    public readonly SimpleCommand ResetTriggersCommand;
    public readonly SimpleCommand ResetPayoutsCommand;
    public SimpleCommand ConfirmCommand;

    /// <summary>
    /// IsValid and SomethingChanged are written only in UpdateState, and ConfirmCommand is enabled
    /// exactly when both are true.
    /// </summary>
    public readonly ObsProperty<bool> IsValid = new ObsProperty<bool>();
    public readonly ObsProperty<bool> SomethingChanged = new ObsProperty<bool>();
    public readonly ObservableList<BbjHandItem> Triggers = new ObservableList<BbjHandItem>();
    public readonly ObservableList<BlindRangeItem> Payouts = new ObservableList<BlindRangeItem>();

    /// <summary>
    /// Assigned from each RingClubInfo before the trigger items are built, because CreateTrigger
    /// and both picker popups read it.
    /// </summary>
    private ClubPermissions.BlindStructure _ringGameInfo;
    private ActionMarker _marker = new ActionMarker();

    public ClubJackpotRulePopup(int clubNo, IServiceContainer container, long memberNo = -1L) : base(clubNo, container, memberNo)
    {
        ResetPayoutsCommand = new SimpleCommand(OnResetPayouts, false);
        ResetTriggersCommand = new SimpleCommand(OnResetTriggers, false);
        ConfirmCommand = new SimpleCommand(OnConfirm, false);

        _clubSubscirber.Subscribe<ClubModels.RingClubInfo>(OnRingClubInfoChanged);
        _socketSubscriber.Subscribe<ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_RES>(OnSetRulePayoutRes);

        Club.Jackpot.RefreshRecentMessage().Forget();
        // If no info has been received yet, both lists are empty: All gives IsValid true, every
        // Any gives false, and so all three commands end up disabled.
        UpdateState();
    }

    /// <summary>
    /// Item view-models are disposed here and also whenever the lists are rebuilt, so none outlives
    /// the popup.
    /// </summary>
    protected override void UnsubscribeAll()
    {
        base.UnsubscribeAll();

        foreach (BlindRangeItem payout in Payouts)
        {
            payout.Dispose();
        }
        foreach (BbjHandItem trigger in Triggers)
        {
            trigger.Dispose();
        }
    }

    protected override void CloseAndDispose()
    {
        // With unsaved edits the close is deferred: only a Yes in the dialog closes the popup,
        // through OnCancelChangesResult, and any other answer leaves it open.
        if (SomethingChanged.Value)
        {
            var localization = Singleton2<LocalizationManager>.Instance;
            Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo,
                localization.Translate("title_notice_popup"),
                localization.Translate("msg_bbj_rule_change_cancel"),
                localization.Translate("btn_confirm"),
                localization.Translate("btn_cancel"),
                OnCancelChangesResult, null, SizeCategory.Small, PopupCode.Common);
            return;
        }

        ClosePopupRequest?.Raise();
        base.Dispose();
    }

    private void OnCancelChangesResult(YesNoUnknown result, object param)
    {
        if (result == YesNoUnknown.Yes)
        {
            ClosePopupRequest?.Raise();
            base.Dispose();
        }
    }

    private void OnResetPayouts()
    {
        var localization = Singleton2<LocalizationManager>.Instance;
        Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo,
            localization.Translate("btn_reset"),
            localization.Translate("msg_bbj_rule_change_reset"),
            localization.Translate("btn_confirm"),
            localization.Translate("btn_cancel"),
            OnResetPayoutsResult, null, SizeCategory.Small, PopupCode.Common);
    }

    private void OnResetPayoutsResult(YesNoUnknown result, object param)
    {
        // Only Yes resets. Every payout returns to its defaults, and UpdateState then refreshes
        // the flags and commands.
        if (result == YesNoUnknown.Yes)
        {
            foreach (BlindRangeItem payout in Payouts)
            {
                payout.RestoreDefaults();
            }
            UpdateState();
        }
    }

    private void OnResetTriggers()
    {
        var localization = Singleton2<LocalizationManager>.Instance;
        Singleton2<PopupManager3>.Instance.ShowMessageBox(DialogButtons.YesNo,
            localization.Translate("btn_reset"),
            localization.Translate("msg_bbj_rule_change_reset"),
            localization.Translate("btn_confirm"),
            localization.Translate("btn_cancel"),
            OnResetTriggersResult, null, SizeCategory.Small, PopupCode.Common);
    }

    private void OnResetTriggersResult(YesNoUnknown result, object param)
    {
        if (result == YesNoUnknown.Yes)
        {
            foreach (BbjHandItem trigger in Triggers)
            {
                trigger.ApplyDefaultStateLast();
            }
            UpdateState();
        }
    }

    private void OnConfirm()
    {
        // Re-checks the same condition that UpdateState uses to enable this command.
        if (!IsValid.Value || !SomethingChanged.Value)
            return;

        // Stays disabled while the request is pending; OnSetRulePayoutRes re-enables it only on an
        // error.
        ConfirmCommand.Enabled = false;
        _marker.MarkSetNext();

        List<int> triggerNos = Triggers.Select(x => x.No.Value).ToList();
        // Payouts whose Max is flagged IsHigher send no maximum, so this list can be shorter than
        // Payouts. For example, three ranges with only the last one flagged send two values.
        List<int> payoutMaxes = Payouts.Where(x => !x.Max.IsHigher.Value).Select(x => x.Max.Current.Value).ToList();
        NetworkHub.Sender.SetClubJackpotRulePayout(Club.ClubNo, triggerNos, payoutMaxes);
    }

    private void OnSetRulePayoutRes(ClubPackets3.P_Club_Jackpot_Set_Rule_Payout_RES res)
    {
        if (res.err_cd != ErrorCode2.no_error)
        {
            // On failure the popup stays open with its edits, and Confirm returns to the state
            // UpdateState would give.
            ConfirmCommand.Enabled = IsValid.Value && SomethingChanged.Value;
            return;
        }

        // Success closes directly, skipping the unsaved-changes prompt in CloseAndDispose.
        ClosePopupRequest?.Raise();
        base.Dispose();
    }

    private void OnRingClubInfoChanged(ClubModels.RingClubInfo info)
    {
        _ringGameInfo = info.RingGameInfo;

        foreach (BlindRangeItem payout in Payouts)
        {
            payout.Dispose();
        }
        Payouts.Clear();

        List<BlindRangeItem> payouts = info.Payouts.Select(x => CreatePayout(x)).ToList();
        // BackOrder counts from the end of the list: with three payouts they get 2, 1 and 0, so
        // the last range has 0.
        for (int i = 0, count = payouts.Count; i < count; i++)
        {
            payouts[i].BackOrder = count - i - 1;
        }
        Payouts.AddRange(payouts);

        foreach (BbjHandItem trigger in Triggers)
        {
            trigger.Dispose();
        }
        Triggers.Clear();
        // Built after _ringGameInfo is assigned above, since each trigger item receives it.
        Triggers.AddRange(info.Triggers.Select(x => CreateTrigger(x)));

        UpdateState();
    }

    private BlindRangeItem CreatePayout(RingGameSettings settings)
    {
        return new BlindRangeItem(settings, OnPayoutClicked, Club.ClubNo, _container, -1L);
    }

    private BbjHandItem CreateTrigger(TriggerData data)
    {
        return new BbjHandItem(data, _ringGameInfo, false, OnTriggerClicked, Club.ClubNo, _container, -1L);
    }

    private void OnTriggerClicked(BbjHandItem item)
    {
        Singleton2<PopupManager3>.Instance.OpenBbjCustomizationFilterPopup(item.No.Value, _ringGameInfo, OnTriggerSelected, Club.ClubNo);
    }

    private void OnTriggerSelected(int index)
    {
        // The index comes from the picker and points into BBJTriggers. The first trigger with the
        // same seat number is refreshed; if none matches, nothing changes and UpdateState is not
        // called.
        ClubPermissions.BlindStructure.BadBeatTrigger selected = _ringGameInfo.BBJTriggers[index];
        foreach (BbjHandItem trigger in Triggers)
        {
            if (trigger.SiNo.Value == selected.SeatNumber)
            {
                trigger.Refresh(selected);
                UpdateState();
                return;
            }
        }
    }

    private void OnPayoutClicked(BlindRangeItem payout)
    {
        Singleton2<PopupManager3>.Instance.ShowBlindFilterPopup(payout.No, payout.Min.Current.Value, payout.Max.Current.Value, payout.BackOrder, _ringGameInfo, OnPayoutRangeChanged, Club.ClubNo);
    }

    private void OnPayoutRangeChanged(int no, int max, int nextMin)
    {
        // The loop stops before the last entry because a match also sets the next entry's minimum,
        // so a number that matches only the last payout changes nothing.
        for (int i = 0, last = Payouts.Count - 1; i < last; i++)
        {
            if (Payouts[i].No == no)
            {
                Payouts[i].SetMaxValue(max);
                Payouts[i + 1].UpdateMinValue(nextMin);
                UpdateState();
                return;
            }
        }
    }

    /// <summary>
    /// Every edit path ends here, so the flags and command states always reflect the current lists.
    /// </summary>
    private void UpdateState()
    {
        IsValid.Value = Payouts.All(x => x.IsValid.Value);
        SomethingChanged.Value = Triggers.Any(x => x.Modified.Value) || Payouts.Any(x => x.Changed);
        ResetTriggersCommand.Enabled = Triggers.Any(x => !x.IsDefaultNo());
        ResetPayoutsCommand.Enabled = Payouts.Any(x => !x.IsAtDefaults());
        ConfirmCommand.Enabled = IsValid.Value && SomethingChanged.Value;
    }
}

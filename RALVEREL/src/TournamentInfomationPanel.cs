/*
 * Fills a tournament info panel that has a compact view and an expandable detail view, then
 * animates between the two. SetDisp reads the tournament blocks from the table view model and
 * writes every Text field. When a block is missing it writes zero, a dash or empty text instead.
 * It also stores _prizeCount, which ShowDetailPanel later uses to size the expanded height.
 * OnMouseEnter grows the detail rect from the compact rect's size, and OnMouseExit shrinks it back
 * and then swaps the two objects. Both directions first kill any tween still running on the detail
 * rect.
 */
using System;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class TournamentInfomationPanel : RALVEREL.UIMonoBehaviour
{
    [SerializeField] private GameObject _simpleObj;
    [SerializeField] private RectTransform _simpleRectTransform;
    [SerializeField] private GameObject _detailObj;
    [SerializeField] private RectTransform _detailRectTrasform;
    /// <summary>
    /// Fixed width of the expanded detail rect. Its height is _detailRectY_Base plus
    /// _detailRectY_PrizeWeight per counted prize row; for example, base 300, weight 40 and
    /// _prizeCount 3 give 420.
    /// </summary>
    [SerializeField] private float _detailRectX;
    [SerializeField] private float _detailRectY_Base;
    [SerializeField] private float _detailRectY_PrizeWeight;

    [Header("Semi Info")]
    [SerializeField] private Text _levelTitle;
    [SerializeField] private Text _levelInfo;
    [SerializeField] private Text _prizeTitle;
    [SerializeField] private Text _prizeInfo;
    [SerializeField] private Text _lrTitle;
    [SerializeField] private Text _lrInfo;
    [SerializeField] private Text _remainTitle;
    [SerializeField] private Text _remainInfo;

    [Header("Detail Info")]
    [SerializeField] private Text _stackLargest;
    [SerializeField] private Text _stackAverage;
    [SerializeField] private Text _stackSmallest;
    [SerializeField] private Text _playersLeft;
    [SerializeField] private Text _placesPaid;
    [SerializeField] private Text _myRank;
    [SerializeField] private Text _level;
    [SerializeField] private Text _levelTime;
    [SerializeField] private Text _curBlinds;
    [SerializeField] private Text _nextTitle;
    [SerializeField] private Text _nextBlinds;
    [SerializeField] private Text _nextBreak;
    [SerializeField] private GameObject _prize1Obj;
    [SerializeField] private Text _prize1Title;
    [SerializeField] private Text _prize1Value;
    [SerializeField] private GameObject _prize2Obj;
    [SerializeField] private Text _prize2Title;
    [SerializeField] private Text _prize2Value;
    [SerializeField] private GameObject _prize3Obj;
    [SerializeField] private Text _prize3Title;
    [SerializeField] private Text _prize3Value;
    [SerializeField] private Text _prizeMultiDay;

    /// <summary>
    /// Set by SetDisp and read by ShowDetailPanel, so SetDisp must run before expanding for the
    /// height to match the current prize rows.
    /// </summary>
    private int _prizeCount = 0;

    /// <summary>
    /// If the detail view is visible, shrinks it to the compact size over 0.2s and lets
    /// OnHideDetailDoneCallBack swap the objects when done. If the detail view is already hidden,
    /// it only makes sure the compact object is active.
    /// </summary>
    void HideDetailPanel()
    {
        // Stops an unfinished grow or shrink tween, so this tween starts from the rect's current
        // size. A killed tween's OnComplete does not run.
        DOTween.Kill(_detailRectTrasform);
        if (_detailObj.activeSelf == true)
        {
            _detailRectTrasform.DOSizeDelta(
                        endValue: _simpleRectTransform.sizeDelta,
                        duration: 0.2f)
                        .SetEase(Ease.InCubic)
                        .OnComplete(OnHideDetailDoneCallBack);
        }
        else if (_simpleObj.activeSelf == false)
        {
            _simpleObj.SetActive(true);
        }
    }

    /// <summary>
    /// 최초 진입 및 보여줄 때
    /// </summary>
    public void SetDisp(HoldemTableViewModel _tourData)
    {
        this.SetActive(true);

        // Every branch below assigns its own count; this reset covers the path where none of the
        // prize rows is counted.
        _prizeCount = 0;

        var _info = _tourData.Tournament.DataInfo;
        var _player = _tourData.Tournament.PlayerInfo;
        var _prize = _tourData.Tournament.PrizeInfo;
        var _rank = _tourData.Tournament.RankInfo;
        var _stack = _tourData.Tournament.StackInfo;
        var _tourLevel = _tourData.Tournament.LevelInfo;

        // Missing player or rank info becomes 0, which later selects the "-" text for players left
        // and my rank.
        int back_players = _player == null ? 0 : _player.remain_players;
        int reg_players = _player == null ? 0 : _player.reg_players;
        int rank = _rank == null ? 0 : _rank.rank;
        // A day number derived from multiday_step, or 0 without info. Values 1–3 and 4 change the
        // places-paid label. The prize block treats 0 and 5 as non-multiday.
        int maxDayCount = _info == null ? 0 : GeneralExtensions.GetDayNumber(_info.multiday_step);
        int multidayBlindLevel = _info == null ? 0 : _info.multiday_end_blind_level;

        // 상금
        if (_info != null && (_info.multiday_step == DayStage.day_1_first || _info.multiday_step == DayStage.day_final))
            _prizeTitle.text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_prize_prizes");
        else
            _prizeTitle.text = Singleton2<LocalizationManager>.Instance.Translate("label_end_time");

        // Public tables show the combined total prize text. Other tables show the
        // prize-plus-bounty chip total on the first or final day, and on other days show the
        // multiday end blind level.
        if (_tourData.IsPublic)
        {
            string bountyText = _tourData.Tournament.BuildTotalPrizeText();
            // A blank result leaves the label's previous text in place.
            if (!string.IsNullOrWhiteSpace(bountyText))
                UiTextHelpers.SetTextTruncated(_prizeInfo, bountyText);
        }
        else
        {
            if (_info != null && (_info.multiday_step == DayStage.day_1_first || _info.multiday_step == DayStage.day_final))
                UiTextHelpers.SetTextTruncated(_prizeInfo, NumberFormatting.FormatClubChip(_tourData.ClubNo, _prize == null ? 0 : _prize.total_prize_amount + _prize.total_bounty_chip, ScalingMode.Auto));
            else
                UiTextHelpers.SetTextTruncated(_prizeInfo, string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_level"), multidayBlindLevel));
        }

        // 종료 시간
        TimerState eState = _info == null ? TimerState.none : _info.lr_state;
        // During late registration (time or standby), shows a countdown in white. Otherwise shows
        // the average stack in cyan.
        if (eState == TimerState.time || eState == TimerState.standby)
        {

            long lr_end_time = _info == null ? 0 : _info.lr_end_time;
            // In the time state, this is the seconds from now until lr_end_time after
            // Unix-to-local conversion; 90 seconds ahead gives 90. In standby, lr_end_time is used
            // as a duration directly.
            long showTime = eState == TimerState.time ? TimeHelpers.SecondsBetween(System.DateTime.Now, TimeHelpers.UnixToLocalDate(lr_end_time, true)) : lr_end_time;

            _lrTitle.text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_status_lr");
            _lrInfo.text = TimeHelpers.FormatHoursMinutesSeconds(showTime);
            _lrInfo.color = NumberFormatting.ParseHexColor("#FFFFFF", "#000000FF");
        }
        else
        {
            _lrTitle.text = Singleton2<LocalizationManager>.Instance.Translate("label_avg_stack");
            _lrInfo.text = _stack != null ? NumberFormatting.FormatChipsForMode(true, _tourData.ClubNo, _stack.average) : "";
            _lrInfo.color = NumberFormatting.ParseHexColor("#49CBE2", "#000000FF");
        }

        // 탈락까지
        _remainTitle.text = Singleton2<LocalizationManager>.Instance.Translate("label_player_left");
        // Shows "-" when no players registered, including when player info is missing, whatever
        // the remaining count is.
        _remainInfo.text = reg_players == 0 ? "-" : NumberFormatting.FormatGrouped(back_players);
        _stackLargest.text = _stack != null ? NumberFormatting.FormatChipsForMode(true, _tourData.ClubNo, _stack.max) : "";
        _stackAverage.text = _stack != null ? NumberFormatting.FormatChipsForMode(true, _tourData.ClubNo, _stack.average) : "";
        _stackSmallest.text = _stack != null ? NumberFormatting.FormatChipsForMode(true, _tourData.ClubNo, _stack.min) : "";
        // Rich-text markup colors the remaining count ahead of the registered count.
        _playersLeft.text = _player == null ? "" : string.Format("<color=\"#FFD65A\">{0}</color> / {1}", NumberFormatting.FormatGrouped(_player.remain_players), NumberFormatting.FormatGrouped(_player.reg_players));
        // Defaults to the paid rank count. The switch overrides it on multiday days: day 2 passes
        // 3 to the next-day label, and day 4 uses the final label, which takes no argument.
        _placesPaid.text = _prize == null ? "" : NumberFormatting.FormatGrouped(_prize.itm_rank);
        switch (maxDayCount)
        {
            case 1:
            case 2:
            case 3:
                _placesPaid.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_multi_itm"), maxDayCount + 1);
                break;
            case 4:
                _placesPaid.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_multi_itm_final"));
                break;
        }
        // Rank 0, which includes missing rank info, shows "-".
        _myRank.text = rank == 0 ? "-" : NumberFormatting.FormatNumberWithSuffix(rank);

        // Club SNG tables list up to three rank prizes. A row is shown only if top_3_prizes yields
        // that index, and _prizeCount counts the rows shown. For example, two entries give a count
        // of 2, so the expanded panel is two prize rows taller than base.
        if (_tourData.ClubNo != 0 && PokerGameExtensions.IsSngTable(_tourData.SiNo))
        {
            _prizeCount = 0;
            if (_prize == null)
            {
                _prize1Obj.SetActive(false);
                _prize2Obj.SetActive(false);
                _prize3Obj.SetActive(false);
            }
            else
            {
                _prize1Title.text = string.Format("{0}{1} {2}", NumberFormatting.FormatGrouped(1), NumberFormatting.GetOrdinalSuffixForInt(1), Singleton2<LocalizationManager>.Instance.Translate("label_prize"));
                _prize2Title.text = string.Format("{0}{1} {2}", NumberFormatting.FormatGrouped(2), NumberFormatting.GetOrdinalSuffixForInt(2), Singleton2<LocalizationManager>.Instance.Translate("label_prize"));
                _prize3Title.text = string.Format("{0}{1} {2}", NumberFormatting.FormatGrouped(3), NumberFormatting.GetOrdinalSuffixForInt(3), Singleton2<LocalizationManager>.Instance.Translate("label_prize"));

                // Index 0 is first place, 1 second and 2 third. The titles are already written
                // even when a row then stays hidden.
                if (_prize.top_3_prizes.iTryGetValue(0, out PokerMessages.P_Rank_Prize _1st))
                {
                    _prizeCount++;
                    _prize1Obj.SetActive(true);
                    UiTextHelpers.SetTextTruncated(_prize1Value, _tourData.FormatRankPrize(_1st));
                }
                else
                {
                    _prize1Obj.SetActive(false);
                }

                if (_prize.top_3_prizes.iTryGetValue(1, out PokerMessages.P_Rank_Prize _2nd))
                {
                    _prizeCount++;
                    _prize2Obj.SetActive(true);
                    UiTextHelpers.SetTextTruncated(_prize2Value, _tourData.FormatRankPrize(_2nd));
                }
                else
                {
                    _prize2Obj.SetActive(false);
                }

                if (_prize.top_3_prizes.iTryGetValue(2, out PokerMessages.P_Rank_Prize _3rd))
                {
                    _prizeCount++;
                    _prize3Obj.SetActive(true);
                    UiTextHelpers.SetTextTruncated(_prize3Value, _tourData.FormatRankPrize(_3rd));
                }
                else
                {
                    _prize3Obj.SetActive(false);
                }
            }
        }
        else if (maxDayCount != 0 && maxDayCount != 5)
        {
            _prizeCount = 3;
            _prize1Obj.SetActive(false);
            _prize2Obj.SetActive(false);
            _prize3Obj.SetActive(false);

            string txt = string.Empty;
            // bounty_ty 0 selects the non-bounty wording, and multiday_next_final_step selects the
            // variant for a final next day.
            if (_info.bounty_ty == 0)
            {
                txt = _info.multiday_next_final_step ? Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_prize_info_final") : Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_prize_info");
            }
            else
            {
                txt = _info.multiday_next_final_step ? Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_prize_info_bounty_final") : Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_prize_info_bounty");
            }

            // The format arguments are the current day, the auto-payout type as an int, the end
            // blind level, and the next day number.
            _prizeMultiDay.text = string.Format(txt, maxDayCount, (int)_info.auto_payout_ty, multidayBlindLevel, maxDayCount + 1);
        }
        else
        {
            // Default layout with three rows: total prize, first-place prize, and player prize
            // text.
            _prizeCount = 3;
            _prize1Obj.SetActive(true);
            _prize2Obj.SetActive(true);
            _prize3Obj.SetActive(true);
            _prize1Title.text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_total_prize");
            _prize2Title.text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_1st_prize");
            _prize3Title.text = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_next_prize");

            UiTextHelpers.SetTextTruncated(_prize1Value, _tourData.Tournament.BuildTotalPrizeText());

            // Without prize info or a first-place entry, the second value is cleared rather than
            // left stale.
            if (_prize != null && _prize.top_3_prizes.iTryGetValue(0, out PokerMessages.P_Rank_Prize rankPrize))
                UiTextHelpers.SetTextTruncated(_prize2Value, _tourData.FormatRankPrize(rankPrize));
            else
                _prize2Value.text = string.Empty;

            UiTextHelpers.SetTextTruncated(_prize3Value, _tourData.Tournament.BuildPlayerPrizeText());
        }

        // Blinds
        string levelText = _tourData.Tournament.CurrentLevel == 0 ? "" : string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_level"), _tourData.Tournament.CurrentLevel);
        // When CurrentLevel is 0, both level labels get empty text.
        _level.text = levelText;
        _levelTitle.text = levelText;
        string timeText = "";

        // 시간 처리
        if (_info != null && _tourLevel != null)
        {
            // A positive StopBlindsTime is shown as-is. Otherwise the text counts down to
            // CurrentBlindsTime converted from Unix time. The text stays empty when info or level
            // info is missing.
            var _time = _tourData.Tournament.CurrentBlindsTime;
            if (_tourData.Tournament.StopBlindsTime > 0)
            {
                timeText = TimeHelpers.FormatMinutesColonSeconds(_tourData.Tournament.StopBlindsTime, false);
            }
            else
            {
                var endTime = TimeHelpers.SecondsBetween(System.DateTime.Now, TimeHelpers.UnixToLocalDate(_time, true));
                timeText = TimeHelpers.FormatMinutesColonSeconds(endTime, false);
            }
        }

        _levelInfo.text = timeText;
        _levelTime.text = timeText;
        // The tournament-or-SNG flag and club number decide how blinds and ante are formatted.
        _curBlinds.text = NumberFormatting.FormatBlindAnte(PokerGameExtensions.IsTournamentOrSng(_tourData.SiNo), _tourData.ClubNo, _tourData.SB, _tourData.BB, _tourData.Ante, _tourData.SiNo);

        // On a multiday day whose current level equals the end blind level, there is no next
        // level. The next-blinds text shows the final-blind label with the day count, and its
        // title is hidden.
        if (maxDayCount != 0 && _tourData.Tournament.CurrentLevel == multidayBlindLevel)
        {
            _nextTitle.gameObject.SetActive(false);
            _nextBlinds.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_final_blind"), maxDayCount);
        }
        else
        {
            _nextTitle.gameObject.SetActive(true);
            _nextBlinds.text = NumberFormatting.FormatBlindAnte(PokerGameExtensions.IsTournamentOrSng(_tourData.SiNo), _tourData.ClubNo, _tourData.Tournament.NextSB, _tourData.Tournament.NextBB, _tourData.Tournament.NextAnte, _tourData.SiNo);
        }

        // The next-break text is empty when breaks are off, shows the in-progress label during a
        // break, and otherwise counts down to break_time_sv_time.
        if (_info != null && _tourLevel != null)
        {
            if (_info.break_time_yn == false)
            {
                _nextBreak.text = "";
            }
            else if (_tourLevel.curr_break_time_in_yn == true)
            {
                _nextBreak.text = Singleton2<LocalizationManager>.Instance.Translate("label_break_progress");
            }
            else
            {
                var time = TimeHelpers.SecondsBetween(System.DateTime.Now, TimeHelpers.UnixToLocalDate(_tourLevel.break_time_sv_time, true));
                string timeText2 = TimeHelpers.FormatMinutesColonSeconds(time, false);
                _nextBreak.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_mtt_info_next_break"), timeText2);
            }
        }
    }

    /// <summary>
    /// On first open, the detail rect is set to the compact size before it is activated, so the
    /// grow animation starts from the compact size. If it is re-entered while shrinking, the killed
    /// shrink never fires its callback, so the rect grows again from its current size.
    /// </summary>
    private void ShowDetailPanel()
    {
        DOTween.Kill(_detailRectTrasform);
        _simpleObj.SetActive(false);
        if (_detailObj.activeSelf == false)
        {
            _detailRectTrasform.sizeDelta = _simpleRectTransform.sizeDelta;
            _detailObj.SetActive(true);
        }
        // Animates to the height from _detailRectY_Base and _prizeCount over 0.4s with an ease-out
        // curve.
        _detailRectTrasform.DOSizeDelta(
                endValue: new Vector2(_detailRectX, _detailRectY_Base + (_prizeCount * _detailRectY_PrizeWeight)),
                duration: 0.4f).SetEase(Ease.OutCubic);

    }

    /// <summary>
    /// Forwards to HideDetailPanel with no further checks.
    /// </summary>
    public void OnMouseExit()
    {
        HideDetailPanel();
    }

    /// <summary>
    /// Forwards to ShowDetailPanel. The expanded height uses whatever _prizeCount the last SetDisp
    /// stored.
    /// </summary>
    public void OnMouseEnter()
    {
        ShowDetailPanel();
    }

    /// <summary>
    /// Runs only when the shrink tween completes. Killing the tween first skips this, leaving the
    /// detail object active.
    /// </summary>
    void OnHideDetailDoneCallBack()
    {
        _detailObj.SetActive(false);
        _simpleObj.SetActive(true);
    }
}

/*
 * Shows one table notice at a time, chosen from the NoticeKind flags held in _noticeType. Public
 * setters add or clear flags and then call UpdateMsg. UpdateMsg picks the highest-priority flag
 * through GetNoticeType, fades out the previous notice and, when a flag is still set, fades in
 * with ShowMsg. ShowMsg either writes the text once or starts a coroutine that refreshes it every
 * 0.1 s or after a delay. Each coroutine clears its own flag and calls UpdateMsg again, so the
 * next waiting notice appears. _currentNoticeType records what is on screen, so repeated calls
 * that yield the same kind leave a running coroutine alone.
 */
using System;
using System.Collections;
using DG.Tweening;
using RALVEREL.Addon.DoTween;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    /// <summary>
    /// 테이블 공지 컨트롤러
    /// </summary>
    public class TableNoticeController : MonoBehaviour
    {
        /// <summary>
        /// 공지 유형
        /// </summary>
        [Flags]
        public enum NoticeKind
        {
            /// <summary>
            /// 공지 없음
            /// </summary>
            None = 0,
            /// <summary>
            /// 브레이크 시간
            /// </summary>
            BreakTime = 1 << 0,
            /// <summary>
            /// 핸드포핸드 시작
            /// </summary>
            HandForHandStart = 1 << 1,
            /// <summary>
            /// 핸드포핸드 종료
            /// </summary>
            HandForHandEnd = 1 << 2,
            /// <summary>
            /// 스탠바이 시작 전 대기
            /// </summary>
            StandByStop = 1 << 3,
            /// <summary>
            /// 스탠바이 대기
            /// </summary>
            StandByStart = 1 << 4,
            /// <summary>
            /// 스탠바이 종료
            /// </summary>
            StandByEnd = 1 << 5,
            /// <summary>
            /// 블라인드 레벨 업
            /// </summary>
            BlindLevelUp = 1 << 6,
            /// <summary>
            /// 멀티데이 토너먼트 종료
            /// </summary>
            MultiDayEnd = 1 << 7,
        }

        /// <summary>
        /// 메시지 박스.
        /// </summary>
        [SerializeField]
        private Text _msgText;

        /// <summary>
        /// 블라인드가 변경되었을때 블라인드 정보를 보여주는 시간.
        /// </summary>
        [SerializeField]
        private float _showBlindLvUpDuration = 0;

        /// <summary>
        /// Red Warning Tweener
        /// </summary>
        [SerializeField]
        private CanvasGroupFadeTweener _tweener;

        /// <summary>
        /// 홀덤 테이블 게임 오브젝트.
        /// </summary>
        public HoldemGameTable _table = null;

        /// <summary>
        /// UI 제어를 위한 코루틴 객체.
        /// </summary>
        private Coroutine _coroutine = null;

        /// <summary>
        /// Target time of the standby countdown. DateTime.MinValue means no target is set.
        /// </summary>
        private DateTime _standByTime = DateTime.MinValue;

        /// <summary>
        /// End time of the break. DateTime.MinValue means the end is not known yet, and in that
        /// state Co_UpdateBreakTime shows the pre-break text.
        /// </summary>
        private DateTime _breakTime = DateTime.MinValue;

        /// <summary>
        /// 공지 설정
        /// </summary>
        /// <param name="noticeType">공지 유형</param>
        /// <param name="time">시간</param>
        public void SetNoticeType(NoticeKind noticeType, DateTime time)
        {
            // Only the first matching branch runs. A value with several bits set is handled by its
            // earliest branch alone, in the order standby, break, hand-for-hand end, hand-for-hand
            // start, blind, multi-day.
            if ((noticeType & (NoticeKind.StandByStop | NoticeKind.StandByStart | NoticeKind.StandByEnd)) != 0)
            {
                _standByTime = time;
                var type = NoticeType;

                // 스탠바이 차례대로 노출 위해 초기화
                type &= ~NoticeKind.StandByStop;
                type &= ~NoticeKind.StandByStart;
                type &= ~NoticeKind.StandByEnd;
                // The three standby states exclude each other. For example, pending
                // BreakTime|StandByStop plus StandByEnd gives BreakTime|StandByEnd.
                type |= noticeType;
                NoticeType = type;
            }
            else if ((noticeType & NoticeKind.BreakTime) > 0)
            {
                _breakTime = time;
                NoticeType |= noticeType;
            }
            else if ((noticeType & NoticeKind.HandForHandEnd) > 0)
            {
                // HandForHandEnd is never stored as a flag. It only removes HandForHandStart, so
                // UpdateMsg then shows the next waiting kind.
                NoticeType &= ~NoticeKind.HandForHandStart;
            }
            else if ((noticeType & NoticeKind.HandForHandStart) > 0)
            {
                NoticeType |= noticeType;
            }
            // 블라인드 변경은 브레이크타임(종료) 이후 표시
            else if ((noticeType & NoticeKind.BlindLevelUp) > 0)
            {
                NoticeType |= noticeType;
            }
            // 멀티데이 토너먼트 종료 이벤트
            else if ((noticeType & NoticeKind.MultiDayEnd) > 0)
            {
                NoticeType |= noticeType;
            }

            // Runs even when no branch matched (for example None), which still lets an expired
            // break be dropped.
            UpdateMsg();
        }

        /// <summary>
        /// 현재 노티스 타입.
        /// </summary>
        private NoticeKind _noticeType = NoticeKind.None;

        /// <summary>
        /// 가장 최근에 출력된 공지 유형
        /// </summary>
        private NoticeKind _currentNoticeType = NoticeKind.None;

        /// <summary>
        /// 레벨 노티스 정보.
        /// </summary>

        private TableTypeId _siNo;
        private int _clubNo;

        /// <summary>
        /// The previous big blind stays 0 until the first SetNoticeTypeBlindLvUp call, so that
        /// first call stores values without raising a notice.
        /// </summary>
        private long _bb = 0;

        private long _sb = 0;

        private long _ante = 0;

        /// <summary>
        /// When _currentLv equals a nonzero _endLv, Co_BlindLevelUp appends the last-blind message.
        /// </summary>
        private int _currentLv = 0;
        private int _endLv = 0;

        private int _multiDay = 0;

        /// <summary>
        /// 게임키.
        /// </summary>
        private long _gcKey = 0;

        #region Initialize

        /// <summary>
        /// 초기화.
        /// </summary>
        /// <param name="table">홀덤 테이블 게임 오브젝트.</param>
        public void Initialize(HoldemGameTable table)
        {
            _table = table;
        }

        #endregion

        /// <summary>
        /// Drops BlindLevelUp first because Clear returns early while that flag is set. Without
        /// this, disabling the table would leave every flag and the routine in place.
        /// </summary>
        private void OnDisable()
        {
            NoticeType &= ~NoticeKind.BlindLevelUp;
            Clear();
        }

        private void UpdateMsg()
        {
            // 브레이크 타임 해제
            if (_breakTime != DateTime.MinValue && _breakTime < DateTime.Now)
            {
                _breakTime = DateTime.MinValue;
                NoticeType &= ~NoticeKind.BreakTime;
            }

            // 공지 변경 없으면 리턴
            if (GetNoticeType() == _currentNoticeType)
                return;
            // Reached only when the kind to show has changed: stops the running routine, marks
            // nothing as shown and fades the old notice out.
            ResetCoroutine();

            // 공지 없으면 리턴
            if (NoticeType == NoticeKind.None)
                return;

            // ShowMsg is passed as the fade-in callback, so the text and any coroutine are set up
            // through the tweener rather than directly here.
            _tweener.PlayFadeIn(() => ShowMsg());
        }

        /// <summary>
        /// Shows whatever GetNoticeType picks at call time and records it in _currentNoticeType, so
        /// later UpdateMsg calls can skip a redraw.
        /// </summary>
        private void ShowMsg()
        {
            var noticeType = GetNoticeType();
            switch (noticeType)
            {
                case NoticeKind.None:
                case NoticeKind.HandForHandEnd:
                    break;
                case NoticeKind.BreakTime:
                    _coroutine = StartCoroutine(Co_UpdateBreakTime());
                    break;
                case NoticeKind.HandForHandStart:
                    var text = Singleton2<LocalizationManager>.Instance.Translate("msg_hand_for_hand");
                    // 현상금이 있을 경우, 메시지 추가
                    if (UnityExtensions.IsValid(_table))
                    {
                        var viewModel = _table.ViewModel;
                        if (viewModel != null && (CountryGroup)viewModel.Tournament.Bounty != 0
                            && viewModel.Tournament.IsBountyActivated == false)
                        {
                            text += $"\n\n<color=#F4D938>{string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_hfh_bounty"), NumberFormatting.FormatSignedChips(viewModel.Tournament.BountyChip, true, ScalingMode.NotScaled))}</color>";
                        }
                    }

                    _msgText.text = text;
                    break;
                case NoticeKind.StandByStop:
                    _coroutine = StartCoroutine(Co_UpdateStandByStop());
                    break;
                case NoticeKind.StandByStart:
                    // StandByStart reuses the StandByStop routine; both count down to
                    // _standByTime.
                    _coroutine = StartCoroutine(Co_UpdateStandByStop());
                    break;
                case NoticeKind.StandByEnd:
                    _coroutine = StartCoroutine(Co_UpdateStandByEnd());
                    break;
                case NoticeKind.BlindLevelUp:
                    _coroutine = StartCoroutine(Co_BlindLevelUp());
                    break;
                case NoticeKind.MultiDayEnd:
                    // The text is set once with no coroutine. It stays until a flag change makes
                    // UpdateMsg pick another kind, for example SetHandForHandEnd clearing
                    // MultiDayEnd.
                    _msgText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_mtt_end"), _multiDay);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            _currentNoticeType = noticeType;
        }

        /// <summary>
        /// 블라인드 레벨 업 시 노티스 노출
        /// </summary>
        public void SetNoticeTypeBlindLvUp(TableTypeId siNo, int clubNo, long sb, long bb, long ante, int multiDay, int endLevel, int currentLevel)
        {
            bool midLevel = _bb < bb && _bb != 0;

            _siNo = siNo;
            _clubNo = clubNo;
            _sb = sb;
            _bb = bb;
            _ante = ante;

            _endLv = endLevel;
            _multiDay = multiDay;
            _currentLv = currentLevel;

            if (midLevel)
                SetNoticeType(NoticeKind.BlindLevelUp, DateTime.MinValue);
        }

        /// <summary>
        /// 멀티데이 토너먼트 종료 타입 세팅
        /// </summary>
        /// <param name="multiDay"></param>
        public void SetMultiDayEnd(int multiDay)
        {
            _multiDay = multiDay;
            SetNoticeType(NoticeKind.MultiDayEnd, DateTime.MinValue);
        }

        private IEnumerator Co_BlindLevelUp()
        {
            // Short-deck tables use label_blind_up_sixplus with big blind and ante only; other
            // tables also include the small blind. Every amount is formatted according to
            // tournament-or-SNG mode and the club number.
            var blindLevelUpMsg = !PokerGameExtensions.IsShortDeckTable(_siNo) ?
                string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_blind_up"),
                    NumberFormatting.FormatChipsForMode(PokerGameExtensions.IsTournamentOrSng(_siNo), _clubNo, _sb), NumberFormatting.FormatChipsForMode(PokerGameExtensions.IsTournamentOrSng(_siNo), _clubNo, _bb), NumberFormatting.FormatChipsForMode(PokerGameExtensions.IsTournamentOrSng(_siNo), _clubNo, _ante))
                : string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_blind_up_sixplus"),
                     NumberFormatting.FormatChipsForMode(PokerGameExtensions.IsTournamentOrSng(_siNo), _clubNo, _bb), NumberFormatting.FormatChipsForMode(PokerGameExtensions.IsTournamentOrSng(_siNo), _clubNo, _ante));

            // Appends the last-blind message only when an end level is set and the current level
            // equals it, e.g. _endLv 20 and _currentLv 20.
            if (_endLv == 0 || _endLv != _currentLv)
                _msgText.text = blindLevelUpMsg;
            else
                _msgText.text = $"{blindLevelUpMsg}{"\n\n"}{string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_last_blind_info"), _multiDay)}";

            // Holds the text for _showBlindLvUpDuration seconds, then drops the flag so UpdateMsg
            // can move on to the next waiting kind.
            yield return WaitForSecondsCache.GetWaitForSeconds(_showBlindLvUpDuration);

            NoticeType &= ~NoticeKind.BlindLevelUp;
            UpdateMsg();
        }

        /// <summary>
        /// 브레이크 타임 UI 루틴.
        /// </summary>
        private IEnumerator Co_UpdateBreakTime()
        {
            // Polls every 0.1 s while BreakTime stays set. The loop ends when the countdown
            // reaches zero or when another path clears the flag.
            while ((NoticeType & NoticeKind.BreakTime) > 0)
            {
                if (_breakTime == DateTime.MinValue)
                {
                    _msgText.text = Singleton2<LocalizationManager>.Instance.Translate("msg_pre_break");
                    yield return WaitForSecondsCache.GetWaitForSeconds(0.1f);
                    continue;
                }

                // A result of zero or less ends the break.
                var rest = TimeHelpers.WholeSecondsUntil(_breakTime);
                if (rest <= 0)
                    break;
                var str = TimeHelpers.FormatMinutesColonSeconds(rest);
                _msgText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_break"), str);
                yield return WaitForSecondsCache.GetWaitForSeconds(0.1f);
            }

            // After the break, restarts the standby countdown if its target still lies in the
            // future. A target that has already passed is discarded.
            _breakTime = DateTime.MinValue;
            NoticeType &= ~NoticeKind.BreakTime;

            if (_standByTime != DateTime.MinValue)
            {
                if (_standByTime > DateTime.Now)
                    SetNoticeType(NoticeKind.StandByStop, _standByTime);
                else
                {
                    _standByTime = DateTime.MinValue;
                    UpdateMsg();
                }
            }
            else
                UpdateMsg();
        }

        /// <summary>
        /// 스탠바이 대기 UI 루틴
        /// </summary>
        private IEnumerator Co_UpdateStandByStop()
        {
            // Ticks every 0.1 s. Once the target time passes, UpdateStandByStart swaps the flags
            // to StandByEnd, which ends this loop.
            while ((NoticeType & (NoticeKind.StandByStop | NoticeKind.StandByStart)) > 0)
            {
                UpdateStandByStart(_standByTime);
                yield return WaitForSecondsCache.GetWaitForSeconds(0.1f);
            }
        }

        /// <summary>
        /// 스탠바이 종료 UI 루틴
        /// </summary>
        private IEnumerator Co_UpdateStandByEnd()
        {
            // Clearing the target keeps Co_UpdateBreakTime from restarting the countdown. The
            // resume text then shows for 3 s before StandByEnd is dropped.
            _standByTime = DateTime.MinValue;
            _msgText.text = Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_standby_resume");
            yield return WaitForSecondsCache.GetWaitForSeconds(3f);

            NoticeType &= ~NoticeKind.StandByEnd;
            UpdateMsg();
        }

        /// <summary>
        /// While any standby state is pending, this is handled as a standby end instead. Otherwise
        /// it clears HandForHandStart and MultiDayEnd.
        /// </summary>
        public void SetHandForHandEnd()
        {
            // 스탠바이 카운트다운 동작 시 핸드포핸드 종료 처리
            if ((NoticeType & (NoticeKind.StandByStop | NoticeKind.StandByStart | NoticeKind.StandByEnd)) > 0)
            {
                SetNoticeType(NoticeKind.StandByEnd, DateTime.MinValue);
                return;
            }

            NoticeType &= ~NoticeKind.MultiDayEnd;
            NoticeType &= ~NoticeKind.HandForHandStart;
            UpdateMsg();
        }

        /// <summary>
        /// 스탠바이 카운드 다운 UI 업데이트
        /// </summary>
        private void UpdateStandByStart(DateTime time)
        {
            TimeSpan timeSpan = time - DateTime.Now;

            if (timeSpan.TotalSeconds <= 0)
            {
                // At or past the target, this switches to StandByEnd. The UpdateMsg inside
                // SetNoticeType then stops this routine through ResetCoroutine.
                SetNoticeType(NoticeKind.StandByEnd, DateTime.MinValue);
                return;
            }

            _msgText.text = string.Format(Singleton2<LocalizationManager>.Instance.Translate("msg_mtt_standby"),
                TimeHelpers.FormatHoursMinutesSeconds((long)(timeSpan.TotalSeconds + 0.99)));
        }

        /// <summary>
        /// Reduces the flags to one kind in fixed priority: StandByStart, StandByStop, StandByEnd,
        /// BreakTime, HandForHandStart, BlindLevelUp, MultiDayEnd. For example,
        /// BreakTime|BlindLevelUp yields BreakTime, so the blind notice waits until the break flag
        /// is cleared.
        /// </summary>
        private NoticeKind GetNoticeType()
        {
            NoticeKind noticeType = NoticeKind.None;

            if ((NoticeType & NoticeKind.StandByStart) > 0)
                noticeType = NoticeKind.StandByStart;
            else if ((NoticeType & NoticeKind.StandByStop) > 0)
                noticeType = NoticeKind.StandByStop;
            else if ((NoticeType & NoticeKind.StandByEnd) > 0)
                noticeType = NoticeKind.StandByEnd;
            else if ((NoticeType & NoticeKind.BreakTime) > 0)
                noticeType = NoticeKind.BreakTime;
            else if ((NoticeType & NoticeKind.HandForHandStart) > 0)
                noticeType = NoticeKind.HandForHandStart;
            else if ((NoticeType & NoticeKind.BlindLevelUp) > 0)
                noticeType = NoticeKind.BlindLevelUp;
            else if ((NoticeType & NoticeKind.MultiDayEnd) > 0)
                noticeType = NoticeKind.MultiDayEnd;
            return noticeType;
        }

        /// <summary>
        /// The setter only stores a changed value and does nothing else. Assigning it never
        /// refreshes the display, so callers must call UpdateMsg themselves.
        /// </summary>
        private NoticeKind NoticeType
        {
            get { return _noticeType; }
            set
            {
                if (_noticeType == value)
                    return;

                _noticeType = value;
            }
        }

        private void ResetCoroutine()
        {
            if (_coroutine != null)
            {
                // StopAllCoroutines halts every coroutine on this component, not only _coroutine.
                // It is skipped when _coroutine is null, as after HandForHandStart or MultiDayEnd,
                // which start no coroutine.
                StopAllCoroutines();
                _coroutine = null;
            }

            _currentNoticeType = NoticeKind.None;
            _tweener.FadeOutThenHide();
        }

        public void Clear()
        {
            // A pending blind level notice prevents clearing, so a clear during it keeps all
            // flags and the routine.
            if ((NoticeType & NoticeKind.BlindLevelUp) > 0)
                return;
            // Unlike ResetCoroutine, this wipes every pending flag and hides the notice at once
            // through SnapToHidden instead of fading it out.
            NoticeType = NoticeKind.None;
            _currentNoticeType = NoticeKind.None;
            if (_coroutine != null)
            {
                StopAllCoroutines();
                _coroutine = null;
            }

            _tweener.SnapToHidden(true);
        }
    }
}

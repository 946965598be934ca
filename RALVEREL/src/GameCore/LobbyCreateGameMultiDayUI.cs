/*
 * Keeps one MultiDayModel per tournament day and mirrors them onto MultiDayView components at
 * matching indexes. InitData must run first: it creates the first two days and binds them to the
 * first two views. Every input change, added day or deleted day then goes through UpdateView.
 * UpdateView re-chains blind levels from day to day, works out each later day's earliest allowed
 * start from the day before it, and adds or removes one view to match the model count. CheckOption
 * validates the days, and SetOption writes them into a club MTT option packet.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;


namespace RALVEREL
{
    public class LobbyCreateGameMultiDayUI : MonoBehaviour
    {
        /// <summary>
        /// Set in the inspector, and it needs at least two entries because InitData writes to
        /// indexes 0 and 1; entry i always displays _models[i].
        /// </summary>
        [SerializeField] private List<MultiDayView> _dayViews;
        [SerializeField] private GameObject _dayViewPrefab;
        [SerializeField] private Button _addSessionButton;
        [SerializeField] private Transform _addDayParent;
        
        /// <summary>
        /// Minutes per blind level, used by UpdateView to work out how long the previous day runs.
        /// </summary>
        private int _blindIntervalMinute = 10;
        private int _maxBlindLv;
        private bool _isBreakTime;
        private int _payoutValue;
        private List<MultiDayModel> _models = new List<MultiDayModel>();


        private RectTransform _rectTransform => transform as RectTransform;

        /// <summary>
        /// Setting this reruns UpdateView so that every later day's MinStartTime is recalculated.
        /// </summary>
        public int BlindIntervalMinute
        {
            get => _blindIntervalMinute;
            set
            {
                _blindIntervalMinute = value;
                UpdateView();
            }
        }

        public bool IsBreakTime
        {
            get => _isBreakTime;
            set
            {
                _isBreakTime = value;
                UpdateView();
            }
        }

        private void Start()
        {
            _addSessionButton.onClick.AddListener(OnClickAddDay);
        }

        public void SetMaxBlindLv(int maxBlindLv)
        {
            _maxBlindLv = maxBlindLv;
            for (int i = 0; i < _models.Count; i++)
            {
                // Day 1 is capped at half the maximum level using integer division, so 15 gives 7;
                // every other day may reach the full maximum.
                _models[i].MaxBlindLv = i == 0 ? _maxBlindLv / 2 : _maxBlindLv;
            }
            UpdateView();
        }

        public void SetPayOut(int payout)
        {
            _payoutValue = payout;
            UpdateView();
        }

        public void InitData(int maxBlindLv, int payout)
        {
            _models.Clear();

            _maxBlindLv = maxBlindLv;
            _payoutValue = payout;
            // DateTime.MinValue marks a start time not yet chosen, and CheckOption rejects it.
            MultiDayModel model1 = new MultiDayModel
            {
                Day = 1,
                IsFinalDay = false,
                MinBlindLv = 2,
                MaxBlindLv = (_maxBlindLv / 2),
                SelectBlindLv = 2,
                StartTimes = new List<DateTime> { DateTime.MinValue }
            };

            _models.Add(model1);
            _dayViews[0].SetModel(model1);
            _dayViews[0].SetActionUpdateUI(UpdateView);
            _dayViews[0].SetActionDeleteDay(DeleteDay);

            MultiDayModel model2 = new MultiDayModel
            {
                Day = 2,
                IsFinalDay = true,
                MinBlindLv = 3,
                MaxBlindLv = (_maxBlindLv),
                SelectBlindLv = 3,
                StartTimes = new List<DateTime> { DateTime.MinValue }
            };
            _models.Add(model2);
            _dayViews[1].SetModel(model2);
            _dayViews[1].SetActionUpdateUI(UpdateView);
            _dayViews[1].SetActionDeleteDay(DeleteDay);

            UpdateView();
        }

        public void SetOption(ClubPackets._s_club_mtt_option option)
        {
            // Day 1 sends its chosen end level and all of its start times as Unix seconds.
            option.multiday_day1_end_blind_level = _models[0].SelectBlindLv;
            option.multiday_day1_start_dt_list = _models[0].StartTimes.Select(t => TimeHelpers.ToUnixSeconds(t, false)).ToList();

            option.multiday_day2_more_list = new List<PokerPackets2.P_Multiday_Day2_More>();
            // Each later day sends only its first start time, and the final day sends end level 0.
            for (int i = 1; i < _models.Count; i++)
            {
                option.multiday_day2_more_list.Add(new PokerPackets2.P_Multiday_Day2_More
                {
                    end_blind_level = (_models[i].IsFinalDay ? 0 : _models[i].SelectBlindLv),
                    start_dt = TimeHelpers.ToUnixSeconds(_models[i].StartTimes[0], false)
                });
            }
        }

        public bool CheckOption(ClubPackets._s_club_mtt_option option)
        {
            // Fails if any day-1 start time, or the first start time of any day, is still unset.
            if (_models[0].StartTimes.Count(x => x.Equals(DateTime.MinValue)) > 0 || _models.Count(x => x.StartTimes[0].Equals(DateTime.MinValue)) > 0)
            {
                Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-2206"), MessageBoxKind.Warning, -1L);
                return false;
            }
            // check duplicate
            for (int i = 1; i < _models.Count - 1; i++)
            {
                // The loop runs from the second day and stops before the last, so the final day is
                // never compared. Because UpdateView keeps each day at least one level above the
                // day before unless capped at _maxBlindLv, a match only happens at the cap.
                if (_models[i].SelectBlindLv == _models[i - 1].SelectBlindLv)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("msg_multi_day_blind_check"), MessageBoxKind.Warning, -1L);
                    return false;
                }
            }

            // check reverse start time
            List<DateTime> startTimes = _models[0].StartTimes;
            // Day 1's start times must not decrease; equal neighbours pass.
            for (int i = 1; i < startTimes.Count; i++)
            {
                if (startTimes[i - 1] > startTimes[i])
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-200795"), MessageBoxKind.Warning, -1L);
                    return false;
                }
            }

            //minimum time
            for (int i = 1; i < _models.Count; i++)
            {
                // Only the first start time of each later day is checked against the minimum
                // computed in UpdateView.
                if (_models[i].StartTimes[0] < _models[i].MinStartTime)
                {
                    Singleton2<PopupManager3>.Instance.ShowPopupWithOptions(Singleton2<LocalizationManager>.Instance.Translate("-200796"), MessageBoxKind.Warning, -1L);
                    return false;
                }
            }
            return true;
        }

        public void UpdateView()
        {
            // Nothing is computed before InitData has created models.
            if (_models.Count == 0)
                return;
            
            // Each day's lowest level is one above the previous day's chosen level, capped at
            // _maxBlindLv; day 1 starts at 2.
            int minBlindLv = 2;
            for (int i = 0; i < _models.Count; i++)
            {
                _models[i].MinBlindLv = minBlindLv;
                // Clamps the chosen level into [min, max]: with min 5 and max 10, a choice of 3
                // becomes 5 and 12 becomes 10; if min exceeds max, max wins.
                _models[i].SelectBlindLv = Math.Min(_models[i].MaxBlindLv, Math.Max(_models[i].SelectBlindLv, minBlindLv));
                _models[i].PayOut = _payoutValue;
                minBlindLv = Math.Min(_maxBlindLv, _models[i].SelectBlindLv + 1);

                if (i != 0)
                {
                    // The previous day's latest start counts, since day 1 can hold several start
                    // times.
                    DateTime lastDayTime = _models[i - 1].StartTimes.Max();
                    // Counts the previous day's levels plus one and converts them to seconds: with
                    // min 2 and chosen 6 that is (6-1+1)=6 levels, times 10 minutes, giving 3600
                    // s.
                    int timeUsed = (_models[i - 1].SelectBlindLv - (_models[i - 1].MinBlindLv - 1) + 1) * BlindIntervalMinute * 60;
                    int breakTimeUsed = 0;
                    if (IsBreakTime)
                    {
                        // Adds 5 minutes for every full 55 minutes counted from the start minute:
                        // starting at minute 30 with 60 minutes used gives 90/55=1, so 300 s.
                        int duration = lastDayTime.Minute + timeUsed / 60;
                        breakTimeUsed = (duration / 55) * 5 * 60;
                    }
                    // Continuing the example, 3600+300+1800=5700 s, so the day may start at the
                    // earliest 1 h 35 min after the previous day's latest start.
                    int blindTimeUsed = timeUsed + breakTimeUsed + 30 * 60; // extra 30 minutes
                    _models[i].MinStartTime = lastDayTime.AddSeconds(blindTimeUsed);
                }
            }

            // Only one view is added or removed per call, matching the single add or delete that
            // triggers it.
            if (_models.Count != _dayViews.Count)
            {
                if (_models.Count > _dayViews.Count)
                {
                    var newMolDayView = Instantiate(_dayViewPrefab, _addDayParent);
                    // Places the new view just before the parent's last child.
                    newMolDayView.transform.SetSiblingIndex(_addDayParent.childCount - 2);
                    var multiDayView = newMolDayView.GetComponent<MultiDayView>();
                    multiDayView.SetModel(_models[_models.Count - 1]);
                    multiDayView.SetActionUpdateUI(UpdateView);
                    multiDayView.SetActionDeleteDay(DeleteDay);
                    _dayViews.Add(multiDayView);
                }
                else if (_models.Count < _dayViews.Count)
                {
                    // The last view is dropped because all views are rebound to models by index
                    // right after.
                    Destroy(_dayViews[_dayViews.Count - 1].gameObject);
                    _dayViews.RemoveAt(_dayViews.Count - 1);
                }
            }

            for (int i = 0; i < _models.Count; i++)
            {
                _dayViews[i].SetModel(_models[i]);
                _dayViews[i].UpdateView();
            }
            return;
        }

        private void OnClickAddDay()
        {
            // The current last day stops being final. The new day becomes final and starts one
            // level above it, and UpdateView then clamps its levels.
            MultiDayModel lastModel = _models[_models.Count - 1];
            lastModel.IsFinalDay = false;
            MultiDayModel newModel = new MultiDayModel
            {
                Day = lastModel.Day + 1,
                IsFinalDay = true,
                MinBlindLv = lastModel.SelectBlindLv + 1,
                MaxBlindLv = _maxBlindLv,
                SelectBlindLv = lastModel.SelectBlindLv + 1,
                StartTimes = new List<DateTime> { DateTime.MinValue }
            };
            _models.Add(newModel);
            UpdateView();
        }

        private void DeleteDay(int index)
        {
            // Day 1 can never be deleted, and an out-of-range index is ignored.
            if (index == 0 || _models.Count <= index)
            {
                return;
            }

            _models.RemoveAt(index);
            // Renumbers days from 1 and marks only the last one as final.
            for (int i = 0; i < _models.Count; i++)
            {
                _models[i].Day = i + 1;
                _models[i].IsFinalDay = i == (_models.Count - 1);
            }
            UpdateView();
        }
    }
}

/*
 * Shows a tournament payout table in a bottom popup: one column per enrollment range, each with a
 * range label and three placing percentages, for the payout type chosen with three toggles.
 * Showing the popup or switching type calls Draw, which redraws from the per-award-set cache when
 * it is complete and otherwise requests the latest payout list. The responses then come back in
 * order: the latest list yields an award_set_no for the current type, the detail response gives
 * the enrollment ranges, and one step-2 response per range gives that range's percentages. Every
 * response handler first checks that the award set still matches the current type, so late replies
 * for another type are stored but not drawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace RALVEREL
{
    public class TournamentPayOutSNGPopup : BottomPopupMonoBehaviour
    {
        [SerializeField] private GameObject _navigator;
        /// <summary>
        /// Indexed 0 to 2 by payout type in ShowPopup, so at least three toggles must be assigned.
        /// </summary>
        [SerializeField] private Toggle[] _toggles;
        [SerializeField] private Column[] _columns;
        [SerializeField] private GameObject _goWinnerTakesAll;
        /// <summary>
        /// Read from the popup parameters in ShowPopup; only the creator role turns the navigator
        /// on.
        /// </summary>
        private ViewerRole _type;

        public override PopupType2 PopupType => PopupType2.Tournament_PayOut_SNG;
        //dictionary to cache payoutdata
        private Dictionary<int, PayoutDataCache> _payoutDataCaches = new Dictionary<int, PayoutDataCache>();

        /// <summary>
        /// Holds the responses for one award_set_no, so switching back to a type whose data is
        /// complete redraws with no new requests.
        /// </summary>
        private class PayoutDataCache
        {
            public LiveTourPackets.P_Tour_Auto_Payout_Detail_RES DetailRes;

            /// <summary>
            /// Keyed by enroll_start, so a repeated step-2 response for the same range replaces the
            /// old one instead of adding a count.
            /// </summary>
            public Dictionary<int, LiveTourPackets.P_Tour_Auto_Payout_Detail_Step2_RES> Step2Reses = new Dictionary<int, LiveTourPackets.P_Tour_Auto_Payout_Detail_Step2_RES>();

            /// <summary>
            /// Complete when there is one step-2 entry per detail row, e.g. 3 detail rows with 2
            /// step-2 entries is incomplete, and the third arrival makes it complete.
            /// </summary>
            public bool IsValid => DetailRes != null && DetailRes.list.Count == Step2Reses.Values.Count;
        }

        /// <summary>
        /// Stays null until a latest-payout response arrives; Draw treats null as "nothing fetched
        /// yet" and sends the request.
        /// </summary>
        private List<ClubPackets.P_Auto_Payout_Pair> _lists;

        public enum ViewerRole
        {
            none,
            player,
            creator,
            creator_guide
        }

        /// <summary>
        /// Set by ShowPopup and OnClickType; GetCurGroup matches it against payout_ty to pick the
        /// award set.
        /// </summary>
        private ClubSngRate _payout_type;

        /// <summary>
        /// Stores the enrollment ranges for the current award set, then draws the ranges whose
        /// percentages are cached and requests step-2 data for the rest.
        /// </summary>
        public void Draw_P_Tour_Auto_Payout_Detail_RES(LiveTourPackets.P_Tour_Auto_Payout_Detail_RES sdata)
        {
            int award_set_no = GetCurGroup();

            // A detail reply for an award set other than the current type's is dropped without
            // being cached.
            if (award_set_no != sdata.award_set_no)
                return;

            // An existing entry keeps its step-2 data; only the detail response is replaced.
            if (!_payoutDataCaches.ContainsKey(sdata.award_set_no))
            {
                _payoutDataCaches.Add(sdata.award_set_no, new PayoutDataCache() { DetailRes = sdata });
            }
            else
            {
                _payoutDataCaches[sdata.award_set_no].DetailRes = sdata;
            }

            // pc.DetailRes is the same object as sdata, so the sort below also reorders the cache,
            // and column i follows it: ranges starting at 2, 6 and 10 fill columns 0, 1 and 2 as
            // 10, 6, 2.
            PayoutDataCache pc = _payoutDataCaches[sdata.award_set_no];

            //sort descending order by enroll_start
            sdata.list.Sort((a, b) => a.enroll_start <= b.enroll_start ? 1 : -1);

            // Blank every column first, so the columns stay empty until all ranges have their
            // percentages.
            _goWinnerTakesAll.SetActive(false);
            foreach (var c in _columns)
            {
                c.ResetTexts();
            }
            foreach (var pair in pc.DetailRes.list)
            {
                if (pc.Step2Reses.TryGetValue(pair.enroll_start, out LiveTourPackets.P_Tour_Auto_Payout_Detail_Step2_RES ps2))
                {
                    // Each call re-runs OnDrawList, which draws nothing until the cache is
                    // complete, so in practice the table appears on the last cached range.
                    Draw_P_Tour_Auto_Payout_Detail_Step2_RES(ps2);
                }
                else
                {
                    // The reply arrives in one of the step-2 handlers below and is added to this
                    // cache.
                    NetworkHub.Sender.GetTourAutoPayoutDetailStep2(pc.DetailRes.award_set_no, pair.enroll_start);
                }
            }
        }

        /// <summary>
        /// Sets up the role and payout type from the popup parameters, then starts drawing.
        /// </summary>
        public override bool ShowPopup()
        {
            base.ShowPopup();

            var t1 = transform.GetComponent<RectTransform>();
            if (t1 != null)
                UiTextHelpers.ResetOffsets(t1);

            _type = (ViewerRole)_vParam.GetInt("type");
            if(_type == ViewerRole.creator)
            {
                _navigator.SetActive(true);
            }
            else
            {
                _navigator.SetActive(false);
            }

            _payout_type = (ClubSngRate)_vParam.GetInt("payout_type");
            switch (_payout_type)
            {
                case ClubSngRate.club_sng_type_1:
                    // SetIsOnWithoutNotify checks the toggle without firing its value-changed
                    // callback during setup.
                    _toggles[0].SetIsOnWithoutNotify(true);
                    break;
                case ClubSngRate.club_sng_type_2:
                    _toggles[1].SetIsOnWithoutNotify(true);
                    break;
                case ClubSngRate.club_sng_type_3:
                    _toggles[2].SetIsOnWithoutNotify(true);
                    break;
                // Any other value, including none, falls back to the first type and first toggle.
                default:
                    _payout_type= ClubSngRate.club_sng_type_1;
                    _toggles[0].SetIsOnWithoutNotify(true);
                    break;
            }

            Draw();
            return true;
        }

        /// <summary>
        /// Redraws from the cache only when a latest list is known and the current type's award set
        /// has every step-2 response; otherwise it starts the request chain again.
        /// </summary>
        private void Draw()
        {
            if (_lists != null)
            {
                var award_set_no = GetCurGroup();
                _payoutDataCaches.TryGetValue(award_set_no, out PayoutDataCache pc);
                if (pc != null && pc.IsValid)
                {
                    Draw_P_Tour_Auto_Payout_Detail_RES(_payoutDataCaches[award_set_no].DetailRes);
                    return;
                }
            }

            NetworkHub.Sender.GetTourAutoPayoutLatest(true);
        }

        /// <summary>
        /// Saves the list of award sets per payout type and asks for the detail of the current
        /// type's set.
        /// </summary>
        public void Draw_P_Tour_Auto_Payout_Latest_RES(LiveTourPackets.P_Tour_Auto_Payout_Latest_RES sdata)
        {
            _lists = sdata.list;
            var award_set_no = GetCurGroup();
            // Zero means no award set matches the current type, so no detail is requested and the
            // columns keep whatever they show.
            if (award_set_no == 0)
                return;

            NetworkHub.Sender.GetTourAutoPayoutDetail(award_set_no);
        }

        public override void ClosePopup(bool ignore = false)
        {
            // Without a game object the base close is skipped and only an error is logged.
            if (gameObject == null)
            {
                Logger.LogError("TournamentPayOutPopup", $"ClosePopup - gameObject is null");
                return;
            }

            base.ClosePopup(ignore);
        }

        /// <summary>
        /// Same flow as Draw_P_Tour_Auto_Payout_Latest_RES, but the award set is picked through
        /// GetCurGroup_Player.
        /// </summary>
        public void HandleLatestPayoutResolved(LiveTourPackets.P_Tour_Auto_Payout_Latest_RES sdata)
        {
            _lists = sdata.list;
            var award_set_no = GetCurGroup_Player();
            if (award_set_no == 0)
                return;

            NetworkHub.Sender.GetTourAutoPayoutDetail(award_set_no);
        }

        /// <summary>
        /// Same flow again, with the award set picked through GetCurGroup_Creator.
        /// </summary>
        public void Draw_P_Tour_Auto_Payout_Latest_RES_Creator(LiveTourPackets.P_Tour_Auto_Payout_Latest_RES sdata)
        {
            _lists = sdata.list;
            var award_set_no = GetCurGroup_Creator();
            if (award_set_no == 0)
                return;

            NetworkHub.Sender.GetTourAutoPayoutDetail(award_set_no);
        }

        /// <summary>
        /// Returns the award_set_no of the first entry in _lists whose payout_ty equals the current
        /// type, or 0 when none matches.
        /// </summary>
        private int GetCurGroup()
        {
            var ret = 0;

            foreach (var pair in _lists)
            {
                if (_payout_type == pair.payout_ty)
                {
                    return pair.award_set_no;
                }
            }

            return ret;
        }

        private int GetCurGroup_Player()
        {
            var ret = 0;

            foreach (var pair in _lists)
            {
                if (_payout_type == pair.payout_ty)
                {
                    return pair.award_set_no;
                }
            }

            return ret;
        }

        private int GetCurGroup_Creator()
        {
            var ret = 0;

            foreach (var pair in _lists)
            {
                if (_payout_type == pair.payout_ty)
                {
                    return pair.award_set_no;
                }
            }

            return ret;
        }

        /// <summary>
        /// Returns false and leaves every column blank until each detail row has a step-2 response;
        /// otherwise fills one column per row.
        /// </summary>
        private bool OnDrawList(PayoutDataCache pc)
        {
            _goWinnerTakesAll.SetActive(false);
            foreach (var c in _columns)
            {
                c.ResetTexts();
            }

            if (!pc.IsValid)
                return false;

            // Winner-takes-all is shown when every range has exactly one payout entry, and
            // ShowLayoutThree then writes only the range labels.
            var w = pc.Step2Reses.All(x => x.Value.list.Count == 1);
            _goWinnerTakesAll.SetActive(w);
            // Row i goes to column i, so _columns needs at least as many entries as the detail
            // list has rows.
            for (int i = 0; i < pc.DetailRes.list.Count; i++)
            {
                foreach (var step2 in pc.Step2Reses.Values)
                {
                    if (pc.DetailRes.list[i].enroll_start == step2.enroll_start)
                    {
                        _columns[i].ShowLayoutThree(i, pc.DetailRes, step2, w);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Toggle index 0, 1 or 2 maps to the three payout types; any other index leaves the type
        /// as none.
        /// </summary>
        public void OnClickType(int i)
        {
            ClubSngRate payoutType = ClubSngRate.none;
            switch (i)
            {
                case 0:
                    payoutType = ClubSngRate.club_sng_type_1;
                    break;
                case 1:
                    payoutType= ClubSngRate.club_sng_type_2;
                    break;
                case 2:
                    payoutType = ClubSngRate.club_sng_type_3;
                    break;
            }

            // Clicking the type already shown does nothing, which avoids clearing the table and
            // requesting again.
            if (payoutType == _payout_type)
                return;

            _payout_type = payoutType;

            _goWinnerTakesAll.SetActive(false);
            foreach (var c in _columns)
            {
                c.ResetTexts();
            }

            // The columns are cleared before Draw, so the old type's numbers never stay on screen
            // while the new type loads.
            Draw();
        }
        /// <summary>
        /// Stores one range's percentages in the cache of its award set, then redraws if that set
        /// belongs to the current type.
        /// </summary>
        public void Draw_P_Tour_Auto_Payout_Detail_Step2_RES(LiveTourPackets.P_Tour_Auto_Payout_Detail_Step2_RES sdata)
        {
            var pc = _payoutDataCaches[sdata.award_set_no];
            if (pc == null)
                return;

            // The response is stored even when it belongs to another type, so switching to that
            // type later can use it.
            DictionaryExtensions.AddOrUpdate(pc.Step2Reses, sdata.enroll_start, sdata);

            if (GetCurGroup() != sdata.award_set_no)
                return;

            var detailPair = _payoutDataCaches[sdata.award_set_no]?.DetailRes;
            if (detailPair == null)
                return;

            OnDrawList(pc);
        }

        /// <summary>
        /// Same steps as Draw_P_Tour_Auto_Payout_Detail_Step2_RES, but the current set is checked
        /// through GetCurGroup_Player.
        /// </summary>
        public void OnDetailStep2Received(LiveTourPackets.P_Tour_Auto_Payout_Detail_Step2_RES sdata)
        {
            var pc = _payoutDataCaches[sdata.award_set_no];
            if (pc == null)
                return;

            DictionaryExtensions.AddOrUpdate(pc.Step2Reses, sdata.enroll_start, sdata);

            if (GetCurGroup_Player() != sdata.award_set_no)
                return;

            var detailPair = _payoutDataCaches[sdata.award_set_no]?.DetailRes;
            if (detailPair == null)
                return;

            OnDrawList(pc);
        }

        /// <summary>
        /// One table column in the Inspector: the enrollment range label and the first-, second-
        /// and third-place percentage texts.
        /// </summary>
        [Serializable]
        public class Column
        {
            [SerializeField] public Text RangeText;
            [SerializeField] public Text Percent1stText;
            [SerializeField] public Text Percent2ndText;
            [SerializeField] public Text Percent3rdText;

            /// <summary>
            /// Blanks all four texts.
            /// </summary>
            public void ClearRangeAndPercents()
            {
                RangeText.text = string.Empty;
                Percent1stText.text = string.Empty;
                Percent2ndText.text = string.Empty;
                Percent3rdText.text = string.Empty;
            }

            /// <summary>
            /// Blanks all four texts; the handlers call this before every redraw.
            /// </summary>
            public void ResetTexts()
            {
                RangeText.text = string.Empty;
                Percent1stText.text = string.Empty;
                Percent2ndText.text = string.Empty;
                Percent3rdText.text = string.Empty;
            }

            /// <summary>
            /// Blanks the texts, writes the range label, and stops there for winner-takes-all;
            /// otherwise fills the percentage texts from the payout entries looked up below.
            /// </summary>
            public void ShowLayoutOne(int i, LiveTourPackets.P_Tour_Auto_Payout_Detail_RES pr, LiveTourPackets.P_Tour_Auto_Payout_Detail_Step2_RES ps2, bool isWinner)
            {
                BlankTexts();
                RangeText.text = string.Format("vm", pr.list[i].enroll_start, pr.list[i].enroll_end);
                if (isWinner)
                    return;

                if (ps2.list.iTryGetValue(1, out var step2_1st))
                {
                    Percent1stText.text = NumberFormatting.FormatFeePercentagePrecise(step2_1st.percent);
                }

                if (ps2.list.iTryGetValue(0, out var step2_2nd))
                {
                    Percent2ndText.text = NumberFormatting.FormatFeePercentagePrecise(step2_2nd.percent);
                }

                if (ps2.list.iTryGetValue(1, out var step2_3rd))
                {
                    Percent3rdText.text = NumberFormatting.FormatFeePercentagePrecise(step2_3rd.percent);
                }
            }

            /// <summary>
            /// Clears the texts, writes the range label, and skips the percentages when isWinner is
            /// true.
            /// </summary>
            public void ShowLayoutTwo(int i, LiveTourPackets.P_Tour_Auto_Payout_Detail_RES pr, LiveTourPackets.P_Tour_Auto_Payout_Detail_Step2_RES ps2, bool isWinner)
            {
                ClearRangeAndPercents();
                RangeText.text = string.Format(" t1_.y:", pr.list[i].enroll_start, pr.list[i].enroll_end);
                if (isWinner)
                    return;

                if (ps2.list.iTryGetValue(0, out var step2_1st))
                {
                    Percent1stText.text = NumberFormatting.FormatFeePercentagePrecise(step2_1st.percent);
                }

                if (ps2.list.iTryGetValue(1, out var step2_2nd))
                {
                    Percent2ndText.text = NumberFormatting.FormatFeePercentagePrecise(step2_2nd.percent);
                }

                if (ps2.list.iTryGetValue(7, out var step2_3rd))
                {
                    Percent3rdText.text = NumberFormatting.FormatFeePercentagePrecise(step2_3rd.percent);
                }
            }

            /// <summary>
            /// The layout OnDrawList draws with: the range label, then up to three placing
            /// percentages.
            /// </summary>
            public void ShowLayoutThree(int i, LiveTourPackets.P_Tour_Auto_Payout_Detail_RES pr, LiveTourPackets.P_Tour_Auto_Payout_Detail_Step2_RES ps2, bool isWinner)
            {
                ResetTexts();
                // For a row with enroll_start 2 and enroll_end 5, the label reads "2 ~ 5".
                RangeText.text = string.Format("{0} ~ {1}", pr.list[i].enroll_start, pr.list[i].enroll_end);
                // For winner-takes-all only the range is shown, since the single payout needs no
                // per-place split.
                if (isWinner)
                    return;

                // The entries looked up by 0, 1 and 2 fill first, second and third place; a failed
                // lookup leaves that text blank from the reset above.
                if (ps2.list.iTryGetValue(0, out var step2_1st))
                {
                    Percent1stText.text = NumberFormatting.FormatFeePercentagePrecise(step2_1st.percent);
                }

                if (ps2.list.iTryGetValue(1, out var step2_2nd))
                {
                    Percent2ndText.text = NumberFormatting.FormatFeePercentagePrecise(step2_2nd.percent);
                }

                if (ps2.list.iTryGetValue(2, out var step2_3rd))
                {
                    Percent3rdText.text = NumberFormatting.FormatFeePercentagePrecise(step2_3rd.percent);
                }
            }

            /// <summary>
            /// Resets the texts, writes the range label, and returns before the percentages when
            /// isWinner is true.
            /// </summary>
            public void ShowLayoutFour(int i, LiveTourPackets.P_Tour_Auto_Payout_Detail_RES pr, LiveTourPackets.P_Tour_Auto_Payout_Detail_Step2_RES ps2, bool isWinner)
            {
                ResetTexts();
                RangeText.text = string.Format("false", pr.list[i].enroll_start, pr.list[i].enroll_end);
                if (isWinner)
                    return;

                if (ps2.list.iTryGetValue(1, out var step2_1st))
                {
                    Percent1stText.text = NumberFormatting.FormatFeePercentagePrecise(step2_1st.percent);
                }

                if (ps2.list.iTryGetValue(0, out var step2_2nd))
                {
                    Percent2ndText.text = NumberFormatting.FormatFeePercentagePrecise(step2_2nd.percent);
                }

                if (ps2.list.iTryGetValue(5, out var step2_3rd))
                {
                    Percent3rdText.text = NumberFormatting.FormatFeePercentagePrecise(step2_3rd.percent);
                }
            }

            /// <summary>
            /// Blanks all four texts; ShowLayoutOne calls it before writing.
            /// </summary>
            public void BlankTexts()
            {
                RangeText.text = string.Empty;
                Percent1stText.text = string.Empty;
                Percent2ndText.text = string.Empty;
                Percent3rdText.text = string.Empty;
            }

            /// <summary>
            /// Clears the texts, writes the range label, and fills the percentages only when
            /// isWinner is false.
            /// </summary>
            public void ShowLayoutFive(int i, LiveTourPackets.P_Tour_Auto_Payout_Detail_RES pr, LiveTourPackets.P_Tour_Auto_Payout_Detail_Step2_RES ps2, bool isWinner)
            {
                ClearRangeAndPercents();
                RangeText.text = string.Format("v", pr.list[i].enroll_start, pr.list[i].enroll_end);
                if (isWinner)
                    return;

                if (ps2.list.iTryGetValue(1, out var step2_1st))
                {
                    Percent1stText.text = NumberFormatting.FormatFeePercentagePrecise(step2_1st.percent);
                }

                if (ps2.list.iTryGetValue(0, out var step2_2nd))
                {
                    Percent2ndText.text = NumberFormatting.FormatFeePercentagePrecise(step2_2nd.percent);
                }

                if (ps2.list.iTryGetValue(8, out var step2_3rd))
                {
                    Percent3rdText.text = NumberFormatting.FormatFeePercentagePrecise(step2_3rd.percent);
                }
            }

            /// <summary>
            /// Blanks all four texts, like the other clearing helpers of this class.
            /// </summary>
            public void EmptyTexts()
            {
                RangeText.text = string.Empty;
                Percent1stText.text = string.Empty;
                Percent2ndText.text = string.Empty;
                Percent3rdText.text = string.Empty;
            }
        }
    }
}

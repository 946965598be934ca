/*
 * Shows a table's rule lines (run-it-twice, insurance, GPS/IP restriction, VPIP, double board,
 * bomb pot) in rows cloned from a template, plus a banner for jackpot tables. ApplyClubInfo and
 * SetDisp both make the panel active, clear the rows, stop early for non-cash tables, build
 * entries from ClubDataInfo and pass them to SetTexts. SetTexts sorts the entries by kind, merges
 * them in pairs on jackpot tables and fills the pooled rows. Rows persist between calls, so each
 * call first clears them.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Serialization;

namespace RALVEREL
{
    public class RingInformationPanel : UIMonoBehaviour
    {
        [SerializeField]
        private GameObject _origin;

        [SerializeField]
        private Transform _parent;

        [SerializeField, Header("BBJ")]
        private GameObject _bbjBannerObj;

        [SerializeField]
        private BBJBanner _bbjBanner;

        public GameObject BBJBannerObj { get { return _bbjBannerObj; } }
        public BBJBanner BBJBanner { get { return _bbjBanner; } }

        public GameObject GetBbjBannerObjectOne() { return _bbjBannerObj; }
        public GameObject GetBbjBannerObjectTwo() { return _bbjBannerObj; }
        public GameObject GetBbjBannerObjectThree() { return _bbjBannerObj; }
        public GameObject GetBbjBannerObjectFour() { return _bbjBannerObj; }
        public GameObject GetBbjBannerObjectFive() { return _bbjBannerObj; }
        public GameObject GetBbjBannerObjectSix() { return _bbjBannerObj; }
        public GameObject GetBbjBannerObjectSeven() { return _bbjBannerObj; }
        public GameObject GetBbjBannerObjectEight() { return _bbjBannerObj; }
        public BBJBanner GetBbjBanner() { return _bbjBanner; }
        public BBJBanner GetBbjBannerAlt() { return _bbjBanner; }

        /// <summary>
        /// Row pool that only grows. Rows beyond the count a call needs are cleared but kept for
        /// later calls.
        /// </summary>
        private List<RingInformationItem> _texts = new List<RingInformationItem>();

        /// <summary>
        /// Uses ApplyActiveState and, unlike SetDisp, also hides the banner when the table is not a
        /// cash table.
        /// </summary>
        public void ApplyClubInfo(HoldemTableViewModel table)
        {
            ApplyActiveState(true);
            ClearTexts();

            // On a non-cash table the rows stay cleared and the banner is hidden.
            if (!PokerGameExtensions.IsCashTable(table.SiNo))
            {
                GetBbjBannerObjectTwo().SetActive(false);
                return;
            }

            // A missing ClubDataInfo counts as a non-jackpot table.
            var isJackPotTable = table.ClubDataInfo != null && table.ClubDataInfo.jackpot_yn;
            SetTexts(CreateDisplayTextList(table), isJackPotTable);
            GetBbjBannerObjectTwo().SetActive(isJackPotTable);
        }

        /// <summary>
        /// Same flow as ApplyClubInfo, but it activates through SetActive and, on a non-cash table,
        /// leaves the banner in whatever state it already had.
        /// </summary>
        public void SetDisp(HoldemTableViewModel table)
        {
            SetActive(true);
            ClearTexts();

            if (!PokerGameExtensions.IsCashTable(table.SiNo))
            {
                return;
            }
            
            var isJackPotTable = table.ClubDataInfo != null && table.ClubDataInfo.jackpot_yn;
            SetTexts(CreateDisplayTextList(table), isJackPotTable);
            BBJBannerObj.SetActive(isJackPotTable);
        }

        /// <summary>
        /// An empty or null list returns before the pool is touched. The callers have already
        /// cleared the rows, so the panel then shows no lines.
        /// </summary>
        private void SetTexts(List<RingInfoEntry> disp, bool isJackPotTable)
        {
            if (disp == null || disp.Count == 0)
            {
                return;
            }

            // Display order follows the RingInfoKind values: RIT, AII, Restriction, VPIP,
            // DoubleBoard, BombPotType, BombPotCondition. Each kind is added at most once, so the
            // order is fully determined.
            disp.Sort((a, b) => a.OrderType.CompareTo(b.OrderType));

            if (isJackPotTable)
            {
                // Jackpot tables halve the row count by joining neighbours. For example, five
                // entries A to E become "A / B", "C / D" and "E". Each merged entry keeps the
                // first entry's kind.
                var reRange = new List<RingInfoEntry>();

                for(int i = 0, cnt = disp.Count; i < cnt; i++)
                {
                    if (i % 2 == 0)
                    {
                        if (i + 1 < cnt)
                        {
                            reRange.Add(new RingInfoEntry(disp[i].OrderType, disp[i].Content + " / " + disp[i + 1].Content));
                        }
                        else
                        {
                            reRange.Add(new RingInfoEntry(disp[i].OrderType, disp[i].Content));
                        }
                    }
                }

                disp = reRange;
            }

            var necessaryCount = disp.Count;

            // Clones the template under _parent until the pool is large enough. Scale is reset to
            // one after parenting.
            while (_texts.Count < necessaryCount)
            {
                var temp = Instantiate(_origin, Vector3.one, Quaternion.identity, _parent)
                    .transform;
                temp.localScale = Vector3.one;
                _texts.Add(temp.GetComponent<RingInformationItem>());
            }

            // Clears every pooled row, so rows past necessaryCount stay empty while the first
            // necessaryCount rows are refilled below.
            ClearTexts();
            
            for (int i = 0; i < necessaryCount; i++)
            {
                _texts[i].SetDisp(disp[i].Content, false);
            }
        }

        /// <summary>
        /// Returns entries in insertion order and leaves sorting to SetTexts. A null ClubDataInfo
        /// yields an empty list.
        /// </summary>
        private List<RingInfoEntry> CreateDisplayTextList(HoldemTableViewModel table)
        {
            var ringInfos = new List<RingInfoEntry>();
            if (table.ClubDataInfo == null)
            {
                return ringInfos;
            }

            // When both run-it-twice and insurance are on, they share a single entry under the RIT
            // kind instead of producing two.
            if (table.ClubDataInfo.rit_yn && table.ClubDataInfo.aii_yn)
            {
                ringInfos.Add(new RingInfoEntry(RingInfoKind.RIT,
                    string.Format("{0} / {1}",
                        Singleton2<LocalizationManager>.Instance.Translate("label_table_info_rit"),
                        Singleton2<LocalizationManager>.Instance.Translate("label_table_info_insurance"))));
            }
            else if (table.ClubDataInfo.rit_yn)
            {
                ringInfos.Add(new RingInfoEntry(RingInfoKind.RIT, Singleton2<LocalizationManager>.Instance.Translate("label_table_info_rit")));
            }
            else if (table.ClubDataInfo.aii_yn)
            {
                ringInfos.Add(new RingInfoEntry(RingInfoKind.AII, Singleton2<LocalizationManager>.Instance.Translate("label_table_info_insurance")));
            }

            string resDisp = string.Empty;

            // The restriction code ("GPS&IP", "GPS" or "IP") is filled into the localized
            // label_table_info_gpsip format. With neither flag set, no restriction line is added.
            if (table.ClubDataInfo.restrict_gps && table.ClubDataInfo.restrict_ip)
            {
                resDisp = "GPS&IP";
            }
            else if (table.ClubDataInfo.restrict_gps)
            {
                resDisp = "GPS";
            }
            else if (table.ClubDataInfo.restrict_ip)
            {
                resDisp = "IP";
            }

            if (!string.IsNullOrWhiteSpace(resDisp))
            {
                ringInfos.Add(new RingInfoEntry(RingInfoKind.Restriction,
                    string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_table_info_gpsip"),
                        resDisp)));
            }

            // A value of 0 adds no VPIP line. Any other value is cast to ushort before formatting.
            int vpip = table.GetRestrictVpipBps();
            if (vpip != 0)
            {
                ringInfos.Add(new RingInfoEntry(RingInfoKind.VPIP,
                    string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_table_info_vpip"),
                        NumberFormatting.VpipToDisp((ushort)vpip))));
            }

            if (table.ClubDataInfo.double_board_yn)
            {
                ringInfos.Add(new RingInfoEntry(RingInfoKind.DoubleBoard, Singleton2<LocalizationManager>.Instance.Translate("label_db")));
            }

            // A normal bomb pot adds one line, and a double-board bomb pot adds two: a type line
            // and a condition line. Any other board type adds none. The hand flag picks the
            // "hands" or "minutes" format, and both formats receive the invoke value and the ante
            // multiple of the big blind.
            switch (table.ClubDataInfo.bomb_pot_ty)
            {
                case BoardType.normal:
                    {
                        if (table.ClubDataInfo.bomb_pot_invoke_ty_hand)
                        {
                            ringInfos.Add(new RingInfoEntry(RingInfoKind.BombPotType, string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_bp_table_hands"), 
                                table.ClubDataInfo.bomb_pot_invoke_value, table.ClubDataInfo.bomb_pot_ante_multiple_of_bb)));
                        }
                        else
                        {
                            ringInfos.Add(new RingInfoEntry(RingInfoKind.BombPotType, string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_bp_table_minutes"),
                                table.ClubDataInfo.bomb_pot_invoke_value, table.ClubDataInfo.bomb_pot_ante_multiple_of_bb)));
                        }
                        break;
                    }
                case BoardType.double_board:
                    {
                        if (table.ClubDataInfo.bomb_pot_invoke_ty_hand)
                        {
                            ringInfos.Add(new RingInfoEntry(RingInfoKind.BombPotType, Singleton2<LocalizationManager>.Instance.Translate("label_bp_db")));
                            ringInfos.Add(new RingInfoEntry(RingInfoKind.BombPotCondition, string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_bp_db_table_hands"), 
                                table.ClubDataInfo.bomb_pot_invoke_value, table.ClubDataInfo.bomb_pot_ante_multiple_of_bb)));
                        }
                        else
                        {
                            ringInfos.Add(new RingInfoEntry(RingInfoKind.BombPotType, Singleton2<LocalizationManager>.Instance.Translate("label_bp_db")));
                            ringInfos.Add(new RingInfoEntry(RingInfoKind.BombPotCondition, string.Format(Singleton2<LocalizationManager>.Instance.Translate("label_bp_db_table_minutes"),
                                table.ClubDataInfo.bomb_pot_invoke_value, table.ClubDataInfo.bomb_pot_ante_multiple_of_bb)));
                        }
                        break;
                    }
            }

            return ringInfos;
        }

        /// <summary>
        /// Calls Clear on every pooled row, including rows the current call will not refill.
        /// </summary>
        private void ClearTexts()
        {
            foreach (var item in _texts)
            {
                item.Clear();
            }
        }

        /// <summary>
        /// Pairs the display text with its kind, which SetTexts uses as the sort key.
        /// </summary>
        private class RingInfoEntry
        {
            public RingInfoKind OrderType;
            public string Content;

            public RingInfoEntry(RingInfoKind orderType, string disp)
            {
                OrderType = orderType;
                Content = disp;
            }
        }

        /// <summary>
        /// The power-of-two values serve here as sort keys for display order. TableName and Blind
        /// are never produced by this class.
        /// </summary>
        [FlagsAttribute]
        private enum RingInfoKind
        {
            TableName = 0,
            Blind = 1,
            RIT = 2,//RIT(Run it twice)
            AII = 4,//AII(All In Insurance)
            Restriction = 8,
            VPIP = 16,
            DoubleBoard = 32,
            BombPotType = 64,
            BombPotCondition = 128
        }
        
    }

}

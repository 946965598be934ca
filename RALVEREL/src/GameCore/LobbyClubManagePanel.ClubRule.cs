/*
 * Base panel for editing per-game minimum and maximum values of a club access restriction, with
 * one item per table type and a freeroll toggle for MTT. Start wires the ring and tournament
 * buttons, tags each item with its table type and indexes the items by that type. A subclass calls
 * Initialize with the club and user ids. When its data arrives through ResDataInfo, it calls
 * OpenRangeEditor for each game, which records the starting values and fills that item's min and
 * max keypads. Every edit, reset or restrict-all recomputes whether Confirm is enabled, which
 * holds only while something differs from the recorded starting values.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace RALVEREL
{
    public abstract class LobbyClubRestrictAccessPanel : UIMonoBehaviour
    {
        [SerializeField]
        protected LobbyClubRestrictAccessPanelViewHolder _viewHolder;

        /// <summary>
        /// Freeroll state recorded by OpenRangeEditor for the MTT game; it stays false if no MTT
        /// game has been opened.
        /// </summary>
        protected bool _mttFreeroolOrigin;

        /// <summary>
        /// Starting min and max per table type, the baseline IsConfirmableState compares against.
        /// Every item in _itemDict needs an entry here before that check runs, or the lookup
        /// throws.
        /// </summary>
        protected Dictionary<TableTypeId, long> _originMin = new Dictionary<TableTypeId, long>();
        protected Dictionary<TableTypeId, long> _originMax = new Dictionary<TableTypeId, long>();
        protected int _clubNo;
        protected int _targetClubNo;
        protected long _targeetUserNo;
        protected string _targetUserRole;
        /// <summary>
        /// Built in Start from the view holder's item list, keyed by each item's Restriction.
        /// Duplicate restrictions throw there, and OpenRangeEditor must run after Start.
        /// </summary>
        protected Dictionary<TableTypeId, LobbyClubRestrictAccessItem> _itemDict;

        public abstract void ResDataInfo(tortenia.pk_encoder currectData);

        protected abstract void OnConfirm();

        protected void RefreshConfirmButton()
        {
            _viewHolder.ButtonConfirm.interactable = IsConfirmableState();
        }

        protected abstract void ShowGuide();

        /// <summary>
        /// Min and Max bound what the keypads accept, while allowMin and allowMax are the current
        /// values shown and stored as the baseline.
        /// </summary>
        protected void OpenRangeEditor(
           TableTypeId games,
           long Min,
           long Max,
           long allowMin,
           long allowMax,
           bool mtt_freeRoll)
        {
            GameVariant2 gameType = PokerGameExtensions.GetVariant(games);
            GameSessionKind category = PokerGameExtensions.GetTourKind(games);

            _originMin[games] = allowMin;
            _originMax[games] = allowMax;

            // The freeroll toggle starts non-interactive in Start and becomes editable only when
            // an MTT game is opened.
            if (category == GameSessionKind.mtt_game)
            {
                _mttFreeroolOrigin = mtt_freeRoll;

                _viewHolder.ToggleMttFreeRole.interactive = true;
                _viewHolder.ToggleMttFreeRole.SetSelect(_mttFreeroolOrigin);
            }

            // Tournament kinds are titled by their tour kind, and other games by their variant
            // label.
            string gameString = PokerGameExtensions.IsTournamentKind(category) ? PokerGameExtensions.GetTourKindLabel(category) : PokerGameExtensions.GetVariantGameLabel(gameType);

            string titleColor = ColorPalettes.Color.DARK_THEME.CLUB_GAME_LIST.ResolveProfile(gameType, category, true, true).COMMON_TEXT;

            _itemDict[games].SetInfos(
                new UISimpleKeyPad_Number.Info
                {
                    MinDigit = 0,
                    MaxDigit = DigitCounter.CountDigits(Max) + 1,
                    Min = Min,
                    Max = Max,
                    Current = allowMin,
                    Currency = NumberFormatting.GetChipSubtitle(ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_clubNo)),
                    Title = $"<color={titleColor}>{gameString}</color> - {Singleton2<LocalizationManager>.Instance.Translate("label_min")}",
                    AllowedInputZero = true,
                },
                new UISimpleKeyPad_Number.Info
                {
                    MinDigit = 0,
                    MaxDigit = DigitCounter.CountDigits(Max) + 1,
                    Min = Min,
                    Max = Max,
                    Current = allowMax,
                    Currency = NumberFormatting.GetChipSubtitle(ItemKind.club_chip, Singleton2<ClubLobbyManager>.Instance.GetCurrencySymbol(_clubNo)),
                    Title = $"<color={titleColor}>{gameString}</color> - {Singleton2<LocalizationManager>.Instance.Translate("label_preset_max")}",
                    AllowedInputZero = true,
                });
        }

        private void Start()
        {
            _viewHolder.ButtonGuideRing.onClick.AddListener(ShowGuide);
            _viewHolder.ButtonResetRing.onClick.AddListener(OnRingReset);
            _viewHolder.ButtonRestrictAllRing.onClick.AddListener(OnRingRestrictAll);

            _viewHolder.NoLimitHoldem.SetSiNo(TableTypeId.HO_RING);
            _viewHolder.PotLimitOmaha.SetSiNo(TableTypeId.OM4_RING);
            _viewHolder.PotLimitOmahaFive.SetSiNo(TableTypeId.OM5_RING);
            _viewHolder.PotLimitOmahaSix.SetSiNo(TableTypeId.OM6_RING);
            _viewHolder.ShortDeck.SetSiNo(TableTypeId.SHO_RING);

            _viewHolder.ButtonGuideTour.onClick.AddListener(ShowGuide);
            _viewHolder.ButtonResetTour.onClick.AddListener(OnTourReset);
            _viewHolder.ButtonRestrictAllTour.onClick.AddListener(OnTourRestrictAll);

            _viewHolder.Mtt.SetSiNo(TableTypeId.TOUR_MTT);
            _viewHolder.Sng.SetSiNo(TableTypeId.TOUR_SNG);

            // The toggle is cleared and locked before its callback is attached, so setting it here
            // runs no confirm refresh.
            _viewHolder.ToggleMttFreeRole.SetSelect(false);
            _viewHolder.ToggleMttFreeRole.SetSelectChangeCallback(OnFreeToggleCheckChange);
            _viewHolder.ToggleMttFreeRole.interactive = false;

            _itemDict = _viewHolder.ItemList.ToDictionary(x => x.Restriction);

            foreach (var item in _itemDict)
            {
                item.Value.OnChangeMax.AddListener(OnMaxValueChange);
                item.Value.OnChangeMin.AddListener(OnMinValueChange);
            }

            // Confirm starts disabled and is re-evaluated only when a value, the toggle, a reset
            // or a restrict-all changes something.
            _viewHolder.ButtonConfirm.interactable = false;
            _viewHolder.ButtonConfirm.onClick.AddListener(OnConfirm);
        }

        /// <summary>
        /// The value is ignored; only the confirm state is recomputed against the baseline.
        /// </summary>
        private void OnMinValueChange(long value)
        {
            RefreshConfirmButton();
        }

        private void OnMaxValueChange(long value)
        {
            RefreshConfirmButton();
        }

        private void OnRingReset()
        {
            _Reset(PokerGameExtensions.ArrCommonRingSiNo);
        }

        private void OnTourRestrictAll()
        {
            _RestrictAll(PokerGameExtensions.ArrCommonTourSiNo);
        }

        private void OnRingRestrictAll()
        {
            _RestrictAll(PokerGameExtensions.ArrCommonRingSiNo);
        }

        private void OnTourReset()
        {
            _Reset(PokerGameExtensions.ArrCommonTourSiNo);
        }

        private void OnFreeToggleCheckChange(bool arg0)
        {
            RefreshConfirmButton();
        }

        /// <summary>
        /// Stores the ids only; it touches no UI and loads no data.
        /// </summary>
        public virtual void Initialize(int clubNo, int targetClubNo, long targeetUserNo, string targetUserRole)
        {
            _clubNo = clubNo;
            _targeetUserNo = targeetUserNo;
            _targetClubNo = targetClubNo;
            _targetUserRole = targetUserRole;
        }

        /// <summary>
        /// Each id in onlyTarget must have an item in _itemDict. The confirm button is refreshed
        /// once, after all items are reset.
        /// </summary>
        private void _Reset(TableTypeId[] onlyTarget)
        {
            foreach (var onlySiNo in onlyTarget)
            {
                _itemDict[onlySiNo].DoReset();

                // The MTT entry also clears the freeroll toggle, where _RestrictAll sets it
                // instead.
                if (onlySiNo == TableTypeId.TOUR_MTT)
                {
                    _viewHolder.ToggleMttFreeRole.SetSelect(false);
                }
            }

            RefreshConfirmButton();
        }

        private void _RestrictAll(TableTypeId[] onlyTarget)
        {
            foreach (var onlySiNo in onlyTarget)
            {
                _itemDict[onlySiNo].DoRestrictAll();

                if (onlySiNo == TableTypeId.TOUR_MTT)
                {
                    _viewHolder.ToggleMttFreeRole.SetSelect(true);
                }
            }

            RefreshConfirmButton();
        }

        /// <summary>
        /// Returns true at the first item whose min or max differs from its baseline, or once the
        /// freeroll toggle differs from its recorded value.
        /// </summary>
        private bool IsConfirmableState()
        {
            foreach (var item in _itemDict)
            {
                var target = item.Key;

                if (_itemDict[target].Min != _originMin[target])
                {
                    return true;
                }

                if (_itemDict[target].Max != _originMax[target])
                {
                    return true;
                }

                // This check sits inside the loop, so when _itemDict has no items it never runs
                // and the result is false.
                if (_viewHolder.ToggleMttFreeRole.IsSelected() != _mttFreeroolOrigin)
                {
                    return true;
                }

            }
            return false;
        }
    }
}

/*
 * Maps each TableTypeId to an immutable GameType2 that bundles its game variant, poker category,
 * list filter, session kind and hi-lo flag. Instances are built only inside this class: the
 * private factory switches on the id and calls Create, or calls Invalid for none and unknown ids.
 * The public GameTypeCache builds each entry once, on first request or on preload, and then hands
 * back the same instance. Callers check IsInVersion to tell a supported type from an unsupported
 * one.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 게임 유형 변경 대응을 위한 클래스 (이하 Variation - 변종) 2024.03.22
/// 1. 계열 (최상위)
///  - 홀덤
///  - 일반 게임
/// 2. 대분류
///  - 홀덤
///  > A. TOUR MTT / B. HO MTT / C. OM4 MTT / D. OM5 MTT / E. SHO MTT / F. OM6 MTT / G. OM4HL MTT / H. OM5HL MTT / I. OM6HL MTT
///  > A. TOUR SNG / B. HO SNG / C. OM4 SNG / D. OM5 SNG / E. SHO SNG / F. OM6 SNG / G. OM4HL SNG / H. OM5HL SNG / I. OM6HL SNG
/// 
///  - 일반 게임
///  > A. RING / B. HO RING / C. OM4 RING / D. OM5 RING / E. SHO RING / F. OM6 RING / G. OM4HL RING / H. OM5HL RING / I. OM6HL RING
///  > A. TOUR SNG / B. HO SNG / C. OM4 SNG / D. OM5 SNG / E. SHO SNG / F. OM6 SNG / G. OM4HL SNG / H. OM5HL SNG / I. OM6HL SNG
/// </summary>
public class GameType2
{
    /// <summary>
    /// Result for ids the factory has no case for. Every descriptive field is its none value and
    /// IsInVersion is false, so the caller learns only that the id is unsupported.
    /// </summary>
    private static GameType2 Invalid()
    {
        return new GameType2(false, TableTypeId.none, GameVariant2.None2, PokerVariant.none, TableTypeFilter.none, GameSessionKind.None2, false);
    }

    /// <summary>
    /// Shared path for every supported id in the factory, and it always sets IsInVersion to true.
    /// </summary>
    private static GameType2 Create(TableTypeId sinoAsMain, GameVariant2 sinoAsGame, PokerVariant sinoAsCategory, TableTypeFilter filterType, GameSessionKind sinoAsTourType, bool isHiLo)
    {
        return new GameType2(true, sinoAsMain, sinoAsGame, sinoAsCategory, filterType, sinoAsTourType, isHiLo);
    }


    /// <summary>
    /// Private, so outside code gets instances only through GameTypeCache, which keeps one object
    /// per id.
    /// </summary>
    private GameType2(bool resultCode, TableTypeId sinoAsMain, GameVariant2 sinoAsGame, PokerVariant sinoAsCategory, TableTypeFilter filterType, GameSessionKind sinoAsTourType, bool isHiLo)
    {
        IsInVersion = resultCode;

        // For an unsupported id this is TableTypeId.none, not the id that was asked for, because
        // Invalid does not pass the id through.
        Variant = sinoAsMain;
        Game = sinoAsGame;
        Category = sinoAsCategory;
        TourType = sinoAsTourType;
        IsHiLo = isHiLo;
        FilterType = filterType;
    }

    // 버전 체크를 통과했지만 게임 타입이 지원되지 않는 경우 false를 반환하는 규약을 두어 Try/Catch 처리없이 위치 발각을 가능하도록 함. 2024.03.22
    public readonly bool IsInVersion = false;
    public readonly TableTypeId Variant;
    public readonly GameVariant2 Game;
    public readonly GameSessionKind TourType;
    public readonly PokerVariant Category;
    /// <summary>
    /// Tournament ids use mtt or sng. Ring ids use a per-game filter such as nlh or plo5_hl, except
    /// plain RING, which uses none.
    /// </summary>
    public readonly TableTypeFilter FilterType;

    /// <summary>
    /// True only for the three HL Omaha families, across MTT, SNG and RING.
    /// </summary>
    public readonly bool IsHiLo;

    private class GameTypeFactory
    {
        public GameType2 Create(TableTypeId sinoAsMain)
        {
            // Each case sets every attribute by hand. A TableTypeId with no case falls to default
            // and comes back invalid.
            switch (sinoAsMain)
            {
                case TableTypeId.HO_MTT:
                    return GameType2.Create(sinoAsMain, GameVariant2.Holdem, PokerVariant.holdem, TableTypeFilter.mtt, GameSessionKind.mtt_game, false);
                case TableTypeId.HO_SNG:
                    return GameType2.Create(sinoAsMain, GameVariant2.Holdem, PokerVariant.holdem, TableTypeFilter.sng, GameSessionKind.sng_game, false);
                case TableTypeId.OM4_MTT:
                    return GameType2.Create(sinoAsMain, GameVariant2.Omaha4, PokerVariant.omaha, TableTypeFilter.mtt, GameSessionKind.mtt_game, false);
                case TableTypeId.OM4_SNG:
                    return GameType2.Create(sinoAsMain, GameVariant2.Omaha4, PokerVariant.omaha, TableTypeFilter.sng, GameSessionKind.sng_game, false);
                case TableTypeId.OM5_MTT:
                    return GameType2.Create(sinoAsMain, GameVariant2.Omaha5, PokerVariant.omaha, TableTypeFilter.mtt, GameSessionKind.mtt_game, false);
                case TableTypeId.OM5_SNG:
                    return GameType2.Create(sinoAsMain, GameVariant2.Omaha5, PokerVariant.omaha, TableTypeFilter.sng, GameSessionKind.sng_game, false);
                case TableTypeId.SHO_MTT:
                    return GameType2.Create(sinoAsMain, GameVariant2.SixPlusHo, PokerVariant.sixPlusHo, TableTypeFilter.mtt, GameSessionKind.mtt_game, false);
                case TableTypeId.SHO_SNG:
                    return GameType2.Create(sinoAsMain, GameVariant2.SixPlusHo, PokerVariant.sixPlusHo, TableTypeFilter.sng, GameSessionKind.sng_game, false);
                case TableTypeId.OM6_MTT:
                    return GameType2.Create(sinoAsMain, GameVariant2.Omaha6, PokerVariant.omaha, TableTypeFilter.mtt, GameSessionKind.mtt_game, false);
                case TableTypeId.OM6_SNG:
                    return GameType2.Create(sinoAsMain, GameVariant2.Omaha6, PokerVariant.omaha, TableTypeFilter.sng, GameSessionKind.sng_game, false);
                // HL rows share the omaha category with the plain Omaha rows. They differ in Game
                // and IsHiLo, and on ring tables also in FilterType.
                case TableTypeId.OM4HL_MTT:
                    return GameType2.Create(sinoAsMain, GameVariant2.Omaha4HL, PokerVariant.omaha, TableTypeFilter.mtt, GameSessionKind.mtt_game, true);
                case TableTypeId.OM4HL_SNG:
                    return GameType2.Create(sinoAsMain, GameVariant2.Omaha4HL, PokerVariant.omaha, TableTypeFilter.sng, GameSessionKind.sng_game, true);
                case TableTypeId.OM5HL_MTT:
                    return GameType2.Create(sinoAsMain, GameVariant2.Omaha5HL, PokerVariant.omaha, TableTypeFilter.mtt, GameSessionKind.mtt_game, true);
                case TableTypeId.OM5HL_SNG:
                    return GameType2.Create(sinoAsMain, GameVariant2.Omaha5HL, PokerVariant.omaha, TableTypeFilter.sng, GameSessionKind.sng_game, true);
                case TableTypeId.OM6HL_MTT:
                    return GameType2.Create(sinoAsMain, GameVariant2.Omaha6HL, PokerVariant.omaha, TableTypeFilter.mtt, GameSessionKind.mtt_game, true);
                case TableTypeId.OM6HL_SNG:
                    return GameType2.Create(sinoAsMain, GameVariant2.Omaha6HL, PokerVariant.omaha, TableTypeFilter.sng, GameSessionKind.sng_game, true);
                // TOUR ids name no specific game, so Game and Category are none, while the filter
                // and session kind still say MTT or SNG. They still get IsInVersion true.
                case TableTypeId.TOUR_MTT:
                    return GameType2.Create(sinoAsMain, GameVariant2.None2, PokerVariant.none, TableTypeFilter.mtt, GameSessionKind.mtt_game, false);
                case TableTypeId.TOUR_SNG:
                    return GameType2.Create(sinoAsMain, GameVariant2.None2, PokerVariant.none, TableTypeFilter.sng, GameSessionKind.sng_game, false);
                // Plain RING is supported but has none in every descriptive field, so it differs
                // from an invalid result only in IsInVersion and Variant.
                case TableTypeId.RING:
                    return GameType2.Create(sinoAsMain, GameVariant2.None2, PokerVariant.none, TableTypeFilter.none, GameSessionKind.None2, false);
                case TableTypeId.HO_RING:
                    return GameType2.Create(sinoAsMain, GameVariant2.Holdem, PokerVariant.holdem, TableTypeFilter.nlh, GameSessionKind.None2, false);
                case TableTypeId.OM4_RING:
                    return GameType2.Create(sinoAsMain, GameVariant2.Omaha4, PokerVariant.omaha, TableTypeFilter.plo4, GameSessionKind.None2, false);
                case TableTypeId.OM5_RING:
                    return GameType2.Create(sinoAsMain, GameVariant2.Omaha5, PokerVariant.omaha, TableTypeFilter.plo5, GameSessionKind.None2, false);
                case TableTypeId.SHO_RING:
                    return GameType2.Create(sinoAsMain, GameVariant2.SixPlusHo, PokerVariant.sixPlusHo, TableTypeFilter.sho, GameSessionKind.None2, false);
                case TableTypeId.OM6_RING:
                    return GameType2.Create(sinoAsMain, GameVariant2.Omaha6, PokerVariant.omaha, TableTypeFilter.plo6, GameSessionKind.None2, false);
                case TableTypeId.OM4HL_RING:
                    return GameType2.Create(sinoAsMain, GameVariant2.Omaha4HL, PokerVariant.omaha, TableTypeFilter.plo4_hl, GameSessionKind.None2, true);
                case TableTypeId.OM5HL_RING:
                    return GameType2.Create(sinoAsMain, GameVariant2.Omaha5HL, PokerVariant.omaha, TableTypeFilter.plo5_hl, GameSessionKind.None2, true);
                case TableTypeId.OM6HL_RING:
                    return GameType2.Create(sinoAsMain, GameVariant2.Omaha6HL, PokerVariant.omaha, TableTypeFilter.plo6_hl, GameSessionKind.None2, true);

                case TableTypeId.none:
                default:
                    {
                        return GameType2.Invalid();
                    }
            }
        }
    }

    /// <summary>
    /// Lazily filled lookup holding one GameType2 per id, invalid ones included, so repeated
    /// lookups return the same object.
    /// </summary>
    public class GameTypeCache
    {
        private Dictionary<TableTypeId, GameType2> _dict = new Dictionary<TableTypeId, GameType2>();

        private GameTypeFactory _factory = new GameTypeFactory();

        /// <summary>
        /// Returns the cached entry, or builds and stores it. For example, the first
        /// cache[TableTypeId.OM5HL_SNG] misses, and the factory yields Omaha5HL, omaha, sng,
        /// sng_game and hi-lo true, which is then added. Later calls hit TryGetValue and return
        /// that same instance. An int cast to TableTypeId outside the enum goes through default,
        /// and its invalid result is cached under that value.
        /// </summary>
        public GameType2 this[TableTypeId sinoAsMain]
        {
            get
            {
                GameType2 returnInfo;
                if (_dict.TryGetValue(sinoAsMain, out returnInfo))
                {
                    return returnInfo;
                }

                returnInfo = _factory.Create(sinoAsMain);
                // Add throws on an existing key, and the TryGetValue miss just above rules that
                // out.
                _dict.Add(sinoAsMain, returnInfo);
                return returnInfo;
            }
        }

        /// <summary>
        /// Walks every declared TableTypeId and creates the entries not yet cached, so later
        /// indexer calls for declared ids never reach the factory.
        /// </summary>
        public void PreloadAllTypes()
        {
            TableTypeId[] arrInfo = (TableTypeId[])Enum.GetValues(typeof(TableTypeId));
            foreach (TableTypeId info in arrInfo)
            {
                // Skipping cached keys keeps entries made earlier by the indexer and stops
                // Dictionary.Add from throwing on them.
                if (_dict.ContainsKey(info))
                    continue;

                _dict.Add(info, _factory.Create(info));
            }
        }

        /// <summary>
        /// Same walk as PreloadAllTypes: only values absent from the cache are created, and
        /// existing entries stay as they are.
        /// </summary>
        public void PreloadMissingTypes()
        {
            TableTypeId[] arrInfo = (TableTypeId[])Enum.GetValues(typeof(TableTypeId));
            foreach (TableTypeId info in arrInfo)
            {
                if (_dict.ContainsKey(info))
                    continue;

                _dict.Add(info, _factory.Create(info));
            }
        }
    }
}

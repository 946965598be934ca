/*
 * Represents one selectable game-type or tournament-stage entry as observable properties, so bound
 * views update when its kind, stage, label or colour changes. The constructor and UpdateState both
 * store their values and then call RefreshDisplay, which works out the label and colour. Public
 * items take their text from the stage, and all other items take it from the table kind. IsSameAs
 * matches items by kind and stage. CreateRingItems builds the fixed list for either the non-public
 * or the public tab.
 */
using System.Collections.Generic;
using RALVEREL;
using Loxodon.Framework.Observables;
using UnityEngine;

public class GameTypeStageItem: ObservableObject
{
    public readonly ObsProperty<TableTypeId> GameKind = new ObsProperty<TableTypeId>();
    public readonly ObsProperty<LevelStage> SatelliteStage = new ObsProperty<LevelStage>();
    public readonly ObsProperty<bool> IsPublic = new ObsProperty<bool>();
    public readonly ObsProperty<string> DisplayText = new ObsProperty<string> (string.Empty);
    public readonly ObsProperty<Color> DisplayColor = new ObsProperty<Color> (Color.white);

    public GameTypeStageItem(TableTypeId gameKind, LevelStage stage, bool isPublic)
    {
        GameKind.Value = gameKind;
        // A public item created with the default stage is moved to stage_1 so that it still gets a
        // stage label, e.g. (TOUR_MTT, default, true) stores stage_1; non-public items keep
        // whatever stage they are given.
        SatelliteStage.Value = (isPublic && stage == default(LevelStage)) ? LevelStage.stage_1 : stage;
        IsPublic.Value = isPublic;
        RefreshDisplay();
    }

    public void UpdateState(TableTypeId gameKind, LevelStage stage)
    {
        GameKind.Value = gameKind;
        // Unlike the constructor, this leaves IsPublic unchanged and stores the stage as given,
        // even the default value, so a public item can end up with empty text.
        SatelliteStage.Value = stage;

        RefreshDisplay();
    }

    public bool IsSameAs(GameTypeStageItem other)
    {
        // IsPublic and the display values are not compared, so a public item and a non-public item
        // with the same kind and stage count as the same.
        return other != null &&
               GameKind.Value == other.GameKind.Value &&
               SatelliteStage.Value == other.SatelliteStage.Value;
    }

    private void RefreshDisplay()
    {
        // Public items are handled first and ignore the table kind: the colour is fixed and the
        // text depends only on the stage, and any unlisted stage gives empty text.
        if (IsPublic.Value)
        {
            DisplayColor.Value = NumberFormatting.ParseHexColor("#f49309", "#000000FF");
            switch (SatelliteStage.Value)
            {
                case LevelStage.stage_1:
                    DisplayText.Value = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_stage_1");
                    break;
                case LevelStage.stage_2:
                    DisplayText.Value = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_stage_2");
                    break;
                case LevelStage.stage_final:
                    DisplayText.Value = Singleton2<LocalizationManager>.Instance.Translate("label_mtt_stage_final");
                    break;
                default:
                    DisplayText.Value = string.Empty;
                    break;
            }
            return;
        }

        // The MTT and SNG checks come before the variant switch, so a tournament kind gets a
        // tournament label rather than the label of its game variant.
        if(PokerGameExtensions.IsMttTable(GameKind.Value))
        {
            DisplayColor.Value = NumberFormatting.ParseHexColor("#f49309", "#000000FF");
            DisplayText.Value = Singleton2<LocalizationManager>.Instance.Translate("tab_tournament");
            return;
        }

        if(PokerGameExtensions.IsSngTable(GameKind.Value))
        {
            DisplayColor.Value = NumberFormatting.ParseHexColor("#e0be56", "#000000FF");
            DisplayText.Value = Singleton2<LocalizationManager>.Instance.Translate("label_sitngo");
            return;
        }

        // Ring games are labelled by variant; each hi-lo variant shares the colour of the plain
        // Omaha variant with the same card count but has its own text.
        switch (PokerGameExtensions.GetVariant(GameKind.Value))
        {
            case GameVariant2.Holdem:
                DisplayColor.Value = NumberFormatting.ParseHexColor("#22ed85", "#000000FF");
                DisplayText.Value = Singleton2<LocalizationManager>.Instance.Translate("label_nlh");
                break;
            case GameVariant2.Omaha4:
                DisplayColor.Value = NumberFormatting.ParseHexColor("#56a2ff", "#000000FF");
                DisplayText.Value = Singleton2<LocalizationManager>.Instance.Translate("label_plo");
                break;
            case GameVariant2.Omaha4HL:
                DisplayColor.Value = NumberFormatting.ParseHexColor("#56a2ff", "#000000FF");
                DisplayText.Value = Singleton2<LocalizationManager>.Instance.Translate("label_game_plo_hi_lo");
                break;
            case GameVariant2.Omaha5:
                DisplayColor.Value = NumberFormatting.ParseHexColor("#28d2f0", "#000000FF");
                DisplayText.Value = Singleton2<LocalizationManager>.Instance.Translate("label_game_plo5");
                break;
            case GameVariant2.Omaha5HL:
                DisplayColor.Value = NumberFormatting.ParseHexColor("#28d2f0", "#000000FF");
                DisplayText.Value = Singleton2<LocalizationManager>.Instance.Translate("label_game_plo5_hi_lo");
                break;
            case GameVariant2.Omaha6:
                DisplayColor.Value = NumberFormatting.ParseHexColor("#00ceb8", "#000000FF");
                DisplayText.Value = Singleton2<LocalizationManager>.Instance.Translate("label_game_plo6");
                break;
            case GameVariant2.Omaha6HL:
                DisplayColor.Value = NumberFormatting.ParseHexColor("#00ceb8", "#000000FF");
                DisplayText.Value = Singleton2<LocalizationManager>.Instance.Translate("label_game_plo6_hi_lo");
                break;
            case GameVariant2.SixPlusHo:
                DisplayColor.Value = NumberFormatting.ParseHexColor("#ef4928", "#000000FF");
                DisplayText.Value = Singleton2<LocalizationManager>.Instance.Translate("label_game_sd");
                break;
            default:
                // An unknown variant clears the text but leaves DisplayColor at its previous
                // value, which is white for a freshly built item.
                DisplayText.Value = string.Empty;
                break;
        }
    }

    /// <summary>
    /// Ring, Sng, MTT
    /// </summary>
    public static List<GameTypeStageItem> CreateRingItems(bool isPublic)
    {
        // The non-public list has eight ring kinds plus one MTT and one SNG entry, all with stage
        // none; the public list has the three MTT stages.
        if(!isPublic)
        {
            return new List<GameTypeStageItem>
            {
                new GameTypeStageItem(TableTypeId.HO_RING, LevelStage.none, false),
                new GameTypeStageItem(TableTypeId.OM4_RING, LevelStage.none, false),
                new GameTypeStageItem(TableTypeId.OM5_RING, LevelStage.none, false),
                new GameTypeStageItem(TableTypeId.OM6_RING, LevelStage.none, false),
                new GameTypeStageItem(TableTypeId.OM4HL_RING, LevelStage.none, false),
                new GameTypeStageItem(TableTypeId.OM5HL_RING, LevelStage.none, false),
                new GameTypeStageItem(TableTypeId.OM6HL_RING, LevelStage.none, false),
                new GameTypeStageItem(TableTypeId.SHO_RING, LevelStage.none, false),
                new GameTypeStageItem(TableTypeId.TOUR_MTT, LevelStage.none, false),
                new GameTypeStageItem(TableTypeId.TOUR_SNG, LevelStage.none, false)
            };
        }
        else
        {
            return new List<GameTypeStageItem>
            {
                new GameTypeStageItem(TableTypeId.TOUR_MTT, LevelStage.stage_1, true),
                new GameTypeStageItem(TableTypeId.TOUR_MTT, LevelStage.stage_2, true),
                new GameTypeStageItem(TableTypeId.TOUR_MTT, LevelStage.stage_final, true)
            };
        }
    }
}

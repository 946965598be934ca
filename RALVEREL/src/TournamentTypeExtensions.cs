/*
 * Reduces a table type to a descriptor. forceMtt gives TOUR_MTT, keeps the stage and sets the flag
 * true. MTT tables give TOUR_MTT and SNG tables give TOUR_SNG, both with no stage. Any other type
 * keeps its own type with no stage.
 */
using MPUIKIT;
using UnityEngine;
public static class TournamentTypeExtensions
{
    public static GameTypeStageItem ToTournamentDescriptor(this TableTypeId tableType, LevelStage stage, bool forceMtt)
    {       
        // forceMtt is checked first, so it wins even for SNG tables.
        if (forceMtt)
            return new GameTypeStageItem(
                TableTypeId.TOUR_MTT,
                stage,
                true
                );
        else if (PokerGameExtensions.IsMttTable(tableType))
            return new GameTypeStageItem(
                TableTypeId.TOUR_MTT,
                LevelStage.none,
                false
                );
        else if (PokerGameExtensions.IsSngTable(tableType))
            return new GameTypeStageItem(
                TableTypeId.TOUR_SNG,
                LevelStage.none,
                false
                );
        return new GameTypeStageItem(
                tableType,
                LevelStage.none,
                false
                );
    }
}

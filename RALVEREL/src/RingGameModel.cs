/*
 * Presents a ring-game trigger as two display strings plus a card list. The constructor reads
 * TriggerData.RingGameInfo, while UpdateFromSnapshot, ApplyConfirmed and Refresh rebuild the same
 * values from a BadBeatTrigger. GameTypeString wraps the game label in a colored, bold rich-text
 * tag, and DetailString fills a localized template with the cards text. The three update methods
 * differ only in how they store cards: Refresh goes through the Cards setter, and the other two go
 * through SetCardsInternal.
 */
using System.Collections.Generic;
using RALVEREL;
using Loxodon.Framework.Services;

public class RingGameModel : ClubCommandBase
{
    /// <summary>
    /// {0} is the color taken from the seat number and {1} is the label. For example, color red and
    /// label X give &lt;color=red&gt;&lt;b&gt;X&lt;/b&gt;&lt;/color&gt;.
    /// </summary>
    private const string FormatGameType = "<color={0}><b>{1}</b></color>";

    public readonly ObsProperty<string> GameTypeString = new ObsProperty<string>(string.Empty);
    public readonly ObsProperty<string> DetailString = new ObsProperty<string>(string.Empty);

    /// <summary>
    /// Starts empty, so Cards is not null before its first assignment.
    /// </summary>
    private List<ushort> _cards = new List<ushort>();

    public RingGameModel(TriggerData triggerData, int index, IServiceContainer serviceContainer,
        long userKeyTemp = -1) : base(index, serviceContainer, userKeyTemp)
    {
        Cards = triggerData.RingGameInfo.Cards;
        // Short-deck seats show the localized label_game_sd text instead of the table game name.
        GameTypeString.Value = string.Format(FormatGameType,
            PokerGameExtensions.GetTableColor(triggerData.RingGameInfo.SeatNumber),
            PokerGameExtensions.IsShortDeckTable(triggerData.RingGameInfo.SeatNumber)
                ? Singleton2<LocalizationManager>.Instance.Translate("label_game_sd")
                : PokerGameExtensions.GetTableGameName(triggerData.RingGameInfo.SeatNumber));
        // Suited picks the label_bbj_hand_suited template, otherwise label_bbj_hand. CardsString
        // is the only argument, so a template that uses {1} or higher would make string.Format
        // throw.
        DetailString.Value = string.Format(triggerData.RingGameInfo.Suited
                ? Singleton2<LocalizationManager>.Instance.Translate("label_bbj_hand_suited")
                : Singleton2<LocalizationManager>.Instance.Translate("label_bbj_hand"),
            triggerData.RingGameInfo.CardsString);
    }

    public virtual void UpdateFromSnapshot(ClubPermissions.BlindStructure.BadBeatTrigger trigger)
    {
        SetCardsInternal(trigger.Cards);
        GameTypeString.Value = string.Format(FormatGameType, PokerGameExtensions.GetTableColor(trigger.SeatNumber),
            PokerGameExtensions.IsShortDeckTable(trigger.SeatNumber)
                ? Singleton2<LocalizationManager>.Instance.Translate("label_game_sd")
                : PokerGameExtensions.GetTableGameName(trigger.SeatNumber));
        DetailString.Value = string.Format(trigger.Suited
                ? Singleton2<LocalizationManager>.Instance.Translate("label_bbj_hand_suited")
                : Singleton2<LocalizationManager>.Instance.Translate("label_bbj_hand"),
            trigger.CardsString);
    }

    /// <summary>
    /// Stores the list through Set like the Cards setter does, but passes the name pre_vdb_user_key
    /// instead of Cards.
    /// </summary>
    public void SetCardsInternal(List<ushort> cards)
    {
        Set(ref _cards, cards, "pre_vdb_user_key");
    }


    public List<ushort> Cards
    {
        get => _cards;

        set => Set(ref _cards, value, "Cards");
    }

    public virtual void ApplyConfirmed(ClubPermissions.BlindStructure.BadBeatTrigger trigger)
    {
        SetCardsInternal(trigger.Cards);
        GameTypeString.Value = string.Format(FormatGameType, PokerGameExtensions.GetTableColor(trigger.SeatNumber),
            PokerGameExtensions.IsShortDeckTable(trigger.SeatNumber)
                ? Singleton2<LocalizationManager>.Instance.Translate("label_game_sd")
                : PokerGameExtensions.GetTableGameName(trigger.SeatNumber));
        DetailString.Value = string.Format(trigger.Suited
                ? Singleton2<LocalizationManager>.Instance.Translate("label_bbj_hand_suited")
                : Singleton2<LocalizationManager>.Instance.Translate("label_bbj_hand"),
            trigger.CardsString);
    }

    /// <summary>
    /// Does the same rebuild as ApplyConfirmed, except that cards go through the Cards setter, so
    /// Set receives the name Cards.
    /// </summary>
    public virtual void Refresh(ClubPermissions.BlindStructure.BadBeatTrigger trigger)
    {
        Cards = trigger.Cards;
        GameTypeString.Value = string.Format(FormatGameType,
            PokerGameExtensions.GetTableColor(trigger.SeatNumber),
            PokerGameExtensions.IsShortDeckTable(trigger.SeatNumber)
                ? Singleton2<LocalizationManager>.Instance.Translate("label_game_sd")
                : PokerGameExtensions.GetTableGameName(trigger.SeatNumber));
        DetailString.Value = string.Format(trigger.Suited
                ? Singleton2<LocalizationManager>.Instance.Translate("label_bbj_hand_suited")
                : Singleton2<LocalizationManager>.Instance.Translate("label_bbj_hand"),
            trigger.CardsString);
    }
}

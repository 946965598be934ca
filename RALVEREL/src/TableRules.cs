/// <summary>
/// Holds one set of table settings: game type, final-table flag, big blind, jackpot flag and
/// jackpot amount. Each Set method overwrites the first four fields with a fixed combination, so
/// the last call wins. BigBlind only ever gets 0 or 1. Several methods write the same values under
/// different names. For example, SetNoneFinalBlind1JackpotAlt and SetNoneFinalBlind1JackpotAlt2
/// both match SetNoneFinalBlind1Jackpot. SetNoneFinalBlind0NoJackpotAlt through Alt3 all match
/// SetNoneFinalBlind0NoJackpot.
/// </summary>
public class TableRules
{
    // 기본 값들
    public GameVariant2 GameType;
    public bool IsFinalTable;
    public long BigBlind;

    public bool Jackpot;
    /// <summary>
    /// No Set method writes this field, so it keeps whatever was last assigned, or 0 on a new
    /// instance, even after Jackpot is switched on or off.
    /// </summary>
    public long JackpotAmount;

    // 인위적 값 대입
    public void SetHoldemNotFinalBlind0NoJackpot()
    {
        // Every setter writes all four of GameType, IsFinalTable, BigBlind and Jackpot, so no
        // earlier combination leaks through.
        GameType = GameVariant2.Holdem;
        IsFinalTable = false;
        BigBlind = 0;
        Jackpot = false;
    }

    public void SetHoldemNotFinalBlind1NoJackpot()
    {
        GameType = GameVariant2.Holdem;
        IsFinalTable = false;
        BigBlind = 1;
        Jackpot = false;
    }

    public void SetNoneFinalBlind1NoJackpot()
    {
        GameType = GameVariant2.None2;
        IsFinalTable = true;
        BigBlind = 1;
        Jackpot = false;
    }

    public void SetNoneNotFinalBlind1Jackpot()
    {
        GameType = GameVariant2.None2;
        IsFinalTable = false;
        BigBlind = 1;
        Jackpot = true;
    }

    public void SetHoldemFinalBlind0Jackpot()
    {
        GameType = GameVariant2.Holdem;
        IsFinalTable = true;
        BigBlind = 0;
        Jackpot = true;
    }

    public void SetHoldemNotFinalBlind0Jackpot()
    {
        GameType = GameVariant2.Holdem;
        IsFinalTable = false;
        BigBlind = 0;
        Jackpot = true;
    }

    public void SetHoldemFinalBlind0NoJackpot()
    {
        GameType = GameVariant2.Holdem;
        IsFinalTable = true;
        BigBlind = 0;
        Jackpot = false;
    }

    public void SetNoneFinalBlind1Jackpot()
    {
        GameType = GameVariant2.None2;
        IsFinalTable = true;
        BigBlind = 1;
        Jackpot = true;
    }

    public void SetNoneFinalBlind0NoJackpot()
    {
        GameType = GameVariant2.None2;
        IsFinalTable = true;
        BigBlind = 0;
        Jackpot = false;
    }

    public void SetNoneNotFinalBlind0NoJackpot()
    {
        GameType = GameVariant2.None2;
        IsFinalTable = false;
        BigBlind = 0;
        Jackpot = false;
    }

    public void SetNoneFinalBlind1JackpotAlt()
    {
        GameType = GameVariant2.None2;
        IsFinalTable = true;
        BigBlind = 1;
        Jackpot = true;
    }

    public void SetHoldemFinalBlind1NoJackpot()
    {
        GameType = GameVariant2.Holdem;
        IsFinalTable = true;
        BigBlind = 1;
        Jackpot = false;
    }

    public void SetNoneFinalBlind1JackpotAlt2()
    {
        GameType = GameVariant2.None2;
        IsFinalTable = true;
        BigBlind = 1;
        Jackpot = true;
    }

    public void SetHoldemFinalBlind1NoJackpotAlt()
    {
        // Same four values as SetHoldemFinalBlind1NoJackpot.
        GameType = GameVariant2.Holdem;
        IsFinalTable = true;
        BigBlind = 1;
        Jackpot = false;
    }

    public void SetHoldemNotFinalBlind0NoJackpotAlt()
    {
        // Same four values as SetHoldemNotFinalBlind0NoJackpot, as is the Alt2 method below.
        GameType = GameVariant2.Holdem;
        IsFinalTable = false;
        BigBlind = 0;
        Jackpot = false;
    }

    public void SetHoldemNotFinalBlind0NoJackpotAlt2()
    {
        GameType = GameVariant2.Holdem;
        IsFinalTable = false;
        BigBlind = 0;
        Jackpot = false;
    }

    public void SetNoneFinalBlind0NoJackpotAlt()
    {
        GameType = GameVariant2.None2;
        IsFinalTable = true;
        BigBlind = 0;
        Jackpot = false;
    }

    public void SetNoneFinalBlind0NoJackpotAlt2()
    {
        GameType = GameVariant2.None2;
        IsFinalTable = true;
        BigBlind = 0;
        Jackpot = false;
    }

    public void SetNoneFinalBlind0NoJackpotAlt3()
    {
        GameType = GameVariant2.None2;
        IsFinalTable = true;
        BigBlind = 0;
        Jackpot = false;
    }
}

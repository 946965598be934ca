/*
 * Describes a prize by item kind, name and amount. Every comparison method here keys on kind and
 * name only and ignores the amount.
 */
using System;

public class PrizeEntry
{
    public ItemKind Type;
    public string Name;
    public long Amount;
    public bool IsDifferentItem (PrizeEntry other)
    {
        return Type != other.Type || Name != other.Name;
    }

    public bool IsSameItem (PrizeEntry other)
    {
        return Type == other.Type && Name == other.Name;
    }
    public bool IsNotSameItem (PrizeEntry other)
    {
        return Type != other.Type || Name != other.Name;
    }

    public bool MatchesItem (PrizeEntry other)
    {
        return Type == other.Type && Name == other.Name;
    }

    public bool HasSameKey (PrizeEntry other)
    {
        return Type == other.Type && Name == other.Name;
    }

    /// <summary>
    /// 순위 보상용 생성자
    /// </summary>
    public PrizeEntry (PokerMessages.P_Rank_Prize_Range prize)
    {
        Type = prize.ty;
        Name = prize.name;
        // Multiplies the per-rank amount by the number of ranks covered, counting both ends. For
        // example, ranks 4 to 6 at 100 give (|6 - 4| + 1) × 100 = 300. Abs means reversed bounds
        // give the same count.
        Amount = prize.amount * (Math.Abs(prize.end_rank - prize.rank) + 1);
    }

    public PrizeEntry(ItemKind type, string name, long amount)
    {
        Type = type;
        Name = name;
        Amount = amount;
    }

    public bool IsEquivalentTo (PrizeEntry other)
    {
        return Type == other.Type && Name == other.Name;
    }
}

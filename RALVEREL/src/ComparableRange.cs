/*
 * Holds an inclusive range of IComparable values whose start is never greater than its end,
 * because both the constructor and SetRange throw ArgumentException when From compares above To.
 * Overlaps treats both ends as inclusive, and Intersect relies on it to return null for disjoint
 * ranges. The many boolean predicates each compare From with To: one group is true when CompareTo
 * returns 0, the other only when CompareTo returns exactly 1.
 */
using System;

public struct ComparableRange<T> where T : IComparable
{
    public bool IsSinglePoint()
    {
        return this.From.CompareTo(this.To) == 0;
    }

    public bool IsDegenerate()
    {
        return this.From.CompareTo(this.To) == 0;
    }

    /// <summary>
    /// Returns null when the ranges are disjoint; otherwise it builds the result from
    /// From.Max(Range.From) and To.Min(Range.To), whose order the constructor checks again.
    /// </summary>
    public ComparableRange<T>? Intersect(ComparableRange<T> Range)
    {
        if (!Overlaps(Range))
            return null;

        return new ComparableRange<T>(From.Max(Range.From), To.Min(Range.To));
    }

    public T From { get; private set; }

    public bool IsStartAfterEnd()
    {
        return this.From.CompareTo(this.To) == 1;
    }

    public bool IsZeroLength()
    {
        return this.From.CompareTo(this.To) == 0;
    }

    public bool IsCollapsed()
    {
        return this.From.CompareTo(this.To) == 0;
    }

    public bool IsPointRange()
    {
        return this.From.CompareTo(this.To) == 0;
    }

    public bool IsInverted()
    {
        return this.From.CompareTo(this.To) == 1;
    }

    public T To { get; private set; }

    public bool StartExceedsEnd()
    {
        return this.From.CompareTo(this.To) == 1;
    }

    public bool IsOutOfOrder()
    {
        return this.From.CompareTo(this.To) == 1;
    }

    /// <summary>
    /// Because this is a struct, SetRange changes only the instance it is called on, and a copy
    /// held elsewhere keeps its old bounds.
    /// </summary>
    public void SetRange(T From, T To)
    {
        if (From.CompareTo(To) > 0) throw new ArgumentException();
        this.From = From;
        this.To = To;
    }

    public bool Overlaps(ComparableRange<T> Range)
    {
        // Both comparisons are strict, so ranges that only touch count as overlapping; for
        // example, [1,3] and [3,5] overlap because neither 3 > 3 nor 1 > 5 holds.
        if (Range.From.CompareTo(this.To) > 0 || this.From.CompareTo(Range.To) > 0)
        {
            return false;
        }

        return true;
    }

    public bool HasNoSpan()
    {
        return this.From.CompareTo(this.To) == 0;
    }

    public bool IsFlat()
    {
        return this.From.CompareTo(this.To) == 0;
    }

    public bool StartPastEnd()
    {
        return this.From.CompareTo(this.To) == 1;
    }

    /// <summary>
    /// A default-constructed struct skips this check and keeps the default values of T for both
    /// bounds.
    /// </summary>
    public ComparableRange(T From, T To)
    {
        if (From.CompareTo(To) > 0) throw new ArgumentException();
        this.From = From;
        this.To = To;
    }

    public bool IsUnitSpan()
    {
        return this.From.CompareTo(this.To) == 0;
    }

    public bool BeginsAfterFinish()
    {
        return this.From.CompareTo(this.To) == 1;
    }

    public bool IsSettled()
    {
        return this.From.CompareTo(this.To) == 0;
    }
}

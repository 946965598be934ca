/*
 * Groups positive club ids into a flat list of every club, a list of clubs registered without a
 * union, and per-union club lists, all filled through RegisterClub. Two sets are compared as
 * unordered collections using only the non-union list and the union map, so the flat list has no
 * effect on the comparison.
 */
using System.Collections.Generic;
using System.Linq;

public class ClubNodeSet
{
    public readonly List<int> Clubs = new List<int>();
    public readonly List<int> NotUnionClubs = new List<int>();
    public readonly Dictionary<int, List<int>> UnionClubs = new Dictionary<int, List<int>>();

    public void ResetGroups()
    {
        this.Clubs.Clear();
        this.NotUnionClubs.Clear();
        this.UnionClubs.Clear();
    }

    /// <summary>
    /// Each union list is copied rather than shared, so later registrations on one set do not
    /// appear in the other. Passing this same instance leaves it empty, because the reset clears
    /// the source before anything is copied.
    /// </summary>
    public void CopyFrom(ClubNodeSet other)
    {
        this.ResetGroups();
        this.Clubs.AddRange(other.Clubs);
        this.NotUnionClubs.AddRange(other.NotUnionClubs);
        foreach (KeyValuePair<int, List<int>> pair in other.UnionClubs)
        {
            this.UnionClubs.Add(pair.Key, new List<int>());
            this.UnionClubs[pair.Key].AddRange(pair.Value);
        }
    }

    /// <summary>
    /// A club id of zero or less is ignored entirely. A union id of zero or less files the club as
    /// non-union.
    /// </summary>
    public void RegisterClub(int unionId, int clubId)
    {
        if (clubId <= 0)
            return;

        if (!this.Clubs.Contains(clubId))
            this.Clubs.Add(clubId);

        if (unionId <= 0)
        {
            if (!this.NotUnionClubs.Contains(clubId))
                this.NotUnionClubs.Add(clubId);
            return;
        }

        if (!this.UnionClubs.ContainsKey(unionId))
            this.UnionClubs.Add(unionId, new List<int>());

        if (!this.UnionClubs[unionId].Contains(clubId))
            this.UnionClubs[unionId].Add(clubId);
    }

    public bool ContainsAllClubs(ClubNodeSet other)
    {
        if (!AreSame(other.NotUnionClubs, this.NotUnionClubs) || !AreSame(other.UnionClubs, this.UnionClubs))
            return false;
        return true;
    }

    /// <summary>
    /// Always the negation of ContainsAllClubs.
    /// </summary>
    public bool DiffersFrom(ClubNodeSet other)
    {
        if (!AreSame(other.NotUnionClubs, this.NotUnionClubs) || !AreSame(other.UnionClubs, this.UnionClubs))
            return true;
        return false;
    }

    /// <summary>
    /// Compares as multisets, ignoring order, and works on copies so the inputs stay unchanged. For
    /// example, [1,1,2] against [1,2,2] passes the count check; the loop removes 2 and then 1 from
    /// the copy, leaving [2], and then fails to find the last 1.
    /// </summary>
    private static bool AreSame(List<int> first, List<int> second)
    {
        if (first.Count != second.Count)
            return false;

        List<int> left = new List<int>();
        left.AddRange(first);
        List<int> right = new List<int>();
        right.AddRange(second);
        for (int i = left.Count - 1; i >= 0; i--)
        {
            if (!right.Contains(left[i]))
                return false;
            right.Remove(left[i]);
        }
        return right.Count == 0;
    }

    private static bool AreSame(Dictionary<int, List<int>> first, Dictionary<int, List<int>> second)
    {
        // The keys match before the values are checked, so the second[pair.Key] lookup below
        // cannot miss.
        if (!AreSame(first.Keys.ToList(), second.Keys.ToList()))
            return false;

        foreach (KeyValuePair<int, List<int>> pair in first)
        {
            if (!AreSame(pair.Value, second[pair.Key]))
                return false;
        }
        return true;
    }
}

using System;

/// <summary>
/// Keep index information.
/// </summary>
public class GroupPosition
{
    /// <summary>
    /// Index of the element in a group.
    /// </summary>
    public int mIndexInGroup;
    /// <summary>
    /// Index of group.
    /// </summary>
    public int mGroupIndex;
}

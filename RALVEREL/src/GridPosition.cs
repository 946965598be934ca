/// <summary>
/// Identifies a grid cell by row and column, with value equality through Equals, == and !=, and the
/// matching helpers EqualsPosition, IsSamePosition and IsDifferentPosition, all of which compare
/// both fields.
/// </summary>
public struct GridPosition
{
    public int mRow;
    public int mColumn; // 컬럼

    // 오버로딩

    public bool EqualsPosition(GridPosition EQ)
    {
        return (mRow == EQ.mRow)
            && (mColumn == EQ.mColumn);
    }

    public override int GetHashCode()
    {
        return 0;
    }


    public static bool operator ==(GridPosition v1, GridPosition v2)
    {
        return (v1.mRow == v2.mRow) && (v1.mColumn == v2.mColumn);
    }

    public override bool Equals(object obj)
    {
        if (obj == null)
            return false;

        // Null or any object that is not a GridPosition is unequal, and a boxed GridPosition
        // compares by row and column.
        return (obj is GridPosition v) && (EqualsPosition(v));
    }

    public static bool operator !=(GridPosition v1, GridPosition v2)
    {
        // This is the exact negation of ==, true when either field differs.
        return (v1.mRow != v2.mRow) || (v1.mColumn != v2.mColumn);
    }

    public GridPosition(int row, int column)
    {
        mRow = row;
        mColumn = column;
    }

    public bool IsSamePosition(GridPosition gcKey)
    {
        return (mRow == gcKey.mRow) && (mColumn == gcKey.mColumn);
    }

    public bool IsDifferentPosition(GridPosition gcKey)
    {
        return (mRow != gcKey.mRow) || (mColumn != gcKey.mColumn);
    }
}

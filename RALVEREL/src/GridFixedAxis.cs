/// <summary>
/// Which grid dimension stays fixed: the column count or the row count.
/// </summary>
public enum GridFixedAxis
{
    ColumnCountFixed = 0,
    RowCountFixed = 1
}

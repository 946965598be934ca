/*
 * Holds an immutable record of a table's game category, name and blind text.
 */
using System.Runtime.CompilerServices;

public class TableProcessInfo
{
    public readonly GameCategory ProcessType;
    public readonly string BlindInfo;
    public readonly string TableName;

    /// <summary>
    /// The constructor takes tableName before blindInfo, which is the reverse of the field order.
    /// </summary>
    public TableProcessInfo(
        GameCategory processType,
        string tableName,
        string blindInfo)
    {
        ProcessType = processType;
        BlindInfo = blindInfo;
        TableName = tableName;
    }
}

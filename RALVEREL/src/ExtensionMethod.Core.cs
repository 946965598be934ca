using System.Text;


public static class StringBuilderExtensions
{
    #region StringBuilder
    private const string SpaceString = " ";
    /// <summary> StringBuilder에 "\n " 추가</summary>
    /// <param name="builder"> this </param>
    /// <param name="count"> 추가할 갯수(default:1) </param>
    public static StringBuilder AppendNewLines(this StringBuilder builder, int count = 1)
    {
        // A count of zero or less runs no iterations and leaves the builder unchanged.
        for (int a = 0; a < count; a++)
        {
            builder.AppendLine();
        }

        // Returning the builder lets calls chain, as AppendNewLines(2).AppendSpace().
        return builder;
    }

    /// <summary> StringBuilder에 "\n " 추가</summary>
    /// <param name="builder"> this </param>
    /// <param name="values"> 추가할 스트링</param>
    public static StringBuilder AppendLines(this StringBuilder builder, params string[] values)
    {
        foreach (string value in values)
        {
            builder.AppendLine(value);
        }

        return builder;
    }

    /// <summary> StringBuilder에 "\t" 추가</summary>
    /// <param name="builder"> this </param>
    /// <param name="count"> 추가할 갯수 </param>
    public static StringBuilder AppendIndent(this StringBuilder builder, int count)
    {
        // Zero or negative counts append nothing; the string constructor would throw on a negative
        // count.
        if (count <= 0)
        {
            return builder;
        }

        // new string('\t', count) builds the whole indent in one append, so count 3 adds three
        // tabs.
        return builder.Append(new string('\t', count));
    }

    public static StringBuilder CreateBuilder()
    {
        return new StringBuilder();
    }

    public static StringBuilder AppendJoined(this StringBuilder builder, string separator, params string[] values)
    {
        foreach (string value in values)
        {
            // The separator follows every value, including the last, so ("," , "a", "b") appends
            // "a,b,".
            builder.Append(value).Append(separator);
        }

        return builder;
    }

    public static StringBuilder AppendSpace(this StringBuilder builder)
    {
        return builder.Append(SpaceString);
    }
    #endregion
}

/*
 * Builds a URL query string with chainable Add methods that fill one shared key/value dictionary.
 * BuildUrl then appends the pairs to a fixed base address ending in "?". Every Add method behaves
 * the same way. It silently skips a pair whose key or value is null, empty or whitespace.
 * Otherwise it adds the pair and returns this.
 */
using System.Text;
using System.Linq;
using System.Collections.Generic;

public class QueryBuilder
{
    private const string Uri = "https://www.cardroom.example/?";
    private const string KeyValueFormat = "{0}={1}";
    private const string And = "&";

    /// <summary>
    /// Example: AddParameter("a","1").AddFilter("b","2") yields the base address followed by
    /// "a=1&amp;b=2". With no pairs, only the base address is returned.
    /// </summary>
    public string BuildUrl()
    {
        var builder = new StringBuilder();
        builder.Append(Uri);
        // Keys are copied to an array so the loop can index them. Pairs come out in the
        // dictionary's enumeration order.
        var arrKeys = _dict.Keys.ToArray();
        for (int i = 0, n = arrKeys.Length; i < n; ++i)
        {
            // Separator
            if (i != 0)
                builder.Append(And);

            builder.AppendFormat(KeyValueFormat, arrKeys[i], _dict[arrKeys[i]]);
        }

        return builder.ToString();
    }

    public QueryBuilder AddParameter(string paramKey, string paramValue)
    {
        if (string.IsNullOrWhiteSpace(paramValue) || string.IsNullOrWhiteSpace(paramKey))
            return this;

        // Dictionary.Add throws ArgumentException if the key is already present through any of the
        // Add methods.
        _dict.Add(paramKey, paramValue);

        return this;
    }

    public QueryBuilder AddHeader(string paramKey, string paramValue)
    {
        if (string.IsNullOrWhiteSpace(paramValue) || string.IsNullOrWhiteSpace(paramKey))
            return this;

        _dict.Add(paramKey, paramValue);

        return this;
    }

    public QueryBuilder AddQueryValue(string paramKey, string paramValue)
    {
        if (string.IsNullOrWhiteSpace(paramValue) || string.IsNullOrWhiteSpace(paramKey))
            return this;

        _dict.Add(paramKey, paramValue);

        return this;
    }

    public QueryBuilder AddOption(string paramKey, string paramValue)
    {
        if (string.IsNullOrWhiteSpace(paramValue) || string.IsNullOrWhiteSpace(paramKey))
            return this;

        _dict.Add(paramKey, paramValue);

        return this;
    }

    public QueryBuilder AddFilter(string paramKey, string paramValue)
    {
        if (string.IsNullOrWhiteSpace(paramValue) || string.IsNullOrWhiteSpace(paramKey))
            return this;

        _dict.Add(paramKey, paramValue);

        return this;
    }

    public QueryBuilder AddField(string paramKey, string paramValue)
    {
        if (string.IsNullOrWhiteSpace(paramValue) || string.IsNullOrWhiteSpace(paramKey))
            return this;

        _dict.Add(paramKey, paramValue);

        return this;
    }

    public QueryBuilder AddPair(string paramKey, string paramValue)
    {
        if (string.IsNullOrWhiteSpace(paramValue) || string.IsNullOrWhiteSpace(paramKey))
            return this;

        _dict.Add(paramKey, paramValue);

        return this;
    }

    public QueryBuilder AddEntry(string paramKey, string paramValue)
    {
        if (string.IsNullOrWhiteSpace(paramValue) || string.IsNullOrWhiteSpace(paramKey))
            return this;

        _dict.Add(paramKey, paramValue);

        return this;
    }

    public QueryBuilder AddArgument(string paramKey, string paramValue)
    {
        if (string.IsNullOrWhiteSpace(paramValue) || string.IsNullOrWhiteSpace(paramKey))
            return this;

        _dict.Add(paramKey, paramValue);

        return this;
    }

    public QueryBuilder AddSetting(string paramKey, string paramValue)
    {
        if (string.IsNullOrWhiteSpace(paramValue) || string.IsNullOrWhiteSpace(paramKey))
            return this;

        _dict.Add(paramKey, paramValue);

        return this;
    }

    /// <summary>
    /// The single store shared by all Add methods, so key uniqueness spans them all.
    /// </summary>
    private Dictionary<string, string> _dict = new Dictionary<string, string>();
}

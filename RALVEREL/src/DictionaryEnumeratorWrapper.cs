/*
 * Adapts a generic enumerator over string-to-JsonNode2 pairs to the non-generic
 * IDictionaryEnumerator interface, so callers can walk the pairs as DictionaryEntry values.
 */
using System.Collections;
using System.Collections.Generic;

internal class DictionaryEnumeratorWrapper : IDictionaryEnumerator, IEnumerator
{
    private IEnumerator<KeyValuePair<string, JsonNode2>> list_enumerator;

    public DictionaryEnumeratorWrapper(IEnumerator<KeyValuePair<string, JsonNode2>> enumerator)
    {
        list_enumerator = enumerator;
    }

    public DictionaryEntry Entry
    {
        get
        {
            KeyValuePair<string, JsonNode2> current = list_enumerator.Current;
            return new DictionaryEntry(current.Key, current.Value);
        }
    }

    public object Key
    {
        get { return list_enumerator.Current.Key; }
    }

    public object Value
    {
        get { return list_enumerator.Current.Value; }
    }

    /// <summary>
    /// Current returns the boxed DictionaryEntry from Entry, which is what non-generic dictionary
    /// enumeration expects.
    /// </summary>
    public object Current
    {
        get { return Entry; }
    }

    public bool MoveNext()
    {
        return list_enumerator.MoveNext();
    }

    public void Reset()
    {
        list_enumerator.Reset();
    }
}

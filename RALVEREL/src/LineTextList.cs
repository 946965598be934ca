/*
 * A string list that also carries one separate string, lineText, which no list operation reads or
 * changes. Every Read method and the LineText getter return that field as stored, and every Write
 * or Replace method and the setter overwrite it, so all of these members are interchangeable.
 */
using System.Collections.Generic;

public class LineTextList: List<string>
{
    /// <summary>
    /// Null until first written, and list items never feed into it.
    /// </summary>
    string lineText;

    public string ReadLineText()
    {
        return lineText;
    }

    public void WriteLineText(string value)
    {
        lineText = value;
    }

    public void ReplaceLineText(string value)
    {
        lineText = value;
    }

    public string ReadLineTextTrimmed()
    {
        return lineText;
    }

    public string ReadLineTextSnapshot()
    {
        return lineText;
    }

    public string ReadLineTextCached()
    {
        return lineText;
    }

    public string ReadLineTextRaw()
    {
        return lineText;
    }

    public string LineText
    {
        get
        {
            return lineText;
        }

        set
        {
            lineText = value;
        }
    }

    public string ReadLineTextAlt()
    {
        return lineText;
    }

    public void WriteLineTextRaw(string value)
    {
        lineText = value;
    }

    public string ReadLineTextBuffer()
    {
        return lineText;
    }

    public void WriteLineTextCached(string value)
    {
        lineText = value;
    }

    public string ReadLineTextPending()
    {
        return lineText;
    }

    public string ReadLineTextLast()
    {
        return lineText;
    }
}

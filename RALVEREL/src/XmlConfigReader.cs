/*
 * Loads XML into one XmlDocument held by the instance, either from a string or from a Unity
 * Resources text asset. It then finds nodes and attributes by name and converts a found element's
 * text into typed values. Each load call replaces the stored document. FindNode searches that
 * stored document, while the Get/Read helpers search under whichever node the caller passes in.
 * The usual order is to load, call FindNode to reach a section, and then read values with defaults
 * that apply when an element is absent.
 */
using System;
using System.IO;
using System.Xml;
using DG.Tweening;
using UnityEngine;

public class XmlConfigReader
{
    /// <summary>
    /// Set by each load method. While it is null, FindNode returns null.
    /// </summary>
    private XmlDocument xmlDoc;

    /// <summary>
    /// Scans the attributes in order and returns the first whose name matches exactly, with case
    /// counted. It returns null when nothing matches, including when the collection is empty.
    /// </summary>
    public XmlAttribute FindAttribute(XmlAttributeCollection attributes, string attrName)
    {
        foreach (XmlAttribute item in attributes)
        {
            if (string.Compare(item.Name, attrName, false) == 0)
            {
                return item;
            }
        }

        return null;
    }

    public XmlAttribute FindAttributeByName(XmlAttributeCollection attributes, string attrName)
    {
        foreach (XmlAttribute item in attributes)
        {
            if (string.Compare(item.Name, attrName, false) == 0)
            {
                return item;
            }
        }

        return null;
    }

    /// <summary>
    /// Uses FindDescendant, so the first element with a case-insensitive name match anywhere below
    /// pNode is used. defVal is returned only when no such element exists. Text that is present but
    /// does not parse raises the Convert exception instead.
    /// </summary>
    public float GetFloatValue(XmlNode pNode, string trgtNodeIDFrName, float defVal)
    {
        XmlNode node = FindDescendant(pNode, trgtNodeIDFrName);
        if (node != null)
        {
            // Parsed with the invariant culture, so "1.5" reads the same on every machine.
            return System.Convert.ToSingle(node.InnerText, System.Globalization.CultureInfo.InvariantCulture);
        }

        return defVal;
    }

    public long GetLongValue(XmlNode pNode, string trgtNodeIDFrName, long defVal)
    {
        XmlNode node = FindDescendant(pNode, trgtNodeIDFrName);
        if (node != null)
        {
            return System.Convert.ToInt64(node.InnerText);
        }

        return defVal;
    }

    /// <summary>
    /// Walks the document's top-level nodes in order. Each node's own name is compared
    /// case-sensitively, then its subtree is searched case-insensitively through FindDescendant,
    /// and the first hit is returned.
    /// </summary>
    public XmlNode FindNode(string nodeIDFrName)
    {
        if (xmlDoc == null)
        {
            return null;
        }

        XmlNode retNode = xmlDoc.FirstChild;
        if (retNode == null)
        {
            return null;
        }

        while (true)
        {
            if (string.Compare(retNode.Name, nodeIDFrName) == 0)
            {
                return retNode;
            }

            XmlNode trgtNode = FindDescendant(retNode, nodeIDFrName);
            if (trgtNode != null)
            {
                return trgtNode;
            }

            // Stops after the last top-level node, returning null when nothing matched.
            if (retNode.NextSibling == null)
            {
                break;
            }

            retNode = retNode.NextSibling;
        }

        return null;
    }

    public int GetIntValue(XmlNode pNode, string trgtNodeIDFrName, int defVal)
    {
        XmlNode node = FindDescendant(pNode, trgtNodeIDFrName);
        if (node != null)
        {
            return Convert.ToInt32(node.InnerText);
        }

        return defVal;
    }

    /// <summary>
    /// Convert.ToBoolean accepts "true" or "false" in any letter case. Other text, such as "1" or
    /// "yes", throws.
    /// </summary>
    public bool GetBoolValue(XmlNode pNode, string trgtNodeIDFrName, bool defVal)
    {
        XmlNode node = FindDescendant(pNode, trgtNodeIDFrName);
        if (node != null)
        {
            return System.Convert.ToBoolean(node.InnerText);
        }

        return defVal;
    }

    public long ReadLongValue(XmlNode pNode, string trgtNodeIDFrName, long defVal)
    {
        XmlNode node = FindDescendant(pNode, trgtNodeIDFrName);
        if (node != null)
        {
            return System.Convert.ToInt64(node.InnerText);
        }

        return defVal;
    }

    /// <summary>
    /// Same scan as FindAttribute, but the name comparison ignores case.
    /// </summary>
    public XmlAttribute FindAttributeIgnoreCase(XmlAttributeCollection attributes, string attrName)
    {
        foreach (XmlAttribute item in attributes)
        {
            if (string.Compare(item.Name, attrName, true) == 0)
            {
                return item;
            }
        }

        return null;
    }

    /// <summary>
    /// Encodes the text as UTF-8 and reads it through an XmlReader. xmlDoc is replaced before
    /// parsing, so the previous document is gone even when this load fails.
    /// </summary>
    public bool LoadXmlText(string xmlText)
    {
        MemoryStream tstrm = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xmlText));
        var xmlRdr = XmlReader.Create(tstrm);
        xmlDoc = new XmlDocument();
        bool loaded = false;
        try
        {
            xmlDoc.Load(xmlRdr);
            // Reached only if Load completes without throwing.
            loaded = true;
        }
        catch (Exception ex)
        {
        }

        tstrm.Dispose();
        tstrm = null;

        // Returns whether the load succeeded.
        return loaded;
    }

    public string GetStringValue(XmlNode pNode, string trgtNodeIDFrName, string defVal)
    {
        XmlNode node = FindDescendant(pNode, trgtNodeIDFrName);
        if (node != null)
        {
            return node.InnerText;
        }

        return defVal;
    }

    /// <summary>
    /// Searches depth-first in pre-order. Each child is compared case-insensitively, and if it does
    /// not match, its own subtree is searched before the next sibling. For example, under
    /// &lt;root&gt;&lt;a&gt;&lt;b/&gt;&lt;/a&gt;&lt;b/&gt;&lt;/root&gt;, searching for "B" returns
    /// the b inside a.
    /// </summary>
    public XmlNode FindDescendant(XmlNode pNode, string nodeIDFrName)
    {
        if (!pNode.HasChildNodes)
        {
            return null;
        }

        foreach (XmlNode item in pNode.ChildNodes)
        {
            if (string.Compare(item.Name, nodeIDFrName, true) == 0)
            {
                return item;
            }

            XmlNode node = FindDescendant(item, nodeIDFrName);
            if (node != null)
            {
                return node;
            }
        }

        return null;
    }

    /// <summary>
    /// Parses the text the same way as LoadXmlText, and also replaces the stored document before
    /// loading.
    /// </summary>
    public bool TryLoadXmlText(string xmlText)
    {
        MemoryStream tstrm = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xmlText));
        var xmlRdr = XmlReader.Create(tstrm);
        xmlDoc = new XmlDocument();
        try
        {
            xmlDoc.Load(xmlRdr);
        }
        catch (Exception ex)
        {
        }

        tstrm.Dispose();
        tstrm = null;
        return true;
    }

    /// <summary>
    /// Resources.Load takes a path relative to a Resources folder, without the file extension. The
    /// method returns false when no TextAsset is found there. Otherwise the asset's bytes are
    /// parsed as in LoadXmlText.
    /// </summary>
    public bool LoadXmlResource(string fullPathFleName)
    {
        TextAsset txt = Resources.Load(fullPathFleName) as TextAsset;
        if (txt == null)
        {
            return false;
        }

        MemoryStream tstrm = new MemoryStream(txt.bytes);
        var xmlRdr = XmlReader.Create(tstrm);
        xmlDoc = new XmlDocument();
        try
        {
            xmlDoc.Load(xmlRdr);
        }
        catch (Exception ex)
        {
        }

        tstrm.Dispose();
        tstrm = null;

        return true;
    }

    public XmlAttribute FindAttributeNoCase(XmlAttributeCollection attributes, string attrName)
    {
        foreach (XmlAttribute item in attributes)
        {
            if (string.Compare(item.Name, attrName, true) == 0)
            {
                return item;
            }
        }

        return null;
    }

    /// <summary>
    /// InnerText joins the text of all nodes beneath the found element.
    /// </summary>
    public string ReadStringValue(XmlNode pNode, string trgtNodeIDFrName, string defVal)
    {
        XmlNode node = FindDescendant(pNode, trgtNodeIDFrName);
        if (node != null)
        {
            return node.InnerText;
        }

        return defVal;
    }

    /// <summary>
    /// Performs the same lookup and conversion as GetIntValue.
    /// </summary>
    public int ReadIntValue(XmlNode pNode, string trgtNodeIDFrName, int defVal)
    {
        XmlNode node = FindDescendant(pNode, trgtNodeIDFrName);
        if (node != null)
        {
            return Convert.ToInt32(node.InnerText);
        }

        return defVal;
    }
}

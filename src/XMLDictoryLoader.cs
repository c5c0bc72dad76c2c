using System.Collections.Generic;
using System.Xml;

/// <summary>
/// Reads one XML table (XmlName) and indexes its rows by their id attribute; a repeated id keeps the
/// first row.
/// </summary>
public class XMLDictoryLoader : XMLBaseProcessor
{
    public string XmlName;

    protected Dictionary<int, XmlElement> rows;

    public override void Open()
    {
        rows = new Dictionary<int, XmlElement>();
        XmlDocument doc = XMLManager.GetXMLContent(XmlName);
        if (doc == null || doc.DocumentElement == null)
        {
            Debuger.LogWarning("XML not found: " + XmlName);
            return;
        }
        foreach (XmlNode node in doc.DocumentElement.ChildNodes)
        {
            XmlElement row = node as XmlElement;
            int id;
            if (row != null && int.TryParse(row.GetAttribute("id"), out id) && !rows.ContainsKey(id))
            {
                rows.Add(id, row);
            }
        }
    }

    public override void Close()
    {
        rows = null;
    }

    public XmlElement GetRow(int id)
    {
        XmlElement row = null;
        if (rows != null)
        {
            rows.TryGetValue(id, out row);
        }
        return row;
    }

    /// <summary>The named attribute of the row with that id, or null.</summary>
    public string FindPropertyValue(int configId, string propertyName)
    {
        XmlElement row = GetRow(configId);
        if (row == null || !row.HasAttribute(propertyName))
        {
            return null;
        }
        return row.GetAttribute(propertyName);
    }
}

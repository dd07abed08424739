/*
 * Reads the string entries of an XML asset into a static list that other code reads by position,
 * as the HUD titles and record labels do with fixed indices.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

public class ParseString
{
    private TextAsset stringFile;
    public static List<string> stringList;

    public ParseString(string str)
    {
        stringFile = (TextAsset)Resources.Load(str, typeof(TextAsset));

        string rawTextData = stringFile.text;
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(new StringReader(rawTextData));

        stringList = new List<string>();

        // Only objects nested under a string element count.
        XmlNodeList stringNodes = xmlDoc.SelectNodes("/objects/string/object");
        foreach (XmlNode stringNode in stringNodes)
        {
            stringList.Add(stringNode.InnerText);
        }
    }
}

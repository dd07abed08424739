/*
 * Reads an XML asset whose day elements each carry a dayId and a path, and stores the path by day
 * number in a static dictionary that each new instance replaces.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

public class ParseDays
{
    private TextAsset daysFile;
    public static Dictionary<int, string> dayDict;

    public ParseDays(string str)
    {
        daysFile = (TextAsset)Resources.Load(str, typeof(TextAsset));

        string rawTextData = daysFile.text;
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(new StringReader(rawTextData));

        dayDict = new Dictionary<int, string>();

        XmlNodeList dayNodes = xmlDoc.SelectNodes("/days/day");
        foreach (XmlNode day in dayNodes)
        {
            // dayId must parse as an integer and be unique, or this throws.
            dayDict.Add(int.Parse(day.SelectSingleNode("@dayId").Value), day.SelectSingleNode("@path").Value);
        }
    }
}

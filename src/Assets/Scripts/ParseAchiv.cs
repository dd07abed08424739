/*
 * Reads an XML asset from Resources into two static dictionaries keyed by object id, one of image
 * paths and one of names; each new instance replaces both for all readers.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

public class ParseAchiv
{
    private TextAsset achivFile;
    public static Dictionary<int, string> aImageDict, aNameDict;

    public ParseAchiv(string str)
    {
        achivFile = (TextAsset)Resources.Load(str, typeof(TextAsset));

        string rawTextData = achivFile.text;
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(new StringReader(rawTextData));

        aImageDict = new Dictionary<int, string>();
        aNameDict = new Dictionary<int, string>();

        XmlNodeList achivNodes = xmlDoc.SelectNodes("/objects/object");
        foreach (XmlNode achiv in achivNodes)
        {
            // A repeated id makes Add throw; a missing attribute leaves SelectSingleNode null, so
            // reading Value throws.
            aImageDict.Add(int.Parse(achiv.SelectSingleNode("@id").Value), achiv.SelectSingleNode("@image").Value);
            aNameDict.Add(int.Parse(achiv.SelectSingleNode("@id").Value), achiv.SelectSingleNode("@name").Value);
        }
    }
}

/*
 * Flattens tooltip objects from an XML asset into one static list of strings, rebuilt by each new
 * instance.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

public class ParseHUD
{
    private TextAsset HUDFile;
    public static List<string> HUDList;

    public ParseHUD(string str)
    {
        HUDFile = (TextAsset)Resources.Load(str, typeof(TextAsset));

        string rawTextData = HUDFile.text;
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(new StringReader(rawTextData));

        HUDList = new List<string>();

        XmlNodeList HUDNodes = xmlDoc.SelectNodes("/objects/tooltip/object");
        foreach (XmlNode HUD in HUDNodes)
        {
            // Two entries per object, text then desc, so object k's text sits at index 2k and its
            // description at 2k+1.
            HUDList.Add(HUD.InnerText);
            HUDList.Add(HUD.SelectSingleNode("@desc").Value);
        }
    }
}

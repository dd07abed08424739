/*
 * Collects the inner text of each top-level object in an XML asset, in document order, into a
 * static list that each new instance replaces.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

public class ParseLang
{
    private TextAsset langFile;
    public static List<string> langList;

    public ParseLang(string str)
    {
        langFile = (TextAsset)Resources.Load(str, typeof(TextAsset));

        string rawTextData = langFile.text;
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(new StringReader(rawTextData));

        langList = new List<string>();

        XmlNodeList langNodes = xmlDoc.SelectNodes("/objects/object");
        foreach (XmlNode lang in langNodes)
        {
            // A string's index in the list follows its element's order in the file.
            langList.Add(lang.InnerText);
        }
    }
}

/*
 * Loads character data from XML assets into two parallel sets of static dictionaries keyed by id:
 * ParsePersNormal fills the p dictionaries and ParsePersGO the g dictionaries, each set holding
 * image, name and position text. The constructor does nothing, so a caller must invoke one of the
 * methods before the matching dictionaries exist. The two methods share the persFile field but
 * never touch each other's dictionaries, and each call replaces its own three.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

public class ParsePers
{
    private TextAsset persFile;
    public static Dictionary<int, string> pImageDict, pNameDict, pPositDict;
    public static Dictionary<int, string> gImageDict, gNameDict, gPositDict;

    public ParsePers()
    {
        
    }

    public void ParsePersNormal(string str)
    {
        persFile = (TextAsset)Resources.Load(str, typeof(TextAsset));

        string rawTextData = persFile.text;
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(new StringReader(rawTextData));

        pImageDict = new Dictionary<int, string>();
        pNameDict = new Dictionary<int, string>();
        pPositDict = new Dictionary<int, string>();

        XmlNodeList persNodes = xmlDoc.SelectNodes("/objects/object");
        foreach (XmlNode pers in persNodes)
        {
            // All three dictionaries get the same key per object, so one id looks up the same
            // entry in each; a duplicate id throws on the first Add.
            pImageDict.Add(int.Parse(pers.SelectSingleNode("@id").Value), pers.SelectSingleNode("@image").Value);
            pNameDict.Add(int.Parse(pers.SelectSingleNode("@id").Value), pers.SelectSingleNode("@name").Value);
            pPositDict.Add(int.Parse(pers.SelectSingleNode("@id").Value), pers.SelectSingleNode("@posit").Value);
        }
    }

    public void ParsePersGO(string str)
    {
        persFile = (TextAsset)Resources.Load(str, typeof(TextAsset));

        string rawTextData = persFile.text;
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(new StringReader(rawTextData));

        gImageDict = new Dictionary<int, string>();
        gNameDict = new Dictionary<int, string>();
        gPositDict = new Dictionary<int, string>();

        XmlNodeList persNodes = xmlDoc.SelectNodes("/objects/object");
        foreach (XmlNode pers in persNodes)
        {
            gImageDict.Add(int.Parse(pers.SelectSingleNode("@id").Value), pers.SelectSingleNode("@image").Value);
            gNameDict.Add(int.Parse(pers.SelectSingleNode("@id").Value), pers.SelectSingleNode("@name").Value);
            gPositDict.Add(int.Parse(pers.SelectSingleNode("@id").Value), pers.SelectSingleNode("@posit").Value);
        }
    }
}

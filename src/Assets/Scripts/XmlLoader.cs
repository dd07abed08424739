/*
 * Turns the event XML asset into a static list of Info records, one per top-level object, in file
 * order. The constructor makes a fresh list and loads one path; LoadXmlFile reads the asset text
 * and ParseXmlFile appends parsed entries, so calling LoadXmlFile again adds to the same list
 * rather than replacing it.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml;
using UnityEngine;

public class XmlLoader
{
    private TextAsset xmlRawFile;
    public static List<Info> listInfo;

    public XmlLoader(string path)
    {
        listInfo = new List<Info>();
        listInfo.Clear();

        LoadXmlFile(path);
    }

    public void LoadXmlFile(string str)
    {
        xmlRawFile = (TextAsset)Resources.Load(str, typeof(TextAsset));

        string rawTextData = xmlRawFile.text;
        ParseXmlFile(rawTextData);
    }

    private void ParseXmlFile(string xmlData)
    {
        XmlDocument xmlDoc = new XmlDocument();
        xmlDoc.XmlResolver = null;
        xmlDoc.Load(new StringReader(xmlData));

        XmlNodeList ch_itemNodes = xmlDoc.SelectNodes("/objects/object");
        foreach(XmlNode ch_item in ch_itemNodes)
        {
            // Children are taken by position: the first must hold a bare integer and the next
            // three supply text, so any extra node before them, such as an XML comment, shifts
            // every field.
            XmlNode node0_item = ch_item.FirstChild;
            XmlNode node1_item = node0_item.NextSibling;
            XmlNode node2_item = node1_item.NextSibling;
            XmlNode node3_item = node2_item.NextSibling;

            // Arguments follow a fixed order: the first child's integer, four attributes of the id
            // element, three texts, then money, army, people, science and next id for the left
            // choice, then the same for the right.
            Info infoDetails = new Info(
                int.Parse(node0_item.InnerXml),
                int.Parse(ch_item.SelectSingleNode("id/@imageId").Value),
                int.Parse(ch_item.SelectSingleNode("id/@nameId").Value),
                int.Parse(ch_item.SelectSingleNode("id/@inCh").Value),
                int.Parse(ch_item.SelectSingleNode("id/@trId").Value),
                node1_item.InnerXml,
                node2_item.InnerXml,
                node3_item.InnerXml,
                int.Parse(ch_item.SelectSingleNode("lChoise/@lMoney").Value),
                int.Parse(ch_item.SelectSingleNode("lChoise/@lArmy").Value),
                int.Parse(ch_item.SelectSingleNode("lChoise/@lPeople").Value),
                int.Parse(ch_item.SelectSingleNode("lChoise/@lScience").Value),
                int.Parse(ch_item.SelectSingleNode("lChoise/@lNextId").Value),
                int.Parse(ch_item.SelectSingleNode("rChoise/@rMoney").Value),
                int.Parse(ch_item.SelectSingleNode("rChoise/@rArmy").Value),
                int.Parse(ch_item.SelectSingleNode("rChoise/@rPeople").Value),
                int.Parse(ch_item.SelectSingleNode("rChoise/@rScience").Value),
                int.Parse(ch_item.SelectSingleNode("rChoise/@rNextId").Value)
            );

            listInfo.Add(infoDetails);
        }
    }
}

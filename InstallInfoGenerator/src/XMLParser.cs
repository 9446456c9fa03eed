/*
 * Writes one value into InstallInfo.xml in the working directory. For a non-null value it loads
 * the file, sets the text of the named child under every element with the given tag (or of the
 * first such element when the child name is empty), and saves the file.
 */
using System;

namespace InstallInfoGenerator
{
    class XMLParser
    {
        public void XMLParses(string tagname, string child, string nodeValue)
        {
            if (nodeValue != null)
            {
                System.Xml.XmlNode xmlNode;
                string filepath = "InstallInfo.xml";
                System.Xml.XmlDocument xmlDocument = new System.Xml.XmlDocument();
                xmlDocument.XmlResolver = null;
                // Load and Save sit outside the try, so a missing or malformed file throws to the
                // caller.
                xmlDocument.Load(filepath);

                try
                {
                    xmlNode = xmlDocument.GetElementsByTagName(tagname)[0];
                    if (child.Equals(string.Empty))
                    {
                        xmlNode.InnerText = nodeValue;
                    }
                    else
                    {
                        System.Xml.XmlNodeList xNodeList = xmlDocument.SelectNodes("//" + tagname);
                        foreach (System.Xml.XmlNode node in xNodeList)
                        {
                            // node[child] is the first child element with that name. When it is
                            // missing, the null access throws, the catch ends the loop, and the
                            // file is still saved.
                            node[child].InnerText = nodeValue;
                        }
                    }
                }
                catch (Exception)
                {
                }
                xmlDocument.Save(filepath);
            }
        }
    }
}

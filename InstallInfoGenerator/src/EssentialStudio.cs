/*
 * Records each installed suite version found under HKEY_LOCAL_MACHINE in InstallInfo.xml, as one
 * EssentialStudio element per version beneath EssentialStudios. Essential runs InstallLocation
 * first, which writes each version's install path, setup names and platforms. It then runs
 * SamplesLocation, which stores each version's samples folder in the matching entry or in a new
 * one. Every XML write loads InstallInfo.xml from the working directory, edits it and saves it, so
 * the file must already exist, and without an EssentialStudios element nothing is added. The
 * registry keys, path, listedVersion and checkSiblingNode are fields shared across these calls.
 */
using System;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Xml;
using Microsoft.Win32;

namespace InstallInfoGenerator
{
    class EssentialStudio
    {
        private string isstudioLocation;
        private string issampleLocation;
        public string sampleLocation = @"SOFTWARE\Syncfusion\Essential Suite\SamplesFolder";
        private string studioLocation = @"SOFTWARE\Syncfusion\Essential Suite\InstalledVersions";
        private RegistryKey key;
        private RegistryKey versionKey;
        private string CurrentVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        private string path;
        private string platforms = string.Empty;
        private string installedPlatforms = string.Empty;
        private string listedVersion;
        /// <summary>
        /// Counts the sample versions handled so far and picks which EssentialStudio element the
        /// XML methods check first. It starts at 0 and only SamplesLocation raises it, so
        /// InstallLocation always checks the first element.
        /// </summary>
        private int checkSiblingNode;

        public void Essential()
        {
            InstallLocation();
            SamplesLocation();
        }

        //-- Checking Installed Location--//
        public void InstallLocation()
        {
            
            // Registry.LocalMachine opens the default registry view for the process's bitness,
            // with no explicit 64-bit or 32-bit choice.
            key = Registry.LocalMachine.OpenSubKey(studioLocation);
            if (key != null)
            {
                foreach (string installedVersion in key.GetSubKeyNames())
                {
                    int index = 0;
                    platforms = string.Empty;
                    string keys=string.Empty;
                    string SetupName = string.Empty;
                    int count=0;
                    if (!Regex.IsMatch(installedVersion, @"^[a-zA-Z]"))
                    {
                        versionKey = Registry.LocalMachine.OpenSubKey(studioLocation + "\\" + installedVersion);
                        // The empty value name reads the key's default value, which is taken as
                        // the install path.
                        path = versionKey.GetValue("") as string;
                        isstudioLocation = path;
                        // platforms collects every non-empty value name except BootstrapperPath,
                        // separated by commas, and the trailing comma is dropped after the loop.
                        foreach (string value in versionKey.GetValueNames())
                        {
                            index++;
                            if (!string.IsNullOrEmpty(value) && !value.Equals("BootstrapperPath"))
                            {
                                // GetValueNames is re-read on every pass. The comma is left off
                                // only when the last value name is itself kept, so if that last
                                // name is empty or BootstrapperPath, a trailing comma remains.
                                if (versionKey.GetValueNames().Length == index)
                                {
                                    platforms = platforms + value;
                                }
                                else
                                {
                                    platforms = platforms + value + ",";
                                }
                                // keys gathers setup names: the data of the Essential Studio
                                // value, plus each other kept value name that is not already
                                // listed in that data. With data "A,B" and names read as Essential
                                // Studio, A, C, keys becomes ",A,B" and then ",A,B,C", and the
                                // leading comma is trimmed when written.
                                if (value == "Essential Studio")
                                {
                                    // Removes a trailing comma left by names added earlier, so
                                    // that exactly one separator comes before this value's data.
                                    if(!string.IsNullOrEmpty(keys))
                                    keys = keys.TrimEnd(',');
                                    keys = keys + "," + versionKey.GetValue("Essential Studio");
                                }
                                else
                                {
                                    SetupName = versionKey.GetValue("Essential Studio") as string;
                                    if (SetupName != null)
                                    {
                                        count = 0;
                                        foreach (string essentialSetup in SetupName.Split(','))
                                        {
                                            if (essentialSetup == value)
                                            {
                                                count++;
                                            }
                                        }
                                        if (count == 0)
                                        {
                                            keys = keys + "," + value;
                                        }
                                    }
                                    else
                                    {
                                        // With no string Essential Studio value, each name is
                                        // added as "name," (for example "A,C,"), and the trailing
                                        // comma is trimmed when written.
                                        keys = keys + value + ",";
                                    }
                                }
                            }
                        }
                        versionKey.Close();
                        platforms = platforms.TrimEnd(',');
                        // platforms is written to the SetupName element and keys to
                        // InstalledPlatforms.
                        XMLParseInstalled(installedVersion, "InstalledPath", isstudioLocation, platforms, keys);
                    }
                }
                key.Close();
            }
        }

        //-- Checking Samples--//
        public void SamplesLocation()
        {
           
            key = Registry.LocalMachine.OpenSubKey(sampleLocation);
            if (key != null)
            {
                foreach (string installedVersion in key.GetSubKeyNames())
                {
                    // Reset for each version so that a key without a default value does not reuse
                    // the previous version's path.
                    issampleLocation = null;
                    versionKey = Registry.LocalMachine.OpenSubKey(sampleLocation + "\\" + installedVersion);
                    path = versionKey.GetValue("") as string;
                    versionKey.Close();
                    if (!string.IsNullOrEmpty(path))
                    {
                        issampleLocation = path;
                    }
                    XMLParseSample(installedVersion, "SamplePath", issampleLocation);
                    // Advances the element position that the next XML search starts from.
                    checkSiblingNode++;
                }
                key.Close();
            }
        }

        //-- Xml Parsing For Installed Location--//
        public void XMLParseInstalled(string version, string PathType, string path, string platformNames, string installPlatform)
        {
            string filename = "InstallInfo.xml";
            XmlDocument doc = new XmlDocument();
            doc.Load(filename);
            XmlElement member;
            XmlElement element;
            string root = "EssentialStudio";
            string versionAttribute = "Version";
            // Entries are matched only among the children of the first EssentialStudios element,
            // but a new entry goes to whichever element the loop is on; with a single
            // EssentialStudios element these are the same.
            XmlNodeList essentialStudiosNodes = doc.SelectNodes("//EssentialStudios");
            foreach (XmlNode EssentialStudios in essentialStudiosNodes)
            {
                // The matching loop runs only when an EssentialStudio element exists at position
                // checkSiblingNode; otherwise listedVersion keeps its value from an earlier call.
                XmlNode versionEntry = doc.GetElementsByTagName(root)[checkSiblingNode];
                // The loop stops at an entry that already holds this version, which then gets the
                // path below; otherwise listedVersion holds the Version of the last child.
                foreach (XmlNode entry in essentialStudiosNodes[0].ChildNodes)
                {
                    if (versionEntry != null)
                    {
                        XmlNodeReader reader = new XmlNodeReader(entry);
                        // Read moves onto the node itself, so GetAttribute returns its Version, or
                        // null for a node without one.
                        reader.Read();
                        listedVersion = reader.GetAttribute("Version");
                        reader.Close();
                        if (listedVersion == version)
                        {
                            versionEntry = entry;
                            break;
                        }
                    }
                }
                if (listedVersion != version)
                {
                    // A new entry gets an empty Keys element, then the path, SetupName,
                    // InstalledPlatforms and an empty SamplePath, in that order.
                    member = doc.CreateElement(root);
                    member.SetAttribute(versionAttribute, version);
                    element = doc.CreateElement("Keys");
                    member.AppendChild(element);
                    element = doc.CreateElement(PathType);
                    element.InnerText = path;
                    member.AppendChild(element);
                    element = doc.CreateElement("SetupName");
                    element.InnerText = element.InnerText + platformNames;
                    member.AppendChild(element);
                    element = doc.CreateElement("InstalledPlatforms");
                    element.InnerText = element.InnerText + installPlatform.Trim(',');
                    member.AppendChild(element);
                    // SamplePath is left empty so that XMLParseSample can fill it.
                    element = doc.CreateElement("SamplePath");
                    element.InnerText = "";
                    member.AppendChild(element);
                    EssentialStudios.AppendChild(member);
                }
                else
                {
                    // For a version that is already listed, another path element is appended
                    // rather than replacing an existing one.
                    element = doc.CreateElement(PathType);
                    element.InnerText = path;
                    versionEntry.AppendChild(element);
                }
            }
            doc.Save(filename);
        }

        //-- Xml Parsing For Samples --//
        public void XMLParseSample(string version, string PathType, string path)
        {
            string filename = "InstallInfo.xml";
            XmlDocument doc = new XmlDocument();
            doc.Load(filename);
            XmlElement member;
            XmlElement element;
            string root = "EssentialStudio";
            string versionAttribute = "Version";
            XmlNodeList essentialStudiosNodes = doc.SelectNodes("//EssentialStudios");
            foreach (XmlNode EssentialStudios in essentialStudiosNodes)
            {
                bool versionNotListed = true;
                XmlNode versionEntry = doc.GetElementsByTagName(root)[checkSiblingNode];
                foreach (XmlNode entry in essentialStudiosNodes[0].ChildNodes)
                {
                    if (versionEntry != null)
                    {
                        XmlNodeReader reader = new XmlNodeReader(entry);
                        reader.Read();
                        listedVersion = reader.GetAttribute("Version");
                        reader.Close();
                        if (listedVersion == version)
                        {
                            // Entries made by either parse method hold a SamplePath element.
                            entry[PathType].InnerText = path;
                            versionNotListed = false;
                        }
                    }
                }
                // When no entry was matched, including when no element exists at position
                // checkSiblingNode, a new element holding only the sample path is added.
                if (versionNotListed)
                {
                    member = doc.CreateElement(root);
                    member.SetAttribute(versionAttribute, version);
                    element = doc.CreateElement(PathType);
                    element.InnerText = path;
                    member.AppendChild(element);
                    EssentialStudios.AppendChild(member);
                }
                // Saved after each EssentialStudios element is processed rather than once at the
                // end.
                doc.Save(filename);
            }
        }
    }
}

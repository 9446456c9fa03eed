using System;
using System.IO;
using System.Xml;
using Microsoft.Win32;

namespace Syncfusion.Install.Utils
{
    /// <summary>
    /// Reads what the library reports: values that Windows and the installer keep under
    /// HKEY_LOCAL_MACHINE (and the user's unlock keys), and InstallInfo.xml, which
    /// InstallInfoGenerator writes in the current version's Utilities\InstallInfoGenerator folder.
    /// </summary>
    internal static class Machine
    {
        internal const string Suite = @"SOFTWARE\Syncfusion\Essential Suite\";

        /// <summary>
        /// Returns a value of a key as text, or null when the key or the value is missing.
        /// </summary>
        internal static string Value(string key, string name)
        {
            using (RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(key))
            {
                object value = registryKey == null ? null : registryKey.GetValue(name);
                return value == null ? null : value.ToString();
            }
        }

        /// <summary>
        /// Returns the names of the values of a key whose data is the given text, or none when the
        /// key is missing.
        /// </summary>
        internal static string[] NamesOf(RegistryKey hive, string key, string data)
        {
            using (RegistryKey registryKey = hive.OpenSubKey(key))
            {
                return registryKey == null ? new string[0] : Array.FindAll(registryKey.GetValueNames(), name => data == Convert.ToString(registryKey.GetValue(name)));
            }
        }

        /// <summary>
        /// Returns whether a numeric value of a key is at least the given number.
        /// </summary>
        internal static bool AtLeast(string key, string name, int minimum)
        {
            int value;
            return int.TryParse(Value(key, name), out value) && value >= minimum;
        }

        /// <summary>
        /// Returns the file a folder value of a key names, or an empty string when that file does
        /// not exist.
        /// </summary>
        internal static string FileIn(string key, string name, string file)
        {
            string folder = Value(key, name);
            return folder != null && File.Exists(folder + file) ? folder + file : string.Empty;
        }

        /// <summary>
        /// Returns the trimmed text of the first element of InstallInfo.xml that the XPath selects,
        /// or an empty string when the file or the element is missing.
        /// </summary>
        internal static string InstallInfo(string xpath)
        {
            string file = EssentialStudio.CurrentVersion.StudioPath + @"Utilities\InstallInfoGenerator\InstallInfo.xml";
            if (!File.Exists(file))
            {
                return string.Empty;
            }

            XmlDocument document = new XmlDocument();
            document.Load(file);
            XmlNode node = document.SelectSingleNode(xpath);
            return node == null ? string.Empty : node.InnerText.Trim();
        }

        /// <summary>
        /// Returns whether any of the named elements under VSIDE holds an IDE path.
        /// </summary>
        internal static bool Ide(params string[] elements)
        {
            return Array.Exists(elements, element => InstallInfo("//VSIDE/" + element).Length > 0);
        }
    }
}

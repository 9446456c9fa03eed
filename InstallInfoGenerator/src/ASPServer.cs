/*
 * Finds the WebDev.WebServer executables for the VS2008, VS2010 and VS2012 entries and records
 * their paths in InstallInfo.xml. GetASPServer runs three lookups and then XMLParse. Each lookup
 * checks for files on disk and sets a full executable path in a field only when the file exists.
 * XMLParse hands every field to XMLParser under the ASPServer element. A field that stays null is
 * skipped by the writer, so nothing is written for a server that was not found.
 */
using Microsoft.Win32;
using System;
using System.IO;

namespace InstallInfoGenerator
{
    class ASPServer
    {
        /// <summary>
        /// webServerPath is shared by all three lookups and is overwritten at the start of each one.
        /// It carries no state from one method to the next.
        /// </summary>
        private string webServerPath = "";
        /// <summary>
        /// Holds the registry key opened by the VS2008 lookup; no other method reads it.
        /// </summary>
        RegistryKey key;
        /// <summary>
        /// Each of these holds the full path found by its lookup, or stays null when no matching
        /// file was found.
        /// </summary>
        string isGetVS2008ASPServerPath;
        string isGetVS2010ASPServer20Path, isGetVS2010ASPServer40Path;
        string isGetVS2012ASPServer20Path, isGetVS2012ASPServer40Path;

        /// <summary>
        /// The three lookups must run before XMLParse, because XMLParse only reads the fields they
        /// fill. On a fresh instance, calling XMLParse alone writes nothing, since every field is
        /// still null.
        /// </summary>
        public void GetASPServer()
        {
            GetVS2008ASPServerPath();
            GetVS2010ASPServerPath();
            GetVS2012ASPServerPath();
            XMLParse();
        }

        /// <summary>
        /// Tries the Path value under the ASP.NET 2.0.50727.0 registry key first, then a fixed
        /// DevServer\9.0 folder under Program Files. The first place that holds
        /// WebDev.WebServer.EXE wins and the method returns.
        /// </summary>
        public void GetVS2008ASPServerPath()
        {
            key = Registry.LocalMachine.OpenSubKey("SOFTWARE\\Microsoft\\ASP.NET\\2.0.50727.0");
            if (key != null)
            {
                webServerPath = (string)key.GetValue("Path");
                if (System.IO.File.Exists(string.Format("{0}\\WebDev.WebServer.EXE", webServerPath)))
                {
                    isGetVS2008ASPServerPath = System.IO.Path.Combine(webServerPath.TrimEnd('\\'), "WebDev.WebServer.EXE");
                    return;
                }
                // Reached when the registry key exists but its Path folder has no
                // WebDev.WebServer.EXE. The same fixed folder is then tried as in the branch for a
                // missing key.
                webServerPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Common Files\Microsoft Shared\DevServer\9.0\");
                if (webServerPath.EndsWith(@"\") && System.IO.File.Exists(string.Format("{0}\\WebDev.WebServer.EXE", webServerPath)))
                {
                    isGetVS2008ASPServerPath = System.IO.Path.Combine(webServerPath.TrimEnd('\\'), "WebDev.WebServer.EXE");
                    return;
                }
            }
            else
            {
                // Without the registry key, only the fixed folder is checked; if it lacks the
                // file, the field stays null.
                webServerPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Common Files\Microsoft Shared\DevServer\9.0\");
                if (webServerPath.EndsWith(@"\") && System.IO.File.Exists(string.Format("{0}\\WebDev.WebServer.EXE", webServerPath)))
                {
                    isGetVS2008ASPServerPath = System.IO.Path.Combine(webServerPath.TrimEnd('\\'), "WebDev.WebServer.EXE");
                }
            }
        }

        public void GetVS2010ASPServerPath()
        {
            // The 10.0 DevServer folder is checked for the 20 and 40 executables separately, so
            // either, both or neither field can be set. The combined path has no trailing
            // backslash, so the format string supplies one.
            webServerPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Common Files\Microsoft Shared\DevServer\10.0");
            if (webServerPath == null)
            {
                webServerPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Microsoft Shared\DevServer\10.0");
            }
            if (System.IO.File.Exists(string.Format("{0}\\WebDev.WebServer20.EXE", webServerPath)))
            {
                isGetVS2010ASPServer20Path = System.IO.Path.Combine(webServerPath, "WebDev.WebServer20.EXE");
            }
            if (System.IO.File.Exists(string.Format("{0}\\WebDev.WebServer40.EXE", webServerPath)))
            {
                isGetVS2010ASPServer40Path = System.IO.Path.Combine(webServerPath, "WebDev.WebServer40.EXE");
            }
        }

        public void GetVS2012ASPServerPath()
        {
            // Same two checks as the VS2010 lookup, made against the 11.0 DevServer folder.
            webServerPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Common Files\Microsoft Shared\DevServer\11.0");
            if (webServerPath == null)
            {
                webServerPath = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles), @"Microsoft Shared\DevServer\11.0");
            }
            if (System.IO.File.Exists(string.Format("{0}\\WebDev.WebServer20.EXE", webServerPath)))
            {
                isGetVS2012ASPServer20Path = System.IO.Path.Combine(webServerPath, "WebDev.WebServer20.EXE");
            }
            if (System.IO.File.Exists(string.Format("{0}\\WebDev.WebServer40.EXE", webServerPath)))
            {
                isGetVS2012ASPServer40Path = System.IO.Path.Combine(webServerPath, "WebDev.WebServer40.EXE");
            }
        }

        //Parsing XML
        public void XMLParse()
        {
            // Each call below loads, edits and saves InstallInfo.xml on its own, writing into the
            // child named by the second argument under every ASPServer element.
            string aspServerTagName = "ASPServer";
            XMLParser xmlParser = new XMLParser();
            xmlParser.XMLParses(aspServerTagName, "VS2008WebServer", isGetVS2008ASPServerPath);
            xmlParser.XMLParses(aspServerTagName, "VS2010WebServer20", isGetVS2010ASPServer20Path);
            xmlParser.XMLParses(aspServerTagName, "VS2010WebServer40", isGetVS2010ASPServer40Path);
            xmlParser.XMLParses(aspServerTagName, "VS2012WebServer20", isGetVS2012ASPServer20Path);
            xmlParser.XMLParses(aspServerTagName, "VS2012WebServer40", isGetVS2012ASPServer40Path);
        }
    }
}

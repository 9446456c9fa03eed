/*
 * Runs five browser checks, each opening one fixed HKLM key and reading one string value, and
 * keeps each non-empty result in that browser's own field. Opera is the exception: its version
 * comes from the executable's file version, and only in a 32-bit process. The key and Version
 * fields are reused as scratch by every check, so only the per-browser fields carry results on to
 * XMLParse. Each check handles its own errors by appending to InstallInfo.log in the working
 * directory and setting Program.IsException, then returns.
 */
using System.Diagnostics;
using System.IO;
using Microsoft.Win32;
using System;

namespace InstallInfoGenerator
{
    /// <summary>
    /// Reads browser versions from the Wow6432Node registry branch only and writes them under the
    /// Browsers node.
    /// </summary>
    class Browser
    {
        /// <summary>
        /// Scratch value for the IE, Firefox, Safari and Chrome checks. Each check overwrites it
        /// before testing it, so what it holds after Browsers() depends only on the last check that
        /// wrote it.
        /// </summary>
        private string Version;
        private string operaPath;
        /// <summary>
        /// Overwritten by each check with the key that check opened. A check never reads a key left
        /// over from an earlier one.
        /// </summary>
        RegistryKey key;

        //-- Checking Browsers--//
        private string isIEinstalledVersion;
        /// <summary>
        /// These fields are only ever assigned on success and are never reset. A second call on the
        /// same instance that finds nothing keeps the value from the first call.
        /// </summary>
        private string isFirefoxinstalledVersion;
        private string isChromeinstalledVersion;
        private string isOperainstalledVersion;
        private string isSafariinstalledVersion;

        /// <summary>
        /// Each check catches and logs its own errors, so one failure does not stop the others.
        /// XMLParse must run last so it sees every field.
        /// </summary>
        public void Browsers()
        {
            InternetExplorer();
            FireFox();
            Opera();
            Safari();
            GoogleChrome();
            XMLParse();
        }
        
        /// <summary>
        /// svcVersion is preferred, then svcUpdateVersion, then Version, and the first non-empty
        /// one wins. If all are empty the field stays null.
        /// </summary>
        public void InternetExplorer()
        {
            try
            {
                // Only the Wow6432Node path is opened. Where that key does not exist, OpenSubKey
                // returns null and no version is recorded.
                key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Internet Explorer");
                // Null means the key does not exist in this branch. IE is then reported as not
                // found and no error is logged.
                if (key != null)
                {
                    // The "as string" cast turns a value stored as a non-string type, such as a
                    // DWORD, into null. Such a value counts as absent, and the next name is tried.
                    Version = key.GetValue("svcVersion") as string;
                    if (!string.IsNullOrEmpty(Version))
                    {
                        isIEinstalledVersion = Version;
                    }
                    else
                    {
                        // Reached only when svcVersion is missing, empty or not a string.
                        Version = key.GetValue("svcUpdateVersion") as string;
                        if (!string.IsNullOrEmpty(Version))
                        {
                            isIEinstalledVersion = Version;
                        }
                        else
                        {
                            // Last fallback. If this one also fails, isIEinstalledVersion keeps
                            // whatever it held before.
                            Version = key.GetValue("Version") as string;
                            if (!string.IsNullOrEmpty(Version))
                            {
                                isIEinstalledVersion = Version;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Same log format as the other checks. The first entry in a new file starts
                // without the leading blank lines, and later entries are separated from it by
                // them.
                if (File.Exists("InstallInfo.log"))
                {
                    File.AppendAllText("InstallInfo.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    File.WriteAllText("InstallInfo.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                }
                // This is the only trace of the failure outside the log. The field for this
                // browser stays as it was.
                Program.IsException = true;
            }
        }

        public void GoogleChrome()
        {
            try
            {
                // Chrome's version is read from its uninstall entry rather than from a vendor key.
                key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion\Uninstall\Google Chrome");
                if (key != null)
                {
                    Version = key.GetValue("Version") as string;
                    if (!string.IsNullOrEmpty(Version))
                    {
                        isChromeinstalledVersion = Version;
                    }
                }
            }
            catch (Exception ex)
            {
                if (File.Exists("InstallInfo.log"))
                {
                    File.AppendAllText("InstallInfo.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    File.WriteAllText("InstallInfo.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                }
                Program.IsException = true;
            }
        }

        public void FireFox()
        {
            try
            {
                // For Firefox the CurrentVersion value is the version, stored exactly as written
                // in the registry.
                key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Mozilla\Mozilla Firefox");
                if (key != null)
                {
                    Version = key.GetValue("CurrentVersion") as string;
                    if (!string.IsNullOrEmpty(Version))
                    {
                        isFirefoxinstalledVersion = Version;
                    }
                }
            }
            catch (Exception ex)
            {
                if (File.Exists("InstallInfo.log"))
                {
                    File.AppendAllText("InstallInfo.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    File.WriteAllText("InstallInfo.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                }
                Program.IsException = true;
            }
        }

        /// <summary>
        /// The Opera version comes from the executable's file version, not from a registry value.
        /// </summary>
        public void Opera()
        {
            try
            {
                key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Netscape\Netscape Navigator\Opera\main");
                if (key != null)
                {
                    // Missing, empty or non-string values all end the Opera check without an
                    // error.
                    operaPath = key.GetValue("install directory") as string;
                    if (!string.IsNullOrEmpty(operaPath))
                    {
                        // IntPtr.Size is 4 only when the process runs as 32-bit, so a 64-bit
                        // process never reads the Opera version.
                        if (IntPtr.Size == 4)
                        {
                            // This is plain concatenation, so the install directory value must end
                            // with a separator for the file to be found.
                            operaPath = operaPath + "Opera.exe";
                            if (File.Exists(operaPath))
                            {
                                // GetVersionInfo runs only after File.Exists has confirmed the
                                // file, so a missing executable gives no log entry.
                                FileVersionInfo operaVersionInfo = FileVersionInfo.GetVersionInfo(operaPath);
                                // ProductVersion comes from the file's version resource. When the
                                // file has none it is null, and Opera is then written like a
                                // browser that was not found.
                                isOperainstalledVersion = operaVersionInfo.ProductVersion;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                if (File.Exists("InstallInfo.log"))
                {
                    File.AppendAllText("InstallInfo.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    File.WriteAllText("InstallInfo.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                }
                Program.IsException = true;
            }
        }

        public void Safari()
        {
            try
            {
                // Safari is found only when this key exists in the Wow6432Node branch.
                key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\Apple Computer, Inc.\Safari");
                if (key != null)
                {
                    Version = key.GetValue("Version") as string;
                    if (!string.IsNullOrEmpty(Version))
                    {
                        isSafariinstalledVersion = Version;
                    }
                }
            }
            catch (Exception ex)
            {
                if (File.Exists("InstallInfo.log"))
                {
                    File.AppendAllText("InstallInfo.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    File.WriteAllText("InstallInfo.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                }
                Program.IsException = true;
            }
        }

        /// <summary>
        /// Browsers that were not found are passed as null values.
        /// </summary>
        public void XMLParse()
        {
            string node = "Browsers";
            // A new XMLParser is created for each entry. All five entries share the Browsers node,
            // and each element name is fixed here, not taken from the field.
            new XMLParser().XMLParses(node, "IE", isIEinstalledVersion);
            new XMLParser().XMLParses(node, "Firefox", isFirefoxinstalledVersion);
            new XMLParser().XMLParses(node, "Opera", isOperainstalledVersion);
            new XMLParser().XMLParses(node, "Safari", isSafariinstalledVersion);
            new XMLParser().XMLParses(node, "Chrome", isChromeinstalledVersion);
        }
    }
}

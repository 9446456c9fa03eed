/*
 * Detects which IDE editions under the registry versions 8.0 through 14.0 are installed, and which
 * updates for 2012, 2013 and 2015 are present, then records executable paths in InstallInfo.xml
 * under the VSIDE element. IDE runs Devenv1, which fills one string field per edition and per
 * update, and then XMLParse, which hands each field to XMLParser. Devenv1 reads the InstallDir
 * value of each product key under HKEY_LOCAL_MACHINE and keeps a path only when the executable
 * exists there. The update scans copy those paths, so they run after the path lookups; a field
 * left null produces no XML write.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;

namespace InstallInfoGenerator
{
    class Devenv
    {
        /// <summary>
        /// Scratch holder for the InstallDir value of whichever product key was opened last. Each
        /// lookup overwrites it, so it carries nothing useful between blocks.
        /// </summary>
        string version;
        /// <summary>
        /// Name and dotted version of the update subkey being examined. Both are overwritten for
        /// every subkey and are read only within the same iteration.
        /// </summary>
        string packageName;
        string packageVersion;
        /// <summary>
        /// Reused for every registry key Devenv1 opens. Each block replaces it, so no block can
        /// rely on the key of an earlier one.
        /// </summary>
        RegistryKey key;
        /// <summary>
        /// Full executable paths, one per edition and release. Each is InstallDir followed by the
        /// file name, or null when the key, the value or the file is missing.
        /// </summary>
        string is2015installedPath, isVCSExpress2015installedPath, isVBExpress2015installedPath, isVWDExpress2015installedPath, isVSWinExpress2015installedPath, isWDExpress2015installedPath;
        string is2013installedPath, isVCSExpress2013installedPath, isVBExpress2013installedPath, isVWDExpress2013installedPath, isVSWinExpress2013installedPath, isWDExpress2013installedPath;
        string is2012installedPath, isVCSExpress2012installedPath, isVBExpress2012installedPath, isVWDExpress2012installedPath, isVSWinExpress2012installedPath, isWDExpress2012installedPath, isVPDExpress2012installedPath;
        string is2010installedPath, isVCSExpress2010installedPath, isVBExpress2010installedPath, isVWDExpress2010installedPath;
        string is2008installedPath, isVCSExpress2008installedPath, isVBExpress2008installedPath, isVWDExpress2008installedPath;
        string is2005installedPath, isVCSExpress2005installedPath, isVBExpress2005installedPath, isVWDExpress2005installedPath;
        /// <summary>
        /// Update markers. Each receives a copy of its release's devenv path when a qualifying
        /// update subkey is found, so a marker is non-null only if the base IDE path was also
        /// found.
        /// </summary>
        string isVS2013UpdatesInstalled, isVS2013Update1Installed, isVS2013Update3Installed, isVS2013Update4Installed, isVS2013Update5Installed;
        string isVS2012Update1Installed, isVS2012Update2Installed, isVS2012Update3Installed, isVS2012Update4Installed;
        string isVS2015Update1Installed, isVS2015Update3Installed;

        /// <summary>
        /// Devenv1 must finish before XMLParse, because XMLParse only reads the fields Devenv1
        /// sets.
        /// </summary>
        public void IDE()
        {
            Devenv1();
            XMLParse();
        }
        /// <summary>
        /// Runs the product lookups from newest to oldest, then the update scans. The lookups are
        /// independent of each other: a missing key skips its block and leaves its field null, and
        /// the method does not stop early.
        /// </summary>
        public void Devenv1()
        {
            //To know Visual Studio 2015 path
            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\14.0");
            // The stored path is InstallDir followed directly by the file name, with no separator
            // added, while the existence check puts a backslash between them. For example,
            // InstallDir C:\VS\IDE\ gives the stored path C:\VS\IDE\devenv.exe.
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                // IsNullOrEmpty is tested first, so a key without InstallDir, or with an empty
                // one, is skipped before any file check.
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\devenv.exe", version)))
                    is2015installedPath = version + "devenv.exe";
            }

            // The Express editions follow the same pattern as the full IDE, each under its own
            // product key and with its own executable name. Their fields do not depend on the
            // devenv field, so an Express edition is recorded even when the full IDE is absent.
            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VCSExpress\14.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VCSExpress.exe", version)))
                    isVCSExpress2015installedPath = version + "VCSExpress.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VBExpress\14.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VBExpress.exe", version)))
                    isVBExpress2015installedPath = version + "VBExpress.exe";

            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VWDExpress\14.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VWDExpress.exe", version)))
                    isVWDExpress2015installedPath = version + "VWDExpress.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VSWinExpress\14.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VSWinExpress.exe", version)))
                    isVSWinExpress2015installedPath = version + "VSWinExpress.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\WDExpress\14.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\WDExpress.exe", version)))
                    isWDExpress2015installedPath = version + "WDExpress.exe";
            }

            //To know Visual Studio 2013 path
            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\12.0");
            // The 12.0 group checks the same six products as the 14.0 group. is2013installedPath,
            // set here, is the value the 2013 update scan later copies into its markers.
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\devenv.exe", version)))
                    is2013installedPath = version + "devenv.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VCSExpress\12.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VCSExpress.exe", version)))
                    isVCSExpress2013installedPath = version + "VCSExpress.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VBExpress\12.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VBExpress.exe", version)))
                    isVBExpress2013installedPath = version + "VBExpress.exe";

            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VWDExpress\12.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VWDExpress.exe", version)))
                    isVWDExpress2013installedPath = version + "VWDExpress.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VSWinExpress\12.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VSWinExpress.exe", version)))
                    isVSWinExpress2013installedPath = version + "VSWinExpress.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\WDExpress\12.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\WDExpress.exe", version)))
                    isWDExpress2013installedPath = version + "WDExpress.exe";
            }

            //To know Visual Studio 2012 path
            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\11.0");
            // The 11.0 group has seven keys, one more than the 14.0 and 12.0 groups, because
            // VPDExpress is looked up only here. is2012installedPath feeds the 2012 update scan.
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\devenv.exe", version)))
                    is2012installedPath = version + "devenv.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VCSExpress\11.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VCSExpress.exe", version)))
                    isVCSExpress2012installedPath = version + "VCSExpress.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VBExpress\11.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VBExpress.exe", version)))
                    isVBExpress2012installedPath = version + "VBExpress.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VWDExpress\11.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VWDExpress.exe", version)))
                    isVWDExpress2012installedPath = version + "VWDExpress.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VSWinExpress\11.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VSWinExpress.exe", version)))
                    isVSWinExpress2012installedPath = version + "VSWinExpress.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\WDExpress\11.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\WDExpress.exe", version)))
                    isWDExpress2012installedPath = version + "WDExpress.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VPDExpress\11.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VPDExpress.exe", version)))
                    isVPDExpress2012installedPath = version + "VPDExpress.exe";
            }

            //To know Visual Studio 2010 path
            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\10.0");
            // The 10.0, 9.0 and 8.0 groups check only four products each: the full IDE and the
            // VCS, VB and VWD Express editions. No update scan reads their paths.
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\devenv.exe", version)))
                    is2010installedPath = version + "devenv.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VCSExpress\10.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VCSExpress.exe", version)))
                    isVCSExpress2010installedPath = version + "VCSExpress.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VBExpress\10.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VBExpress.exe", version)))
                    isVBExpress2010installedPath = version + "VBExpress.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VWDExpress\10.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VWDExpress.exe", version)))
                    isVWDExpress2010installedPath = version + "VWDExpress.exe";
            }

            //To know Visual Studio 2008 path
            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\9.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\devenv.exe", version)))
                    is2008installedPath = version + "devenv.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VCSExpress\9.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VCSExpress.exe", version)))
                    isVCSExpress2008installedPath = version + "VCSExpress.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VBExpress\9.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VBExpress.exe", version)))
                    isVBExpress2008installedPath = version + "VBExpress.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VWDExpress\9.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VWDExpress.exe", version)))
                    isVWDExpress2008installedPath = version + "VWDExpress.exe";
            }

            //To know Visual Studio 2005 path
            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VisualStudio\8.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\devenv.exe", version)))
                    is2005installedPath = version + "devenv.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VCSExpress\8.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VCSExpress.exe", version)))
                    isVCSExpress2005installedPath = version + "VCSExpress.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VBExpress\8.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VBExpress.exe", version)))
                    isVBExpress2005installedPath = version + "VBExpress.exe";
            }

            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\VWDExpress\8.0");
            if (key != null)
            {
                version = (string)key.GetValue("InstallDir");
                if (!string.IsNullOrEmpty(version) && System.IO.File.Exists(string.Format("{0}\\VWDExpress.exe", version)))
                    isVWDExpress2005installedPath = version + "VWDExpress.exe";
            }

            //To know Visual Studio 2013 Updates installed or not
            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Updates\Microsoft Visual Studio 2013\");
            // Each subkey under the 2013 Updates key is one installed package. Its PackageVersion
            // is split on dots, and the parts are taken in order, each compared with the
            // thresholds from highest to lowest. The first part that meets any threshold sets one
            // marker and ends the part loop, so each subkey sets at most one marker.
            if (key != null)
            {
                string[] subKeys = key.GetSubKeyNames();
                // Subkeys are handled one after another, and different subkeys can each set a
                // different marker, so several 2013 markers can be non-null after the scan.
                foreach (string subKeyName in subKeys)
                {
                    // An exception inside this try skips only this subkey. Examples are a subkey
                    // that fails to open, a missing PackageName or PackageVersion, or a version
                    // part that is not an integer. Fields that were already set keep their values.
                    try
                    {
                        if (subKeyName != null)
                        {
                            // Both values are cast to string. A value stored with a non-string
                            // registry type makes the cast throw, and the catch then skips the
                            // subkey.
                            packageName = (string)key.OpenSubKey(subKeyName).GetValue("PackageName");
                            packageVersion = (string)key.OpenSubKey(subKeyName).GetValue("PackageVersion");
                            // For PackageVersion 12.0.31101 the parts are 12, 0 and 31101. The
                            // first two fall below every threshold, so the loop moves on. The part
                            // 31101 fails the 40629 test but passes 31101, which sets only the
                            // Update4 marker.
                            string[] pkgVersionArray = packageVersion.Split('.');
                            foreach (string versionPart in pkgVersionArray)
                            {
                                // The name test comes first in each condition. For a package whose
                                // name lacks "update" in any letter case, Convert.ToInt32 is never
                                // evaluated, so its parts cannot throw and the subkey sets
                                // nothing.
                                if ((packageName.ToLower().Contains("update")) && (Convert.ToInt32(versionPart) >= 40629))
                                {
                                    // The marker receives the devenv path, not a flag. If the 2013
                                    // IDE was not found, that path is null, the marker is null,
                                    // and XMLParse writes nothing for it.
                                    isVS2013Update5Installed = is2013installedPath;
                                    break;
                                }
                                if ((packageName.ToLower().Contains("update")) && (Convert.ToInt32(versionPart) >= 31101))
                                {
                                    isVS2013Update4Installed = is2013installedPath;
                                    break;
                                }
                                if ((packageName.ToLower().Contains("update")) && (Convert.ToInt32(versionPart) >= 30723))
                                {
                                    isVS2013Update3Installed = is2013installedPath;
                                    break;
                                }
                                if ((packageName.ToLower().Contains("update")) && (Convert.ToInt32(versionPart) >= 30324))
                                {
                                    // This threshold, between the Update3 and Update1 tests, fills
                                    // isVS2013UpdatesInstalled, which XMLParse writes as
                                    // VS2013Update2.
                                    isVS2013UpdatesInstalled = is2013installedPath;
                                    break;
                                }
                                if ((packageName.ToLower().Contains("update")) && (Convert.ToInt32(versionPart) >= 30110))
                                {
                                    isVS2013Update1Installed = is2013installedPath;
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            //To know Visual Studio 2012 Updates installed or not
            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Updates\Microsoft Visual Studio 2012\");
            // The 2012 scan follows the same rules as the 2013 scan: name filter, dotted parts,
            // thresholds from highest to lowest, and one try around each subkey.
            if (key != null)
            {
                string[] subKeys = key.GetSubKeyNames();
                foreach (string subKeyName in subKeys)
                {
                    try
                    {
                        if (subKeyName != null)
                        {
                            packageName = (string)key.OpenSubKey(subKeyName).GetValue("PackageName");
                            packageVersion = (string)key.OpenSubKey(subKeyName).GetValue("PackageVersion");
                            string[] pkgVersionArray = packageVersion.Split('.');
                            foreach (string versionPart in pkgVersionArray)
                            {
                                // Four thresholds run here, from 61030 down to 51106. A version
                                // such as 11.0.50727 gives the parts 11, 0 and 50727; none reaches
                                // 51106, so that subkey sets nothing.
                                if ((packageName.ToLower().Contains("update")) && (Convert.ToInt32(versionPart) >= 61030))
                                {
                                    isVS2012Update4Installed = is2012installedPath;
                                    break;
                                }
                                if ((packageName.ToLower().Contains("update")) && (Convert.ToInt32(versionPart) >= 60610))
                                {
                                    isVS2012Update3Installed = is2012installedPath;
                                    break;
                                }
                                if ((packageName.ToLower().Contains("update")) && (Convert.ToInt32(versionPart) >= 60315))
                                {
                                    isVS2012Update2Installed = is2012installedPath;
                                    break;
                                }
                                if ((packageName.ToLower().Contains("update")) && (Convert.ToInt32(versionPart) >= 51106))
                                {
                                    isVS2012Update1Installed = is2012installedPath;
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            //To know Visual Studio 2015 Updates installed or not
            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Updates\Microsoft Visual Studio 2015\");
            // The 2015 Updates key is scanned twice, with one threshold per pass. This pass sets
            // the Update1 marker for a part of 24720 or more; the next sets Update3 for 25425 or
            // more. So 14.0.25431 sets both, and 14.0.24720 sets only Update1.
            if (key != null)
            {
                string[] subKeys = key.GetSubKeyNames();
                foreach (string subKeyName in subKeys)
                {
                    try
                    {
                        if (subKeyName != null)
                        {
                            packageName = (string)key.OpenSubKey(subKeyName).GetValue("PackageName");
                            packageVersion = (string)key.OpenSubKey(subKeyName).GetValue("PackageVersion");
                            string[] pkgVersionArray = packageVersion.Split('.');
                            foreach (string versionPart in pkgVersionArray)
                            {
                                if ((packageName.ToLower().Contains("update")) && (Convert.ToInt32(versionPart) >= 24720))
                                {
                                    isVS2015Update1Installed = is2015installedPath;
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            // The second pass reopens the same key and walks every subkey again, with its own try
            // per subkey.
            key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Updates\Microsoft Visual Studio 2015\");
            if (key != null)
            {
                string[] subKeys = key.GetSubKeyNames();
                foreach (string subKeyName in subKeys)
                {
                    try
                    {
                        if (subKeyName != null)
                        {
                            packageName = (string)key.OpenSubKey(subKeyName).GetValue("PackageName");
                            packageVersion = (string)key.OpenSubKey(subKeyName).GetValue("PackageVersion");
                            string[] pkgVersionArray = packageVersion.Split('.');
                            foreach (string versionPart in pkgVersionArray)
                            {
                                if ((packageName.ToLower().Contains("update")) && (Convert.ToInt32(versionPart) >= 25425))
                                {
                                    isVS2015Update3Installed = is2015installedPath;
                                    break;
                                }
                            }
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }

        }

        //Parsing XML
        public void XMLParse()
        {
            // Each call writes one field as the text of the child named by the second argument
            // under the VSIDE element. XMLParser loads and saves InstallInfo.xml on every call
            // with a non-null value, so the file is rewritten once per field found.
            string ideTagName = "VSIDE";
            XMLParser xmlParser = new XMLParser();

            xmlParser.XMLParses(ideTagName, "VS2015", is2015installedPath);
            xmlParser.XMLParses(ideTagName, "VS2015Update1", isVS2015Update1Installed);
            xmlParser.XMLParses(ideTagName, "VS2015Update3", isVS2015Update3Installed);
            xmlParser.XMLParses(ideTagName, "VCSExpress2015", isVCSExpress2015installedPath);
            xmlParser.XMLParses(ideTagName, "VBExpress2015", isVBExpress2015installedPath);
            xmlParser.XMLParses(ideTagName, "VWDExpress2015", isVWDExpress2015installedPath);
            xmlParser.XMLParses(ideTagName, "VSWinExpress2015", isVSWinExpress2015installedPath);
            xmlParser.XMLParses(ideTagName, "WDExpress2015", isWDExpress2015installedPath);

            xmlParser.XMLParses(ideTagName, "VS2013", is2013installedPath);
            // VS2013Update2 takes isVS2013UpdatesInstalled, the marker set by the 30324 threshold
            // in the 2013 scan.
            xmlParser.XMLParses(ideTagName, "VS2013Update2", isVS2013UpdatesInstalled);
            xmlParser.XMLParses(ideTagName, "VS2013Update1", isVS2013Update1Installed);
            xmlParser.XMLParses(ideTagName, "VS2013Update3", isVS2013Update3Installed);
            xmlParser.XMLParses(ideTagName, "VS2013Update4", isVS2013Update4Installed);
            xmlParser.XMLParses(ideTagName, "VS2013Update5", isVS2013Update5Installed);
            xmlParser.XMLParses(ideTagName, "VCSExpress2013", isVCSExpress2013installedPath);
            xmlParser.XMLParses(ideTagName, "VBExpress2013", isVBExpress2013installedPath);
            xmlParser.XMLParses(ideTagName, "VWDExpress2013", isVWDExpress2013installedPath);
            xmlParser.XMLParses(ideTagName, "VSWinExpress2013", isVSWinExpress2013installedPath);
            xmlParser.XMLParses(ideTagName, "WDExpress2013", isWDExpress2013installedPath);

            xmlParser.XMLParses(ideTagName, "VS2012", is2012installedPath);
            // The update children are written in the order Update2, Update1, Update3, Update4.
            // Each call edits a different child, so this order does not change the result.
            xmlParser.XMLParses(ideTagName, "VS2012Update2", isVS2012Update2Installed);
            xmlParser.XMLParses(ideTagName, "VS2012Update1", isVS2012Update1Installed);
            xmlParser.XMLParses(ideTagName, "VS2012Update3", isVS2012Update3Installed);
            xmlParser.XMLParses(ideTagName, "VS2012Update4", isVS2012Update4Installed);
            xmlParser.XMLParses(ideTagName, "VCSExpress2012", isVCSExpress2012installedPath);
            xmlParser.XMLParses(ideTagName, "VBExpress2012", isVBExpress2012installedPath);
            xmlParser.XMLParses(ideTagName, "VWDExpress2012", isVWDExpress2012installedPath);
            xmlParser.XMLParses(ideTagName, "VSWinExpress2012", isVSWinExpress2012installedPath);
            xmlParser.XMLParses(ideTagName, "WDExpress2012", isWDExpress2012installedPath);
            xmlParser.XMLParses(ideTagName, "VPDExpress2012", isVPDExpress2012installedPath);

            // The 2010, 2008 and 2005 groups have no update entries, in line with Devenv1, which
            // scans updates only for 2012, 2013 and 2015.
            xmlParser.XMLParses(ideTagName, "VS2010", is2010installedPath);
            xmlParser.XMLParses(ideTagName, "VCSExpress2010", isVCSExpress2010installedPath);
            xmlParser.XMLParses(ideTagName, "VBExpress2010", isVBExpress2010installedPath);
            xmlParser.XMLParses(ideTagName, "VWDExpress2010", isVWDExpress2010installedPath);

            xmlParser.XMLParses(ideTagName, "VS2008", is2008installedPath);
            xmlParser.XMLParses(ideTagName, "VCSExpress2008", isVCSExpress2008installedPath);
            xmlParser.XMLParses(ideTagName, "VBExpress2008", isVBExpress2008installedPath);
            xmlParser.XMLParses(ideTagName, "VWDExpress2008", isVWDExpress2008installedPath);

            xmlParser.XMLParses(ideTagName, "VS2005", is2005installedPath);
            xmlParser.XMLParses(ideTagName, "VCSExpress2005", isVCSExpress2005installedPath);
            xmlParser.XMLParses(ideTagName, "VBExpress2005", isVBExpress2005installedPath);
            xmlParser.XMLParses(ideTagName, "VWDExpress2005", isVWDExpress2005installedPath);
        }
    }
}

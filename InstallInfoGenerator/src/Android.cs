/*
 * Finds where an Android development studio and a JDK are installed by reading keys under
 * HKEY_LOCAL_MACHINE, then passes the found paths to XMLParser. Each key is tried in the 64-bit
 * registry view first and in the 32-bit view only when it is absent there. CheckAndroidSoftware
 * runs both lookups before XMLParse because XMLParse reads the fields they set, and a path that
 * was not found is passed on as null. An exception in either lookup is logged to InstallInfo.log
 * and sets Program.IsException, and the later steps still run.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace InstallInfoGenerator
{
    class Android
    {
        private string path;
        private string[] jdkPath;
        private string isAndroidStudioInstalledPath;       
        private string isJDKInstalledPath;
        private string jdkinstalledVersion;       
        /// <summary>
        /// Used only by AndroidStudio: it first holds the opened base key and is then replaced by
        /// the subkey, or by null when the subkey is missing.
        /// </summary>
        RegistryKey key;
        
        public void CheckAndroidSoftware()
        {
            AndroidStudio();
            JDK();
            XMLParse();
        }
        
        public void AndroidStudio()
        {
            try
            {
                // OpenSubKey returns null for a missing subkey, and that null is what triggers the
                // retry through the 32-bit view.
                key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                key = key.OpenSubKey(@"SOFTWARE\Android Studio");
                if (key == null)
                {
                    key = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                    key = key.OpenSubKey(@"SOFTWARE\Android Studio");
                }
                if (key != null)
                {
                    // The cast throws InvalidCastException if Path holds a non-string type, and
                    // the catch below handles it; a missing value gives null.
                    path = (string)key.GetValue("Path");
                    if (!string.IsNullOrEmpty(path))
                    {
                        // Only a non-empty value counts as installed; otherwise the field stays
                        // null.
                        isAndroidStudioInstalledPath = path;
                    }
                }
            }
            catch (Exception ex)
            {
                // The log path is relative to the current working directory. A new file starts
                // directly with the date line, while appended entries begin with blank lines, so
                // entries are separated by a row of 65 asterisks.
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

        public void JDK()
        {
            try
            {
                //-- Get JDK Path-----//
                RegistryKey jdkKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                jdkKey = jdkKey.OpenSubKey(@"SOFTWARE\JavaSoft\Java Development Kit");
                if (jdkKey == null)
                {
                    jdkKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                    jdkKey = jdkKey.OpenSubKey(@"SOFTWARE\JavaSoft\Java Development Kit");
                }
                if (jdkKey != null)
                {
                    RegistryKey versionKey;
                    // JavaHome is looked up only when the JDK key has a value named
                    // CurrentVersion. That value's data is not read: the version subkeys are tried
                    // as 1.7 first and then 1.8, each in the 64-bit view and then the 32-bit view.
                    foreach (string valueName in jdkKey.GetValueNames())
                    {
                        if (valueName.Equals("CurrentVersion"))
                        {
                            jdkinstalledVersion = "1.7";
                            versionKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                            versionKey = versionKey.OpenSubKey(@"SOFTWARE\JavaSoft\Java Development Kit\" + jdkinstalledVersion);
                            if (versionKey == null)
                            {
                                versionKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                                versionKey = versionKey.OpenSubKey(@"SOFTWARE\JavaSoft\Java Development Kit\" + jdkinstalledVersion);
                            }
                            if (versionKey != null)
                            {
                                // The as cast yields null for a missing or non-string JavaHome, so
                                // the path stays null.
                                isJDKInstalledPath = versionKey.GetValue("JavaHome") as string;
                                break;
                            }
                            else
                            {
                                // Reached only when no 1.7 subkey exists in either view; if 1.8 is
                                // missing too, isJDKInstalledPath stays null.
                                jdkinstalledVersion = "1.8";
                                versionKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry64);
                                versionKey = versionKey.OpenSubKey(@"SOFTWARE\JavaSoft\Java Development Kit\" + jdkinstalledVersion);
                                if (versionKey == null)
                                {
                                    versionKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                                    versionKey = versionKey.OpenSubKey(@"SOFTWARE\JavaSoft\Java Development Kit\" + jdkinstalledVersion);
                                }
                                if (versionKey != null)
                                {
                                    isJDKInstalledPath = versionKey.GetValue("JavaHome") as string;
                                }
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

        public void XMLParse()
        {
            string node = "AndroidStudio";
            // Both calls pass AndroidStudio as the first argument and differ only in the second
            // argument and the path.
            new XMLParser().XMLParses(node, node, isAndroidStudioInstalledPath);
            new XMLParser().XMLParses(node, "JDK", isJDKInstalledPath);
        }
    }
}

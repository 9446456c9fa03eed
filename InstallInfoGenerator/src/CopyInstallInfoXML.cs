/*
 * Copies InstallInfo.xml from the working directory into a samples directory. That directory is
 * read from an HKLM key whose name is built from this assembly's version. There are three possible
 * targets. Two existing web folders get a copy only when they are already present, and a Config
 * folder is created if it is missing. Any exception is logged to InstallInfo.log and sets
 * Program.IsException.
 */
using System;
using System.IO;
using System.Reflection;
using Microsoft.Win32;

namespace InstallInfoGenerator
{
    /// <summary>
    /// The copy runs in the constructor, so creating an instance performs it.
    /// </summary>
    public class CopyInstallInfoXML
    {
        string path;
        string version;
        string samplesFolder;
        public string MSBuildinstalledPath;

        /// <summary>
        /// Creating an instance performs the copy, so each instance repeats it.
        /// </summary>
        public CopyInstallInfoXML()
        {
            CopyXMLFileIntoSampleConfigFolder();
        }

        private void CopyXMLFileIntoSampleConfigFolder()
        {
            try
            {                
                string assemblyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                string[] assemblyVersionSplits = assemblyVersion.Split('.');
                string currentVersion = assemblyVersionSplits[0] + "." + assemblyVersionSplits[1][0] + "." + assemblyVersionSplits[2] + "." + assemblyVersionSplits[3];
                RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Syncfusion\Essential Suite\SamplesFolder\" + currentVersion);
                if (key != null)
                {
                    // An empty name reads the key's default value.
                    samplesFolder = (string)key.GetValue("");
                    key.Close();
                    if (samplesFolder != null)
                    {
                        // Both the target folder and the source file must exist. Without the
                        // source file nothing is copied and no error is recorded.
                        if (Directory.Exists(Path.Combine(samplesFolder, "Silverlight\\SilverlightSampleBrowser.Web")) && File.Exists("InstallInfo.xml"))
                        {
                            // The true argument overwrites a copy left by an earlier run.
                            File.Copy("InstallInfo.xml", Path.Combine(samplesFolder, "Silverlight\\SilverlightSampleBrowser.Web\\InstallInfo.xml"), true);
                        }
                        if (Directory.Exists(Path.Combine(samplesFolder, "BI\\Silverlight\\SampleBrowser\\SilverlightSampleBrowser.Web")) && File.Exists("InstallInfo.xml"))
                        {
                            File.Copy("InstallInfo.xml", Path.Combine(samplesFolder, "BI\\Silverlight\\SampleBrowser\\SilverlightSampleBrowser.Web\\InstallInfo.xml"), true);
                        }

                        // "Config" is appended without a separator, so the stored folder must end
                        // with a backslash for this to become a subfolder.
                        samplesFolder = samplesFolder + "Config";
                        // DirectoryInfo can be built before the folder exists. Its FullName
                        // resolves the relative or combined path for the copy below.
                        DirectoryInfo dir = new DirectoryInfo(samplesFolder);
                        if (!Directory.Exists(samplesFolder))
                        {
                            Directory.CreateDirectory(samplesFolder);
                        }
                        // Checked again because the creation above may not have produced the
                        // folder. The copy is then skipped.
                        if (Directory.Exists(samplesFolder))
                        {
                            // The file goes into the Config folder under its original name and
                            // overwrites any copy already there.
                            if(File.Exists("InstallInfo.xml"))
                            File.Copy("InstallInfo.xml", dir.FullName + "\\InstallInfo.xml", true);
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
    }
}

/*
 * Implements a Windows Installer custom action that runs the Assembly Manager console from the
 * installed product folder to install the product version's assemblies. It then records the
 * outcome in an XML install log. The entry method reads installer properties, sends progress
 * ticks, starts the console hidden and waits for it to exit. An exit code of 1 or any exception is
 * written as a Failed action by ActionFailed; otherwise a Success action is appended. Both paths
 * share the static install path, which the entry method must set before ActionFailed can build the
 * log location.
 */
using Microsoft.Deployment.WindowsInstaller;
using System;
using System.Linq;
using System.Diagnostics;

using System.IO;
using System.Security.Principal;
using System.Xml;

namespace Syncfusion.AssemblyManagerInstall
{
    /// <summary>
    /// Holds custom action entry points that receive the installer Session; state shared between
    /// its methods lives in static members.
    /// </summary>
    public class CustomActions
    {
        /// <summary>
        /// Installer progress tick increment.
        /// </summary>
        const UInt32 iTickIncrement = 65;

        /// <summary>
        /// Number of items to install progress tick.
        /// </summary>
        const UInt32 iNumberItems = 3;

        /// <summary>
        /// Total progress ticks.
        /// </summary>
        const UInt32 iTotalTicks = iNumberItems * iTickIncrement;
        /// <summary>
        /// Install folder read from PROGRAMINSTALLEDPATH; it is assigned on each run of the entry
        /// method and reused by ActionFailed, so it is only valid after that assignment.
        /// </summary>
        public static string pfiles_path;

        #region Register QuickStart
        /// <summary>
        /// Runs the assembly manager console to install the product version's assemblies.
        /// </summary>
        /// <param name="session"></param>
        [CustomActionAttribute]
        public static ActionResult RunAssemblyManagerConsole_InstallVersion(Session session)
        {
            pfiles_path = session["PROGRAMINSTALLEDPATH"];
            string samplePath = session["SAMPLESPATH"];
            string assemblyVersion = session["ProductVersion"];
            bool action = true;
            int exitCode = 0;
            // With a 65-tick increment and 3 items the total is 195, so the loop sends three
            // progress messages carrying 0, 65 and 130, all before the console starts.
            for (int i = 0; i < iTotalTicks; i += (int)iTickIncrement)
            {
                IncrementProgress(session, i);
            }
            try
            {
                Process Proc = new Process();
                // Path.Combine inserts the separator here, unlike the log paths built below.
                Proc.StartInfo.FileName = Path.Combine(pfiles_path, "Utilities\\Assembly Manager\\assemblymanagerconsole.exe");
                
                // The console receives the product version, the prebuilt compile mode, the install
                // action and the framework list 45,40,35,20 as one argument string.
                Proc.StartInfo.Arguments = "/version:" + assemblyVersion + " /compilemode:prebuilt /action:install /framework:45,40,35,20";
                Proc.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                Proc.StartInfo.UseShellExecute = false;
                Proc.StartInfo.CreateNoWindow = true;
                // No WorkingDirectory is set, so the child inherits the current directory;
                // changing it makes the console run from its own folder, and the change persists
                // for the rest of the hosting process.
                Environment.CurrentDirectory = Path.GetDirectoryName(Proc.StartInfo.FileName);
                Proc.Start();
                // Blocks the custom action until the console exits, so the install sequence waits
                // for it.
                Proc.WaitForExit();
                exitCode = Proc.ExitCode;
                Proc.Dispose();
                // Only exit code 1 is treated as a failure; any other code leads to the Success
                // entry below.
                if (exitCode == 1)
                {
                    action = false;
                    ActionFailed("Check the Log file in Assembly manager Location.");
                }
            }
            catch (Exception Err)
            {
                action = false;
                ActionFailed(Err.Message);
            }


            if (action)
            {
                // Built by plain concatenation, so the install path is expected to end with a
                // backslash.
                string path = pfiles_path + "Infrastructure\\Install Log\\Installationlog.xml";
                // Creates the folder and an empty Actions root when the log is absent, so the load
                // below finds a root to append to.
                if (!File.Exists(path))
                {
                    if (!Directory.Exists(pfiles_path + "Infrastructure\\Install Log"))
                    {
                        Directory.CreateDirectory(pfiles_path + "Infrastructure\\Install Log");
                    }
                    XmlDocument xmldocnew = new XmlDocument();
                    xmldocnew.LoadXml("<Actions></Actions>");

                    xmldocnew.Save(path);
                }
                XmlDocument xmldoc = new XmlDocument();
                xmldoc.Load(path);
                // Each run appends a new Action element; earlier entries in the file are kept.
                XmlNode actionNode = xmldoc.SelectSingleNode("Actions").AppendChild(xmldoc.CreateElement("Action"));
                actionNode.Attributes.Append(xmldoc.CreateAttribute("Name")).Value = "Assembly Manager Install";

                actionNode.AppendChild(xmldoc.CreateElement("Status")).InnerText = "Success";
                actionNode.AppendChild(xmldoc.CreateElement("Failedlog")).InnerText = string.Empty;
                actionNode.AppendChild(xmldoc.CreateElement("Description")).InnerText = "Installing Syncfusion Assemblies to GAC.";
                actionNode.AppendChild(xmldoc.CreateElement("Suggestions")).InnerText = string.Empty;
                xmldoc.Save(path);
            }

            // Success is returned whether or not the console succeeded, so a failure shows only in
            // the log and does not stop the installation.
            return ActionResult.Success;
        }

        /// <summary>
        /// This method is to set the customAction as Failed.
        /// </summary>
        /// <param name="ErrorMeg">Reason for action failure.</param>
        private static void ActionFailed(string ErrorMeg)
        {
            // Repeats the entry method's log setup and relies on pfiles_path having been set by
            // it.
            string path = pfiles_path + "Infrastructure\\Install Log\\Installationlog.xml";
            if (!File.Exists(path))
            {
                if (!Directory.Exists(pfiles_path + "Infrastructure\\Install Log"))
                {
                    Directory.CreateDirectory(pfiles_path + "Infrastructure\\Install Log");
                }
                XmlDocument xmldocnew = new XmlDocument();
                xmldocnew.LoadXml("<Actions></Actions>");

                xmldocnew.Save(path);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.Load(path);
            XmlNode actionNode = xmldoc.SelectSingleNode("Actions").AppendChild(xmldoc.CreateElement("Action"));
            actionNode.Attributes.Append(xmldoc.CreateAttribute("Name")).Value = "Assembly Manager Install";

            actionNode.AppendChild(xmldoc.CreateElement("Status")).InnerText = "Failed";
            actionNode.AppendChild(xmldoc.CreateElement("Failedlog")).InnerText = ErrorMeg;
            actionNode.AppendChild(xmldoc.CreateElement("Description")).InnerText = "Installing Syncfusion Assemblies to GAC.";
            // The suggestion text is stored verbatim, with its tag words and {Installed Location}
            // placeholders left unexpanded.
            actionNode.AppendChild(xmldoc.CreateElement("Suggestions")).InnerText = "orderlistlistitemEnsure that tagboldInstallInfo.xmltagboldclose is available in the below location. breakline{Installed Location}\\Utilities\\InstallInfoGenerator.listitemcloselistitemEnsure the following files exist in the below location. orderlistromanlistitemAssemblyManagerConsole.exe.listitemcloselistitemAssemblyManagerWindows.exe.listitemcloselistitemAssemblies.xml.listitemcloselistitemSyncGacutil.exe.listitemcloselistitemv.SyncGacutil_40.exe.listitemcloseorderlistcloselistitemcloselistitemEnsure that the required assemblies are located at breakline{Installed Location}\\Precompiledassemblies.listitemcloselistitemRun the tagboldAssemblyManagerWindows.exetagboldclose from {Installed Location}\\Utilities\\Assembly Manager location.listitemcloselistitemSelect tagboldInstall versionstagboldclose and click tagboldPerform Actiontagboldclose.listitemcloselistitemThe .NET Framework checkbox will be enabled based on the .NET Framework installed on your machine.listitemcloselistitemCheck the \"AssemblyManager.log\" file if you face any errors. listitemcloseorderlistclose";
            xmldoc.Save(path);
        }
        #endregion Register QuickStart
        #region private methods

        /// <summary>
        /// Incrementing the progress.
        /// </summary>
        /// <param name="session">To get session object handle.</param>
        /// <param name="ticks">progress ticks.</param>
        private static void IncrementProgress(Session session, int ticks)
        {
            Record record = new Record(2);
            // In a Windows Installer progress message, field 1 set to 2 advances the progress bar
            // by the tick count in field 2.
            record[1] = "2";
            record[2] = ticks.ToString();
            session.Message(InstallMessage.Progress, record);
        }
        /// <summary>
        /// To reset the Progressbar status. 
        /// </summary>
        /// <param name="session">To get session handle.</param>
        private static void ResetProgress(Session session)
        {
            Record record = new Record(4);
            record[1] = "0";   // Reset the progress bar.
            record[2] = "1000"; // Progress bar total length.
            // Field 3 set to 0 moves the bar forward, and field 4 set to 0 marks execution in
            // progress rather than script generation.
            record[3] = "0";
            record[4] = "0";
            session.Message(InstallMessage.Progress, record);
        }
        #endregion private methods
    }
}

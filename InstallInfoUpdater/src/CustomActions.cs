/*
 * Runs as a Windows Installer custom action that starts the installed InstallInfoGenerator.exe
 * hidden with the arguments "false reinstall" and records the outcome in an XML install log.
 * RunInstallinfo reads the install root from the session into the shared static pfiles_path,
 * advances the progress bar and runs the generator. It then either writes a Success entry itself
 * or calls ActionFailed, which writes a Failed entry to the same Installationlog.xml. Both writers
 * create the log folder and an empty Actions root when the file is missing, then append one Action
 * element per call.
 */
using System;

using System.Diagnostics;
using System.IO;

using System.Xml;
using Microsoft.Deployment.WindowsInstaller;

namespace Syncfusion.InstallInfoUpdater
{
    public class CustomActions
    {
        /// <summary>
        /// Progress step for each loop pass; with three items the total is 3 × 25 = 75 ticks.
        /// </summary>
        const uint iTickIncrement = 25;
        const uint iNumberItems = 3;
        const uint iTotalTicks = iNumberItems * iTickIncrement;
        /// <summary>
        /// Shared install root read from PROGRAMINSTALLEDPATH. Paths are joined to it by plain
        /// concatenation, so it is expected to end with a backslash.
        /// </summary>
        public static string pfiles_path;

        /// <summary>
        /// Returns Success in every case, so a failed generator run is only logged and never stops
        /// the installation.
        /// </summary>
        [CustomAction]
        public static ActionResult RunInstallinfo(Session session)
        {
            pfiles_path = session["PROGRAMINSTALLEDPATH"];
            string samplesPath = session["SAMPLESPATH"];
            string productVersion = session["ProductVersion"];
            string miniInstall = session["MINIMUM_INSTALL"];
            bool result = true;
            int exitCode = 0;
            // Sends increments of 0, 25 and 50 ticks, stopping once i reaches 75, all before the
            // generator starts.
            for (int i = 0; i < iTotalTicks; i += (int)iTickIncrement)
            {
                IncrementProgress(session, i);
            }
            FileInfo InstallInfoLocation = new FileInfo(pfiles_path + @"Utilities\InstallInfoGenerator\InstallInfoGenerator.exe");
            // When the generator is missing nothing runs, result stays true, and a Success entry
            // is still written.
            if (InstallInfoLocation.Exists)
            {
                try
                {
                    Process process = new Process();   
                    process.StartInfo.FileName = System.IO.Path.Combine(pfiles_path, @"Utilities\InstallInfoGenerator\InstallInfoGenerator.exe");
                    process.StartInfo.Arguments = "false" + " " + "reinstall";
                    process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    process.StartInfo.UseShellExecute = false;
                    process.StartInfo.CreateNoWindow = true;
                    // The process-wide current directory is changed because
                    // StartInfo.WorkingDirectory is left empty, and with UseShellExecute false the
                    // child then starts in the generator's own folder.
                    System.Environment.CurrentDirectory = Path.GetDirectoryName(process.StartInfo.FileName);
                    process.Start();
                    // Blocks the installer until the generator exits so that its exit code can be
                    // read.
                    process.WaitForExit();
                    exitCode = process.ExitCode;                    
                    process.Dispose();
                    // Only exit code 1 counts as failure; any other code, including other non-zero
                    // values, leads to a Success entry.
                    if (exitCode == 1)
                    {
                        result = false;
                        ActionFailed("Check the Log file in InstallInfo Location.");
                    }
                }
                catch (Exception e)
                {
                    // Exceptions from starting the process or changing the directory are logged as
                    // the failure message instead of propagating.
                    result = false;
                    ActionFailed(e.Message);
                }
            }
            // Skipped after a failure because ActionFailed has already appended the Failed entry.
            if (result == true)
            {
                string installationlog = pfiles_path + @"Infrastructure\Install Log\Installationlog.xml";
                if (!File.Exists(installationlog))
                {
                    if (!Directory.Exists(pfiles_path + @"Infrastructure\Install Log"))
                    {
                        Directory.CreateDirectory(pfiles_path + @"Infrastructure\Install Log");
                    }
                    XmlDocument createDoc = new XmlDocument();
                    createDoc.LoadXml("<Actions></Actions>");
                    createDoc.Save(installationlog);
                }
                XmlDocument xmldoc = new XmlDocument();
                // A null resolver keeps Load from fetching external DTDs or entities referenced by
                // the log file.
                xmldoc.XmlResolver = null;
                xmldoc.Load(installationlog);
                // Each run adds a new Action element and keeps older entries, so the log grows by
                // one entry per call.
                XmlNode actionNode = xmldoc.SelectSingleNode("Actions").AppendChild(xmldoc.CreateElement("Action"));
                actionNode.Attributes.Append(xmldoc.CreateAttribute("Name")).Value = "InstallInfo Updater";
                actionNode.AppendChild(xmldoc.CreateElement("Status")).InnerText = "Success";
                actionNode.AppendChild(xmldoc.CreateElement("Failedlog")).InnerText = string.Empty;
                actionNode.AppendChild(xmldoc.CreateElement("Description")).InnerText = "Generating InstallInfo.xml.";
                actionNode.AppendChild(xmldoc.CreateElement("Suggestions")).InnerText = string.Empty;
                xmldoc.Save(installationlog);
            }
            
            return ActionResult.Success;
        }
        /// <summary>
        /// Writes a Failed entry carrying the given message. It builds its path from pfiles_path,
        /// which RunInstallinfo sets before any call.
        /// </summary>
        static void ActionFailed(string ErrorMeg)
        {
            string installationlog = pfiles_path + @"Infrastructure\Install Log\Installationlog.xml";
            if (!File.Exists(installationlog))
            {
                if (!Directory.Exists(pfiles_path + @"Infrastructure\Install Log"))
                {
                    Directory.CreateDirectory(pfiles_path + @"Infrastructure\Install Log");
                }
                XmlDocument createDoc = new XmlDocument();
                createDoc.LoadXml("<Actions></Actions>");
                createDoc.Save(installationlog);
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.XmlResolver = null;
            xmldoc.Load(installationlog);
            XmlNode actionNode = xmldoc.SelectSingleNode("Actions").AppendChild(xmldoc.CreateElement("Action"));
            actionNode.Attributes.Append(xmldoc.CreateAttribute("Name")).Value = "InstallInfo Updater";
            actionNode.AppendChild(xmldoc.CreateElement("Status")).InnerText = "Failed";
            actionNode.AppendChild(xmldoc.CreateElement("Failedlog")).InnerText = ErrorMeg;
            actionNode.AppendChild(xmldoc.CreateElement("Description")).InnerText = "Generating InstallInfo.xml.";
            actionNode.AppendChild(xmldoc.CreateElement("Suggestions")).InnerText = "orderlistlistitemEnsure the following files exist in the below location. orderlistromanlistitemInstallInfoTemplat.xml.listitemcloselistitemInstallInfo Generater.exe.listitemcloselistitem2.0\\InstallInfoLibrary.dlll.istitemcloselistitem4.0\\InstallInfoLibrary.dll.   {Installed Location}\\Utilities\\InstallInfoGenerator.listitemcloseorderlistcloselistitemcloselistitemTo generate the tagboldInstallInfo.xmltagboldclose follow, the steps below: orderlistromanlistitemRun the command prompt with administrator privileges.listitemcloselistitemRun tagboldInstallInfoGenerator.exetagboldclose with the tagboldfalsetagboldclose and reinstall arguments.listitemcloseEg: InstallInfoGenerator.exe false reinstallorderlistcloselistitemcloselistitemCheck the InstallInfo.log file if you face any errors.listitemcloseorderlistclose";
            xmldoc.Save(installationlog);
        }

        static void IncrementProgress(Session session, int ticks)
        {
            // A progress record with field 1 set to 2 tells the installer to advance the progress
            // bar by the tick count in field 2.
            Record record = new Record(2);
            record[1] = "2";
            record[2] = ticks.ToString();
            session.Message(InstallMessage.Progress, record);
        }
        static void ResetProgress(Session session)
        {
            // Field 1 = 0 resets the bar, field 2 sets 1000 total ticks, field 3 = 0 sets forward
            // direction and field 4 = 0 marks execution in progress.
            Record record = new Record(4);
            record[1] = "0";
            record[2] = "1000";
            record[3] = "0";
            record[4] = "0";
            session.Message(InstallMessage.Progress, record);
        }
    }
}

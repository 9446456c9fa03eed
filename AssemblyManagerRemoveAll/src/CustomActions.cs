/*
 * Runs an external console tool with a remove-all action during installer execution, then writes
 * the outcome to an XML install log. RunAssemblyManagerConsole_RemoveAllVersions first reads
 * installer properties into the static pfiles_path and advances the progress bar. It then starts
 * the tool and waits for it to finish. ActionFailed records failures and the main method records
 * success. Both append the same Action element shape to the log, creating the file with an empty
 * Actions root when it is missing.
 */
using Microsoft.Deployment.WindowsInstaller;
using System;
using System.Xml;
using System.IO;
using System.Diagnostics;


namespace Syncfusion.AssemblyManagerRemoveAll
{
    public class CustomActions
    {
        
        /// <summary>
        /// Three increments of 65 ticks give a total of 195, which bounds the progress loop below.
        /// </summary>
        private const uint iTickIncrement = 65;
        private const uint iNumberItems = 3;
        private const uint iTotalTicks = iTickIncrement * iNumberItems;
        /// <summary>
        /// Shared with ActionFailed, so it must be assigned before any failure is logged.
        /// </summary>
        public static string pfiles_path;
        [CustomAction]
        public static ActionResult RunAssemblyManagerConsole_RemoveAllVersions(Session session)
        {
            // The log paths below join this value directly to a subfolder name, so the property is
            // expected to end with a backslash.
            pfiles_path = session["PROGRAMINSTALLEDPATH"];
            string samples_path = session["SAMPLESPATH"];
            string version = session["ProductVersion"];
            bool IsProcessStarted=true;
            int ExitCode = 0;
            uint iCur;
            // Sends increments of 0, 65 and 130 ticks, so three progress messages go out before
            // the tool starts.
            for (iCur = 0; iCur < iTotalTicks; iCur += iTickIncrement)
                IncrementProgress(session, (int)iCur);
            try
            {
                Process process = new Process();
                process.StartInfo.FileName = Path.Combine(pfiles_path, "Utilities\\Assembly Manager\\assemblymanagerconsole.exe");
                // The version comes from ProductVersion, so the tool is given the same version as
                // the running package.
                process.StartInfo.Arguments = "/version:"+version+" /compilemode:prebuilt /action:removeall /framework:40,35,20";
                process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                process.StartInfo.UseShellExecute = false;
                process.StartInfo.CreateNoWindow = true;
                // With UseShellExecute false and no WorkingDirectory set, the child inherits this
                // directory, so it starts in its own folder; the change also stays in effect for
                // the rest of this process.
                Environment.CurrentDirectory = Path.GetDirectoryName(process.StartInfo.FileName);
                process.Start();
                // Blocks the custom action until the tool exits, so the exit code read next is
                // final.
                process.WaitForExit();
                ExitCode = process.ExitCode;
                process.Dispose();
                // Only exit code 1 counts as a failure; 0 and any other code lead to a success
                // entry.
                if (ExitCode == 1)
                {
                    IsProcessStarted = false;
                    ActionFailed("Check the Log file in Assembly manager Location.");
                }
            }
            catch (Exception ex)
            {
                // Covers a missing executable, a start failure and any error from the steps above,
                // logging the exception message as the failure text.
                IsProcessStarted = false;
                ActionFailed(ex.Message);
            }
            if (IsProcessStarted)
            {
                string strLogFile = pfiles_path + @"Infrastructure\Install Log\Installationlog.xml";
                if (!File.Exists(strLogFile))
                {
                    // The folder and a seeded Actions root must exist, because Load and
                    // SelectSingleNode("Actions") below need a file with that root.
                    if (!(Directory.Exists(pfiles_path+@"Infrastructure\Install Log")))
                    {
                        Directory.CreateDirectory(pfiles_path+@"Infrastructure\Install Log");
                    }
                    XmlDocument newLog = new XmlDocument();
                    newLog.LoadXml(@"<Actions></Actions>");
                    newLog.Save(strLogFile);
                }
                XmlDocument doc = new XmlDocument();
                doc.Load(strLogFile);
                XmlNode actionNode = doc.SelectSingleNode("Actions").AppendChild(doc.CreateElement("Action"));
                System.Xml.XmlAttribute xmlNew = doc.CreateAttribute("Name");
                xmlNew.Value = "Assembly Manager RemoveAll";
                actionNode.Attributes.Append(xmlNew);
                actionNode.AppendChild(doc.CreateElement("Status")).InnerText = "Success";
                actionNode.AppendChild(doc.CreateElement("Failedlog")).InnerText = string.Empty;
                actionNode.AppendChild(doc.CreateElement("Description")).InnerText = "Uninstalling Syncfusion assemblies from GAC.";
                actionNode.AppendChild(doc.CreateElement("Suggestions")).InnerText = string.Empty;
                doc.Save(strLogFile);
            }
            // Success is returned on every path, so the installer continues even after a failure,
            // which is recorded only in the log.
            return ActionResult.Success;
        }
        /// <summary>
        /// Assumes pfiles_path has already been set by the main method, since the log path is built
        /// from it.
        /// </summary>
        private static void ActionFailed(string ErrorMeg)
        {
            string strLogFile = pfiles_path + @"Infrastructure\Install Log\Installationlog.xml";
            if (!File.Exists(strLogFile))
            {
                if (!(Directory.Exists(pfiles_path + @"Infrastructure\Install Log")))
                {
                    Directory.CreateDirectory(pfiles_path + @"Infrastructure\Install Log");
                }
                XmlDocument newLog = new XmlDocument();
                newLog.LoadXml(@"<Actions></Actions>");
                newLog.Save(strLogFile);
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(strLogFile);
            XmlNode actionNode = doc.SelectSingleNode("Actions").AppendChild(doc.CreateElement("Action"));
            System.Xml.XmlAttribute xmlNew = doc.CreateAttribute("Name");
            xmlNew.Value = "Assembly Manager RemoveAll";
            actionNode.Attributes.Append(xmlNew);
            actionNode.AppendChild(doc.CreateElement("Status")).InnerText = "Failed";
            actionNode.AppendChild(doc.CreateElement("Failedlog")).InnerText = ErrorMeg;
            actionNode.AppendChild(doc.CreateElement("Description")).InnerText = "Uninstalling Syncfusion assemblies from GAC.";
            // The suggestion text is stored exactly as written, with its inline tokens left
            // unchanged.
            actionNode.AppendChild(doc.CreateElement("Suggestions")).InnerText = "orderlistlistitemEnsure that tagboldInstallInfo.xmltagboldclose available in below location breakline{Installed Location}\\Utilities\\InstallInfoGenerator.listitemcloselistitemEnsure the following files exist in the below location. orderlistromanlistitemAssemblyManagerConsole.exelistitemcloselistitemAssemblies.xmllistitemcloselistitemSyncGacutil.exelistitemcloselistitemSyncGacutil_40.exelistitemcloseorderlistcloselistitemcloselistitemEnsure that your projects run by referring to the assemblies from GAC.listitemcloselistitemClose all applications that use the Syncfusion assemblies from GAC.listitemcloselistitemRun tagboldAssemblyManagerWindows.exetagboldclose from {Installed Location}\\Utilities\\Assembly Manager location.listitemcloselistitemSelect tagboldRemove all versionstagboldclose and click tagboldPerform Actiontagboldclose.listitemcloselistitemCheck the tagboldAssemblyManager.logtagboldclose file if you face any errors. listitemcloseorderlistclose";
            doc.Save(strLogFile);
        }
        private static void IncrementProgress(Session session, int ticks)
        {
            // A Windows Installer progress record whose field 1 is 2 advances the bar by the tick
            // count in field 2.
            Record record = new Record(2);
            record[1] = @"2";
            record[2] = ticks.ToString();
            session.Message(InstallMessage.Progress, record);
        }
        private static void ResetProgress(Session session)
        {
            // Field 1 set to 0 resets the bar to a total of 1000 ticks; fields 3 and 4 set to 0
            // select forward progress during execution.
            Record record = new Record(4);
            record[1] = 0.ToString();
            record[2] = 1000.ToString();
            record[3] = 0.ToString();
            record[4] = 0.ToString();
            session.Message(InstallMessage.Progress, record);
        }
    }
}

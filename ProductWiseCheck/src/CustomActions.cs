/*
 * Runs a dashboard generator executable from the installed location as a Windows Installer custom
 * action and records the outcome in an XML install log. RunDashboardGeneratorUtility checks the
 * 3.5 and 4.0 folders in turn, runs the executable from each one that exists, and waits for it to
 * finish. Any failure goes through ActionFailed, which appends a Failed entry. A single Success
 * entry is written only if nothing failed. Both methods read the shared static pfiles_path, so it
 * must be set before ActionFailed runs. During the 4.0 run, progress messages are sent to the
 * installer's progress bar.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Security;
using System.Diagnostics;
using Microsoft.Deployment.WindowsInstaller;
using System.Xml;
using System.Threading;

namespace Syncfusion.ProductWiseCheck
{
    public class CustomActions
    {
        /// <summary>
        /// With 75 ticks per step over 3 steps, iTotalTicks is 225.
        /// </summary>
        private const uint iTickIncrement = 75;
        private const uint iNumberItems = 3;
        private const uint iTotalTicks = iTickIncrement * iNumberItems;

        /// <summary>
        /// Set at the start of each RunDashboardGeneratorUtility call and read by ActionFailed. It
        /// is joined to subfolders by plain concatenation, so the session value is expected to end
        /// with a path separator.
        /// </summary>
        public static string pfiles_path;

        [CustomAction]
        public static ActionResult RunDashboardGeneratorUtility(Session session)
        {
            // PROGRAMINSTALLEDPATH must already be set in the session, which means it must be
            // available to this custom action when it runs.
            pfiles_path = session["PROGRAMINSTALLEDPATH"];
            string sampleslocation = session["SAMPLESPATH"];   
            string ver = session["ProductVersion"];

            bool isExecutedSuccessfully = true;

            int exitCode = 0;
            int exitCode2 = 0;

            // If neither version folder exists, no executable runs, isExecutedSuccessfully stays
            // true, and a Success entry is still written.
            if (Directory.Exists(pfiles_path + @"Infrastructure\Dashboard\3.5"))
            {
                try
                {
                    Process dashboard_Process = new Process();
                    dashboard_Process.StartInfo.FileName = Path.Combine(pfiles_path, @"Infrastructure\Dashboard\3.5\DashboardGeneratorUtility.exe");

                    dashboard_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    dashboard_Process.StartInfo.UseShellExecute = false;

                    dashboard_Process.StartInfo.CreateNoWindow = true;
                    // UseShellExecute is false and WorkingDirectory is left empty, so the child
                    // process inherits this process's current directory. Setting it here makes the
                    // utility start inside its own folder.
                    Environment.CurrentDirectory = Path.GetDirectoryName(dashboard_Process.StartInfo.FileName);

                    dashboard_Process.Start();
                    // Blocks the installer until the utility exits, because ExitCode cannot be
                    // read earlier.
                    dashboard_Process.WaitForExit();
                    exitCode = dashboard_Process.ExitCode;
                    dashboard_Process.Dispose();
                    // Only an exit code of exactly 1 counts as failure. Any other nonzero code is
                    // treated as success.
                    if (exitCode == 1)
                    {
                        isExecutedSuccessfully = false;
                        ActionFailed("Check the Log file in Dashboard Location.");
                    }
                }
                catch (Exception e)
                {
                    isExecutedSuccessfully = false;
                    ActionFailed(e.Message);
                }
            }

            #region Dashboard4.0
            if (Directory.Exists(pfiles_path + @"Infrastructure\Dashboard\4.0"))
            {
                try
                {
                    Process dashboard_Process = new Process();
                    dashboard_Process.StartInfo.FileName = Path.Combine(pfiles_path, @"Infrastructure\Dashboard\4.0\DashboardGeneratorUtility.exe");
                    dashboard_Process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    dashboard_Process.StartInfo.UseShellExecute = false;
                    dashboard_Process.StartInfo.CreateNoWindow = true;
                    Environment.CurrentDirectory = Path.GetDirectoryName(dashboard_Process.StartInfo.FileName);

                    dashboard_Process.Start();
                    dashboard_Process.WaitForExit();

                    // The loop runs after the process has already exited. Ticks take the values 0,
                    // 75 and 150, so three progress messages go out, 225 ticks in all, with 250 ms
                    // between them (about 750 ms).
                    for (int tick = 0; tick < iTotalTicks; tick += (int)iTickIncrement)
                    {
                        IncrementProgress(session, tick);
                        System.Threading.Thread.Sleep(250);
                    }

                    exitCode2 = dashboard_Process.ExitCode;
                    dashboard_Process.Dispose();
                    if (exitCode2 == 1)
                    {
                        isExecutedSuccessfully = false;
                        ActionFailed("Check the Log file in Dashboard Location.");
                    }
                }
                catch (Exception e)
                {
                    isExecutedSuccessfully = false;
                    ActionFailed(e.Message);
                }
            }
            #endregion

            // Reached after both folders have been handled. One failure in either run suppresses
            // the Success entry.
            if (isExecutedSuccessfully)
            {
                // Path.Combine with a single argument returns it unchanged, so the path comes
                // entirely from the concatenation.
                string logFilePath = Path.Combine(pfiles_path + "Infrastructure\\Install Log\\Installationlog.xml");
                if (!System.IO.File.Exists(logFilePath))
                {
                    // The folder and a file holding only an empty Actions root are created on
                    // first use, so the SelectSingleNode("Actions") lookup below finds the root
                    // element.
                    if (!Directory.Exists(pfiles_path + "Infrastructure\\Install Log"))
                    {
                        System.IO.Directory.CreateDirectory(pfiles_path + "Infrastructure\\Install Log");
                    }
                    XmlDocument newLog = new XmlDocument();
                    newLog.LoadXml("<Actions></Actions>");
                    newLog.Save(logFilePath);
                }
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.Load(logFilePath);

                // Each call appends a new Action element without removing earlier ones, so the log
                // grows with every run.
                XmlNode actionNode = xmlDoc.SelectSingleNode("Actions").AppendChild(xmlDoc.CreateElement("Action"));

                actionNode.Attributes.Append(xmlDoc.CreateAttribute("Name")).Value = "Dashboard Generator";
                actionNode.AppendChild(xmlDoc.CreateElement("Status")).InnerText = "Success";
                actionNode.AppendChild(xmlDoc.CreateElement("Failedlog")).InnerText = String.Empty;
                actionNode.AppendChild(xmlDoc.CreateElement("Description")).InnerText = "Generating the Dashboard.xml with machine details.";
                actionNode.AppendChild(xmlDoc.CreateElement("Suggestions")).InnerText = String.Empty;
                xmlDoc.Save(logFilePath);
            }
            // Returns Success even when a run failed, so failures never stop the installation.
            // They show up only in the log.
            return ActionResult.Success;
        }

        /// <summary>
        /// Appends one Failed Action entry carrying the given message. It can be called once per
        /// failing run, which yields one entry per failure. It reuses pfiles_path, so it only works
        /// after RunDashboardGeneratorUtility has set it.
        /// </summary>
        private static void ActionFailed(string ErrorMeg)
        {
            string logFilePath = Path.Combine(pfiles_path + "Infrastructure\\Install Log\\Installationlog.xml");
            if (!System.IO.File.Exists(logFilePath))
            {
                if (!Directory.Exists(pfiles_path + "Infrastructure\\Install Log"))
                {
                    System.IO.Directory.CreateDirectory(pfiles_path + "Infrastructure\\Install Log");
                }
                XmlDocument newLog = new XmlDocument();
                newLog.LoadXml("<Actions></Actions>");
                newLog.Save(logFilePath);
            }
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(logFilePath);

            XmlNode actionNode = xmlDoc.SelectSingleNode("Actions").AppendChild(xmlDoc.CreateElement("Action"));

            actionNode.Attributes.Append(xmlDoc.CreateAttribute("Name")).Value = "Dashboard Generator";
            actionNode.AppendChild(xmlDoc.CreateElement("Status")).InnerText = "Failed";
            actionNode.AppendChild(xmlDoc.CreateElement("Failedlog")).InnerText = ErrorMeg;
            actionNode.AppendChild(xmlDoc.CreateElement("Description")).InnerText = "Generating the Dashboard.xml file.";
            // Stored as plain text. Words such as listitem and tagbold stand in for list and bold
            // markup, so no real XML elements are created.
            actionNode.AppendChild(xmlDoc.CreateElement("Suggestions")).InnerText = "orderlistlistitemEnsure that tagboldInstallInfo.xmltagboldclose is available in the below location breakline{Installed Location}\\Utilities\\InstallInfoGenerator.listitemcloselistitemEnsure that the following files exist in the below location. orderlistromanlistitemDashBoardGenerator.dlll.istitemcloselistitemDashBoardGeneratorUtility.exe.listitemcloselistitemDashBoardGenerator.dll.listitemcloseorderlistcloselistitemcloselistitemTo generate Dashboard.xml follow the below stepsorderlistromanlistitemRun the command prompt with administrator privileges.listitemcloselistitemRun tagboldDashBoardGeneratorUtility.exetagboldclose.listitemcloseorderlistcloselistitemcloselistitemCheck the Dashboard.log file if you face any errors listitemcloseorderlistclose";

            xmlDoc.Save(logFilePath);
        }

        #region ProgressBar Implementation
        /// <summary>
        /// Field 1 set to 2 makes this a progress report message, and field 2 gives how many ticks
        /// to advance the bar.
        /// </summary>
        static void IncrementProgress(Session session, int ticks)
        {
            Record record = new Record(2);
            record[1] = "2";
            record[2] = ticks.ToString();
            session.Message(InstallMessage.Progress, record);
        }

        /// <summary>
        /// Field 1 set to 0 resets the progress bar, and field 2 sets its total length to 1000
        /// ticks.
        /// </summary>
        static void ResetProgress(Session session)
        {
            Record record = new Record(4);
            record[1] = "0";
            // field 2 total number of ticks in forward direction
            record[2] = "1000";
            // field 3 is 0 forward, 1 backward
            record[3] = "0";
            // field 4 is regress at end, ignored when field 3 is 0
            record[4] = "0";
            session.Message(InstallMessage.Progress, record);
        }
        #endregion
    }
}

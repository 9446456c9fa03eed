/*
 * Makes sure an install-info XML file exists three folders above the starting directory, running
 * an external generator to create it when missing, and only then builds a dashboard and saves it
 * as Dashboard.xml. While the generator runs, RunInstallInfoGenerator switches the process-wide
 * current directory to the generator's folder, then sets it to the executable's folder, so later
 * relative paths such as the log file resolve there. A generator exit code of 1, or any caught
 * exception, is written to a log file and recorded in the static IsException flag. Main turns that
 * flag into exit code 1.
 */
using System;
using System.Diagnostics;
using System.IO;
using Utils;
using System.Reflection;

namespace DashboardGeneratorUtility
{
    public class Program
    {
        #region Public fields

        /// <summary>
        /// Main reads this flag only after the generator step, so a dashboard can still be written
        /// in a run that ends with exit code 1.
        /// </summary>
        public static bool IsException;
        
        #endregion
        #region Private methods

        private static int Main(string[] args)
        {
            // The dashboard is built only when the install-info XML exists after this step,
            // whether it was already there or was just produced.
            if (RunInstallInfoGenerator())
            {
                ////Generate Dashboard.xml during the build
                DashboardFiller dashboardGen = new DashboardFiller();
                // Written beside the executable, whatever the current directory is by now; a run
                // that failed before it made a dashboard leaves the earlier one.
                if (dashboardGen.dashboard != null)
                    Common.ToXml(dashboardGen.dashboard, Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\Dashboard.xml", false);
            }  

            // A run where the XML is missing but nothing failed or threw still returns 0.
            if (IsException)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Triggers installinfogenerator utility to generate InstallInfo XML.
        /// </summary>
        public static bool RunInstallInfoGenerator()
        {
            int exitCode = 0;
            string logContent = string.Empty;

            // Resolved once against the starting directory, so this absolute path stays valid
            // after the current directory changes below; starting in C:\a\b\c\d, it points to
            // C:\a\Utilities\InstallInfoGenerator\InstallInfo.xml.
            string fileName = Path.Combine(Environment.CurrentDirectory, @"..\..\..\Utilities\InstallInfoGenerator\InstallInfo.xml");

            // When the file already exists, the generator is not run and IsException stays false.
            if (!File.Exists(fileName))
            {
                // A missing generator executable is not treated as an error: nothing runs, nothing
                // is logged, and the method returns false.
                try
                {
                    //// Get the file path of installinfogenerator exe
                    string installInfoGeneratorPath = Path.Combine(Environment.CurrentDirectory, @"..\..\..\Utilities\InstallInfoGenerator\InstallInfoGenerator.exe");

                    //// Run the installinfogenerator for fetching the installed product version details
                    if (File.Exists(installInfoGeneratorPath))
                    {
                        Process process = new Process();
                        // Redirecting output requires UseShellExecute to be false; the captured
                        // text becomes the error details if the generator fails.
                        process.StartInfo.RedirectStandardOutput = true;
                        process.StartInfo.FileName = installInfoGeneratorPath;
                        process.StartInfo.Arguments = "false reinstall";
                        process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        process.StartInfo.UseShellExecute = false;
                        process.StartInfo.CreateNoWindow = true;
                        // The generator starts with its own folder as the current directory, which
                        // changes it for the whole process.
                        Environment.CurrentDirectory = Path.GetDirectoryName(process.StartInfo.FileName);
                        process.Start();
                        // Reading all output before WaitForExit keeps the child from blocking on a
                        // full output pipe.
                        logContent = process.StandardOutput.ReadToEnd();
                        process.WaitForExit();
                        exitCode = process.ExitCode;
                        process.Dispose();
                        // Resetting to the executable's folder makes the relative log file name
                        // below resolve beside the executable.
                        Environment.CurrentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                        // Only exit code 1 counts as failure; any other code is neither logged nor
                        // flagged.
                        if (exitCode == 1)
                        {
                            // Entries accumulate across runs, each one closed by a line of 65
                            // asterisks.
                            if (File.Exists("DashboardGeneratorUtility.log"))
                            {
                                File.AppendAllText(@"DashboardGeneratorUtility.log", @"Please create a support incident under Install and Configuration through our Direct-Trac Support System(http://www.syncfusion.com/Account/Logon?ReturnUrl=%2fsupport%2fdirecttrac). Also please attach this log file while creating incident. " + "\r\n\r\n" + "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + logContent + "\r\n\r\n" + new string('*', 65));
                            }
                            else
                            {
                                File.WriteAllText(@"DashboardGeneratorUtility.log", @"Please create a support incident under Install and Configuration through our Direct-Trac Support System(http://www.syncfusion.com/Account/Logon?ReturnUrl=%2fsupport%2fdirecttrac). Also please attach this log file while creating incident. " + "\r\n\r\n" + "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + logContent + "\r\n\r\n" + new string('*', 65));
                            }

                            IsException = true;
                        }
                    }
                }
                catch (Exception ex)
                {
                    // The exception may have been thrown after the directory was switched to the
                    // generator's folder, so it is restored before writing the log.
                    Environment.CurrentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    if (File.Exists("DashboardGeneratorUtility.log"))
                    {
                        // Here the exception message, not the process output, becomes the error
                        // details.
                        File.AppendAllText(@"DashboardGeneratorUtility.log", @"Please create a support incident under Install and Configuration through our Direct-Trac Support System(http://www.syncfusion.com/Account/Logon?ReturnUrl=%2fsupport%2fdirecttrac). Also please attach this log file while creating incident. " + "\r\n\r\n" + "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                    }
                    else
                    {
                        File.WriteAllText(@"DashboardGeneratorUtility.log", @"Please create a support incident under Install and Configuration through our Direct-Trac Support System(http://www.syncfusion.com/Account/Logon?ReturnUrl=%2fsupport%2fdirecttrac). Also please attach this log file while creating incident. " + "\r\n\r\n" + "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                    }
                    IsException = true;
                }
            }

            // This check uses the original absolute path, so a generator that exits with code 0
            // but writes no file still yields false.
            if (File.Exists(fileName))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion
    }
}

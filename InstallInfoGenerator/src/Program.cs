using System;
using System.IO;

namespace InstallInfoGenerator
{
    /// <summary>
    /// Records what the machine has in InstallInfo.xml beside the program, then copies the file
    /// into the samples folders. The first argument is the minimal-install flag (True or False),
    /// the second the mode (reinstall or recheck). Errors go to InstallInfo.log and to standard
    /// output, and the exit code is 1 when something failed.
    /// </summary>
    class Program
    {
        /// <summary>
        /// Set by each check that failed.
        /// </summary>
        public static bool IsException;

        static int Main(string[] args)
        {
            Environment.CurrentDirectory = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
            string earlierLog = File.Exists("InstallInfo.log") ? File.ReadAllText("InstallInfo.log") : string.Empty;
            try
            {
                // The arguments are read first, so a missing or bad one leaves the earlier file.
                string minimalInstall = bool.Parse(args[0]).ToString();
                File.Copy("InstallInfoTemplate.xml", "InstallInfo.xml", true);
                new XMLParser().XMLParses("MinimalInstall", string.Empty, minimalInstall);
                new Browser().Browsers();
                new Devenv().IDE();
                new ASPServer().GetASPServer();
                new Android().CheckAndroidSoftware();
                new CheckAntiVirus().AntiVirusInformation();
                new EssentialStudio().Essential();
                new CopyInstallInfoXML();
            }
            catch (Exception ex)
            {
                File.AppendAllText("InstallInfo.log", (earlierLog.Length > 0 ? "\r\n\r\n" : string.Empty) + "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
                IsException = true;
            }

            if (IsException)
            {
                Console.Write(File.ReadAllText("InstallInfo.log").Substring(earlierLog.Length));
            }

            return IsException ? 1 : 0;
        }
    }
}

/*
 * Windows Installer custom action that runs the assembly manager console tool under the installed
 * program path, asking it to remove prebuilt assemblies of the current product version for four
 * framework targets, then waits for it to finish.
 */
using System;
using System.IO;
using System.Diagnostics;
using Microsoft.Deployment.WindowsInstaller;

namespace Syncfusion.AssemblyManagerRemoveVersion
{
    public class CustomActions
    {
        [CustomAction]
        public static ActionResult RunAssemblyManagerConsoleRemoveProductVersion(Session session)
        {
            string ProgramPath = session["PROGRAMINSTALLEDPATH"];
            string SampleBrowserPath = session["SAMPLESPATH"];
            string version = session["ProductVersion"];
            Process p = new Process();
            p.StartInfo.FileName = Path.Combine(ProgramPath, "Utilities\\Assembly Manager\\assemblymanagerconsole.exe");
            // Quotes are stripped so the version stays one quoted argument; a missing version
            // becomes an empty one.
            p.StartInfo.Arguments = "/version:\"" + (version ?? string.Empty).Replace("\"", string.Empty) + "\" /compilemode:prebuilt /action:remove /framework:45,40,35,20";
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.StartInfo.UseShellExecute = false;
            p.StartInfo.CreateNoWindow = true;
            // No WorkingDirectory is set, so the tool starts in this process's current directory,
            // which is its own folder.
            System.Environment.CurrentDirectory = Path.GetDirectoryName(p.StartInfo.FileName);
            p.Start();
            p.WaitForExit();
            p.Dispose();
            // The tool's exit code is not read, so the install continues whatever the tool did.
            return ActionResult.Success;
        }
    }
}

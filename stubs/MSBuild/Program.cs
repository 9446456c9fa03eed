// Stand-in for the .NET Framework's MSBuild.exe, which BuildManagerConsole starts to build a
// product's project. It hands on to Mono's xbuild with the same arguments, except that the file
// logger argument /l:FileLogger,Microsoft.Build.Engine;logfile=<file> becomes xbuild's
// /flp:LogFile=<file>, and returns xbuild's exit code. MSBuild runs there in a hidden window, so
// xbuild writes to the log file alone.
namespace MSBuild
{
    using System.Diagnostics;
    using System.Linq;

    public static class Program
    {
        private const string FileLogger = "/l:FileLogger,Microsoft.Build.Engine;logfile=";

        public static int Main(string[] args)
        {
            string arguments = string.Join(" ", args.Select(argument =>
                "\"" + (argument.StartsWith(FileLogger) ? "/flp:LogFile=" + argument.Substring(FileLogger.Length) : argument) + "\""));
            Process xbuild = Process.Start(new ProcessStartInfo("xbuild", "/nologo /noconsolelogger " + arguments) { UseShellExecute = false });
            xbuild.WaitForExit();
            return xbuild.ExitCode;
        }
    }
}

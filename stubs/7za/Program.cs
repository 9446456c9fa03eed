// Stand-in for 7-Zip's Windows 7za.exe, which ExtractZipFilesBasedOnFeature runs from
// [TempFolder]Install\. It hands its arguments on to Debian's p7zip 7za, with the backslashes in
// paths turned into real separators, and returns its exit code.
namespace SevenZip
{
    using System.Diagnostics;
    using System.Linq;

    public static class Program
    {
        public static int Main(string[] args)
        {
            string arguments = string.Join(" ", args.Select(argument => "\"" + argument.Replace('\\', '/') + "\""));
            Process sevenZip = Process.Start(new ProcessStartInfo("7za", arguments) { UseShellExecute = false });
            sevenZip.WaitForExit();
            return sevenZip.ExitCode;
        }
    }
}

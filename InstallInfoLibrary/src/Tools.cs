/*
 * Exposes read-only static properties that report which tools the machine has, and each property
 * works its answer out again on every get, since nothing is cached. The Visual Studio and Android
 * answers come from InstallInfo.xml through Machine.InstallInfo, so they show the last
 * InstallInfoGenerator run and are false when that file is missing. The framework, SDK, MVC,
 * phone, SQL Server and OS answers read HKEY_LOCAL_MACHINE directly through Machine.Value, AtLeast
 * and FileIn. Path properties give an empty string or null when nothing is found, and the matching
 * Is...Installed property tests for exactly that.
 */
using System;
using System.IO;

namespace Syncfusion.Install.Utils
{
    /// <summary>
    /// The Visual Studio editions and updates that InstallInfoGenerator found.
    /// </summary>
    public static class IDE
    {
        /// <summary>
        /// True when the VSIDE/VS2015 element has non-empty trimmed text; a missing element or a
        /// missing InstallInfo.xml gives false.
        /// </summary>
        public static bool IsVS2015Installed { get { return Machine.Ide("VS2015"); } }

        public static bool IsVS2015Update3Installed { get { return Machine.Ide("VS2015Update3"); } }

        public static bool IsVS2013Installed { get { return Machine.Ide("VS2013"); } }

        /// <summary>
        /// True as soon as any one of these four update elements is non-empty; the plain VS2013
        /// element is not consulted, and no Update1 element is listed.
        /// </summary>
        public static bool IsVS2013Update2OrGreaterInstalled { get { return Machine.Ide("VS2013Update2", "VS2013Update3", "VS2013Update4", "VS2013Update5"); } }

        /// <summary>
        /// Gives the same answer as IsVS2013Update2OrGreaterInstalled, so the two properties can't
        /// disagree.
        /// </summary>
        public static bool IsVS2013UpdateInstalled { get { return IsVS2013Update2OrGreaterInstalled; } }

        public static bool IsVS2012Installed { get { return Machine.Ide("VS2012"); } }

        /// <summary>
        /// Same any-of test as the VS2013 one, over updates 2 to 4 only.
        /// </summary>
        public static bool IsVS2012Update2OrGreaterInstalled { get { return Machine.Ide("VS2012Update2", "VS2012Update3", "VS2012Update4"); } }

        public static bool IsVS2010Installed { get { return Machine.Ide("VS2010"); } }

        public static bool IsVBExpress2012Installed { get { return Machine.Ide("VBExpress2012"); } }

        public static bool IsVCSExpress2012Installed { get { return Machine.Ide("VCSExpress2012"); } }

        public static bool IsVPDExpress2012Installed { get { return Machine.Ide("VPDExpress2012"); } }

        public static bool IsVSWinExpress2012Installed { get { return Machine.Ide("VSWinExpress2012"); } }

        public static bool IsWDExpress2012Installed { get { return Machine.Ide("WDExpress2012"); } }

        public static bool IsVBExpress2013Installed { get { return Machine.Ide("VBExpress2013"); } }

        public static bool IsVCSExpress2013Installed { get { return Machine.Ide("VCSExpress2013"); } }

        public static bool IsVSWinExpress2013Installed { get { return Machine.Ide("VSWinExpress2013"); } }

        public static bool IsWDExpress2013Installed { get { return Machine.Ide("WDExpress2013"); } }
    }

    /// <summary>
    /// Android Studio and the JDK, as InstallInfoGenerator found them.
    /// </summary>
    public static class Android
    {
        /// <summary>
        /// InstallInfo trims the element's text, so an element holding only whitespace also counts
        /// as not installed.
        /// </summary>
        public static bool IsAndroidStudioInstalled { get { return Machine.InstallInfo("//AndroidStudio/AndroidStudio").Length > 0; } }

        public static bool IsJDKInstalled { get { return Machine.InstallInfo("//AndroidStudio/JDK").Length > 0; } }
    }

    /// <summary>
    /// The .NET Framework versions and their MSBuild, from the keys their setups write.
    /// </summary>
    public static class Framework
    {
        /// <summary>
        /// Version subkeys such as v3.5 or v4\Full are appended directly, so this prefix must keep
        /// its trailing backslash.
        /// </summary>
        private const string Setup = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\";

        private const string Tools = @"SOFTWARE\Microsoft\MSBuild\ToolsVersions\";

        /// <summary>
        /// AtLeast parses the value as an int, so a missing key, a missing value or non-numeric
        /// data reads as not installed.
        /// </summary>
        public static bool IsFramework20Installed { get { return Machine.AtLeast(Setup + "v2.0.50727", "Install", 1); } }

        public static bool IsFramework35Installed { get { return Machine.AtLeast(Setup + "v3.5", "Install", 1); } }

        public static bool IsFramework35ServicePackOne { get { return Machine.AtLeast(Setup + "v3.5", "SP", 1); } }

        /// <summary>
        /// The test is at-least, so SP = 2 makes both this and IsFramework35ServicePackOne true.
        /// </summary>
        public static bool IsFramework35ServicePackTwo { get { return Machine.AtLeast(Setup + "v3.5", "SP", 2); } }

        public static bool IsFramework40Installed { get { return Machine.AtLeast(Setup + @"v4\Full", "Install", 1); } }

        /// <summary>
        /// Compares the Release value with a minimum, so a later 4.x also passes: a Release of
        /// 393295 makes this, IsFramework451Installed and IsFramework46Installed all true.
        /// </summary>
        public static bool IsFramework45Installed { get { return Machine.AtLeast(Setup + @"v4\Full", "Release", 378389); } }

        public static bool IsFramework451Installed { get { return Machine.AtLeast(Setup + @"v4\Full", "Release", 378675); } }

        public static bool IsFramework46Installed { get { return Machine.AtLeast(Setup + @"v4\Full", "Release", 393295); } }

        /// <summary>
        /// Gets the version of the installed .NET Framework 4 (4.x), or an empty string.
        /// </summary>
        public static string Framework40Version { get { return Machine.Value(Setup + @"v4\Full", "Version") ?? string.Empty; } }

        /// <summary>
        /// FileIn joins the MSBuildToolsPath folder and "MSBuild.exe" with no separator, so the
        /// registry folder must end in a backslash; if the file is absent the result is an empty
        /// string.
        /// </summary>
        public static string MSBuild20 { get { return Machine.FileIn(Tools + "2.0", "MSBuildToolsPath", "MSBuild.exe"); } }

        public static string MSBuild35 { get { return Machine.FileIn(Tools + "3.5", "MSBuildToolsPath", "MSBuild.exe"); } }

        public static string MSBuild40 { get { return Machine.FileIn(Tools + "4.0", "MSBuildToolsPath", "MSBuild.exe"); } }

        /// <summary>
        /// Reads the registry and checks the file again on each get, because MSBuild20 is not
        /// stored.
        /// </summary>
        public static bool IsMSBuild20Installed { get { return MSBuild20.Length > 0; } }

        public static bool IsMSBuild35Installed { get { return MSBuild35.Length > 0; } }

        public static bool IsMSBuild40Installed { get { return MSBuild40.Length > 0; } }
    }

    /// <summary>
    /// The SDKs: Silverlight, Windows 10, ASP.NET Core, and the GAC utility of each Visual Studio's
    /// SDK.
    /// </summary>
    public static class SDK
    {
        /// <summary>
        /// Both the Silverlight and the Windows SDK keys hang under this prefix.
        /// </summary>
        private const string Sdks = @"SOFTWARE\Microsoft\Microsoft SDKs\";

        /// <summary>
        /// Returns null rather than an empty string when missing, unlike the FileIn-based paths;
        /// the subkey and the value are both named "Install Path".
        /// </summary>
        public static string SilverlightSDK3 { get { return Machine.Value(Sdks + @"Silverlight\v3.0\Install Path", "Install Path"); } }

        public static string SilverlightSDK4 { get { return Machine.Value(Sdks + @"Silverlight\v4.0\Install Path", "Install Path"); } }

        /// <summary>
        /// Tests for null, which matches what SilverlightSDK3 returns when the key or value is
        /// absent.
        /// </summary>
        public static bool IsSilverlightSDK3Installed { get { return SilverlightSDK3 != null; } }

        public static bool IsSilverlightSDK4Installed { get { return SilverlightSDK4 != null; } }

        public static bool IsSilverlightSDK5Installed { get { return Machine.Value(Sdks + @"Silverlight\v5.0\Install Path", "Install Path") != null; } }

        /// <summary>
        /// Only the presence of the InstallationFolder value is checked; the folder itself is not
        /// checked on disk.
        /// </summary>
        public static bool IsWindows10SDKInstalled { get { return Machine.Value(Sdks + @"Windows\v10.0", "InstallationFolder") != null; } }

        /// <summary>
        /// Gets the Windows 10 SDK's version in four parts, such as 10.0.10586.0.
        /// </summary>
        public static string GetWindows10SDKversion { get { return Machine.Value(Sdks + @"Windows\v10.0", "ProductVersion") + ".0"; } }

        /// <summary>
        /// Only the 32-bit sharedhost key is read, and any Version value counts, whatever its data.
        /// </summary>
        public static bool IsASPNETCore2015RC2orHigherInstalled { get { return Machine.Value(@"SOFTWARE\dotnet\Setup\InstalledVersions\x86\sharedhost", "Version") != null; } }

        /// <summary>
        /// Uses the .NETFramework key's sdkInstallRootv2.0 folder rather than a Windows SDK key.
        /// </summary>
        public static string VSGAC2005 { get { return Machine.FileIn(@"SOFTWARE\Microsoft\.NETFramework", "sdkInstallRootv2.0", @"Bin\gacutil.exe"); } }

        public static string VS2008GAC { get { return Machine.FileIn(Sdks + @"Windows\v6.0A", "InstallationFolder", @"Bin\gacutil.exe"); } }

        /// <summary>
        /// VS2010 has two utilities in the same v7.0A folder, one under Bin and this 2.0 one;
        /// VS2010GAC40 uses the NETFX 4.0 Tools subfolder.
        /// </summary>
        public static string VS2010GAC20 { get { return Machine.FileIn(Sdks + @"Windows\v7.0A", "InstallationFolder", @"Bin\gacutil.exe"); } }

        public static string VS2010GAC40 { get { return Machine.FileIn(Sdks + @"Windows\v7.0A", "InstallationFolder", @"Bin\NETFX 4.0 Tools\gacutil.exe"); } }

        public static string VS2012GAC { get { return Machine.FileIn(Sdks + @"Windows\v8.0A", "InstallationFolder", @"Bin\NETFX 4.0 Tools\gacutil.exe"); } }

        public static string VS2013GAC { get { return Machine.FileIn(Sdks + @"Windows\v8.1A", "InstallationFolder", @"Bin\NETFX 4.5.1 Tools\gacutil.exe"); } }

        public static string VS2015GAC { get { return Machine.FileIn(Sdks + @"Windows\v10.0A", "InstallationFolder", @"Bin\NETFX 4.6 Tools\gacutil.exe"); } }

        /// <summary>
        /// An empty path from FileIn means the gacutil.exe file was not found.
        /// </summary>
        public static bool IsVS2005GACInstalled { get { return VSGAC2005.Length > 0; } }

        public static bool IsVS2008GACInstalled { get { return VS2008GAC.Length > 0; } }

        public static bool IsVS2010GAC20Installed { get { return VS2010GAC20.Length > 0; } }

        public static bool IsVS2010GAC40Installed { get { return VS2010GAC40.Length > 0; } }

        public static bool IsVS2012GACInstalled { get { return VS2012GAC.Length > 0; } }

        public static bool IsVS2013GACInstalled { get { return VS2013GAC.Length > 0; } }

        public static bool IsVS2015GACInstalled { get { return VS2015GAC.Length > 0; } }
    }

    /// <summary>
    /// The ASP.NET MVC versions.
    /// </summary>
    public static class ASPMVC
    {
        /// <summary>
        /// Each MVC version is checked on its own, so several of these can be true together.
        /// </summary>
        public static bool IsMVC3Installed { get { return Machine.Value(@"SOFTWARE\Microsoft\ASP.NET\ASP.NET MVC 3", "InstallPath") != null; } }

        public static bool IsMVC4Installed { get { return Machine.Value(@"SOFTWARE\Microsoft\ASP.NET\ASP.NET MVC 4", "InstallPath") != null; } }

        public static bool IsMVC5Installed { get { return Machine.Value(@"SOFTWARE\Microsoft\ASP.NET\ASP.NET MVC 5", "InstallPath") != null; } }
    }

    /// <summary>
    /// The Windows Phone SDKs.
    /// </summary>
    public static class WindowsPhone
    {
        /// <summary>
        /// Presence of the "Install Path" value is all that is tested.
        /// </summary>
        public static bool IsWp8Installed { get { return Machine.Value(@"SOFTWARE\Microsoft\Microsoft SDKs\WindowsPhone\v8.0", "Install Path") != null; } }

        public static bool IsWp81Installed { get { return Machine.Value(@"SOFTWARE\Microsoft\Microsoft SDKs\WindowsPhone\v8.1", "Install Path") != null; } }
    }

    /// <summary>
    /// The SQL Server versions.
    /// </summary>
    public static class SQLServer
    {
        /// <summary>
        /// Each SQL Server version is found by its own numbered subkey holding a VerSpecificRootDir
        /// value; the folder is not checked on disk.
        /// </summary>
        public static bool IsSQLServer2005Installed { get { return Machine.Value(@"SOFTWARE\Microsoft\Microsoft SQL Server\90", "VerSpecificRootDir") != null; } }

        public static bool IsSQLServer2008Installed { get { return Machine.Value(@"SOFTWARE\Microsoft\Microsoft SQL Server\100", "VerSpecificRootDir") != null; } }

        public static bool IsSQLServer2012Installed { get { return Machine.Value(@"SOFTWARE\Microsoft\Microsoft SQL Server\110", "VerSpecificRootDir") != null; } }
    }

    /// <summary>
    /// The operating system.
    /// </summary>
    public static class OS
    {
        /// <summary>
        /// Gets the system's product name, such as "Windows 10 Pro", or an empty string.
        /// </summary>
        public static string Name { get { return Machine.Value(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ProductName") ?? string.Empty; } }
    }

    /// <summary>
    /// Writes the tools' log files.
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// Appends one entry, with the date and time, to the log file.
        /// </summary>
        public static void LogWriter(string text, string logFile)
        {
            // AppendAllText creates the file if it is missing; a relative logFile resolves against
            // the current directory, and the time uses the current culture's format.
            File.AppendAllText(logFile, "Date Time : " + DateTime.Now.ToString() + " : " + text + Environment.NewLine);
        }

        /// <summary>
        /// File.Delete treats a file that does not exist as no error, but throws when a folder in
        /// the path is missing.
        /// </summary>
        public static void FileDelete(string path)
        {
            File.Delete(path);
        }
    }
}

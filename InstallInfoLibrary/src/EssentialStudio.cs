using System;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;

namespace Syncfusion.Install.Utils
{
    /// <summary>
    /// The platforms that can be installed. Names that callers use for the same platform are
    /// aliases of one member.
    /// </summary>
    public enum PlatformsName
    {
        WPF,
        SilverlightBinaries,
        WindownBinaries,
        ASPNET,
        ASPNET_MVCClassic,
        ASPNET_MVC,
        EJWEBBinaries,
        WinRTBinaries,
        UWPBinaries,
        AndroidBinaries,
        XamarinBinaries,
        JavaScript,
        PHPBinaries,
        WindowsPhoneBinaries,
        JSLightSwitch,
        SLPhoneLightSwitch,

        WPFBinaries = WPF,
        ASPNETBinaries = ASPNET,
        ASPNET_Classic = ASPNET,
        ASPNETMVCclassicBinaries = ASPNET_MVCClassic,
        ASPNETMVC_Classic = ASPNET_MVCClassic,
        MVC3 = ASPNET_MVCClassic,
        MVC4 = ASPNET_MVCClassic,
        ASPNETMVCBinaries = ASPNET_MVC,
        ASPNETMVC = ASPNET_MVC,
        EJMvcBinaries = ASPNET_MVC,
        HtmlBinaries = JavaScript,
        EJBinaries = JavaScript,
        JavaScriptOld = JavaScript,
        JSLightSwitchBinaries = JSLightSwitch,
        LightSwitchJsOld = JSLightSwitch,
        LS2012 = JSLightSwitch,
        LightSwitchBinaries = SLPhoneLightSwitch,
        LS2010 = SLPhoneLightSwitch,
    }

    /// <summary>
    /// An installed version of the suite: its version number and where its studio, samples and
    /// keys are.
    /// </summary>
    public class InstalledVersion
    {
        private string[] key;

        internal InstalledVersion(string versionNumber)
        {
            this.VersionNumber = versionNumber;
            this.StudioPath = Machine.Value(Machine.Suite + @"InstalledVersions\" + versionNumber, string.Empty) ?? string.Empty;
            this.SamplesPath = Machine.Value(Machine.Suite + @"SamplesFolder\" + versionNumber, string.Empty) ?? string.Empty;
        }

        public string VersionNumber { get; private set; }

        public string StudioPath { get; private set; }

        public string SamplesPath { get; private set; }

        /// <summary>
        /// Gets the unlock keys that the installer registered for this version, for the machine
        /// and for the user, in 1000 slots; unused slots are null. They are read once, when first
        /// asked for, since callers index them slot by slot.
        /// </summary>
        public string[] Key
        {
            get
            {
                if (this.key == null)
                {
                    this.key = new string[1000];
                    string keys = Machine.Suite + @"InstalledVersions\Keys";
                    Machine.NamesOf(Registry.LocalMachine, keys, this.VersionNumber).Concat(Machine.NamesOf(Registry.CurrentUser, keys, this.VersionNumber)).Take(this.key.Length).ToArray().CopyTo(this.key, 0);
                }

                return this.key;
            }
        }
    }

    /// <summary>
    /// The installed suite: the current version, which is this library's own, and what it has
    /// installed.
    /// </summary>
    public static class EssentialStudio
    {
        /// <summary>
        /// The names under which the installer registers each platform, in the order of
        /// PlatformsName.
        /// </summary>
        private static readonly string[] PlatformNames =
        {
            "WPF", "Silverlight", "Windows", "ASP (Classic)", "ASP.NET MVC (Classic)", "ASP.NET MVC", "ASP.NET", "WinRT", "Universal Windows",
            "Android", "Xamarin", "JavaScript", "PHP", "Windows Phone", "LightSwitch HTML", "LightSwitch Silverlight",
        };

        private static InstalledVersion currentVersion;

        /// <summary>
        /// Gets the current version: the assembly version with only the first digit of its minor
        /// part, as InstallInfoGenerator converts it. It is looked up once, when first asked for.
        /// </summary>
        public static InstalledVersion CurrentVersion
        {
            get
            {
                if (currentVersion == null)
                {
                    string[] parts = Assembly.GetExecutingAssembly().GetName().Version.ToString().Split('.');
                    currentVersion = new InstalledVersion(parts[0] + "." + parts[1][0] + "." + parts[2] + "." + parts[3]);
                }

                return currentVersion;
            }
        }

        public static bool IsPlatformInstalled(PlatformsName platform)
        {
            string platforms = Machine.InstallInfo("//EssentialStudio[@Version='" + CurrentVersion.VersionNumber + "']/InstalledPlatforms");
            return platforms.Split(',').Any(name => name.Trim().Equals(PlatformNames[(int)platform], StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Returns the minimal-install flag that InstallInfoGenerator recorded.
        /// </summary>
        public static bool IsMinimalInstall()
        {
            return Machine.InstallInfo("//MinimalInstall").Equals(bool.TrueString, StringComparison.OrdinalIgnoreCase);
        }
    }
}

namespace Tests
{
    using Xunit;

    /// <summary>
    /// The library read as BuildManagerConsole, DashboardGeneratorUtility and BuildManagerWindows read it, by a C# script run on the made-up machine.
    /// </summary>
    public class InstallInfoLibraryTests
    {
        /// <summary>
        /// Fields are joined by '|' in this fixed order, and the keys by ',' once null entries are
        /// dropped.
        /// </summary>
        private const string Read = "var v = Syncfusion.Install.Utils.EssentialStudio.CurrentVersion; print(string.Join(\"|\", v.VersionNumber, v.StudioPath, v.SamplesPath, string.Join(\",\", v.Key.Where(k => k != null)), "
            + "Syncfusion.Install.Utils.EssentialStudio.IsPlatformInstalled(Syncfusion.Install.Utils.PlatformsName.WPFBinaries), "
            + "Syncfusion.Install.Utils.EssentialStudio.IsPlatformInstalled(Syncfusion.Install.Utils.PlatformsName.ASPNETBinaries), "
            + "Syncfusion.Install.Utils.IDE.IsVS2013Update2OrGreaterInstalled, Syncfusion.Install.Utils.IDE.IsVS2015Installed, "
            + "Syncfusion.Install.Utils.Android.IsAndroidStudioInstalled, Syncfusion.Install.Utils.EssentialStudio.IsMinimalInstall()));";

        private static string ReadLibrary(Machine machine)
        {
            string output;
            // The exit code is not checked; only the trimmed printout is compared.
            machine.Run("/usr/lib/mono/4.5/csharp.exe", out output, "-r:" + Machine.Built("InstallInfoLibrary") + "InstallInfoLibrary.dll", "-e", Read);
            return output.Trim();
        }

        [Fact]
        public void ReadsBackTheCurrentVersionItsPlatformsAndTheTools()
        {
            using (var machine = new Machine())
            {
                string generator = InstallInfoGeneratorTests.MakeInstall(machine);
                // KEYOLD maps to the old version, so only KEYONE and then KEYTWO are expected
                // back.
                machine.SetKey(CustomActionTests.Suite + @"InstalledVersions\Keys", "KEYONE", CustomActionTests.Version, "KEYOLD", InstallInfoGeneratorTests.OldVersion);
                machine.SetKey(@"HKCU\SOFTWARE\Syncfusion\Essential Suite\InstalledVersions\Keys", "KEYTWO", CustomActionTests.Version);
                string output;
                machine.Run(generator + "InstallInfoGenerator.exe", out output, "True", "reinstall");

                // ASP.NET is False because only the old version has it. VS2013 Update 4 satisfies
                // Update2OrGreater, and no VS2015 is registered.
                Assert.Equal(string.Join("|", CustomActionTests.Version, machine.Install, machine.Root + "samples/", "KEYONE,KEYTWO", "True", "False", "True", "False", "True", "True"), ReadLibrary(machine));
            }
        }

        [Fact]
        public void WithNoInstallRegisteredNothingIsInstalled()
        {
            using (var machine = new Machine())
            {
                // With nothing registered, the version is still reported, but the paths and keys
                // are empty and every flag is False.
                Assert.Equal(string.Join("|", CustomActionTests.Version, string.Empty, string.Empty, string.Empty, "False", "False", "False", "False", "False", "False"), ReadLibrary(machine));
            }
        }
    }
}

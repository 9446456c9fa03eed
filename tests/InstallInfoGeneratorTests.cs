namespace Tests
{
    using System.IO;
    using System.Xml;
    using Xunit;

    public class InstallInfoGeneratorTests
    {
        /// <summary>
        /// A second, older version is registered so the generator has to record more than one.
        /// </summary>
        internal const string OldVersion = "14.1.0.41";

        /// <summary>
        /// Registers two installed versions with their platforms and samples, a Visual Studio 2013
        /// with Update 4 and an Android Studio, and puts the generator where the install has it.
        /// Returns the generator's folder.
        /// </summary>
        internal static string MakeInstall(Machine machine)
        {
            string samples = machine.Folder("samples");
            string ide = machine.Folder(@"vs\Common7\IDE");
            // The IDE path reported under VSIDE is this devenv.exe, so the file is created here,
            // empty.
            File.WriteAllText(ide + "devenv.exe", string.Empty);
            string suite = CustomActionTests.Suite;
            // Name/value pairs: the default value is the install path, "Essential Studio" lists
            // the platforms ("WPF,Windows"), and each listed platform gets its own value "1".
            machine.SetKey(suite + @"InstalledVersions\" + CustomActionTests.Version, "", machine.Install, "Essential Studio", "WPF,Windows", "WPF", "1", "Windows", "1");
            machine.SetKey(suite + @"InstalledVersions\" + OldVersion, "", machine.Root + "old/", "Essential Studio", "ASP.NET", "ASP.NET", "1");
            machine.SetKey(suite + @"SamplesFolder\" + CustomActionTests.Version, "", samples);
            machine.SetKey(suite + @"SamplesFolder\" + OldVersion, "", machine.Root + "oldsamples/");
            machine.SetKey(@"HKLM\SOFTWARE\Microsoft\VisualStudio\12.0", "InstallDir", ide);
            // An update key under KB2829760 named "Update 4" is what the VS2013Update4 entry is
            // expected from.
            machine.SetKey(@"HKLM\SOFTWARE\Microsoft\Updates\Microsoft Visual Studio 2013\KB2829760", "PackageName", "Update 4 for Microsoft Visual Studio 2013", "PackageVersion", "12.0.31101");
            machine.SetKey(@"HKLM\SOFTWARE\Android Studio", "Path", machine.Root + "android");
            return machine.Deploy("InstallInfoGenerator", @"install\Utilities\InstallInfoGenerator");
        }

        [Fact]
        public void RecordsTheInstalledVersionsAndToolsAndCopiesTheFileToTheSamples()
        {
            using (var machine = new Machine())
            {
                string generator = MakeInstall(machine);

                string output;
                // The first argument "True" is what MinimalInstall reports.
                Assert.Equal(0, machine.Run(generator + "InstallInfoGenerator.exe", out output, "True", "recheck"));

                var info = new XmlDocument();
                info.Load(generator + "InstallInfo.xml");
                XmlNode current = info.SelectSingleNode("//EssentialStudio[@Version='" + CustomActionTests.Version + "']");
                Assert.Equal(machine.Install, current["InstalledPath"].InnerText);
                Assert.Equal("WPF,Windows", current["InstalledPlatforms"].InnerText);
                // Paths come back with forward slashes and a trailing slash, e.g. "samples/" and
                // "vs/Common7/IDE/devenv.exe", even though the folders were named with
                // backslashes.
                Assert.Equal(machine.Root + "samples/", current["SamplePath"].InnerText);
                Assert.Equal("ASP.NET", info.SelectSingleNode("//EssentialStudio[@Version='" + OldVersion + "']/InstalledPlatforms").InnerText);
                Assert.Equal(machine.Root + "vs/Common7/IDE/devenv.exe", info.SelectSingleNode("//VSIDE/VS2013Update4").InnerText);
                Assert.Equal(machine.Root + "android", info.SelectSingleNode("//AndroidStudio/AndroidStudio").InnerText);
                Assert.Equal("True", info.SelectSingleNode("//MinimalInstall").InnerText);
                // The copy under samples/Config must match the generated file exactly.
                Assert.Equal(File.ReadAllText(generator + "InstallInfo.xml"), File.ReadAllText(machine.Root + "samples/Config/InstallInfo.xml"));
            }
        }

        [Fact]
        public void FailureExitsWithOneAndPrintsTheError()
        {
            using (var machine = new Machine())
            {
                // Nothing is registered here; only the generator is deployed.
                string generator = machine.Deploy("InstallInfoGenerator", @"install\Utilities\InstallInfoGenerator");
                File.WriteAllText(generator + "InstallInfo.xml", "earlier");

                string output;
                // Run without arguments, it exits with 1 and leaves an existing InstallInfo.xml
                // untouched.
                Assert.Equal(1, machine.Run(generator + "InstallInfoGenerator.exe", out output));
                Assert.Equal("earlier", File.ReadAllText(generator + "InstallInfo.xml"));

                // Without the template the run fails, and the error must name the template both on
                // the console and in InstallInfo.log.
                File.Delete(generator + "InstallInfoTemplate.xml");
                Assert.Equal(1, machine.Run(generator + "InstallInfoGenerator.exe", out output, "false", "reinstall"));

                Assert.Contains("InstallInfoTemplate.xml", output);
                Assert.Contains("InstallInfoTemplate.xml", File.ReadAllText(generator + "InstallInfo.log"));
            }
        }
    }
}

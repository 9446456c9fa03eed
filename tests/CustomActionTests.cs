/*
 * Runs each installer custom action on its own made-up Machine and checks what it left behind:
 * folders, files, registry keys, the printed output, or its entry in the installation log. The
 * printed output includes the ActionResult and every progress record, in the form RunCustomAction
 * prints. Suite and Version are shared with the other test classes, which build their own registry
 * keys and output paths from them.
 */
namespace Tests
{
    using System.IO;
    using System.IO.Compression;
    using System.Xml;
    using Xunit;

    /// <summary>
    /// The nine installer custom actions, each run through the installer example on its own
    /// made-up install.
    /// </summary>
    public class CustomActionTests
    {
        internal const string Suite = @"HKLM\SOFTWARE\Syncfusion\Essential Suite\";

        internal const string Version = "14.2.0.32";

        /// <summary>
        /// SelectSingleNode returns null when no action by that name was logged, so a caller's
        /// ["Status"] lookup then throws instead of failing an assertion.
        /// </summary>
        internal static XmlElement LoggedAction(Machine machine, string name)
        {
            var log = new XmlDocument();
            log.Load(machine.Install + "Infrastructure/Install Log/Installationlog.xml");
            return (XmlElement)log.SelectSingleNode("/Actions/Action[@Name='" + name + "']");
        }

        [Fact]
        public void UninstallRemovesTheInstalledFoldersAndTheSamples()
        {
            using (var machine = new Machine())
            {
                // The samples folder is registered per version, so the action can only find
                // samples\Windows through this key.
                string samples = machine.Folder("samples");
                machine.Folder(@"install\Assemblies\4.0");
                machine.Folder(@"install\Utilities\InstallInfoGenerator");
                machine.Folder(@"install\MyProjects");
                machine.Folder(@"samples\Windows\Grid");
                machine.SetKey(Suite + @"SamplesFolder\" + Version, "", samples);

                string output = machine.RunAction("InstallInfoLibraryUninstall", "InstallInfoLibraryUninstall", "PROGRAMINSTALLEDPATH=" + machine.Install, "ProductVersion=" + Version);

                Assert.Contains("ActionResult: Success", output);
                Assert.False(Directory.Exists(machine.Install + "Assemblies"));
                Assert.False(Directory.Exists(machine.Install + "Utilities"));
                Assert.False(Directory.Exists(samples + "Windows"));
                // MyProjects survives while Assemblies and Utilities go, so the action is expected
                // to remove only some of the install's folders.
                Assert.True(Directory.Exists(machine.Install + "MyProjects"));
            }
        }

        [Fact]
        public void DashboardGeneratorRunsAndLogsSuccess()
        {
            using (var machine = new Machine())
            {
                // The helper returns the utility folder, which also receives Dashboard.xml when
                // the generator runs.
                string utility = DashboardGeneratorTests.MakeDashboardInstall(machine);
                machine.MonoPath = utility;

                machine.RunAction("ProductWiseCheck", "RunDashboardGeneratorUtility", "PROGRAMINSTALLEDPATH=" + machine.Install);

                Assert.Equal("Success", LoggedAction(machine, "Dashboard Generator")["Status"].InnerText);
                Assert.True(File.Exists(utility + "Dashboard.xml"));
            }
        }

        [Fact]
        public void DashboardGeneratorThatCannotStartIsLoggedAsFailed()
        {
            using (var machine = new Machine())
            {
                // Only the dashboard folder exists and no generator is deployed, so starting it
                // fails and the log must carry a non-empty Failedlog.
                machine.Folder(@"install\Infrastructure\Dashboard\4.0");

                machine.RunAction("ProductWiseCheck", "RunDashboardGeneratorUtility", "PROGRAMINSTALLEDPATH=" + machine.Install);

                XmlElement action = LoggedAction(machine, "Dashboard Generator");
                Assert.Equal("Failed", action["Status"].InnerText);
                Assert.NotEqual(string.Empty, action["Failedlog"].InnerText);
            }
        }

        [Fact]
        public void ArchivesOfTheFeaturesInstalledLocallyAreExtracted()
        {
            using (var machine = new Machine())
            {
                string samples = machine.Folder("samples");
                string content = machine.Folder(@"content\Grid");
                File.WriteAllText(content + "Readme.txt", "grid");
                // The same content is zipped three times: Windows and WPF sample archives, and a
                // Windows source archive under the install.
                ZipFile.CreateFromDirectory(content, samples + "WindowsSamples.zip");
                ZipFile.CreateFromDirectory(content, samples + "WPFSamples.zip");
                ZipFile.CreateFromDirectory(content, machine.Install + "WindowsSource.zip");
                string temp = machine.Folder("temp");
                machine.Deploy("7za", @"temp\Install");

                // ADDLOCAL=Windows becomes a single feature, Windows, requested locally, so only
                // the Windows archives should be touched.
                string output = machine.RunAction("ExtractZipFilesBasedOnFeature", "ExtractZipFiles", "PROGRAMINSTALLEDPATH=" + machine.Install, "SAMPLESPATH=" + samples, "TempFolder=" + temp, "ADDLOCAL=Windows");

                // RunCustomAction prints the type followed by fields 1 to FieldCount joined by
                // spaces, so this matches a Progress record whose two fields are 2 and 180.
                Assert.Contains("Progress: 2 180", output);
                Assert.Equal("grid", File.ReadAllText(samples + "Windows/Samples/Readme.txt"));
                Assert.Equal("grid", File.ReadAllText(machine.Install + "Windows/Source/Readme.txt"));
                // The extracted Windows archive is deleted, while the WPF archive stays on disk
                // and is never extracted.
                Assert.False(File.Exists(samples + "WindowsSamples.zip"));
                Assert.True(File.Exists(samples + "WPFSamples.zip"));
                Assert.False(Directory.Exists(samples + "WPF"));
            }
        }

        [Fact]
        public void WithoutTheExtractorTheArchiveIsKept()
        {
            using (var machine = new Machine())
            {
                string samples = machine.Folder("samples");
                // An empty archive and no 7za deployed, so extraction cannot run and the archive
                // must stay where it is.
                File.WriteAllText(samples + "WindowsSamples.zip", string.Empty);

                machine.RunAction("ExtractZipFilesBasedOnFeature", "ExtractZipFiles", "PROGRAMINSTALLEDPATH=" + machine.Install, "SAMPLESPATH=" + samples, "TempFolder=" + machine.Folder("temp"), "ADDLOCAL=Windows");

                Assert.True(File.Exists(samples + "WindowsSamples.zip"));
            }
        }

        [Fact]
        public void RemovingAVersionStartsTheAssemblyManager()
        {
            using (var machine = new Machine())
            {
                machine.Deploy("AssemblyManagerConsole", @"install\Utilities\Assembly Manager");

                string output = machine.RunAction("AssemblyManagerRemoveVersion", "RunAssemblyManagerConsoleRemoveProductVersion", "PROGRAMINSTALLEDPATH=" + machine.Install, "ProductVersion=" + Version);

                // The console's own printout reaches the output, naming the version and the
                // frameworks in the order 45, 40, 35, 20.
                Assert.Contains("remove the prebuilt assemblies of version " + Version + " for frameworks 45, 40, 35, 20", output);
                Assert.Contains("ActionResult: Success", output);
            }
        }

        [Fact]
        public void InstallInfoUpdaterRunsTheGeneratorAndLogsSuccess()
        {
            using (var machine = new Machine())
            {
                string generator = InstallInfoGeneratorTests.MakeInstall(machine);

                machine.RunAction("InstallInfoUpdater", "RunInstallinfo", "PROGRAMINSTALLEDPATH=" + machine.Install);

                Assert.Equal("Success", LoggedAction(machine, "InstallInfo Updater")["Status"].InnerText);
                Assert.True(File.Exists(generator + "InstallInfo.xml"));
            }
        }

        [Fact]
        public void DeletingKeysRemovesOnlyTheUninstalledVersion()
        {
            using (var machine = new Machine())
            {
                machine.SetKey(Suite + @"InstalledVersions\" + Version, "", machine.Install);
                machine.SetKey(Suite + @"InstalledVersions\15.1.0.41", "", machine.Install);
                machine.SetKey(Suite + @"SamplesFolder\" + Version, "", machine.Install);
                // The values come in name and version pairs: a names the version being removed, b
                // the one that stays.
                machine.SetKey(Suite + @"InstalledVersions\Keys", "a", Version, "b", "15.1.0.41");
                machine.SetKey(@"HKCU\SOFTWARE\Syncfusion\Essential Suite\InstalledVersions\Keys", "a", Version);

                machine.RunAction("DeleteRegistryKeys", "DeleteKeys", "ProductVersion=" + Version);

                Assert.False(machine.KeyExists(Suite + @"InstalledVersions\" + Version));
                Assert.False(machine.KeyExists(Suite + @"SamplesFolder\" + Version));
                Assert.True(machine.KeyExists(Suite + @"InstalledVersions\15.1.0.41"));
                string keys = machine.ValuesOf(Suite + @"InstalledVersions\Keys");
                Assert.Contains("15.1.0.41", keys);
                Assert.DoesNotContain(Version, keys);
                // The current user's Keys key held only the removed version, and the test expects
                // that whole key to be gone.
                Assert.False(machine.KeyExists(@"HKCU\SOFTWARE\Syncfusion\Essential Suite\InstalledVersions\Keys"));
            }
        }

        [Fact]
        public void InstallationLogIsTurnedIntoHtml()
        {
            using (var machine = new Machine())
            {
                string logFolder = machine.Folder(@"install\Infrastructure\Install Log");
                // The Suggestions text uses word tokens in place of HTML tags, and the action
                // reads them from this log.
                File.WriteAllText(logFolder + "Installationlog.xml", "<Actions><Action Name=\"Setup\"><Status>Failed</Status><Failedlog>x</Failedlog><Description>Copying.</Description>"
                    + "<Suggestions>orderlistlistitemRun tagboldSetup.exetagboldclose.listitemclosebreaklineorderlistclose</Suggestions></Action></Actions>");

                machine.RunAction("XMLToHTMLParser", "GenerateHtmlLogFile", "PROGRAMINSTALLEDPATH=" + machine.Install);

                // The tokens become tags: orderlistlistitemRun
                // tagboldSetup.exetagboldclose.listitemclosebreaklineorderlistclose turns into
                // <ol><li>Run <b>Setup.exe</b>.</li><br></ol>.
                Assert.Contains("<td width=\"20%\">Setup</td><td width=\"20%\">Copying.</td><td  width=\"10%\" align=\"center\">Failed</td><td  width=\"40%\"><ol><li>Run <b>Setup.exe</b>.</li><br></ol></td>", File.ReadAllText(logFolder + "Installationlog.htm"));
                // The XML log itself is rewritten as well, so the tokens must be gone from it
                // afterwards.
                Assert.DoesNotContain("tagbold", File.ReadAllText(logFolder + "Installationlog.xml"));
            }
        }

        [Fact]
        public void InstallingAVersionStartsTheAssemblyManagerAndLogsSuccess()
        {
            using (var machine = new Machine())
            {
                machine.Deploy("AssemblyManagerConsole", @"install\Utilities\Assembly Manager");

                string output = machine.RunAction("AssemblyManagerInstall", "RunAssemblyManagerConsole_InstallVersion", "PROGRAMINSTALLEDPATH=" + machine.Install, "ProductVersion=" + Version);

                Assert.Contains("install the prebuilt assemblies of version " + Version + " for frameworks 45, 40, 35, 20", output);
                Assert.Equal("Success", LoggedAction(machine, "Assembly Manager Install")["Status"].InnerText);
            }
        }

        [Fact]
        public void MissingAssemblyManagerIsLoggedAsFailed()
        {
            using (var machine = new Machine())
            {
                // No assembly manager console is deployed, so the action cannot start it.
                machine.RunAction("AssemblyManagerInstall", "RunAssemblyManagerConsole_InstallVersion", "PROGRAMINSTALLEDPATH=" + machine.Install, "ProductVersion=" + Version);

                XmlElement action = LoggedAction(machine, "Assembly Manager Install");
                Assert.Equal("Failed", action["Status"].InnerText);
                // The suggestion names the window tool between tagbold tokens, the same token form
                // that the HTML test converts.
                Assert.Contains("tagboldAssemblyManagerWindows.exetagboldclose", action["Suggestions"].InnerText);
            }
        }

        [Fact]
        public void RemovingAllVersionsStartsTheAssemblyManagerAndLogsSuccess()
        {
            using (var machine = new Machine())
            {
                machine.Deploy("AssemblyManagerConsole", @"install\Utilities\Assembly Manager");

                string output = machine.RunAction("AssemblyManagerRemoveAll", "RunAssemblyManagerConsole_RemoveAllVersions", "PROGRAMINSTALLEDPATH=" + machine.Install, "ProductVersion=" + Version);

                // The remove-all printout lists only frameworks 40, 35 and 20, unlike the install
                // and remove-version actions, whose lists also begin with 45.
                Assert.Contains("removeall the prebuilt assemblies of version " + Version + " for frameworks 40, 35, 20", output);
                Assert.Equal("Success", LoggedAction(machine, "Assembly Manager RemoveAll")["Status"].InnerText);
            }
        }
    }
}

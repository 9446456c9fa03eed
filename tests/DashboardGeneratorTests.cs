namespace Tests
{
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using DashBoardGenerator;
    using Xunit;

    public class DashboardGeneratorTests
    {
        /// <summary>
        /// Adds to the made-up install the sample browsers of Windows Forms and WPF and the source
        /// of a WPF product, and puts DashboardGeneratorUtility where the install has it. Returns
        /// its folder.
        /// </summary>
        internal static string MakeDashboardInstall(Machine machine)
        {
            // Builds on the InstallInfoGenerator install.
            InstallInfoGeneratorTests.MakeInstall(machine);
            // Empty files, only their paths are compared.
            File.WriteAllText(machine.Folder(@"install\Infrastructure\StartSampleBrowser\WPF") + "StartSampleBrowserWPF.exe", string.Empty);
            File.WriteAllText(machine.Folder(@"install\Infrastructure\StartSampleBrowser\Windows Forms\2.0") + "StartSampleBrowserWindows.exe", string.Empty);
            // With this folder WPF is expected to show the source button (1) and Windows Forms not
            // (0).
            machine.Folder(@"install\WPF\Grid.WPF\Src");
            return machine.Deploy("DashboardGeneratorUtility", @"install\Infrastructure\Dashboard\4.0");
        }

        [Fact]
        public void WritesTheInstalledPlatformsAndTheToolsToDashboardXml()
        {
            using (var machine = new Machine())
            {
                string utility = MakeDashboardInstall(machine);
                // Windows Phone is registered, but only InstallInfo.xml's platforms name it.
                machine.SetKey(CustomActionTests.Suite + @"InstalledVersions\" + CustomActionTests.Version, "", machine.Install, "Essential Studio", "WPF,Windows,Windows Phone", "WPF", "1", "Windows", "1");
                // The asserts read Dashboard.xml and the log from this folder.
                machine.WorkingDirectory = utility;

                string output;
                Assert.Equal(0, machine.Run(utility + "DashboardGeneratorUtility.exe", out output));

                DashBoard dashboard;
                using (var reader = new StreamReader(utility + "Dashboard.xml"))
                {
                    dashboard = (DashBoard)new XmlSerializer(typeof(DashBoard)).Deserialize(reader);
                }

                // Index order used below: 0 desktop, 2 phone and tablet, 4 utilities, 5
                // documentation.
                Assert.Equal(new[] { "DESKTOP", "WEB", "PHONE AND TABLET", "Add-ons", "Utilities", "Documentation" }, dashboard.EditionCollection.Select(e => e.Name));
                Assert.Equal(new[] { "Windows Forms", "WPF", "Silverlight", "LightSwitch", "Electron" }, dashboard.EditionCollection[0].Platforms.Select(p => p.Name));
                // Exactly these three platforms get a Title, Windows Phone included.
                Assert.Equal(new[] { "Windows Forms", "WPF", "Windows Phone" }, dashboard.EditionCollection.Take(3).SelectMany(e => e.Platforms).Where(p => p.Title != null).Select(p => p.Title.TitleName));
                Platform silverlight = dashboard.EditionCollection[0].Platforms[2];
                Assert.Equal("http://www.syncfusion.com/downloads/silverlight", silverlight.DownloadTrial.Link);
                Assert.Null(silverlight.LocalSamples);
                Platform windowsPhone = dashboard.EditionCollection[2].Platforms.Single(p => p.Title != null);
                // The chain yields null only when all three are null.
                Assert.Null(windowsPhone.LocalSamples ?? windowsPhone.LocalOlapSamples ?? windowsPhone.UtilityLink);
                Platform wpf = dashboard.EditionCollection[0].Platforms[1];
                Assert.Equal(machine.Install + @"Infrastructure\StartSampleBrowser\WPF\StartSampleBrowserWPF.exe", wpf.LocalSamples.Link.Location);
                // LocateOnDisk points at the samples folder under Root, not the install.
                Assert.Equal(machine.Root + "samples/WPF", wpf.LocateOnDisk.Link.Location);
                Assert.Equal(1, wpf.LocateSource.Link.CanSourceBtnVisible);
                Assert.Equal(0, dashboard.EditionCollection[0].Platforms[0].LocateSource.Link.CanSourceBtnVisible);
                Assert.Equal("http://help.syncfusion.com/wpf/release-notes/v" + CustomActionTests.Version, wpf.ReleaseNotes.Link.Location);
                Assert.Contains(dashboard.EditionCollection[4].Platforms, p => p.Name == "Build Management" && p.Links.Single().Location == machine.Install + @"Utilities\Build Manager\buildmanagerwindows.exe");
                Assert.Equal(new[] { "User Guide", "Class Reference" }, dashboard.EditionCollection[5].Platforms[0].Links.Select(l => l.DisplayName));
            }
        }

        [Fact]
        public void AFailingGeneratorOrInstallInfoIsLoggedExitsWithOneAndKeepsTheEarlierDashboard()
        {
            using (var machine = new Machine())
            {
                string utility = MakeDashboardInstall(machine);
                // Without the template the generator fails and no Dashboard.xml is written.
                File.Delete(machine.Install + "Utilities/InstallInfoGenerator/InstallInfoTemplate.xml");
                machine.WorkingDirectory = utility;

                string output;
                Assert.Equal(1, machine.Run(utility + "DashboardGeneratorUtility.exe", out output));

                Assert.Contains("Error Details : Date Time", File.ReadAllText(utility + "DashboardGeneratorUtility.log"));
                Assert.False(File.Exists(utility + "Dashboard.xml"));

                // An unclosed element, so InstallInfo.xml cannot be read.
                File.WriteAllText(machine.Install + "Utilities/InstallInfoGenerator/InstallInfo.xml", "<InstallInfo>");
                File.WriteAllText(utility + "Dashboard.xml", "earlier");
                Assert.Equal(1, machine.Run(utility + "DashboardGeneratorUtility.exe", out output));
                // A failed run leaves an earlier Dashboard.xml untouched.
                Assert.Equal("earlier", File.ReadAllText(utility + "Dashboard.xml"));
            }
        }
    }
}

namespace Dashboard
{
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Interop;
    using System.Xml.Serialization;
    using DashBoardGenerator;
    using Syncfusion.Install.Utils;

    public partial class DashboardWindow
    {
        #region Private members

        /// <summary>
        /// The tool editions of Dashboard.xml, which the tabs and the Tools menu read; TabItem_Loaded
        /// fills it.
        /// </summary>
        private DashBoard tabDashBoard;

        private string samplePath;

        /// <summary>
        /// The dashboard's own folder, where Dashboard.xml and DashboardGeneratorUtility are.
        /// </summary>
        private string dashboardDirectory;

        /// <summary>
        /// Whether a licence key unlocks the JavaScript source; nothing here unlocks it.
        /// </summary>
        private bool validKey;

        private Popup popup;

        private Thread thread;

        /// <summary>
        /// What the update service answered: status, service pack link, link or service pack
        /// version, newest version.
        /// </summary>
        private string[] latestRevision;

        /// <summary>
        /// The resources that hold the menus' item style.
        /// </summary>
        private ResourceDictionary source;

        #endregion

        /// <summary>
        /// Makes sure InstallInfo.xml and Dashboard.xml exist, loads Dashboard.xml into the dashboard
        /// that the menus and the platform screen read, checks for a source key, and builds the menus.
        /// </summary>
        public DashboardWindow()
        {
            dashboardDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            System.Environment.CurrentDirectory = dashboardDirectory;
            samplePath = EssentialStudio.CurrentVersion.SamplesPath;
            InitializeComponent();
            source = Resources;
            // A message box owned by this window can be shown before the window is.
            new WindowInteropHelper(this).EnsureHandle();

            RunInstallInfoGenerator();
            if (RunDashboardGeneratorUtility())
            {
                using (StreamReader reader = new StreamReader(Path.Combine(dashboardDirectory, "Dashboard.xml")))
                {
                    dashBoard = (DashBoard)new XmlSerializer(typeof(DashBoard)).Deserialize(reader);
                }
                editionList.ItemsSource = dashBoard.EditionCollection.Take(3);
                CheckForSourceKey();
                CreateMenus();
            }
            checkInstalledEdition();
        }

        [DllImport("wininet.dll")]
        private static extern bool InternetGetConnectedState(out int description, int reservedValue);

        /// <summary>
        /// Shows the platform chosen in the platform list, with the software it still needs.
        /// </summary>
        private void Platform_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            Edition edition = editionList.SelectedItem as Edition;
            Platform platform = platformList.SelectedItem as Platform;
            if (edition != null && platform != null)
            {
                dashBoard.SelectedEdition = edition;
                edition.SelectedPlatform = platform;
                AlignGroupBarItems(edition, platform);
                CheckRecommendedSoftware(platform.Name);
            }
        }
    }
}

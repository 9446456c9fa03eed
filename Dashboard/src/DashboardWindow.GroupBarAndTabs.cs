/*
 * Sets which dashboard buttons, separators and panels are visible for the selected platform, fills
 * the utility tabs from the XML configuration, and opens web pages when a learn-more button is
 * clicked. AlignGroupBarItems first resets a fixed set of controls to hidden or visible. It then
 * turns items on according to the selected platform's name, whether its components are installed,
 * which sample and utility links it carries, and the source-key flags. TabItem_Loaded deserializes
 * Dashboard.xml into its own DashBoard object, drops the first three editions, and shows each tab
 * and tool button whose name it recognizes, copying over the link tooltips. Visibility decisions
 * read the shared dashBoard selection and the isSourceKeyInstalled and validKey fields, so these
 * must hold current values before AlignGroupBarItems runs.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using DashBoardGenerator;
using System.IO;
using System.Diagnostics;
using System.Xml.Serialization;
using System.ComponentModel;
using System.Windows.Media.Animation;
using System.Management;
using Syncfusion.Install.Utils;
using System.Security.Principal;
using Microsoft.Win32;
using System.Windows.Threading;
using System.Reflection;
using System.Runtime.Serialization.Json;

namespace Dashboard
{
    /// <summary>
    /// Interaction logic for DashboardWindow.xaml
    /// </summary>
    public partial class DashboardWindow : Syncfusion.Windows.Tools.Controls.ChromelessWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// Recomputes the group bar for the platform held in
        /// dashBoard.SelectedEdition.SelectedPlatform; the platform argument is read only for
        /// tooltips and the source-button setting. A non-null Title chooses the installed layout,
        /// and a null Title chooses the not-installed layout with download and online-sample
        /// buttons. Each call starts from the same reset, so items shown for a previously selected
        /// platform do not linger.
        /// </summary>
        private void AlignGroupBarItems(Edition edition, Platform platform)
        {
            // Reset step: every optional action button and separator rectangle starts hidden, so
            // the branches below only have to switch on what applies. Moving a branch-specific
            // line above this block would have it overwritten.
            this.seventhRect.Visibility = System.Windows.Visibility.Hidden;
            this.runOnlineSamplesBtn.Visibility = System.Windows.Visibility.Hidden;
            this.OnlineSamplesBtn.Visibility = System.Windows.Visibility.Hidden;
            this.downloadBtn.Visibility = System.Windows.Visibility.Hidden;
            this.NotInstalled.Visibility = System.Windows.Visibility.Hidden;
            this.runWPSamples.Visibility = System.Windows.Visibility.Hidden;
            this.runSamples.Visibility = System.Windows.Visibility.Hidden;          
            this.themeStudio.Visibility = System.Windows.Visibility.Hidden;
            this.runLocalSamples.Visibility = System.Windows.Visibility.Hidden;
            this.runExploreSamples.Visibility = System.Windows.Visibility.Hidden;
            this.projectWizard.Visibility = System.Windows.Visibility.Hidden;
            this.AdminProjectCreator.Visibility = System.Windows.Visibility.Hidden;
            this.fourthRect.Visibility = System.Windows.Visibility.Hidden;
            this.fifthRect.Visibility = System.Windows.Visibility.Hidden;
            this.sixthRect.Visibility = System.Windows.Visibility.Hidden;
            this.NotInstalledTitleBlock.Visibility = System.Windows.Visibility.Hidden;
            theme.Visibility = Visibility.Hidden;

            // These title, what's-new, shell and admin items form the base layout of the installed
            // view; the not-installed branch hides several of them again.
            this.TitleBlock.Visibility = System.Windows.Visibility.Visible;
            this.whatsNew.Visibility = System.Windows.Visibility.Visible;
            this.firstRect.Visibility = System.Windows.Visibility.Visible;
            this.Shell.Visibility = System.Windows.Visibility.Visible;
            this.adminAccess.Visibility = System.Windows.Visibility.Visible;
            sampleText.Visibility = System.Windows.Visibility.Visible;
            // The top margin is 5 here and 25 in the not-installed branch, so the sample panel
            // sits lower when the download buttons are shown.
            sampleStackPanel.Margin = new Thickness(6, 5, 0, 0);
            // This method hides onlineDoc for the Universal platform but never shows it again, so
            // it stays in whatever state it held before.
            if (dashBoard.SelectedEdition.SelectedPlatform != null && dashBoard.SelectedEdition.SelectedPlatform.Name == "Universal")
            {
                onlineDoc.Visibility = System.Windows.Visibility.Hidden;               
            }
            // A non-null Title selects the installed layout: the trial panel is hidden and the
            // edition panel is shown.
            if (dashBoard.SelectedEdition.SelectedPlatform.Title != null)
            {
                this.downloadTrialPanel.Visibility = System.Windows.Visibility.Hidden;               
                this.EditionPanel.Visibility = System.Windows.Visibility.Visible;

                // The if/else-if chain from here handles at most one of WPF, ASP.NET MVC
                // (Classic), JavaScript, ASP.NET MVC or ASP.NET Web Forms; any other name skips
                // the chain entirely.
                if (dashBoard.SelectedEdition.SelectedPlatform != null && dashBoard.SelectedEdition.SelectedPlatform.Name == "WPF")
                {
                    // This tooltip is replaced further down if the platform has a LocateOnDisk
                    // link with a non-empty location.
                    runExploreSamples.ToolTip = "Click to view locally installed samples";

                    // Theme studio appears for WPF only when an OLAP samples entry exists and the
                    // WPF components are installed, and its tooltip comes from the platform
                    // argument's OLAP link.
                    if (dashBoard.SelectedEdition.SelectedPlatform.LocalOlapSamples != null &&
                         EssentialStudio.IsPlatformInstalled(PlatformsName.WPF))
                    {
                        theme.Visibility = Visibility.Visible;
                        themeStudio.Visibility = System.Windows.Visibility.Visible;
                        themeStudio.ToolTip = platform.LocalOlapSamples.Link.ToolTip;
                        this.fifthRect.Visibility = System.Windows.Visibility.Visible;
                    }
                    // For WPF the explore button is shown whether or not the theme studio
                    // condition held.
                    this.runExploreSamples.Visibility = System.Windows.Visibility.Visible;
                }
                else if (dashBoard.SelectedEdition.SelectedPlatform != null && dashBoard.SelectedEdition.SelectedPlatform.Name == "ASP.NET MVC (Classic)")
                {
                    // The install folder is joined to a relative path by plain concatenation, so
                    // StudioPath must end with a separator for the File.Exists check below to find
                    // the executable.
                    string dir = EssentialStudio.CurrentVersion.StudioPath;
                    // When the platform is installed, the wizard button and its seventh separator
                    // appear with the utility link's tooltip. Otherwise the button stays hidden,
                    // as the reset already left it.
                    if (EssentialStudio.IsPlatformInstalled(PlatformsName.ASPNET_MVCClassic))
                    {
                        projectWizard.Content = "Sample Creator";
                        projectWizard.ToolTip = platform.UtilityLink.Link.ToolTip;
                        this.projectWizard.Visibility = System.Windows.Visibility.Visible;
                        this.seventhRect.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (!EssentialStudio.IsPlatformInstalled(PlatformsName.ASPNET_MVCClassic))
                    {
                        this.projectWizard.Visibility = System.Windows.Visibility.Hidden;
                    }

                    // The admin creator button appears only when the platform is installed and the
                    // sample-creator executable exists under the install folder. For example, if
                    // the platform is installed but the file is missing, projectWizard remains
                    // visible and AdminProjectCreator stays hidden.
                    if (EssentialStudio.IsPlatformInstalled(PlatformsName.ASPNET_MVCClassic) && File.Exists(dir + "Utilities\\Sample Creator\\ASP.NET MVC Classic\\SampleCreator.exe"))
                    {
                        projectWizard.Content = "Sample Creator";
                        this.AdminProjectCreator.Visibility = System.Windows.Visibility.Visible;
                    }
                    else
                    {
                        projectWizard.Content = "Sample Creator";
                        this.AdminProjectCreator.Visibility = System.Windows.Visibility.Hidden;
                    }
                }
                else if (dashBoard.SelectedEdition.SelectedPlatform != null && dashBoard.SelectedEdition.SelectedPlatform.Name == "JavaScript")
                {
                    // JavaScript always gets the theme studio button and the fifth separator, with
                    // a fixed tooltip rather than one read from configuration.
                    theme.Visibility = Visibility.Visible;
                    themeStudio.Visibility = System.Windows.Visibility.Visible;
                    themeStudio.ToolTip = "Click to view JavaScript Theme Studio";
                    this.fifthRect.Visibility = System.Windows.Visibility.Visible;
                    // The explore button is shown here only when JavaScript is installed and has
                    // no LocalSamples entry; its tooltip then comes from the platform argument's
                    // LocateOnDisk link.
                    if (EssentialStudio.IsPlatformInstalled(PlatformsName.JavaScript) && dashBoard.SelectedEdition.SelectedPlatform.LocalSamples == null)
                    {
                        runExploreSamples.ToolTip = platform.LocateOnDisk.Link.ToolTip;
                        this.runExploreSamples.Visibility = System.Windows.Visibility.Visible;
                    }
                }
                else if (dashBoard.SelectedEdition.SelectedPlatform != null && dashBoard.SelectedEdition.SelectedPlatform.Name == "ASP.NET MVC")
                {
                    // Same pattern as the classic MVC branch. The wizard is shown with the utility
                    // tooltip when the platform is installed, and the admin creator is shown only
                    // when the executable is also present at this relative path.
                    string dir = EssentialStudio.CurrentVersion.StudioPath;
                    if (EssentialStudio.IsPlatformInstalled(PlatformsName.ASPNET_MVC))
                    {
                        projectWizard.Visibility = Visibility.Visible;
                        projectWizard.Content = "Sample Creator";
                        projectWizard.ToolTip = platform.UtilityLink.Link.ToolTip;                     
                        this.seventhRect.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (!EssentialStudio.IsPlatformInstalled(PlatformsName.ASPNET_MVC))
                    {
                        this.projectWizard.Visibility = System.Windows.Visibility.Hidden;
                    }

                    if (EssentialStudio.IsPlatformInstalled(PlatformsName.ASPNET_MVC) && File.Exists(dir + "Utilities\\Sample Creator\\ASP.NET MVC\\SampleCreator.exe"))
                    {
                        this.AdminProjectCreator.Visibility = System.Windows.Visibility.Visible;
                        projectWizard.Content = "Sample Creator";
                    }
                    else
                    {
                        this.AdminProjectCreator.Visibility = System.Windows.Visibility.Hidden;
                        projectWizard.Content = "Sample Creator";
                    }
                }
                else if (dashBoard.SelectedEdition.SelectedPlatform != null && dashBoard.SelectedEdition.SelectedPlatform.Name == "ASP.NET Web Forms")
                {
                    // Web Forms follows the same install and executable checks, using the ASPNET
                    // install flag and the relative path tested below.
                    string dir = EssentialStudio.CurrentVersion.StudioPath;
                    if (EssentialStudio.IsPlatformInstalled(PlatformsName.ASPNET))
                    {
                        this.projectWizard.Visibility = System.Windows.Visibility.Visible;
                        projectWizard.Content = "Sample Creator";
                        projectWizard.ToolTip = platform.UtilityLink.Link.ToolTip;
                        this.seventhRect.Visibility = System.Windows.Visibility.Visible;
                    }
                    else if (!EssentialStudio.IsPlatformInstalled(PlatformsName.ASPNET))
                    {
                        this.projectWizard.Visibility = System.Windows.Visibility.Hidden;
                    }


                    if (EssentialStudio.IsPlatformInstalled(PlatformsName.ASPNET) && File.Exists(dir + "Utilities\\Sample Creator\\ASP.NET MVC\\SampleCreator.exe"))
                    {
                        this.AdminProjectCreator.Visibility = System.Windows.Visibility.Visible;
                        projectWizard.Content = "Sample Creator";
                    }
                    else
                    {
                        this.AdminProjectCreator.Visibility = System.Windows.Visibility.Hidden;
                        projectWizard.Content = "Sample Creator";
                    }
                }


                // This second decision is independent of the chain above. Windows Phone gets the
                // phone sample buttons, and every other platform goes to the local and online
                // sample logic in the else part.
                if (dashBoard.SelectedEdition.SelectedPlatform != null && dashBoard.SelectedEdition.SelectedPlatform.Name == "Windows Phone")
                {
                    // Joins the OS major and minor version into one number so a single comparison
                    // can be made. For example, 6.1 gives 601 and fails the test, 6.2 gives 602
                    // and passes, and 10.0 gives 1000 and passes.
                    if (Environment.OSVersion.Version.Major * 100 + Environment.OSVersion.Version.Minor > 601)
                    {
                        // Each of the three link checks needs the entry, its Link and a non-empty
                        // Location. Any one of them passing also shows runWPSamples.
                        if (dashBoard.SelectedEdition.SelectedPlatform.LocalSamples != null &&
                            dashBoard.SelectedEdition.SelectedPlatform.LocalSamples.Link != null &&
                            !string.IsNullOrEmpty(dashBoard.SelectedEdition.SelectedPlatform.LocalSamples.Link.Location))
                        {
                            // This method never hides wp81SLSample, wp81Sample or wp8Sample, so a
                            // failed check leaves those buttons as they were.
                            this.wp81SLSample.Visibility = Visibility.Visible;
                            this.runWPSamples.Visibility = System.Windows.Visibility.Visible;
                        }

                        if (dashBoard.SelectedEdition.SelectedPlatform.LocalOlapSamples != null &&
                            dashBoard.SelectedEdition.SelectedPlatform.LocalOlapSamples.Link != null &&
                            !string.IsNullOrEmpty(dashBoard.SelectedEdition.SelectedPlatform.LocalOlapSamples.Link.Location))
                        {
                            this.wp81Sample.Visibility = Visibility.Visible;
                            this.runWPSamples.Visibility = System.Windows.Visibility.Visible;
                        }

                        if (dashBoard.SelectedEdition.SelectedPlatform.UtilityLink != null &&
                             dashBoard.SelectedEdition.SelectedPlatform.UtilityLink.Link != null &&
                             !string.IsNullOrEmpty(dashBoard.SelectedEdition.SelectedPlatform.UtilityLink.Link.Location))
                        {
                            this.wp8Sample.Visibility = Visibility.Visible;
                            this.runWPSamples.Visibility = System.Windows.Visibility.Visible;
                        }
                    }
                }
                else
                {
                    // For UWP, WinRT, Windows Forms and Electron, a non-null LocalSamples entry is
                    // enough to show the local samples button, and the link location is not
                    // inspected.
                    if (dashBoard.SelectedEdition.SelectedPlatform != null && (dashBoard.SelectedEdition.SelectedPlatform.Name == "UWP" ||
                        dashBoard.SelectedEdition.SelectedPlatform.Name == "WinRT" || dashBoard.SelectedEdition.SelectedPlatform.Name == "Windows Forms" ||
                        dashBoard.SelectedEdition.SelectedPlatform.Name == "Electron"))
                    {
                        if (dashBoard.SelectedEdition.SelectedPlatform.LocalSamples != null)
                            this.runLocalSamples.Visibility = System.Windows.Visibility.Visible;
                    }

                    else if (dashBoard.SelectedEdition.SelectedPlatform != null &&
                        dashBoard.SelectedEdition.SelectedPlatform.Name != "Xamarin" &&
                        dashBoard.SelectedEdition.SelectedPlatform.Name != "Android" &&
                        dashBoard.SelectedEdition.SelectedPlatform.Name != "PHP")
                    {


                        // This reads LocalSamples.Link.Location directly, so a LocalSamples entry
                        // here must carry a Link.
                        if (dashBoard.SelectedEdition.SelectedPlatform.LocalSamples != null &&
                            !string.IsNullOrEmpty(dashBoard.SelectedEdition.SelectedPlatform.LocalSamples.Link.Location))
                        {
                            this.runLocalSamples.Visibility = System.Windows.Visibility.Visible;
                            runLocalSamples.ToolTip = dashBoard.SelectedEdition.SelectedPlatform.LocalSamples.Link.ToolTip;
                        }

                        // The online samples button (runSamples) follows the same rule and takes
                        // its tooltip from the OnlineSamples link.
                        if (dashBoard.SelectedEdition.SelectedPlatform.OnlineSamples != null &&
                            !string.IsNullOrEmpty(dashBoard.SelectedEdition.SelectedPlatform.OnlineSamples.Link.Location))
                        {
                            this.runSamples.Visibility = System.Windows.Visibility.Visible;
                            runSamples.ToolTip = dashBoard.SelectedEdition.SelectedPlatform.OnlineSamples.Link.ToolTip;
                        }
                    }
                }

                // This applies to every platform after the branches above. A LocateOnDisk link
                // with a non-empty location shows the explore button and replaces any tooltip set
                // earlier, such as the fixed WPF text.
                if (dashBoard.SelectedEdition.SelectedPlatform != null &&
                    dashBoard.SelectedEdition.SelectedPlatform.LocateOnDisk != null &&
                    !string.IsNullOrEmpty(dashBoard.SelectedEdition.SelectedPlatform.LocateOnDisk.Link.Location))
                {
                    this.runExploreSamples.ToolTip = dashBoard.SelectedEdition.SelectedPlatform.LocateOnDisk.Link.ToolTip;
                    this.runExploreSamples.Visibility = System.Windows.Visibility.Visible;
                }

                // Source buttons are allowed when a source key is installed and the platform is
                // neither LightSwitch nor PHP, or when the platform is JavaScript and validKey is
                // set. For example, JavaScript with validKey true and no source key still
                // qualifies.
                if ((isSourceKeyInstalled == true && dashBoard.SelectedEdition.SelectedPlatform != null &&
                    dashBoard.SelectedEdition.SelectedPlatform.Name != "LightSwitch" &&
                     dashBoard.SelectedEdition.SelectedPlatform.Name != "PHP") ||
                     (dashBoard.SelectedEdition.SelectedPlatform.Name == "JavaScript" && validKey))
                {
                      // CanSourceBtnVisible equal to 1 chooses the explore-code button; any other
                      // value, or a missing LocateSource entry, chooses the download-source
                      // button. The fourth separator is shown in both cases.
                      if (platform != null && platform.LocateSource != null && platform.LocateSource.Link.CanSourceBtnVisible == 1)
                              {
                                  this.fourthRect.Visibility = System.Windows.Visibility.Visible;
                                  this.exploreCode.Visibility = System.Windows.Visibility.Visible;
                                  this.downloadSource.Visibility = System.Windows.Visibility.Hidden;
                              }
                              else
                              {
                                   this.fourthRect.Visibility = System.Windows.Visibility.Visible;
                                   this.downloadSource.Visibility = System.Windows.Visibility.Visible;
                                   this.exploreCode.Visibility = System.Windows.Visibility.Hidden;
                              }
                  }
                else
                {
                    // exploreCode and downloadSource are not part of the reset at the top, so each
                    // path has to set both of them explicitly.
                    this.downloadSource.Visibility = System.Windows.Visibility.Hidden;
                    this.exploreCode.Visibility = System.Windows.Visibility.Hidden;
                }

                // PHP is excluded from the source condition above and handled here. It always gets
                // the explore-code button, and this block must stay after the source check so its
                // settings are not overwritten.
                if (dashBoard.SelectedEdition.SelectedPlatform != null &&
                    dashBoard.SelectedEdition.SelectedPlatform.Name == "PHP")
                {
                    this.fourthRect.Visibility = System.Windows.Visibility.Visible;
                    this.exploreCode.Visibility = System.Windows.Visibility.Visible;
                    this.downloadSource.Visibility = System.Windows.Visibility.Hidden;

                    // For PHP without a LocateOnDisk entry the sample heading is hidden, since
                    // nothing under it can be shown.
                    if (dashBoard.SelectedEdition.SelectedPlatform.LocateOnDisk == null)
                    {
                        sampleText.Visibility = System.Windows.Visibility.Hidden;
                    }
                }
            }
            else
            {
                // Not-installed layout: the title block is swapped for the not-installed title,
                // and the download and online-sample buttons with the sixth separator are shown.
                string dir = EssentialStudio.CurrentVersion.StudioPath;
                this.seventhRect.Visibility = System.Windows.Visibility.Hidden;
                this.EditionPanel.Visibility = System.Windows.Visibility.Visible;
                this.NotInstalledTitleBlock.Visibility = System.Windows.Visibility.Visible;
                this.TitleBlock.Visibility = System.Windows.Visibility.Hidden;
                // This button is visible by default here and is hidden again below for some
                // platforms.
                this.runOnlineSamplesBtn.Visibility = System.Windows.Visibility.Visible;
                this.OnlineSamplesBtn.Visibility = System.Windows.Visibility.Visible;
                this.sixthRect.Visibility = System.Windows.Visibility.Visible;
                this.downloadBtn.Visibility = System.Windows.Visibility.Visible;
                this.NotInstalled.Visibility = System.Windows.Visibility.Visible;
                this.whatsNew.Visibility = System.Windows.Visibility.Visible;
                this.firstRect.Visibility = System.Windows.Visibility.Visible;
                this.runWPSamples.Visibility = System.Windows.Visibility.Hidden;
                this.runSamples.Visibility = System.Windows.Visibility.Hidden;
                this.themeStudio.Visibility = System.Windows.Visibility.Hidden;
                this.runLocalSamples.Visibility = System.Windows.Visibility.Hidden;
                this.runExploreSamples.Visibility = System.Windows.Visibility.Hidden;
                this.projectWizard.Visibility = System.Windows.Visibility.Hidden;
                this.AdminProjectCreator.Visibility = System.Windows.Visibility.Hidden;
                this.fourthRect.Visibility = System.Windows.Visibility.Hidden;
                this.fifthRect.Visibility = System.Windows.Visibility.Hidden;
                // The trial panel, shell, admin access, remaining-days and sample items are hidden
                // because they do not apply before installation.
                this.missingSoftware.Visibility = System.Windows.Visibility.Hidden;
                this.downloadTrialPanel.Visibility = System.Windows.Visibility.Hidden;
                this.Shell.Visibility = System.Windows.Visibility.Hidden;
                this.adminAccess.Visibility = System.Windows.Visibility.Hidden;
                this.remainingDays.Visibility = System.Windows.Visibility.Hidden;
                theme.Visibility = Visibility.Hidden;
                sampleText.Visibility = System.Windows.Visibility.Hidden;
                // Collapsed, unlike Hidden, frees the layout space, so the trial texts and buy
                // button take no room in this layout.
                this.trailText.Visibility = System.Windows.Visibility.Collapsed;
                this.trailTexts.Visibility = System.Windows.Visibility.Collapsed;
                this.buyNowButton.Visibility = System.Windows.Visibility.Collapsed;
                sampleStackPanel.Margin = new Thickness(6, 25, 0, 0);

                if (dashBoard.SelectedEdition.SelectedPlatform != null)
                {
                    // For these platforms the run-online-samples button is hidden in the
                    // not-installed view, while OnlineSamplesBtn stays visible.
                    if (dashBoard.SelectedEdition.SelectedPlatform.Name == "UWP" || dashBoard.SelectedEdition.SelectedPlatform.Name == "WinRT" || dashBoard.SelectedEdition.SelectedPlatform.Name == "Xamarin" || dashBoard.SelectedEdition.SelectedPlatform.Name == "Windows Forms" || dashBoard.SelectedEdition.SelectedPlatform.Name == "Android" ||
                    dashBoard.SelectedEdition.SelectedPlatform.Name == "Windows Phone" ||
                                   dashBoard.SelectedEdition.SelectedPlatform.Name == "Electron" ||
                                   dashBoard.SelectedEdition.SelectedPlatform.Name == "PHP")
                    {
                        runOnlineSamplesBtn.Visibility = System.Windows.Visibility.Hidden;
                    }
                }

                // Same source-button rule as the installed branch, except that the JavaScript
                // clause also needs isSourceKeyInstalled. JavaScript is neither LightSwitch nor
                // PHP, so here it follows the same rule as other platforms.
                if ((isSourceKeyInstalled == true && dashBoard.SelectedEdition.SelectedPlatform != null &&
                      dashBoard.SelectedEdition.SelectedPlatform.Name != "LightSwitch" &&
                       dashBoard.SelectedEdition.SelectedPlatform.Name != "PHP") ||
                       (dashBoard.SelectedEdition.SelectedPlatform.Name == "JavaScript" && validKey && isSourceKeyInstalled == true))
                {
                    // The choice between explore-code and download-source matches the installed
                    // branch: a setting of 1 selects exploreCode, and anything else selects
                    // downloadSource.
                    if (platform != null && platform.LocateSource != null && platform.LocateSource.Link.CanSourceBtnVisible == 1)
                    {
                        this.fourthRect.Visibility = System.Windows.Visibility.Visible;
                        this.exploreCode.Visibility = System.Windows.Visibility.Visible;
                        this.downloadSource.Visibility = System.Windows.Visibility.Hidden;
                    }
                    else
                    {
                        this.fourthRect.Visibility = System.Windows.Visibility.Visible;
                        this.downloadSource.Visibility = System.Windows.Visibility.Visible;
                        this.exploreCode.Visibility = System.Windows.Visibility.Hidden;
                    }
                }
                else
                {
                    // Both source buttons are hidden when the key conditions fail, because the
                    // reset at the top does not cover them.
                    this.downloadSource.Visibility = System.Windows.Visibility.Hidden;
                    this.exploreCode.Visibility = System.Windows.Visibility.Hidden;
                }
            }

        }

        /// <summary>
        /// Builds the utility tabs from its own copy of the configuration, stored in tabDashBoard
        /// rather than the shared dashBoard, so changes here leave the main selection alone. Tabs
        /// and buttons are only ever made visible in this method; an entry missing from the file
        /// leaves its control in its previous state.
        /// </summary>
        private void TabItem_Loaded(object sender, RoutedEventArgs e)
        {
            tabDashBoard = new DashBoard();
            // Dashboard.xml is opened by a relative path, so it is resolved against the process's
            // current working directory, and a missing file throws before any tab is changed.
            XmlSerializer mySerializer = new XmlSerializer(typeof(DashBoard));
            using (TextReader myFileStream = new StreamReader("Dashboard.xml"))
                tabDashBoard = (DashBoard)mySerializer.Deserialize(myFileStream);
            // Indexes are removed from highest to lowest so that each removal does not shift the
            // entries still to be removed. The collection must hold at least three editions, or
            // RemoveAt throws.
            tabDashBoard.EditionCollection.RemoveAt(2);
            tabDashBoard.EditionCollection.RemoveAt(1);
            tabDashBoard.EditionCollection.RemoveAt(0);
            foreach (Edition edition in tabDashBoard.EditionCollection)
            {
                // A remaining edition named Add-ons, Utilities or Documentation shows the matching
                // tab; the links of every edition are still scanned below, whatever its name.
                if (edition.Name.Equals("Add-ons"))
                {
                    addOnsTab.Visibility = System.Windows.Visibility.Visible;
                }
                else if (edition.Name.Equals("Utilities"))
                {
                    utilitiesTab.Visibility = System.Windows.Visibility.Visible;
                }
                else if (edition.Name.Equals("Documentation"))
                {
                    documentationTab.Visibility = System.Windows.Visibility.Visible;
                }

                // Each platform and link pair is matched by exact, case-sensitive string
                // comparison. A matched button gets its tooltip from the link and is made visible.
                foreach (Platform platform in edition.Platforms)
                {
                    foreach (Link link in platform.Links)
                    {
                        // Null entries in a platform's link list are skipped; only link is checked
                        // for null, not platform.Name or DisplayName.
                        if (link != null)
                        {
                            // Each platform name here handles only the display names listed under
                            // it; any other link in that platform is ignored.
                            if (platform.Name.Equals("CAB and QTP"))
                            {
                                if (link.DisplayName.Equals("CAB (Windows Forms)"))
                                {
                                    cab_btn.ToolTip = link.ToolTip;
                                    cab_btn.Visibility = System.Windows.Visibility.Visible;
                                }

                                else if (link.DisplayName.Equals("QTP (Windows Forms and WPF)"))
                                {
                                    qtp_btn.ToolTip = link.ToolTip;
                                    qtp_btn.Visibility = System.Windows.Visibility.Visible;
                                }
                            }
                            else if (platform.Name.Equals("Web Sample Creator"))
                            {
                                if (link.DisplayName.Equals("ASP.NET MVC Sample Creator"))
                                {
                                    mvcsamplecreator_btn.ToolTip = link.ToolTip;
                                    mvcsamplecreator_btn.Visibility = System.Windows.Visibility.Visible;
                                }

                                else if (link.DisplayName.Equals("ASP.NET Web Forms Sample Creator"))
                                {
                                    websamplecreator_btn.ToolTip = link.ToolTip;
                                    websamplecreator_btn.Visibility = System.Windows.Visibility.Visible;
                                }
                            }
                            else if (platform.Name.Equals("Report Add-ons"))
                            {
                                if (link.DisplayName.Equals("XlsIO Code Generator"))
                                {
                                    xlsIO_btn.ToolTip = link.ToolTip;
                                    xlsIO_btn.Visibility = System.Windows.Visibility.Visible;
                                }

                                else if (link.DisplayName.Equals("Report Designer"))
                                {
                                    reportDesigner_btn.ToolTip = link.ToolTip;
                                    reportDesigner_btn.Visibility = System.Windows.Visibility.Visible;
                                }
                            }
                            else if (platform.Name.Equals("OLAP Add-ons"))
                            {
                                if (link.DisplayName.Equals("Report Builder"))
                                {
                                    reportBuilder_btn.ToolTip = link.ToolTip;
                                    reportBuilder_btn.Visibility = System.Windows.Visibility.Visible;
                                }

                                else if (link.DisplayName.Equals("Configure Sample Data Source"))
                                {
                                    configureDataSource_btn.ToolTip = link.ToolTip;
                                    configureDataSource_btn.Visibility = System.Windows.Visibility.Visible;
                                }
                            }
                            else if (platform.Name.Equals("Toolbox Configuration"))
                            {
                                if (link.DisplayName.Equals("Toolbox Installer"))
                                {
                                    toolbox_btn.ToolTip = link.ToolTip;
                                    toolbox_btn.Visibility = System.Windows.Visibility.Visible;
                                }
                            }
                            else if (platform.Name.Equals("Project Migration"))
                            {
                                if (link.DisplayName.Equals("Project Migration"))
                                {
                                    projectMigration_btn.ToolTip = link.ToolTip;
                                    projectMigration_btn.Visibility = System.Windows.Visibility.Visible;
                                }
                            }
                            else if (platform.Name.Equals("Assembly Management"))
                            {
                                if (link.DisplayName.Equals("Assembly Manager"))
                                {
                                    assmeblyManager_btn.ToolTip = link.ToolTip;
                                    assmeblyManager_btn.Visibility = System.Windows.Visibility.Visible;
                                }

                                else if (link.DisplayName.Equals("Multi-Target Manager"))
                                {
                                    multiTargetManager_btn.ToolTip = link.ToolTip;
                                    multiTargetManager_btn.Visibility = System.Windows.Visibility.Visible;
                                }
                            }
                            else if (platform.Name.Equals("License Management"))
                            {
                                if (link.DisplayName.Equals("License Manager"))
                                {
                                    licenseManager_btn.ToolTip = link.ToolTip;
                                    licenseManager_btn.Visibility = System.Windows.Visibility.Visible;
                                }
                            }
                            else if (platform.Name.Equals("Build Management"))
                            {
                                if (link.DisplayName.Equals("Build Manager"))
                                {
                                    buildManager_btn.ToolTip = link.ToolTip;
                                    buildManager_btn.Visibility = System.Windows.Visibility.Visible;
                                }
                            }
                            else if (platform.Name.Equals("OnlineDocumentation"))
                            {
                                if (link.DisplayName.Equals("User Guide"))
                                {
                                    userGuide_btn.ToolTip = link.ToolTip;
                                    userGuide_btn.Visibility = System.Windows.Visibility.Visible;
                                }

                                else if (link.DisplayName.Equals("Class Reference"))
                                {
                                    onlineCR_btn.ToolTip = link.ToolTip;
                                    onlineCR_btn.Visibility = System.Windows.Visibility.Visible;
                                }
                            }
                            else if (platform.Name.Equals("OfflineDocumentation"))
                            {
                                if (link.DisplayName.Equals("User Guide PDF"))
                                {
                                    userGuidePdf_btn.ToolTip = link.ToolTip;
                                    userGuidePdf_btn.Visibility = System.Windows.Visibility.Visible;
                                }
                                else if (link.DisplayName.Equals("VS2005/VS2008 Class Reference"))
                                {
                                    cr1_btn.ToolTip = link.ToolTip;
                                    cr1_btn.Visibility = System.Windows.Visibility.Visible;
                                }
                                else if (link.DisplayName.Equals("VS2010/VS2012/VS2013/VS2015 Class Reference"))
                                {
                                    cr2_btn.ToolTip = link.ToolTip;
                                    cr2_btn.Visibility = System.Windows.Visibility.Visible;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Opens a web page chosen by the name of the button that raised the click. The sender is
        /// cast to Button, so this handler is meant only for buttons.
        /// </summary>
        private void learnMore_Click(object sender, RoutedEventArgs e)
        {
            // The process object is filled in by the name checks below and then started, so it
            // opens whichever page was assigned.
            Process p = new Process();

            // Each button name maps to exactly one address; the names are compared exactly and
            // case-sensitively.
            if ((sender as Button).Name == "learnDashboard")
            {
                p.StartInfo.FileName = "http://www.vendor.example/products/dashboard";
            }
            else if ((sender as Button).Name == "learnBigData")
            {
                p.StartInfo.FileName = "http://www.vendor.example/products/big-data";
            }
            else if ((sender as Button).Name == "learnReport")
            {
                p.StartInfo.FileName = "http://www.vendor.example/products/report";
            }
            else if ((sender as Button).Name == "learnLicense")
            {
                p.StartInfo.FileName = "http://www.vendor.example/sales/unlimitedlicense";
            }
            else if ((sender as Button).Name == "learnDataIntegration")
            {
                p.StartInfo.FileName = "https://www.vendor.example/products/data-integration";
            }

            // Starting the process with a web address as its file name hands the address to the
            // system to open.
            p.Start();
        }
    }
}

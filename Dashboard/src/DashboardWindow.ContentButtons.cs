/*
 * Handles the dashboard window's content buttons. A click first works out which edition and
 * platform the pressed button belongs to, then starts the target of the matching link as a
 * process; other buttons open download pages, run a recheck tool or show the missing-software
 * popup. contentBtns_Click writes tabDashBoard's SelectedEdition and SelectedPlatform, and its
 * later link lookups read that same selection, so the selection step has to run before them.
 * CheckRecommendedSoftware probes installed frameworks, IDEs, SDKs and database servers for a
 * named platform and shows or hides the missingSoftware indicator to match. Errors in the handlers
 * that have a try block are written to two log files and otherwise swallowed.
 */
namespace Dashboard
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using DashBoardGenerator;
    using Syncfusion.Windows.Tools.Controls;
    using System.Runtime.Versioning;
    using IOPath = System.IO.Path;
    using Syncfusion.Install.Utils;
    /// <summary>
    /// Interaction logic for DashboardWindow.xaml.
    /// </summary>
    public partial class DashboardWindow : ChromelessWindow, INotifyPropertyChanged
    {
        /// <summary>
        /// Content button Click event handler.
        /// </summary>
        /// <param name="sender">Indify the sender object.</param>
        /// <param name="e">Specify the event arguments.</param>
        private void contentBtns_Click(object sender, RoutedEventArgs e)
        {
            // One Process object is set up and started by whichever branch below matches. If no
            // branch matches, it is never started.
            Process p = new Process();
            // Any exception in the lookup or the start lands in the catch block, which only logs
            // it. This includes a sender that is not a Button, where every as-cast yields null.
            try
            {  
                
                //Get Standard Version Dash board.
                for (int i = 0; i < tabDashBoard.EditionCollection.Count; i++)
                {
                    for (int j = 0; j < tabDashBoard.EditionCollection[i].Platforms.Count; j++)
                    {
                        // Group names are compared with exact, case-sensitive equality, so
                        // platform names in the data must match these literals character for
                        // character.
                        if (tabDashBoard.EditionCollection[i].Platforms[j].Name.Equals("CAB and QTP"))
                        {
                            if ((sender as Button).Name.ToString().Equals("cab_btn") || (sender as Button).Name.ToString().Equals("qtp_btn"))
                            {
                                // The edition must be assigned first: the next line writes
                                // SelectedPlatform through tabDashBoard.SelectedEdition, which
                                // reads back the edition just stored.
                                tabDashBoard.SelectedEdition = tabDashBoard.EditionCollection[i];
                                tabDashBoard.SelectedEdition.SelectedPlatform = tabDashBoard.EditionCollection[i].Platforms[j];
                            }
                        }
                        else if (tabDashBoard.EditionCollection[i].Platforms[j].Name.Equals("Web Sample Creator"))
                        {
                            if ((sender as Button).Name.ToString().Equals("mvcsamplecreator_btn") || (sender as Button).Name.ToString().Equals("websamplecreator_btn"))
                            {
                                tabDashBoard.SelectedEdition = tabDashBoard.EditionCollection[i];
                                tabDashBoard.SelectedEdition.SelectedPlatform = tabDashBoard.EditionCollection[i].Platforms[j];
                            }
                        }
                        else if (tabDashBoard.EditionCollection[i].Platforms[j].Name.Equals("Report Add-ons"))
                        {
                            if ((sender as Button).Name.ToString().Equals("xlsIO_btn") || (sender as Button).Name.ToString().Equals("reportDesigner_btn"))
                            {
                                tabDashBoard.SelectedEdition = tabDashBoard.EditionCollection[i];
                                tabDashBoard.SelectedEdition.SelectedPlatform = tabDashBoard.EditionCollection[i].Platforms[j];
                            }
                        }
                        else if (tabDashBoard.EditionCollection[i].Platforms[j].Name.Equals("OLAP Add-ons"))
                        {
                            if ((sender as Button).Name.ToString().Equals("reportBuilder_btn") || (sender as Button).Name.ToString().Equals("configureDataSource_btn"))
                            {
                                tabDashBoard.SelectedEdition = tabDashBoard.EditionCollection[i];
                                tabDashBoard.SelectedEdition.SelectedPlatform = tabDashBoard.EditionCollection[i].Platforms[j];
                            }
                        }
                        else if (tabDashBoard.EditionCollection[i].Platforms[j].Name.Equals("Toolbox Configuration"))
                        {
                            if ((sender as Button).Name.ToString().Equals("toolbox_btn"))
                            {
                                tabDashBoard.SelectedEdition = tabDashBoard.EditionCollection[i];
                                tabDashBoard.SelectedEdition.SelectedPlatform = tabDashBoard.EditionCollection[i].Platforms[j];
                            }
                        }
                        else if (tabDashBoard.EditionCollection[i].Platforms[j].Name.Equals("Project Migration"))
                        {
                            if ((sender as Button).Name.ToString().Equals("projectMigration_btn"))
                            {
                                tabDashBoard.SelectedEdition = tabDashBoard.EditionCollection[i];
                                tabDashBoard.SelectedEdition.SelectedPlatform = tabDashBoard.EditionCollection[i].Platforms[j];
                            }
                        }
                        else if (tabDashBoard.EditionCollection[i].Platforms[j].Name.Equals("Assembly Management"))
                        {
                            if ((sender as Button).Name.ToString().Equals("assmeblyManager_btn") || (sender as Button).Name.ToString().Equals("multiTargetManager_btn"))
                            {
                                tabDashBoard.SelectedEdition = tabDashBoard.EditionCollection[i];
                                tabDashBoard.SelectedEdition.SelectedPlatform = tabDashBoard.EditionCollection[i].Platforms[j];
                            }
                        }
                        else if (tabDashBoard.EditionCollection[i].Platforms[j].Name.Equals("OnlineDocumentation"))
                        {
                            if ((sender as Button).Name.ToString().Equals("userGuide_btn") || (sender as Button).Name.ToString().Equals("onlineCR_btn"))
                            {
                                tabDashBoard.SelectedEdition = tabDashBoard.EditionCollection[i];
                                tabDashBoard.SelectedEdition.SelectedPlatform = tabDashBoard.EditionCollection[i].Platforms[j];
                            }
                        }
                        else if (tabDashBoard.EditionCollection[i].Platforms[j].Name.Equals("OfflineDocumentation"))
                        {
                            if ((sender as Button).Name.ToString().Equals("cr1_btn") || (sender as Button).Name.ToString().Equals("cr2_btn") || (sender as Button).Name.ToString().Equals("userGuidePdf_btn"))
                            {
                                tabDashBoard.SelectedEdition = tabDashBoard.EditionCollection[i];
                                tabDashBoard.SelectedEdition.SelectedPlatform = tabDashBoard.EditionCollection[i].Platforms[j];
                            }
                        }
                        else if (tabDashBoard.EditionCollection[i].Platforms[j].Name.Equals("License Management"))
                        {
                            if ((sender as Button).Name.ToString().Equals("licenseManager_btn") || (sender as Button).Name.ToString().Equals("licenseAgreement_btn"))
                            {
                                tabDashBoard.SelectedEdition = tabDashBoard.EditionCollection[i];
                                tabDashBoard.SelectedEdition.SelectedPlatform = tabDashBoard.EditionCollection[i].Platforms[j];
                            }
                        }
                        else if (tabDashBoard.EditionCollection[i].Platforms[j].Name.Equals("Build Management") && (sender as Button).Name.ToString() == "buildManager_btn")
                        {
                            // Here the button test sits in the same condition as the platform name
                            // rather than in a nested if. Because this is the last branch of the
                            // chain, any other button still ends the chain with no selection, as
                            // in the forms above.
                            tabDashBoard.SelectedEdition = tabDashBoard.EditionCollection[i];                            
                            tabDashBoard.SelectedEdition.SelectedPlatform = tabDashBoard.EditionCollection[i].Platforms[j];
                        }
                    }
                }
                // Online documentation links are matched by button Name plus fixed DisplayName, so
                // renaming a link in the data breaks these buttons. A documentation link that
                // starts ends the click, so the generic match below does not start it again.
                if (tabDashBoard.SelectedEdition.SelectedPlatform.Name == "OnlineDocumentation")
                {
                    // Only the two online buttons are handled here. Any other button, or a
                    // platform with no link carrying the expected DisplayName, falls through to
                    // the generic lookup further down.
                    for (int i = 0; i < tabDashBoard.SelectedEdition.SelectedPlatform.Links.Count; i++)
                    {
                        if((sender as Button).Name.ToString().Equals("userGuide_btn") && tabDashBoard.SelectedEdition.SelectedPlatform.Links[i].DisplayName.Equals("User Guide"))
                        {
                            p.StartInfo.FileName = tabDashBoard.SelectedEdition.SelectedPlatform.Links[i].Location;
                            p.Start();
                            return;
                        }
                        else if ((sender as Button).Name.ToString().Equals("onlineCR_btn") && tabDashBoard.SelectedEdition.SelectedPlatform.Links[i].DisplayName.Equals("Class Reference"))
                        {
                            p.StartInfo.FileName = tabDashBoard.SelectedEdition.SelectedPlatform.Links[i].Location;
                            p.Start();
                            return;
                        }
                    }
                }
                // For each link in turn, three rules are tried: the button's Content equal to the
                // link's DisplayName, then each class-reference button by Name against a fixed
                // DisplayName. The first link that meets any rule is started and the handler
                // returns.
                if (tabDashBoard.SelectedEdition.SelectedPlatform.Name == "OfflineDocumentation")
                {
                    for (int i = 0; i < tabDashBoard.SelectedEdition.SelectedPlatform.Links.Count; i++)
                    {
                        // Content.ToString() is compared with DisplayName, so this rule depends on
                        // the button's visible text being a plain string equal to the link's
                        // DisplayName.
                        if ((sender as Button).Content.ToString() == tabDashBoard.SelectedEdition.SelectedPlatform.Links[i].DisplayName)
                        {
                            p.StartInfo.FileName = tabDashBoard.SelectedEdition.SelectedPlatform.Links[i].Location;
                            p.Start();
                            return;

                        }
                        else if ((sender as Button).Name.ToString().Equals("cr1_btn") && tabDashBoard.SelectedEdition.SelectedPlatform.Links[i].DisplayName.Equals("VS2005/VS2008 Class Reference"))
                        {

                            p.StartInfo.FileName = tabDashBoard.SelectedEdition.SelectedPlatform.Links[i].Location;
                            p.Start();
                            return;
                        }
                        else if ((sender as Button).Name.ToString().Equals("cr2_btn") && tabDashBoard.SelectedEdition.SelectedPlatform.Links[i].DisplayName.Equals("VS2010/VS2012/VS2013/VS2015 Class Reference"))
                        {

                            p.StartInfo.FileName = tabDashBoard.SelectedEdition.SelectedPlatform.Links[i].Location;
                            p.Start();
                            return;
                        }
                    }
                }

                // Generic lookup for the current platform. The outer loop only keeps going for CAB
                // and QTP, or for a Web Sample Creator button that is neither creator. The last
                // branch breaks after its first pass, so for other platforms the outer index stays
                // at 0.
                for (int i = 0; i < tabDashBoard.SelectedEdition.SelectedPlatform.Links.Count; i++)
                {            
                        string name;
                        // For CAB and QTP, each link is compared with the button's Content in
                        // turn, and the first equal DisplayName is started.
                        if (tabDashBoard.SelectedEdition.SelectedPlatform.Name.ToString() == "CAB and QTP")
                        {
                        if ((sender as Button).Content.ToString() == tabDashBoard.SelectedEdition.SelectedPlatform.Links[i].DisplayName)
                        {
                            p.StartInfo.FileName = tabDashBoard.SelectedEdition.SelectedPlatform.Links[i].Location;
                            p.Start();
                            // break leaves the loop at the first equal DisplayName, so when names
                            // repeat only the first such link is started.
                            break;
                        }
                    }
                        else if (tabDashBoard.SelectedEdition.SelectedPlatform.Name.ToString() == "Web Sample Creator")
                        {
                            // Both creator buttons use the link at the current index. Each branch
                            // ends in break, so on their first pass that is the platform's link at
                            // index 0.
                            if ((sender as Button).Content.ToString() == "ASP.NET MVC Sample Creator")
                            {
                                // The MVC creator is started only when one of the two MVC
                                // platforms reports as installed. Otherwise an information box is
                                // shown and nothing is started.
                                if (EssentialStudio.IsPlatformInstalled(PlatformsName.MVC4) || EssentialStudio.IsPlatformInstalled(PlatformsName.MVC3))
                                {
                                    p.StartInfo.FileName = tabDashBoard.SelectedEdition.SelectedPlatform.Links[i].Location;
                                    // A Location containing "www" is opened as it stands, with no
                                    // argument. Any other Location is run with a fixed argument,
                                    // and the process-wide current directory is first moved to its
                                    // folder so the started program inherits it. That directory
                                    // stays changed after the click.
                                    if (!tabDashBoard.SelectedEdition.SelectedPlatform.Links[i].Location.Contains("www"))
                                    {
                                        p.StartInfo.Arguments = "ASPNETMVC";
                                        Environment.CurrentDirectory = IOPath.GetDirectoryName(p.StartInfo.FileName);
                                    }
                                    p.Start();
                                    break;
                                }
                                else
                                {
                                    MessageBoxShow("Please install Syncfusion Essential Studio for ASP.NET MVC to run ASP.NET MVC Sample Creator", "Information");
                                    break;
                                }
                            }
                            else if ((sender as Button).Content.ToString() == "ASP.NET Web Forms Sample Creator")
                            {
                                // The Web Forms creator needs the ASPNET platform installed,
                                // independent of the MVC check above. It follows the same "www"
                                // rule and fixed-argument pattern.
                                if (EssentialStudio.IsPlatformInstalled(PlatformsName.ASPNET))
                                {
                                    p.StartInfo.FileName = tabDashBoard.SelectedEdition.SelectedPlatform.Links[i].Location;
                                    if (!tabDashBoard.SelectedEdition.SelectedPlatform.Links[i].Location.Contains("www"))
                                    {
                                        p.StartInfo.Arguments = "ASPNET";
                                        Environment.CurrentDirectory = IOPath.GetDirectoryName(p.StartInfo.FileName);
                                    }
                                    p.Start();
                                    break;
                                }
                                else
                                {
                                    MessageBoxShow("Please install Syncfusion Essential Studio for ASP.NET to run ASP.NET Web Forms Sample Creator", "Information");
                                    break;
                                }
                            }

                        }
                        else
                        {
                        // For every other platform, the button's visible Content is the key. The
                        // first link whose DisplayName equals it is started with the link's own
                        // Argument, and with a hidden window when the link's CreateNoWindow flag
                        // is set.
                        name = (sender as Button).Content.ToString();
                        for (int j = 0; j < tabDashBoard.SelectedEdition.SelectedPlatform.Links.Count; j++)
                            {
                                if (name == tabDashBoard.SelectedEdition.SelectedPlatform.Links[j].DisplayName)
                                {
                                    p.StartInfo.FileName = tabDashBoard.SelectedEdition.SelectedPlatform.Links[j].Location.ToString();

                                    p.StartInfo.Arguments = tabDashBoard.SelectedEdition.SelectedPlatform.Links[j].Argument;
                                    // GetDirectoryName takes the folder part of Location. If
                                    // Location has no folder part, the result is empty, setting
                                    // CurrentDirectory throws, and the catch block logs it.
                                    // Otherwise the change outlives this handler and affects later
                                    // relative paths, including the fallback log file below.
                                    Environment.CurrentDirectory = IOPath.GetDirectoryName(p.StartInfo.FileName);
                                    if (tabDashBoard.SelectedEdition.SelectedPlatform.Links[j].CreateNoWindow)
                                        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                    p.Start();
                                break;
                            }
                        }
                        // Ends the outer loop after its first pass whether or not a link matched,
                        // since the inner loop has already searched every link.
                        break;
                        }
                   }
            }
            catch (Exception ex)
            {
                // The nested try keeps a failure during logging, such as an unwritable path, from
                // escaping the event handler. Such failures are dropped without any trace.
                try
                {
                    // Two entries go to the log under samplePath's Config folder: the button Name
                    // followed directly by "is clicked.", then the full exception text with its
                    // stack trace. If sender is not a Button, this line itself throws and the
                    // inner catch skips all logging.
                    Logger.LogWriter((sender as Button).Name + "is clicked.", samplePath + "Config\\Syncfusion Control Panel.log");
                    Logger.LogWriter(ex.ToString(), samplePath + "Config\\Syncfusion Control Panel.log");
                    // A shorter record with the time and only the exception Message goes to a log
                    // named by a relative path. It lands in whatever the current directory is at
                    // that moment, which may be a program folder set above. The Exists test only
                    // decides whether the leading blank lines are written.
                    if (System.IO.File.Exists("Syncfusion Control Panel.log"))
                    {
                        // Each record ends with a line of 65 asterisks as a separator between
                        // entries.
                        System.IO.File.AppendAllText("Syncfusion Control Panel.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                    }
                    else
                    {
                        System.IO.File.WriteAllText("Syncfusion Control Panel.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                    }
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Shows or hides the missingSoftware indicator for the named platform by probing installed
        /// prerequisites. Each branch sets Collapsed when its requirements are met and Visible
        /// otherwise. A platform name that no branch lists leaves the indicator as it was. Names
        /// are compared exactly, so callers must pass strings that match these literals.
        /// </summary>
        private void CheckRecommendedSoftware(string selectedPlatform)
        {
            // Type.GetType with ContentType=WindowsRuntime returns a type only when the Flyout
            // class resolves on this machine. This overload returns null rather than throwing when
            // the type is not found, so the flag is then false.
            bool isPlatform81Or10 = Type.GetType("Windows.UI.Xaml.Controls.Flyout, Windows.UI.Xaml, ContentType=WindowsRuntime") != null;
            // OS.Name is lower-cased once so the UWP test can look for "windows 10" regardless of
            // case.
            string osVer = OS.Name.ToLower();

            if (selectedPlatform == "Windows Phone")
            {
                // When the Flyout type resolves, either phone SDK flag is enough. Otherwise only
                // IsWp8Installed counts, and the OS version must also pass the test below.
                if (isPlatform81Or10)
                {
                    if (WindowsPhone.IsWp8Installed || WindowsPhone.IsWp81Installed)
                    {
                        this.missingSoftware.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        this.missingSoftware.Visibility = Visibility.Visible;
                    }
                }
                else
                {

                    // The version is folded into one number, Major*100 + Minor. Version 6.1 gives
                    // 601 and fails; 6.2 gives 602 and 10.0 gives 1000, and both pass.
                    if (Environment.OSVersion.Version.Major * 100 + Environment.OSVersion.Version.Minor > 601 && !isPlatform81Or10 && WindowsPhone.IsWp8Installed)
                    {
                        this.missingSoftware.Visibility = Visibility.Collapsed;
                    }

                    else
                    {
                        this.missingSoftware.Visibility = Visibility.Visible;
                    }
                }
            }
            else if (selectedPlatform == "UWP")
            {
                // UWP needs all three: an OS name containing "windows 10", the 2015 IDE and the
                // Windows 10 SDK. The else-if condition is the exact negation of this one, so one
                // of the two branches always runs.
                if (osVer.Contains("windows 10") && IDE.IsVS2015Installed && SDK.IsWindows10SDKInstalled)
                {
                    this.missingSoftware.Visibility = Visibility.Collapsed;
                }
                else if (!osVer.Contains("windows 10") || !IDE.IsVS2015Installed || !SDK.IsWindows10SDKInstalled)
                {
                    this.missingSoftware.Visibility = Visibility.Visible;
                }
            }
            else
            {
                if (selectedPlatform == "Android")
                {
                    if (Android.IsAndroidStudioInstalled && Android.IsJDKInstalled)
                    {
                        this.missingSoftware.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        this.missingSoftware.Visibility = Visibility.Visible;
                    }
                }
                else if (selectedPlatform == "LightSwitch")
                {
                    // The two LightSwitch checks are separate ifs, not an else chain. When both
                    // platforms are installed, the second result overwrites the first; when
                    // neither is installed, the indicator is left untouched.
                    if (EssentialStudio.IsPlatformInstalled(PlatformsName.LS2012))
                    {
                        if (IDE.IsVS2012Installed || IDE.IsVS2013Installed || IDE.IsVS2015Installed)
                            this.missingSoftware.Visibility = Visibility.Collapsed;
                        else
                            this.missingSoftware.Visibility = Visibility.Visible;
                    }
                    if (EssentialStudio.IsPlatformInstalled(PlatformsName.LS2010))
                    {
                        if (IDE.IsVS2012Update2OrGreaterInstalled || IDE.IsVS2013Installed || IDE.IsVS2015Installed)
                            this.missingSoftware.Visibility = Visibility.Collapsed;
                        else
                            this.missingSoftware.Visibility = Visibility.Visible;
                    }
                    
                }
                else if (selectedPlatform == "Windows Forms")
                {
                    // Windows Forms passes with framework 2.0, with 3.5 plus either service pack,
                    // or with any of 4.0, 4.5, 4.5.1 or 4.6. No database server is checked here,
                    // unlike the ASP.NET and WPF branches.
                    if (Framework.IsFramework20Installed || ((Framework.IsFramework35Installed && (Framework.IsFramework35ServicePackOne || Framework.IsFramework35ServicePackTwo)) || Framework.IsFramework40Installed || Framework.IsFramework45Installed || Framework.IsFramework451Installed || Framework.IsFramework46Installed))
                    {
                        this.missingSoftware.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        this.missingSoftware.Visibility = Visibility.Visible;
                    }
                }
                else if (selectedPlatform == "ASP.NET (Classic)" || selectedPlatform == "WPF")
                {
                    // Classic ASP.NET and WPF share one rule. They need a supported framework (3.5
                    // with a service pack, or one of the listed 4.x versions) and also one of the
                    // 2005, 2008 or 2012 database servers. A framework alone still leaves the
                    // indicator visible.
                    if ((Framework.IsFramework35Installed && (Framework.IsFramework35ServicePackOne || Framework.IsFramework35ServicePackTwo)) || (Framework.IsFramework40Installed || Framework.IsFramework45Installed || Framework.IsFramework451Installed || Framework.IsFramework46Installed))
                    {
                        if (SQLServer.IsSQLServer2005Installed || SQLServer.IsSQLServer2008Installed || SQLServer.IsSQLServer2012Installed)
                        {
                            this.missingSoftware.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            this.missingSoftware.Visibility = Visibility.Visible;
                        }
                    }
                    else
                    {
                        this.missingSoftware.Visibility = Visibility.Visible;
                    }
                }
                else if (selectedPlatform == "ASP.NET Web Forms")
                {
                    // Web Forms drops the 3.5 option and needs one of the listed 4.x frameworks,
                    // followed by the same database server check.
                    if (Framework.IsFramework40Installed || Framework.IsFramework45Installed || Framework.IsFramework451Installed || Framework.IsFramework46Installed)
                    {
                        if (SQLServer.IsSQLServer2005Installed || SQLServer.IsSQLServer2008Installed || SQLServer.IsSQLServer2012Installed)
                        {
                            this.missingSoftware.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            this.missingSoftware.Visibility = Visibility.Visible;
                        }
                    }
                    else
                    {
                        this.missingSoftware.Visibility = Visibility.Visible;
                    }
                }
                else if (selectedPlatform == "ASP.NET MVC (Classic)" || selectedPlatform == "ASP.NET MVC")
                {
                    // MVC passes only when three groups all hold: some MVC version or the 2013
                    // IDE, a supported framework, and one of the 2010 to 2015 IDEs.
                    if ((ASPMVC.IsMVC3Installed || ASPMVC.IsMVC4Installed || ASPMVC.IsMVC5Installed || IDE.IsVS2013Installed) && ((Framework.IsFramework35Installed && (Framework.IsFramework35ServicePackOne || Framework.IsFramework35ServicePackTwo)) || (Framework.IsFramework40Installed || Framework.IsFramework45Installed || Framework.IsFramework451Installed || Framework.IsFramework46Installed)) && (IDE.IsVS2012Installed || IDE.IsVS2013Installed || IDE.IsVS2010Installed || IDE.IsVS2015Installed))
                    {
                        this.missingSoftware.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        this.missingSoftware.Visibility = Visibility.Visible;
                    }
                }
                else if (selectedPlatform == "ASP.NET Core")
                {
                    // ASP.NET Core reuses the MVC and framework groups, but narrows the IDE group
                    // to the 2015 IDE together with the core SDK flag.
                    if ((ASPMVC.IsMVC3Installed || ASPMVC.IsMVC4Installed || ASPMVC.IsMVC5Installed || IDE.IsVS2013Installed) && ((Framework.IsFramework35Installed && (Framework.IsFramework35ServicePackOne || Framework.IsFramework35ServicePackTwo)) || (Framework.IsFramework40Installed || Framework.IsFramework45Installed || Framework.IsFramework451Installed || Framework.IsFramework46Installed)) && (IDE.IsVS2015Installed && SDK.IsASPNETCore2015RC2orHigherInstalled))
                    {
                        this.missingSoftware.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        this.missingSoftware.Visibility = Visibility.Visible;
                    }
                }
                else if (selectedPlatform == "Silverlight")
                {
                    // Silverlight needs SDK 4 or 5 with one of the listed 4.x frameworks, and then
                    // a database server as well, in the same nested form as Web Forms.
                    if ((SDK.IsSilverlightSDK4Installed || SDK.IsSilverlightSDK5Installed) && (Framework.IsFramework40Installed || Framework.IsFramework45Installed || Framework.IsFramework451Installed || Framework.IsFramework46Installed))
                    {
                        if (SQLServer.IsSQLServer2005Installed || SQLServer.IsSQLServer2008Installed || SQLServer.IsSQLServer2012Installed)
                        {
                            this.missingSoftware.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            this.missingSoftware.Visibility = Visibility.Visible;
                        }
                    }
                    else
                    {
                        this.missingSoftware.Visibility = Visibility.Visible;
                    }
                }
                else if (selectedPlatform == "WinRT")
                {
                    // The Flyout probe is repeated here and gives the same result as the flag
                    // computed at the top of the method.
                    bool isPlatform81Or10_1 = Type.GetType("Windows.UI.Xaml.Controls.Flyout, Windows.UI.Xaml, ContentType=WindowsRuntime") != null;
                    if (isPlatform81Or10_1)
                    {
                        // When the Flyout type resolves, any of the listed full or express IDEs
                        // from 2012 onward hides the indicator. Otherwise framework 4.5 together
                        // with the 2012 IDE is required.
                        if (IDE.IsVS2015Installed || IDE.IsVS2013Installed || IDE.IsVS2012Installed || IDE.IsVCSExpress2013Installed || IDE.IsVBExpress2013Installed || IDE.IsVSWinExpress2013Installed || IDE.IsWDExpress2013Installed || IDE.IsVSWinExpress2012Installed || IDE.IsWDExpress2012Installed || IDE.IsVPDExpress2012Installed)
                        {
                            this.missingSoftware.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            this.missingSoftware.Visibility = Visibility.Visible;
                        }
                    }
                    else if (!isPlatform81Or10_1 && Framework.IsFramework45Installed && IDE.IsVS2012Installed)
                    {
                        this.missingSoftware.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        this.missingSoftware.Visibility = Visibility.Visible;
                    }
                }
                else if (selectedPlatform == "JavaScript" || selectedPlatform == "Aurelia" ||selectedPlatform == "Angular 2" || selectedPlatform == "ReactJS" || selectedPlatform == "Angular JS" || selectedPlatform == "TypeScript" || selectedPlatform == "Electron")
                {
                    // All the script-based platforms in this list share one rule: any listed IDE
                    // from 2010 onward, full or express.
                    if (IDE.IsVS2010Installed || IDE.IsVS2012Installed || IDE.IsVS2013Installed || IDE.IsVS2015Installed || IDE.IsVCSExpress2013Installed || IDE.IsVBExpress2013Installed || IDE.IsVSWinExpress2013Installed || IDE.IsWDExpress2013Installed || IDE.IsVSWinExpress2012Installed || IDE.IsWDExpress2012Installed || IDE.IsVPDExpress2012Installed)
                    {
                        this.missingSoftware.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        this.missingSoftware.Visibility = Visibility.Visible;
                    }

                }
                else if (selectedPlatform == "Xamarin" || selectedPlatform == "Ionic" || selectedPlatform == "PHP")
                {
                    // These three platforms have no prerequisite check, so the indicator is always
                    // hidden for them.
                    this.missingSoftware.Visibility = Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Missing Software button Click event handler.
        /// </summary>
        /// <param name="sender">Indify the sender object.</param>
        /// <param name="e">Specify the event arguments.</param>
        private void missingSoftware_Click(object sender, RoutedEventArgs e)
        {
            // The mouse position is taken relative to the button, so the popup opens near the
            // click point rather than at the button's corner.
            Point position = Mouse.GetPosition(sender as Button);
            // Casting to int drops the fractional part of each coordinate before it is used for
            // placement.
            Point location = new Point((int)position.X, (int)position.Y);
            PopupWindow popupWindow = new PopupWindow();
            // The popup is filled from dashBoard's current edition and platform before it is
            // shown. A selection made on tabDashBoard affects it only if the two refer to the same
            // data.
            popupWindow.CheckPlatforms(this.dashBoard.SelectedEdition, this.dashBoard.SelectedEdition.SelectedPlatform);
            var buttonLocation = (sender as Button).PointToScreen(new Point());       
            // Example: a button whose top-left corner is at screen point (400, 300), clicked at
            // (20, 5) inside it, gives Top 315 and Left 245. The popup therefore sits 10 units
            // below the click and 175 to its left.
            popupWindow.Top = buttonLocation.Y + 10 + location.Y;
            popupWindow.Left = (buttonLocation.X - 175) + location.X;
            // ShowDialog blocks this handler until the popup closes. The main window is set as
            // owner so the popup stays tied to it.
            popupWindow.Owner = Application.Current.MainWindow;
            popupWindow.ShowDialog();
        }

        /// <summary>
        /// Online Code samples button Click event handler.
        /// </summary>
        /// <param name="sender">Indify the sender object.</param>
        /// <param name="e">Specify the event arguments.</param>
        private void OnlineSamplesBtn_Click(object sender, RoutedEventArgs e)
        {
            Process p = new Process();
            // The platform's online link is opened only for these three edition names; for any
            // other edition nothing is started.
            if (this.dashBoard.SelectedEdition.Name == "WEB" || this.dashBoard.SelectedEdition.Name == "DESKTOP" || this.dashBoard.SelectedEdition.Name == "PHONE AND TABLET")
            {
                // The address is read from the selected platform's OnlineProducts entry. This
                // handler has no try block, so a failure here or in Start is not caught or logged.
                p.StartInfo.FileName = this.dashBoard.SelectedEdition.SelectedPlatform.OnlineProducts.Link;

                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                p.Start();
            }
        }

        /// <summary>
        /// Download sample button Click event handler.
        /// </summary>
        /// <param name="sender">Indify the sender object.</param>
        /// <param name="e">Specify the event arguments.</param>
        private void downloadBtn_Click(object sender, RoutedEventArgs e)
        {
            Process p = new Process();
            // Opens the selected platform's DownloadTrial link. Unlike the online samples button,
            // nothing here checks which edition is selected.
            p.StartInfo.FileName = this.dashBoard.SelectedEdition.SelectedPlatform.DownloadTrial.Link;
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
        }

        /// <summary>
        /// Configuration Loaded event handler.
        /// </summary>
        /// <param name="sender">Indify the sender object.</param>
        /// <param name="e">Specify the event arguments.</param>
        private void ListBox_Loaded(object sender, RoutedEventArgs e)
        {
             (sender as ListBox).SelectedIndex = 0;
        }

        /// <summary>
        /// Missing Software Button Recheck event
        /// </summary>
        /// <param name="sender">Indify the sender object.</param>
        /// <param name="e">Specify the event arguments.</param>
        private void MissingSWRecheck(object sender, RoutedEventArgs e)
        {
            Process p = new Process();
            // StudioPath is joined to the tool's relative path by plain concatenation, so it must
            // already end with a backslash for the file test to find the tool.
            string productInstallLocation = EssentialStudio.CurrentVersion.StudioPath;
            bool isMinimalInstall = EssentialStudio.IsMinimalInstall();
            try
            {
                // When the tool is absent, nothing is run and no message is shown.
                if (File.Exists(productInstallLocation + "Utilities\\InstallInfoGenerator\\InstallInfoGenerator.exe"))
                {
                    p.StartInfo.FileName = productInstallLocation + "Utilities\\InstallInfoGenerator\\InstallInfoGenerator.exe";
                    // A bool becomes "True" or "False" in the argument string, so on a minimal
                    // install the tool receives "True recheck".
                    p.StartInfo.Arguments = isMinimalInstall + " recheck";
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    // The current directory is moved to the tool's folder so the tool starts
                    // there. The change remains after this handler returns.
                    Environment.CurrentDirectory = IOPath.GetDirectoryName(p.StartInfo.FileName);
                    p.Start();
                    // WaitForExit blocks the UI thread until the tool ends, so the window stops
                    // responding while it runs and the restart message appears only afterwards.
                    p.WaitForExit();
                    p.Dispose();
                    // The message only asks for a restart. This handler does not reload the
                    // recommended software list itself.
                    MessageBoxShow("Please restart the dashboard to refresh the currently installed recommended software list.", "Syncfusion Control Panel");
                }
            }
            catch (Exception ex)
            {
                try
                {
                    // Uses the same two-log pattern as the content button handler, with a fixed
                    // "Recheck is clicked." entry in place of a button name.
                    Logger.LogWriter("Recheck is clicked.", samplePath + "Config\\Syncfusion Control Panel.log");
                    Logger.LogWriter(ex.ToString(), samplePath + "Config\\Syncfusion Control Panel.log");
                    if (System.IO.File.Exists("Syncfusion Control Panel.log"))
                    {
                        System.IO.File.AppendAllText("Syncfusion Control Panel.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                    }
                    else
                    {
                        System.IO.File.WriteAllText("Syncfusion Control Panel.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Download Source Button Click event handler.
        /// </summary>
        /// <param name="sender">Indify the sender object.</param>
        /// <param name="e">Specify the event arguments.</param>
        private void downloadSource_Click(object sender, RoutedEventArgs e)
        {
            Process p = new Process();
            // The download address combines the installed version number with a fixed file key for
            // the source add-on. There is no try block here, so a failure to start is not logged.
            p.StartInfo.FileName = "http://www.vendor.example/downloads/redirect?version=" + EssentialStudio.CurrentVersion.VersionNumber.ToString() + "&source=cache&file=syncfusionessentialstudiosourceaddonsetup";
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
           
        }
        /// <summary>
        /// Download Sample Button Click event handler.
        /// </summary>
        /// <param name="sender">Indify the sender object.</param>
        /// <param name="e">Specify the event arguments.</param>
        private void downloadSampleBtn_Click(object sender, RoutedEventArgs e)
        {
            Process p = new Process();
            // Same as the source download, but with the file key for the samples add-on.
            p.StartInfo.FileName = "http://www.vendor.example/downloads/redirect?version=" + EssentialStudio.CurrentVersion.VersionNumber.ToString() + "&source=cache&file=syncfusionessentialstudiosamplesaddonsetup";
            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            p.Start();
        }

        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the <see cref="PropertyChanged" /> event.
        /// </summary>
        /// <param name="e">The <see cref="PropertyChangedEventArgs" /> instance containing the event data.</param>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            // The delegate is copied to a local first. A handler removed on another thread between
            // the null test and the call then cannot leave a null to invoke.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Raises PropertyChange events for the specified property name.
        /// </summary>
        /// <param name="propertyName">The property to signal changed.</param>
        protected void RaisePropertyChanged(string propertyName)
        {
            // Wraps the plain name in PropertyChangedEventArgs so callers can raise the event with
            // just a string.
            this.OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Verifies the name of the property.
        /// </summary>
        /// <param name="propertyName">The property name.</param>
        [Conditional("DEBUG"), DebuggerStepThrough]
        public void VerifyPropertyName(string propertyName)
        {
            // Verify that the property name matches a real, public, instance property on this object.
            if (TypeDescriptor.GetProperties(this)[propertyName] == null)
            {
            }
        }

        
        /// <summary>
        /// Returns the result of InternetGetConnectedState. The flags it writes to description are
        /// discarded, and 0 is passed as its second argument.
        /// </summary>
        public bool InternetConnectionState()
        {
            int description;
            return InternetGetConnectedState(out description, 0);
        }
        private void Updatesbtn_Click(object sender, RoutedEventArgs e)
        {            
            // Any popup already showing is closed and its reference cleared before the update
            // check runs, so the check starts without a leftover popup on screen.
            if (popup != null)
            {
                popup.IsOpen = false;
                popup = null;
            }
            this.CheckUpdatesOnTop();
        }
    }
}

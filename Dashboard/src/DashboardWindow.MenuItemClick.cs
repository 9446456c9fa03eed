/*
 * Turns a click on one of the dashboard's menu items into an action, matching on the item's header
 * text: it starts an external program, document or web address, opens a folder in Explorer, or
 * closes the window. For sample and documentation items, the parent and grandparent menu headers
 * name the platform and the edition. These are looked up in dashBoard.EditionCollection to choose
 * the link whose location is launched. Before a launch, a series of environment checks (IDE and
 * SDK flags, OS name and version, whether a Windows Runtime type resolves) may show a message and
 * stop. Other items are found by display name among the links in tabDashBoard.EditionCollection.
 * Failures are written to two log files, and the process working directory is moved and later
 * reset to dashboardDirectory.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Syncfusion.Windows.Tools.Controls;
namespace Dashboard
{
    /// <summary>
    /// Interaction logic for DashBoardWindow.xaml
    /// </summary>
    public partial class DashboardWindow : ChromelessWindow, System.ComponentModel.INotifyPropertyChanged
    {
        #region MyRegion

        /// <summary>
        /// This click event for Menu item
        /// </summary>
        private void menuItem_Click(object sender, RoutedEventArgs e)
        {
            // Every branch shares this one Process object: it fills in StartInfo (file, arguments,
            // window style) step by step and then calls Start, or hands Explorer a folder instead.
            Process p = new Process();
            // Type.GetType with throwOnError false returns null rather than throwing, so this flag
            // is true only when the Windows Runtime XAML Flyout type can be resolved on this
            // machine. The WinRT, Universal and Windows Phone 8.1 checks below use it to choose
            // between an OS message and an IDE message.
            bool isWindowsRuntimeAvailable = Type.GetType("Windows.UI.Xaml.Controls.Flyout, Windows.UI.Xaml, ContentType=WindowsRuntime", false) != null;

         // Lower-cased so the UWP checks can search it for the literal "windows 10" without regard
         // to the case of the reported OS name.
         string osVersion = Syncfusion.Install.Utils.OS.Name.ToLower();

            // Headers are compared exactly, access-key underscores included, so changing a
            // header's text or moving its underscore in the XAML takes that item out of this
            // branch. The items listed here resolve their target through the edition and platform
            // menus they sit under.
            if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run Locally _Installed Samples" || (sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run _Locally Installed Samples in Device" || (sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run _Locally Installed Samples in Emulator" || (sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run _Locally Installed Windows Phone 8 Samples" || (sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run Locally Installed Windows _Phone 8.1 Silverlight Samples" || (sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run Locally Installed _Windows Phone 8.1 Samples" || (sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run _Online Samples" || (sender as System.Windows.Controls.MenuItem).Header.ToString() == "E_xplore Samples" || (sender as System.Windows.Controls.MenuItem).Header.ToString() == "Explore _Source" || (sender as System.Windows.Controls.MenuItem).Header.ToString() == "Download _Source" || (sender as System.Windows.Controls.MenuItem).Header.ToString() == "Online _Documentation" || (sender as System.Windows.Controls.MenuItem).Header.ToString() == "Read _Me" || (sender as System.Windows.Controls.MenuItem).Header.ToString() == "_Release Notes" || (sender as System.Windows.Controls.MenuItem).Header.ToString() == "_What's New" || (sender as System.Windows.Controls.MenuItem).Header.ToString() == "Sample _Creator" || (sender as System.Windows.Controls.MenuItem).Header.ToString() == "Explore _Documentation" || (sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run _WPF Theme Studio application")
            {
                // The grandparent menu's header names the edition, so the clicked item must sit
                // exactly two MenuItem levels below its edition menu for these casts to produce a
                // header.
                string menu = (((sender as System.Windows.Controls.MenuItem).Parent as System.Windows.Controls.MenuItem).Parent as System.Windows.Controls.MenuItem).Header.ToString();
                // Stays empty when the grandparent header is none of the three known edition
                // headers. The lookup below then searches for an edition named by the empty
                // string.
                string EditionName = string.Empty;
                // Drops the access-key underscore, for example "_DESKTOP" becomes "DESKTOP", so
                // the value matches Edition.Name in the dashboard data.
                if (menu.Equals("_DESKTOP"))
                {
                    EditionName = "DESKTOP";
                }
                else if (menu.Equals("_WEB"))
                {
                    EditionName = "WEB";
                }

                else if (menu.Equals("_PHONE AND TABLET"))
                {
                    EditionName = "PHONE AND TABLET";
                }
                // The parent menu's header names the platform. The chain below maps each
                // access-key form to the plain name used by Platform.Name, for example "ASP.NET
                // M_VC" becomes "ASP.NET MVC". A header the chain does not list passes through
                // unchanged, underscore and all.
                string platformhead = ((sender as System.Windows.Controls.MenuItem).Parent as System.Windows.Controls.MenuItem).Header.ToString();
                if (platformhead.Equals("ASP.NET W_eb Forms"))
                {
                    platformhead = "ASP.NET Web Forms";
                }
                else if (platformhead.Equals("ASP.NET M_VC"))
                {
                    platformhead = "ASP.NET MVC";
                }
                else if (platformhead.Equals("_Windows Forms"))
                {
                    platformhead = "Windows Forms";
                }
                else if (platformhead.Equals("W_PF"))
                {
                    platformhead = "WPF";
                }
                else if (platformhead.Equals("S_ilverlight"))
                {
                    platformhead = "Silverlight";
                }
                else if (platformhead.Equals("Win_dows Phone"))
                {
                    platformhead = "Windows Phone";
                }
                else if (platformhead.Equals("_WinRT"))
                {
                    platformhead = "WinRT";
                }
                else if (platformhead.Equals("_JavaScript"))
                {
                    platformhead = "JavaScript";
                }
                else if (platformhead.Equals("_Universal"))
                {
                    platformhead = "Universal";
                }
                else if (platformhead.Equals("_LightSwitch"))
                {
                    platformhead = "LightSwitch";
                }
                else if (platformhead.Equals("_Android"))
                {
                    platformhead = "Android";
                }
                else if (platformhead.Equals("_UWP"))
                {
                    platformhead = "UWP";
                }
                else if (platformhead.Equals("_Xamarin"))
                {
                    platformhead = "Xamarin";
                }
                else if (platformhead.Equals("Ang_ular JS"))
                {
                    platformhead = "Angular JS";
                }
                else if (platformhead.Equals("_Angular 2"))
                {
                    platformhead = "Angular 2";
                }
                else if (platformhead.Equals("_ReactJS"))
                {
                    platformhead = "ReactJS";
                }
                else if (platformhead.Equals("P_HP"))
                {
                    platformhead = "PHP";
                }
                else if (platformhead.Equals("_TypeScript"))
                {
                    platformhead = "TypeScript";
                }
                else if (platformhead.Equals("A_urelia"))
                {
                    platformhead = "Aurelia";
                }
                else if (platformhead.Equals("_LightSwitch"))
                {
                    platformhead = "LightSwitch";
                }
                else if (platformhead.Equals("A_SP.NET Core"))
                {
                    platformhead = "ASP.NET Core";
                }
                else if (platformhead.Equals("_Electron"))
                {
                    platformhead = "Electron";
                }
                else if (platformhead.Equals("_Ionic"))
                {
                    platformhead = "Ionic";
                }
                else if (platformhead.Equals("AS_P.NET (Classic)"))
                {
                    platformhead = "ASP.NET (Classic)";
                }
                else if (platformhead.Equals("ASP.NET MVC (_Classic)"))
                {
                    platformhead = "ASP.NET MVC (Classic)";
                }
                // The edition list built from the dashboard data. The window's other code supplies
                // it; this handler only reads it.
                DashBoardGenerator.Editions dash = this.dashBoard.EditionCollection;
                // Single requires exactly one edition with this name and throws
                // InvalidOperationException for zero or several matches. This runs before the try
                // block below, so such an exception is not handled by that block's logging.
                DashBoardGenerator.Edition menuEdition = dash.Where(edd => edd.Name == EditionName).Select(edd => edd).Single();
                DashBoardGenerator.Platforms editionPlatforms = menuEdition.Platforms;
                // Same rule for the platform: exactly one platform in the edition must carry the
                // normalized name from the chain above.
                DashBoardGenerator.Platform menuPlatform = editionPlatforms.Where(pff => pff.Name == platformhead).Select(pff => pff).Single();

                // A placeholder link that the branch for the clicked item replaces. Items that
                // build their address directly, such as Download Source, never replace it.
                DashBoardGenerator.Link link = new DashBoardGenerator.Link();

               
                // From here to the launch, any exception goes to the catch at the end of this
                // branch, which resets the working directory and writes both logs.
                try
                {
                    // Install root used to test for utility executables. The fixed relative parts
                    // are appended with no separator, so this path must end in a backslash for
                    // File.Exists to look in the right place.
                    string studioPath = Syncfusion.Install.Utils.EssentialStudio.CurrentVersion.StudioPath;

                    // The three local-sample items all start the platform's LocalSamples link. The
                    // Device and Emulator forms differ only in the argument they may supply.
                    if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run Locally _Installed Samples" || (sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run _Locally Installed Samples in Device" || (sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run _Locally Installed Samples in Emulator")
                    {
                        link = menuPlatform.LocalSamples.Link;
                        p.StartInfo.FileName = link.Location;
                        // An argument configured on the link wins. Only when the link has none do
                        // the Device and Emulator items pass "Device" or "Emulator", and the plain
                        // item then passes no argument at all.
                        if (link.Argument != string.Empty && link.Argument != null)
                        {
                            p.StartInfo.Arguments = link.Argument;
                        }
                        else if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run _Locally Installed Samples in Device")
                        {
                            p.StartInfo.Arguments = "Device";
                        }
                        else if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run _Locally Installed Samples in Emulator")
                        {
                            p.StartInfo.Arguments = "Emulator";
                        }
                        // WinRT and Windows Phone keep the default window settings. Every other
                        // platform takes CreateNoWindow from the link and hides the window when it
                        // is set.
                        if (!platformhead.Equals("WinRT") && !platformhead.Equals("Windows Phone"))
                        {
                            p.StartInfo.CreateNoWindow = link.CreateNoWindow;
                            if (link.CreateNoWindow)
                            {
                                p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                            }
                        }
                        // For these script and web platforms the argument is replaced by a fixed
                        // token, even one taken from the link above. For example, ReactJS always
                        // gets "reactjs". FileName is reassigned from the same link, so it does
                        // not change. PHP keeps whatever argument was set above.
                        if (platformhead.Equals("Angular 2"))
                        {
                            p.StartInfo.Arguments = "angular";
                            link = menuPlatform.LocalSamples.Link;
                            p.StartInfo.FileName = link.Location;
                        }
                        else if (platformhead.Equals("ASP.NET MVC"))
                        {
                            p.StartInfo.Arguments = "web";
                            link = menuPlatform.LocalSamples.Link;
                            p.StartInfo.FileName = link.Location;
                        }
                        else if (platformhead.Equals("ReactJS"))
                        {
                            p.StartInfo.Arguments = "reactjs";
                            link = menuPlatform.LocalSamples.Link;
                            p.StartInfo.FileName = link.Location;
                        }
                        else if (platformhead.Equals("PHP"))
                        {
                            link = menuPlatform.LocalSamples.Link;
                            p.StartInfo.FileName = link.Location;
                        }
                        else if (platformhead.Equals("TypeScript"))
                        {
                            p.StartInfo.Arguments = "typescript";
                            link = menuPlatform.LocalSamples.Link;
                            p.StartInfo.FileName = link.Location;
                        }
                        else if (platformhead.Equals("Aurelia"))
                        {
                            p.StartInfo.Arguments = "aurelia";
                            link = menuPlatform.LocalSamples.Link;
                            p.StartInfo.FileName = link.Location;
                        }
                        else if (platformhead.Equals("Ionic"))
                        {
                            p.StartInfo.Arguments = "ionic1";
                            link = menuPlatform.LocalSamples.Link;
                            p.StartInfo.FileName = link.Location;
                        }
                        else if (platformhead.Equals("Electron"))
                        {
                            p.StartInfo.Arguments = "electron";
                            link = menuPlatform.LocalSamples.Link;
                            p.StartInfo.FileName = link.Location;
                        }
                       
                        else if (platformhead.Equals("JavaScript"))
                        {
                            p.StartInfo.Arguments = "web";
                            link = menuPlatform.LocalSamples.Link;
                            p.StartInfo.FileName = link.Location;
                        }
                        else if (platformhead.Equals("ASP.NET Core") && menuPlatform.LocalSamples.Link.Location != "" && Syncfusion.Install.Utils.IDE.IsVS2015Update3Installed == true)
                        {
                            link = menuPlatform.LocalSamples.Link;
                            p.StartInfo.FileName = link.Location;
                        }
                    }
                    else if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Sample _Creator")
                    {
                        // Sample Creator uses the platform's UtilityLink slot. Its working
                        // directory moves only when the matching SampleCreator.exe exists under
                        // the install root.
                        link = menuPlatform.UtilityLink.Link;
                        p.StartInfo.FileName = link.Location;
                        // MVC (Classic) passes no argument. The two branches after it pass
                        // "ASPNETMVC" or "ASPNET" so one executable can serve either platform.
                        if (platformhead.Equals("ASP.NET MVC (Classic)") && File.Exists(studioPath + @"Utilities\Sample Creator\ASP.NET MVC Classic\SampleCreator.exe"))
                        {
                            // The folder is taken from the link's location, not from the path
                            // tested with File.Exists. The started process inherits this
                            // directory.
                            Environment.CurrentDirectory = Path.GetDirectoryName(p.StartInfo.FileName);
                        }
                        else if (platformhead.Equals("ASP.NET MVC") && File.Exists(studioPath + @"Utilities\Sample Creator\ASP.NET MVC\SampleCreator.exe"))
                        {
                            p.StartInfo.Arguments = "ASPNETMVC";
                            Environment.CurrentDirectory = Path.GetDirectoryName(p.StartInfo.FileName);
                        }
                        else if (platformhead.Equals("ASP.NET Web Forms") && File.Exists(studioPath + @"Utilities\Sample Creator\ASP.NET MVC\SampleCreator.exe"))
                        {
                            p.StartInfo.Arguments = "ASPNET";
                            Environment.CurrentDirectory = Path.GetDirectoryName(p.StartInfo.FileName);
                        }
                    }

                    else if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run _WPF Theme Studio application")
                    {
                        // Theme Studio reuses the platform's LocalOlapSamples slot for its link.
                        // The working directory moves to the link's folder only when
                        // WPFThemeStudio.exe exists under the install root.
                        link = menuPlatform.LocalOlapSamples.Link;
                        p.StartInfo.FileName = link.Location;
                        if (platformhead.Equals("WPF") && File.Exists(studioPath + @"Utilities\Theme Studio\WPF\WPFThemeStudio.exe"))
                        {
                            Environment.CurrentDirectory = Path.GetDirectoryName(p.StartInfo.FileName);
                        }
                    }
                    
                    else if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run _Locally Installed Windows Phone 8 Samples")
                    {
                        // The Windows Phone items spread over three link slots: Phone 8 uses
                        // UtilityLink, Phone 8.1 Silverlight uses LocalSamples and Phone 8.1 uses
                        // LocalOlapSamples. Changing the dashboard data for one item must keep
                        // this mapping.
                        link = menuPlatform.UtilityLink.Link;
                        p.StartInfo.FileName = link.Location;
                    }
                    else if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run Locally Installed Windows _Phone 8.1 Silverlight Samples")
                    {
                        link = menuPlatform.LocalSamples.Link;
                        p.StartInfo.FileName = link.Location;
                    }
                    else if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run Locally Installed _Windows Phone 8.1 Samples")
                    {
                        link = menuPlatform.LocalOlapSamples.Link;
                        p.StartInfo.FileName = link.Location;
                    }
                    else if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run _Online Samples")
                    {
                        // The online samples location is handed to Start unchanged, and the shell
                        // opens it with its associated program.
                        link = menuPlatform.OnlineSamples.Link;
                        p.StartInfo.FileName = link.Location;
                    }
               
                    else if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Download _Source")
                    {
                        // Built from the installed version number rather than from a platform
                        // link, so it is the same for every edition and platform under which the
                        // item appears.
                        string location = "http://www.vendor.example/downloads/redirect?version=" + Syncfusion.Install.Utils.EssentialStudio.CurrentVersion.VersionNumber.ToString() + "&source=cache&file=syncfusionessentialstudiosourceaddonsetup";
                        p.StartInfo.FileName = location;
                    }
                    else if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Online _Documentation" || (sender as System.Windows.Controls.MenuItem).Header.ToString() == "Explore _Documentation")
                    {
                        // The base documentation location comes from the platform. Below, it gets
                        // a platform suffix; for example WPF gives location + "/wpf" and Windows
                        // Phone gives location + "/wp8".
                        string location = menuPlatform.OnlineDocumentation.Link.Location;
                        // The platform suffixes are appended only for the three platform editions.
                        // For any other edition the link location is used unchanged.
                        if ((menuEdition.Name == "WEB") || (menuEdition.Name == "DESKTOP") || (menuEdition.Name == "PHONE AND TABLET"))
                        { if (menuPlatform.Name == "ASP.NET (Classic)")
                            {
                                location = location + "/aspnet-classic";
                            }
                            // The ASP.NET (Classic) test sits outside this else-if chain. The
                            // platform names are all distinct, so at most one suffix is added. A
                            // platform with no entry, such as Electron, keeps the base location.
                            if (menuPlatform.Name == "ASP.NET Web Forms")
                            {
                                location = location + "/aspnet";
                            }

                            else if (menuPlatform.Name == "ASP.NET MVC")
                            {
                                location = location + "/aspnetmvc";
                            }
                            else if (menuPlatform.Name == "ASP.NET MVC (Classic)")
                            {
                                location = location + "/aspnetmvc-classic";
                            }
                            else if (menuPlatform.Name == "Silverlight")
                            {
                                location = location + "/silverlight";
                            }
                            else if (menuPlatform.Name == "Windows Forms")
                            {
                                location = location + "/windowsforms";
                            }
                            else if (menuPlatform.Name == "Windows Phone")
                            {
                                location = location + "/wp8";
                            }
                            else if (menuPlatform.Name == "WPF")
                            {
                                location = location + "/wpf";
                            }
                            else if (menuPlatform.Name == "WinRT")
                            {
                                location = location + "/winrt";
                            }
                            else if (menuPlatform.Name == "JavaScript")
                            {
                                location = location + "/js";
                            }
                            else if (menuPlatform.Name == "Universal")
                            {
                                location = location + "/universal";
                            }
                            else if (menuPlatform.Name == "Android")
                            {
                                location = location + "/android";
                            }
                            else if (menuPlatform.Name == "UWP")
                            {
                                location = location + "/universalwindows";
                            }
                            else if (menuPlatform.Name == "Xamarin")
                            {
                                location = location + "/xamarin";
                            }
                        }
                        // Both documentation items end here with the composed address, which the
                        // shell opens when Start runs below.
                        p.StartInfo.FileName = location;
                    }
                    else if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Read _Me")
                    {
                        // Read Me, Release Notes and What's New each read the platform link of the
                        // same name, with no arguments and the default window settings.
                        link = menuPlatform.ReadMe.Link;
                        p.StartInfo.FileName = link.Location;
                    }
                    else if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "_Release Notes")
                    {
                        link = menuPlatform.ReleaseNotes.Link;
                        p.StartInfo.FileName = link.Location;
                    }
                    else if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "_What's New")
                    {
                        link = menuPlatform.WhatsNew.Link;
                        p.StartInfo.FileName = link.Location;
                    }
                    // The gate checks start only after FileName is chosen. For WinRT local
                    // samples, at least one of the VS2012, VS2013 or VS2015 flags must be set.
                    // Otherwise the message is shown, and nothing starts because the launch code
                    // sits in the else block.
                    if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run Locally _Installed Samples" && platformhead.Equals("WinRT") && !Syncfusion.Install.Utils.IDE.IsVS2012Installed && !Syncfusion.Install.Utils.IDE.IsVS2013Installed && !Syncfusion.Install.Utils.IDE.IsVS2015Installed)
                    {
                        MessageBoxShow("Please install Visual Studio(2012 or later) to run the WinRT Sample Browser", "Information");
                    }
                    else
                    {
                        // ASP.NET Core needs both the VS2015 flag and the ASP.NET Core SDK flag.
                        // The three inner cases together cover every combination with one or both
                        // missing, and each one returns before any launch.
                        if (platformhead.Equals("ASP.NET Core"))
                        {
                            if (!Syncfusion.Install.Utils.IDE.IsVS2015Installed || !Syncfusion.Install.Utils.SDK.IsASPNETCore2015RC2orHigherInstalled)
                            {
                                if (!Syncfusion.Install.Utils.IDE.IsVS2015Installed && !Syncfusion.Install.Utils.SDK.IsASPNETCore2015RC2orHigherInstalled)
                                {
                                    // Example: neither flag set gives this combined message.
                                    // VS2015 present without the SDK gives the next message, and
                                    // the SDK alone gives the third.
                                    MessageBoxShow("Please install Visual Studio 2015 and ASP.NET Core 1.0.1 Preview2 or later version to run the ASP.NET Core sample browser.", "Information");
                                    return;
                                }
                                
                                else if (Syncfusion.Install.Utils.IDE.IsVS2015Installed && !Syncfusion.Install.Utils.SDK.IsASPNETCore2015RC2orHigherInstalled)
                                {
                                    MessageBoxShow("Please install ASP.NET Core 1.0.1 Preview2 or later version to run the ASP.NET Core sample browser.", "Information");
                                    return;
                                }
                                else if (!Syncfusion.Install.Utils.IDE.IsVS2015Installed && Syncfusion.Install.Utils.SDK.IsASPNETCore2015RC2orHigherInstalled)
                                {
                                    MessageBoxShow("Please install Visual Studio 2015 to run the ASP.NET Core sample browser.", "Information");
                                    return;
                                }
                            }
                        }

                        // Reached only when the first WinRT check passed, so at least one of the
                        // three IDE flags is set. If the Flyout type does not resolve and VS2012
                        // is absent, this message is shown and nothing starts.
                        if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run Locally _Installed Samples" && platformhead.Equals("WinRT") && !isWindowsRuntimeAvailable && !Syncfusion.Install.Utils.IDE.IsVS2012Installed)
                        {
                            MessageBoxShow("Please install Visual Studio 2012 to run WinRT Sample Browser in Windows 8 machines.", "Information");
                        }
                        else
                        {

                            // Universal needs an IDE (VS2013 Update 2 or later, or VS2015) and a
                            // resolvable Flyout type. The probe is repeated here instead of
                            // reading isWindowsRuntimeAvailable; both give the same answer.
                            if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run Locally _Installed Samples" && platformhead.Equals("Universal") && (!((Syncfusion.Install.Utils.IDE.IsVS2013Update2OrGreaterInstalled || Syncfusion.Install.Utils.IDE.IsVS2015Installed) && Type.GetType("Windows.UI.Xaml.Controls.Flyout, Windows.UI.Xaml, ContentType=WindowsRuntime", false) != null)))
                            {
                                // The message names what is missing. If the runtime type resolves,
                                // the IDE is missing. Otherwise, if the IDE is present, only the
                                // OS is too old. Otherwise both are missing. Each case returns
                                // before the launch.
                                if (isWindowsRuntimeAvailable)
                                {
                                    MessageBoxShow("To run the universal app control sample browser, please install Visual Studio 2013 (Update 2) or later.", "Information");
                                    return;
                                }
                                else
                                    if (Syncfusion.Install.Utils.IDE.IsVS2013Update2OrGreaterInstalled || Syncfusion.Install.Utils.IDE.IsVS2015Installed)
                                    {
                                        MessageBoxShow("To run the universal app control sample browser, please upgrade your OS to Windows 8.1 or later.", "Information");
                                        return;
                                    }
                                    else
                                    {
                                        MessageBoxShow("To run the universal app control sample browser, please upgrade your OS to Windows 8.1 or later and install Visual Studio 2013 (Update 2) or later.", "Information");
                                        return;
                                    }
                            }

                            // UWP needs three things: the VS2015 flag, an OS name containing
                            // "windows 10" and the Windows 10 SDK flag. Any one missing leads into
                            // the message cases below.
                            if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run Locally _Installed Samples" && platformhead.Equals("UWP"))
                            {
                                if (!Syncfusion.Install.Utils.IDE.IsVS2015Installed || !osVersion.Contains("windows 10") || !Syncfusion.Install.Utils.SDK.IsWindows10SDKInstalled)
                                {
                                    // On Windows 10 the message names the first missing piece, the
                                    // IDE before the SDK. Off Windows 10, the three cases cover
                                    // every IDE and SDK combination, so every failing case shows a
                                    // message and returns.
                                    if (osVersion.Contains("windows 10"))
                                    {
                                        if (Syncfusion.Install.Utils.IDE.IsVS2015Installed == false)
                                        {
                                            MessageBoxShow("To run the UWP Sample Browser, please install Visual Studio 2015 or later.", "Information");
                                            return;
                                        }
                                        else if (!Syncfusion.Install.Utils.SDK.IsWindows10SDKInstalled)
                                        {
                                            MessageBoxShow("Windows 10 SDK is required to run UWP samples. Please install the Windows 10 SDK or custom install Visual Studio with UWP development tools. Please ensure that you are able to create and run a regular UWP project in Visual Studio.", "Information");
                                            return;
                                        }
                                    }
                                    else
                                    {
                                        if (Syncfusion.Install.Utils.IDE.IsVS2015Installed == true && Syncfusion.Install.Utils.SDK.IsWindows10SDKInstalled)
                                        {
                                            MessageBoxShow("To run the UWP Sample Browser, please upgrade your OS to Windows 10.", "Information");
                                            return;
                                        }
                                        else if (Syncfusion.Install.Utils.IDE.IsVS2015Installed == true && !Syncfusion.Install.Utils.SDK.IsWindows10SDKInstalled)
                                        {
                                            MessageBoxShow("To run the UWP Sample Browser, upgrade your OS to Windows 10. Windows 10 SDK or custom installed Visual Studio with UWP development tools is required to run UWP samples. Please ensure that you are able to create and run a regular UWP project in Visual Studio.", "Information");
                                            return;
                                        }
                                        else if (Syncfusion.Install.Utils.IDE.IsVS2015Installed == false)
                                        {
                                            MessageBoxShow("To run the UWP Sample Browser, please upgrade your OS to Windows 10, and install Visual Studio 2015 or later.", "Information");
                                            return;
                                        }
                                    }
                                }
                            }
                            // LightSwitch needs one of the VS2012 Update 2 or later, VS2013 or
                            // VS2015 flags. Without them the message is shown and the else block,
                            // which holds the remaining checks and every launch, is skipped.
                            if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run Locally _Installed Samples" && platformhead.Equals("LightSwitch") && !Syncfusion.Install.Utils.IDE.IsVS2012Update2OrGreaterInstalled && !Syncfusion.Install.Utils.IDE.IsVS2013Installed && !Syncfusion.Install.Utils.IDE.IsVS2015Installed)
                            {
                                MessageBoxShow("To run the LightSwitch sample browser, please install Visual Studio(2012 Update 2 or 2013).", "Information");
                            }
                            else
                            {
                                // The Windows Phone 8.1 items use the same IDE-plus-Flyout rule
                                // and the same three-way message choice as the Universal check
                                // above.
                                if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run Locally Installed Windows _Phone 8.1 Silverlight Samples" || (sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run Locally Installed _Windows Phone 8.1 Samples")
                                {
                                    if (!((Syncfusion.Install.Utils.IDE.IsVS2013Update2OrGreaterInstalled || Syncfusion.Install.Utils.IDE.IsVS2015Installed) && Type.GetType("Windows.UI.Xaml.Controls.Flyout, Windows.UI.Xaml, ContentType=WindowsRuntime", false) != null))
                                    {
                                        if (isWindowsRuntimeAvailable)
                                        {
                                            MessageBoxShow("To run the Windows Phone 8.1 sample browser, please install Visual Studio 2013 (Update 2) or later.", "Information");
                                            return;
                                        }
                                        else
                                            if (Syncfusion.Install.Utils.IDE.IsVS2013Update2OrGreaterInstalled || Syncfusion.Install.Utils.IDE.IsVS2015Installed)
                                            {
                                                MessageBoxShow("To run the Windows Phone 8.1 sample browser, please upgrade your OS to Windows 8.1 or later.", "Information");
                                                return;
                                            }
                                            else
                                            {
                                                MessageBoxShow("To run the Windows Phone 8.1 sample browser, please upgrade your OS to Windows 8.1 or later and install Visual Studio 2013 (Update 2) or later.", "Information");
                                                return;
                                            }
                                    }
                                }
                            
                             // Checked for every Electron item, not only the local samples. The OS
                             // version must be above 6.0. For example, 6.0 (major 6, minor 0) is
                             // refused, while 6.1 passes.
                             if (platformhead.Equals("Electron"))
                                {
                                    if ((Environment.OSVersion.Version.Major < 6)
                                        || (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor <= 0))
                                    {
                                        MessageBoxShow("To run the Electron samples, please upgrade your OS to Windows 7 or Windows Server 2008 R2, or to their later versions", "Information");
                                        return;
                                    }
                                }

                                // Phone 8 local samples need one of the VS2012, VS2013 or VS2015
                                // flags and also the Windows Phone 8 SDK flag. Lacking either
                                // stops the launch with this message.
                                if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Run _Locally Installed Windows Phone 8 Samples" && platformhead.Equals("Windows Phone") && (!(Syncfusion.Install.Utils.IDE.IsVS2012Installed || Syncfusion.Install.Utils.IDE.IsVS2013Installed || Syncfusion.Install.Utils.IDE.IsVS2015Installed) || !Syncfusion.Install.Utils.WindowsPhone.IsWp8Installed))
                                {
                                    MessageBoxShow("Please install Visual Studio(2012 or later) and Windows Phone SDK 8.0 to run the Windows Phone 8 Sample Browser", "Information");
                                    return;
                                }
                                // Explore Samples and Explore Source bypass p. They pass the
                                // configured folder to explorer.exe as its argument and then reset
                                // the working directory.
                                if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "E_xplore Samples")
                                {

                                    link = menuPlatform.LocateOnDisk.Link;                                   
                                    Process.Start("explorer.exe", link.Location);
                                    Environment.CurrentDirectory = dashboardDirectory;
                                }
                                else if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "Explore _Source")
                                {
                                    link = menuPlatform.LocateSource.Link;                                  
                                    Process.Start("explorer.exe", link.Location);
                                    Environment.CurrentDirectory = dashboardDirectory;
                                }
                                else if (!(sender as System.Windows.Controls.MenuItem).Header.ToString().Equals("Run Locally _Installed Samples"))
                                {
                                    // Every remaining item starts p from the current working
                                    // directory. For Sample Creator and Theme Studio, that may
                                    // already be the tool's folder. The directory is then reset to
                                    // dashboardDirectory. A FileName left empty by the branches
                                    // above makes Start throw, which the catch below logs.
                                    p.Start();
                                    Environment.CurrentDirectory = dashboardDirectory;
                                }
                                else
                                {
                                    // The plain local-samples item always starts from its
                                    // executable's folder, which the started process inherits. The
                                    // directory is reset right after Start.
                                    Environment.CurrentDirectory = Path.GetDirectoryName(p.StartInfo.FileName);
                                    p.Start();
                                    Environment.CurrentDirectory = dashboardDirectory;
                                }
                            }
                        }
                    }
                    
                }
                catch (Exception ex1)
                {
                    
                    try
                    {
                        // The reset comes first, so the relative "Syncfusion Control Panel.log"
                        // below is resolved against dashboardDirectory rather than a folder a
                        // failed launch left behind.
                        Environment.CurrentDirectory = dashboardDirectory;
                        // Two logs are written. LogWriter gets a heading and the full exception
                        // text in the Config folder under samplePath. The relative log file gets
                        // only the time and the exception message, followed by a line of 65
                        // asterisks.
                        Syncfusion.Install.Utils.Logger.LogWriter("Menu samples is clicked", samplePath + "Config" + @"\" + "Syncfusion Control Panel.log");
                        Syncfusion.Install.Utils.Logger.LogWriter(ex1.ToString(), samplePath + "Config" + @"\" + "Syncfusion Control Panel.log");
                        // AppendAllText also creates a missing file. The two branches differ only
                        // in the blank lines written before the entry. The surrounding empty catch
                        // keeps a logging failure from escaping the click handler.
                        if (File.Exists("Syncfusion Control Panel.log"))
                        {
                            File.AppendAllText("Syncfusion Control Panel.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex1.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                        }
                        else
                        {
                            File.WriteAllText("Syncfusion Control Panel.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex1.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                        }
                    }
                    catch (Exception)
                    {

                    }
                    
                }
            }
            else if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "_License Manager" || (sender as System.Windows.Controls.MenuItem).Header.ToString()=="_License Agreement")
            {
                // License items search tabDashBoard, not dashBoard. The search covers every link
                // of every platform in every edition, and each link whose display name matches the
                // header starts p, so a name shared by several platforms starts several times.
                DashBoardGenerator.Link link = new DashBoardGenerator.Link();
                foreach (DashBoardGenerator.Edition edition in tabDashBoard.EditionCollection)
                {
                    foreach (DashBoardGenerator.Platform editionPlatform in edition.Platforms)
                    {
                        foreach (DashBoardGenerator.Link platformLink in editionPlatform.Links)
                        {
                            // The header loses its underscore, so "_License Manager" becomes
                            // "License Manager", to match the link's display name. This gives the
                            // same result on every pass through the loop.
                            string menuhead = (sender as System.Windows.Controls.MenuItem).Header.ToString();
                            if (menuhead.Equals("_License Manager"))
                            {
                                menuhead = "License Manager";
                            }
                            else if (menuhead.Equals("_License Agreement"))
                            {
                                menuhead = "License Agreement";
                            }
                            if (platformLink.DisplayName == menuhead)
                            {
                                try
                                {
                                    p.StartInfo.FileName = platformLink.Location;
                                    // A link with an empty or null argument leaves Arguments as it
                                    // was, which is empty for the first match.
                                    if (platformLink.Argument != string.Empty && platformLink.Argument != null)
                                    {
                                        p.StartInfo.Arguments = platformLink.Argument;
                                    }
                                    // The target starts from its own folder. The current directory
                                    // remains that folder after this branch; it is not reset to
                                    // dashboardDirectory here.
                                    Environment.CurrentDirectory = Path.GetDirectoryName(p.StartInfo.FileName);
                                    p.StartInfo.CreateNoWindow = platformLink.CreateNoWindow;
                                    if (platformLink.CreateNoWindow)
                                    {
                                        p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                    }
                                    // Any failure from here or from the directory change above
                                    // falls into the catch. For License Agreement, that catch
                                    // opens the current directory instead.
                                    p.Start();
                                }
                                catch (Exception ex)
                                {
                                    // If launching the License Agreement fails, the current
                                    // working directory is opened instead. That is the target's
                                    // folder when it was already set above.
                                    if (platformLink.DisplayName == "License Agreement")
                                    {
                                        try
                                        {
                                            // The folder path itself is handed to the shell, which
                                            // opens it. A second failure is ignored, and logging
                                            // continues below.
                                            p.StartInfo.FileName = Environment.CurrentDirectory.ToString();
                                            p.Start();
                                        }
                                        catch (Exception)
                                        {

                                        }
                                    }
                                    try
                                    {
                                        // Same two-log pattern as the sample branch, with its own
                                        // heading. The working directory is not reset first, so
                                        // the relative log file lands in whatever folder is
                                        // current.
                                        Syncfusion.Install.Utils.Logger.LogWriter("License Management menu is clicked.", samplePath + "Config" + @"\" + "Syncfusion Control Panel.log");
                                        Syncfusion.Install.Utils.Logger.LogWriter(ex.ToString(), samplePath + "Config" + @"\" + "Syncfusion Control Panel.log");

                                        if (File.Exists("Syncfusion Control Panel.log"))
                                        {
                                            File.AppendAllText("Syncfusion Control Panel.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                                        }
                                        else
                                        {
                                            File.WriteAllText("Syncfusion Control Panel.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                                        }
                                    }
                                    catch (Exception)
                                    {
                                        
                                    }                                 
                                }
                            }
                        }
                    }
                }
            }
            else if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "_Support")
            {
                try
                {
                    // The support address is opened by the shell's default handler. If that fails,
                    // the catch writes the same pair of logs under a help heading.
                    Process.Start("http://www.vendor.example/Account/Logon?ReturnUrl=%2fsupport%2fdirecttrac");
                }
                catch (Exception ex)
                {
                    try
                    {
                        Syncfusion.Install.Utils.Logger.LogWriter("help menu is clicked.", samplePath + "Config" + @"\" + "Syncfusion Control Panel.log");
                        Syncfusion.Install.Utils.Logger.LogWriter(ex.ToString(), samplePath + "Config" + @"\" + "Syncfusion Control Panel.log");

                        if (File.Exists("Syncfusion Control Panel.log"))
                        {
                            File.AppendAllText("Syncfusion Control Panel.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                        }
                        else
                        {
                            File.WriteAllText("Syncfusion Control Panel.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                        }
                    }
                    catch (Exception)
                    {
                        
                    }
                }
            }
            else
            {
                // Exit closes the window and returns before any link search, so no process is
                // created for it.
                if ((sender as System.Windows.Controls.MenuItem).Header.ToString() == "E_xit")
                {
                    this.Close();
                    return;
                }

                try
                {
                    // Every platform of every edition is visited. A platform named
                    // OnlineDocumentation or OfflineDocumentation gets its own header table below,
                    // and then all platforms go through the general tool table.
                    foreach (DashBoardGenerator.Edition edition in tabDashBoard.EditionCollection)
                    {
                        foreach (DashBoardGenerator.Platform editionPlatform in edition.Platforms)
                        {
                            if (editionPlatform.Name == "OnlineDocumentation")
                            {
                                foreach (DashBoardGenerator.Link platformLink in editionPlatform.Links)
                                {
                                    // Any header other than the two listed leaves this loop at the
                                    // first link through the break below. For example, "_Assembly
                                    // Manager" does nothing here and is handled by the general
                                    // loop.
                                    string menuhead = (sender as System.Windows.Controls.MenuItem).Header.ToString();
                                    if (menuhead.Equals("_User Guide"))
                                    {
                                        menuhead = "User Guide";
                                    }
                                    else if (menuhead.Equals("Class _Reference"))
                                    {
                                        menuhead = "Class Reference";
                                    }
                                    else
                                        break;

                                    // Arguments is set straight from the link, even when empty,
                                    // and the window is hidden only when the link asks for it.
                                    if (platformLink.DisplayName == menuhead)
                                    {
                                        p.StartInfo.FileName = platformLink.Location;
                                        p.StartInfo.Arguments = platformLink.Argument;
                                        if (platformLink.CreateNoWindow)
                                        {
                                            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                        }
                                        p.Start();
                                        // This break ends only the link loop. The edition and
                                        // platform loops go on, so a matching OnlineDocumentation
                                        // platform in another edition starts its link too.
                                        break;
                                    }
                                }
                            }
                            // Same pattern for installed documentation: the three known headers
                            // lose their underscore, and any other header breaks out at the first
                            // link.
                            if (editionPlatform.Name == "OfflineDocumentation")
                            {
                                foreach (DashBoardGenerator.Link platformLink in editionPlatform.Links)
                                {
                                    string menuhead = (sender as System.Windows.Controls.MenuItem).Header.ToString();
                                    if (menuhead.Equals("_VS2005/VS2008 Class Reference"))
                                    {
                                        menuhead = "VS2005/VS2008 Class Reference";
                                    }
                                    else if (menuhead.Equals("VS2010/VS2012/VS2013/VS2015 _Class Reference"))
                                    {
                                        menuhead = "VS2010/VS2012/VS2013/VS2015 Class Reference";
                                    }
                                    else if (menuhead.Equals("_User Guide PDF"))
                                    {
                                        menuhead = "User Guide PDF";
                                    }
                                    else
                                        break;

                                    if (platformLink.DisplayName == menuhead)
                                    {
                                        p.StartInfo.FileName = platformLink.Location;
                                        p.StartInfo.Arguments = platformLink.Argument;
                                        if (platformLink.CreateNoWindow)
                                        {
                                            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                        }
                                        p.Start();
                                        break;
                                    }
                                }
                            }
                            // Runs for every platform, including the two documentation platforms.
                            // Headers missing from the table below are compared unchanged. The two
                            // Sample Creator entries map to themselves because they have no
                            // underscore.
                            foreach (DashBoardGenerator.Link link in editionPlatform.Links)
                            {
                                string menuhead = (sender as System.Windows.Controls.MenuItem).Header.ToString();
                                if (menuhead.Equals("_CAB (Windows Forms)"))
                                {
                                    menuhead = "CAB (Windows Forms)";
                                }
                                else if (menuhead.Equals("_QTP (Windows Forms and WPF)"))
                                {
                                    menuhead = "QTP (Windows Forms and WPF)";
                                }
                                else if (menuhead.Equals("ASP.NET MVC Sample Creator"))
                                {
                                    menuhead = "ASP.NET MVC Sample Creator";
                                }
                                else if (menuhead.Equals("ASP.NET Web Forms Sample Creator"))
                                {
                                    menuhead = "ASP.NET Web Forms Sample Creator";
                                }
                                else if (menuhead.Equals("_Installed Documentation"))
                                {
                                    menuhead = "Installed Documentation";
                                }
                                else if (menuhead == "_XlsIO Code Generator")
                                {
                                    menuhead = "XlsIO Code Generator";
                                }
                                else if (menuhead == "_Report Designer")
                                {
                                    menuhead = "Report Designer";
                                }
                                else if (menuhead == "_Report Builder")
                                {
                                    menuhead = "Report Builder";
                                }
                                else if (menuhead == "_Configure Sample Data Source")
                                {
                                    menuhead = "Configure Sample Data Source";
                                }
                                else if (menuhead.Equals("Install VS200_5"))
                                {
                                    menuhead = "Install VS2005";
                                }
                                else if (menuhead.Equals("Install VS200_8"))
                                {
                                    menuhead = "Install VS2008";
                                }
                                else if (menuhead.Equals("Install VS20_10"))
                                {
                                    menuhead = "Install VS2010";
                                }
                                else if (menuhead.Equals("Install VS201_2"))
                                {
                                    menuhead = "Install VS2012";
                                }

                                else if (menuhead.Equals("_Install VS2005 Controls in VS2008"))
                                {
                                    menuhead = "Install VS2005 Controls in VS2008";
                                }
                                else if (menuhead.Equals("I_nstall VS2005 Controls in VS2010"))
                                {
                                    menuhead = "Install VS2005 Controls in VS2010";
                                }
                                else if (menuhead.Equals("In_stall VS2008 Controls in VS2010"))
                                {
                                    menuhead = "Install VS2008 Controls in VS2010";
                                }
                                else if (menuhead.Equals("_Assembly Manager"))
                                {
                                    menuhead = "Assembly Manager";
                                }
                                else if (menuhead.Equals("_Build Manager"))
                                {
                                    menuhead = "Build Manager";
                                }
                                else if (menuhead.Equals("_Multi-Target Manager"))
                                {
                                    menuhead = "Multi-Target Manager";
                                }
                                else if (menuhead.Equals("_Toolbox Installer"))
                                {
                                    menuhead = "Toolbox Installer";
                                }
                                // Matches by display name only, so the first matching link in each
                                // platform starts, and later editions and platforms are still
                                // searched.
                                if (link.DisplayName == menuhead)
                                {
                                    p.StartInfo.FileName = link.Location;
                                    // Only a substring test: a location containing "www" is
                                    // treated as a web address and leaves the working directory
                                    // alone. Any other location moves the working directory to its
                                    // folder. A folder path that contains "www" is skipped in the
                                    // same way.
                                    if (!link.Location.Contains("www"))
                                    {
                                        Environment.CurrentDirectory = Path.GetDirectoryName(p.StartInfo.FileName);
                                    }
                                    // Arguments is set straight from the link. Hiding the window
                                    // depends only on CreateNoWindow, which is applied in each
                                    // branch below.
                                    p.StartInfo.Arguments = link.Argument;
                                    if (menuhead == "Assembly Manager")
                                    {
                                        // For Assembly Manager and Multi-Target Manager, the
                                        // tool starts from its own folder, and the dashboard's
                                        // folder is restored right after the start (the current
                                        // directory has already moved to the tool's folder above).
                                        string CurrentDir = dashboardDirectory;
                                        if (link.CreateNoWindow)
                                        {
                                            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                        }
                                        // FileInfo.DirectoryName gives the folder holding the
                                        // target, the same folder set just above for non-web
                                        // locations. Directory.SetCurrentDirectory changes the
                                        // same process-wide value as Environment.CurrentDirectory.
                                        string assemblyPath = new FileInfo(link.Location).DirectoryName;
                                        Directory.SetCurrentDirectory(assemblyPath);
                                        p.Start();
                                        Directory.SetCurrentDirectory(CurrentDir);
                                        break;
                                    }
                                    else if (menuhead == "Multi-Target Manager")
                                    {
                                        string CurrentDir = dashboardDirectory;
                                        if (link.CreateNoWindow)
                                        {
                                            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                        }
                                        string assemblyPath = new FileInfo(link.Location).DirectoryName;
                                        Directory.SetCurrentDirectory(assemblyPath);
                                        p.Start();
                                        Directory.SetCurrentDirectory(CurrentDir); break;
                                    }
                                    else
                                    {
                                        // Tools other than the two managers start from the folder
                                        // set above and leave the current directory there after
                                        // the start.
                                        if (link.CreateNoWindow)
                                        {
                                            p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                                        }
                                        p.Start();
                                        // Ends the link loop for this platform once the first
                                        // match has started.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                catch (Exception ex1)
                {
                    
                    try
                    {
                        // Unlike the sample branch, this catch does not reset the working
                        // directory. The relative log file is therefore written in whatever folder
                        // a tool launch left current.
                        Syncfusion.Install.Utils.Logger.LogWriter("Menu is clicked", samplePath + "Config" + @"\" + "Syncfusion Control Panel.log");
                        Syncfusion.Install.Utils.Logger.LogWriter(ex1.ToString(), samplePath + "Config" + @"\" + "Syncfusion Control Panel.log");
                        if (File.Exists("Syncfusion Control Panel.log"))
                        {
                            File.AppendAllText("Syncfusion Control Panel.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex1.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                        }
                        else
                        {
                            File.WriteAllText("Syncfusion Control Panel.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex1.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                        }
                    }
                    catch (Exception)
                    {

                    }
                   
                }
            }
        }

        #endregion
    }
}

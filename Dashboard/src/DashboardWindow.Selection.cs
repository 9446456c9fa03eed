/*
 * Handles the dashboard's launch buttons and drop-down items by turning the selected edition and
 * platform into a process to start. It also works out from license keys and installed editions
 * which dashboard features are available. Both click handlers follow the same pattern: build one
 * Process from the sender's name or caption plus the selected platform's links, switch the working
 * directory to the target's folder, start the process, then restore the dashboard directory. Where
 * a requirement is missing, they show a message box instead. Any exception from the launch is
 * written to two log files. CheckForSourceKey and checkInstalledEdition read `dashBoard` and set
 * flags for the rest of the window.
 */
namespace Dashboard
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Syncfusion.Windows.Tools.Controls;
    using System.IO;
    using System.Diagnostics;
    using DashBoardGenerator;
    using Syncfusion.Core.Licensing;
    using Syncfusion.Install.Utils;
    using Microsoft.Win32;
    using System.ComponentModel;

    /// <summary>
    /// Interaction logic for DashboardWindow.xaml
    /// </summary>
    public partial class DashboardWindow : Syncfusion.Windows.Tools.Controls.ChromelessWindow, INotifyPropertyChanged
    {
        #region Private members

        /// <summary>
        /// Set to true by CheckForSourceKey once a qualifying key is found; nothing in this file
        /// sets it back to false.
        /// </summary>
        private bool isSourceKeyInstalled;
        /// <summary>
        /// Source of the selected edition and platform whose links drive every launch in the click
        /// handlers. It is also the gate checked before both availability scans run.
        /// </summary>
        private DashBoard dashBoard;
        /// <summary>
        /// Set to true by checkInstalledEdition when a WEB, DESKTOP or PHONE AND TABLET edition has
        /// at least one platform; it is never cleared here.
        /// </summary>
        private bool isESAvailable;
        #endregion

        #region Handling button click events
        /// <summary>
        /// Click handler shared by many buttons. It tells them apart by `Content` text or `Name`
        /// together with the selected platform's name. The first matching branch of the else-if
        /// chain wins, so branch order matters: the platform-specific `runLocalSamples` checks come
        /// before the general "Run Offline" branch. Each branch either fills in
        /// `myProcess.StartInfo` or shows a message. The process is then started once at the end of
        /// the try block.
        /// </summary>
        private void Selection_Click(object sender, RoutedEventArgs e)
        {
            // Base install folder, concatenated directly with relative tool paths below, so it
            // must already end with a path separator.
            string currentStudioFolderPath = EssentialStudio.CurrentVersion.StudioPath;
            // `Type.GetType` returns null when the type cannot be resolved, so this is true only
            // when the Windows Runtime XAML Flyout type can be loaded on this machine.
            bool IsUwpUpload = (System.Type.GetType("Windows.UI.Xaml.Controls.Flyout, Windows.UI.Xaml, ContentType=WindowsRuntime") != null);
            // Lowercased so the later `Contains("windows 10")` checks match regardless of the
            // casing in `OS.Name`.
            string currentOS = OS.Name.ToLower();
            // One Process instance is configured by whichever branch matches and started once
            // after the chain.
            Process myProcess = new Process();
            try
            {
                // Explore and Explore Source open Windows Explorer directly on the platform's
                // folder with `Process.Start`, bypassing `myProcess`.
                if ((sender as Button).Content.ToString() == "Explore")
                {
                    Process.Start("explorer.exe", dashBoard.SelectedEdition.SelectedPlatform.LocateOnDisk.Link.Location);
                }

                else if ((sender as Button).Content.ToString() == "Explore Source")
                {
                    Process.Start("explorer.exe", dashBoard.SelectedEdition.SelectedPlatform.LocateSource.Link.Location);
                }
                else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "ASP.NET MVC" && (sender as Button).Name == "projectWizard")
                {
                    // Sets the sample creator as the file to run. The "ASPNETMVC" argument and the
                    // working directory are set only when the SampleCreator executable exists
                    // under the install folder. Otherwise the utility link is launched with no
                    // arguments from the current directory.
                    if ((sender as Button).Name == "projectWizard")
                    {
                        myProcess.StartInfo.FileName = dashBoard.SelectedEdition.SelectedPlatform.UtilityLink.Link.Location;
                        if (File.Exists(currentStudioFolderPath + @"Utilities\Sample Creator\ASP.NET MVC\SampleCreator.exe"))
                        {
                            myProcess.StartInfo.Arguments = "ASPNETMVC";
                            Environment.CurrentDirectory = Path.GetDirectoryName(myProcess.StartInfo.FileName);
                        }
                    }
                }
                else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "WPF" && (sender as Button).Name == "themeStudio")
                {
                    // The WPF theme tool is launched from the platform's LocalOlapSamples link.
                    // The working directory moves only if the theme studio executable is found.
                    myProcess.StartInfo.FileName = dashBoard.SelectedEdition.SelectedPlatform.LocalOlapSamples.Link.Location;
                    if (File.Exists(currentStudioFolderPath + @"Utilities\Theme Studio\WPF\WPFThemeStudio.exe"))
                    {
                        Environment.CurrentDirectory = Path.GetDirectoryName(myProcess.StartInfo.FileName);
                    }
                }
                else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "Electron" && (sender as Button).Name == "runLocalSamples")
                {
                    // Runs only when the JavaScript sample browser launcher exists. If it is
                    // missing, FileName stays empty.
                    if (File.Exists(currentStudioFolderPath + @"Infrastructure\StartSampleBrowser\JavaScript\StartSampleBrowserJS.exe"))
                    {
                        // Windows 7 and Server 2008 R2 report version 6.1. For example, 6.0 fails
                        // this test, while 6.1 and 10.0 pass; on failure only the upgrade message
                        // is shown.
                        if ((Environment.OSVersion.Version.Major > 6) || (Environment.OSVersion.Version.Major == 6 && Environment.OSVersion.Version.Minor >= 1))
                        {
                            myProcess.StartInfo.FileName = dashBoard.SelectedEdition.SelectedPlatform.LocalSamples.Link.Location.ToString();
                            myProcess.StartInfo.Arguments = "electron";
                            Environment.CurrentDirectory = Path.GetDirectoryName(myProcess.StartInfo.FileName);
                        }
                        else
                        {
                            MessageBoxShow("To run the JavaScript Electron samples, please upgrade your OS to Windows 7 or Windows Server 2008 R2, or to their later versions", "Information");
                        }

                    }
                }
                else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "Android" && (sender as Button).Name == "runLocalSamples")
                {
                    {
                        // Android samples are launched from the LocalSamples link with no
                        // file-existence check and no change of working directory.
                        myProcess.StartInfo.FileName = dashBoard.SelectedEdition.SelectedPlatform.LocalSamples.Link.Location;
                    }
                }
                else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "WinRT" && (sender as Button).Name == "runLocalSamples" && !IDE.IsVS2012Installed && !IDE.IsVS2013Installed && !IDE.IsVS2015Installed)
                {
                    MessageBoxShow("Please install Visual Studio(2012 or later) to run the WinRT Sample Browser", "Information");
                }
                else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "WinRT" && (sender as Button).Name == "runLocalSamples" && !IsUwpUpload && !IDE.IsVS2012Installed)
                {
                    MessageBoxShow("Please install Visual Studio 2012 to run WinRT Sample Browser in Windows 8 machines.", "Information");
                }
                else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "UWP" && (sender as Button).Name == "runLocalSamples" && (!IDE.IsVS2015Installed  || !currentOS.Contains("windows 10") || (!SDK.IsWindows10SDKInstalled)))
                {
                    // On Windows 10, VS 2015 is checked before the SDK, so a machine missing both
                    // sees only the Visual Studio message.
                    if (currentOS.Contains("windows 10"))
                    {
                        if (!IDE.IsVS2015Installed)
                        {
                            MessageBoxShow("To run the UWP Sample Browser, please install Visual Studio 2015 or later.", "Information");
                        }
                        else
                        {
                            if (!SDK.IsWindows10SDKInstalled)
                                MessageBoxShow("Windows 10 SDK is required to run UWP samples. Please install the Windows 10 SDK or custom install Visual Studio with UWP development tools. Please ensure that you are able to create and run a regular UWP project in Visual Studio.", "Information");
                        }
                    }
                    else 
                    {
                        // Not on Windows 10: the message is chosen by the IDE and SDK flags. For
                        // example, VS 2015 present but no SDK gives the combined upgrade-and-SDK
                        // message.
                        if (IDE.IsVS2015Installed && (SDK.IsWindows10SDKInstalled))
                        {
                            MessageBoxShow("To run the UWP Sample Browser, please upgrade your OS to Windows 10.", "Information");
                        }
                        else if (IDE.IsVS2015Installed && (!SDK.IsWindows10SDKInstalled))
                        {
                            MessageBoxShow("To run the UWP Sample Browser, upgrade your OS to Windows 10. Windows 10 SDK or custom installed Visual Studio with UWP development tools is required to run UWP samples. Please ensure that you are able to create and run a regular UWP project in Visual Studio.", "Information");
                        }
                        else
                        {
                            MessageBoxShow("To run the UWP Sample Browser, please upgrade your OS to Windows 10, and install Visual Studio 2015 or later.", "Information");
                        }
                        
                    }
                }
                else if ((sender as Button).Content.ToString() == "Run Offline")
                {
                    // These script-based platforms share one sample browser launcher. Location and
                    // Argument both come from the platform's LocalSamples link.
                    if (dashBoard.SelectedEdition.SelectedPlatform.Name == "Ionic" || dashBoard.SelectedEdition.SelectedPlatform.Name == "Aurelia" || dashBoard.SelectedEdition.SelectedPlatform.Name == "Angular 2" || dashBoard.SelectedEdition.SelectedPlatform.Name == "ReactJS" || dashBoard.SelectedEdition.SelectedPlatform.Name == "TypeScript" || dashBoard.SelectedEdition.SelectedPlatform.Name == "JavaScript" || dashBoard.SelectedEdition.SelectedPlatform.Name == "Angular JS")
                    {
                        if (File.Exists(currentStudioFolderPath + @"Infrastructure\StartSampleBrowser\JavaScript\StartSampleBrowserJS.exe"))
                        {
                            myProcess.StartInfo.FileName = dashBoard.SelectedEdition.SelectedPlatform.LocalSamples.Link.Location.ToString();
                            myProcess.StartInfo.Arguments = dashBoard.SelectedEdition.SelectedPlatform.LocalSamples.Link.Argument.ToString();
                            Environment.CurrentDirectory = Path.GetDirectoryName(myProcess.StartInfo.FileName);
                        }
                    }

                    else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "PHP")
                    {
                        // PHP uses its own launcher and is configured only when that executable
                        // exists.
                        if (File.Exists(currentStudioFolderPath + @"Infrastructure\StartSampleBrowser\PHP\StartSampleBrowserPHP.exe"))
                        {
                            myProcess.StartInfo.FileName = dashBoard.SelectedEdition.SelectedPlatform.LocalSamples.Link.Location.ToString();
                            myProcess.StartInfo.Arguments = dashBoard.SelectedEdition.SelectedPlatform.LocalSamples.Link.Argument.ToString();
                            Environment.CurrentDirectory = Path.GetDirectoryName(myProcess.StartInfo.FileName);
                        }
                    }
                    else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "ASP.NET Core")
                    {
                        // Each of the four combinations of the VS 2015 and ASP.NET Core SDK flags
                        // is handled. Only the both-present case sets a file to launch.
                        if (IDE.IsVS2015Installed && SDK.IsASPNETCore2015RC2orHigherInstalled)
                        {
                                myProcess.StartInfo.FileName = dashBoard.SelectedEdition.SelectedPlatform.LocalSamples.Link.Location;
                                Environment.CurrentDirectory = Path.GetDirectoryName(myProcess.StartInfo.FileName);
                        }
                        else if (!IDE.IsVS2015Installed && !SDK.IsASPNETCore2015RC2orHigherInstalled)
                        {
                           
                                MessageBoxShow("Please install Visual Studio 2015 and ASP.NET Core 1.0.1 Preview2 or later version to run the ASP.NET Core sample browser.", "Information");
                            
                        }
                        else if (IDE.IsVS2015Installed && !SDK.IsASPNETCore2015RC2orHigherInstalled)
                        {
                            
                                MessageBoxShow("Please install ASP.NET Core 1.0.1 Preview2 or later version to run the ASP.NET Core sample browser.", "Information");
                      
                        }
                        else if (!IDE.IsVS2015Installed && SDK.IsASPNETCore2015RC2orHigherInstalled)
                        {
                            
                                MessageBoxShow("Please install Visual Studio 2015 to run the ASP.NET Core sample browser.", "Information");
                            
                        }
                    }
                    else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "ASP.NET MVC")
                    {
                        // MVC samples start through the MVC launcher with the fixed "web"
                        // argument, only when that launcher exists.
                        if (File.Exists(currentStudioFolderPath + @"Infrastructure\StartSampleBrowser\ASPNET MVC\StartSampleBrowserMVC.exe"))
                        {
                            myProcess.StartInfo.FileName = dashBoard.SelectedEdition.SelectedPlatform.LocalSamples.Link.Location.ToString();
                            myProcess.StartInfo.Arguments = "web";
                            Environment.CurrentDirectory = Path.GetDirectoryName(myProcess.StartInfo.FileName);

                        }
                    }
                    else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "LightSwitch")
                    {
                        // Any one of VS 2013, VS 2012 Update 2 or later, or VS 2015 is enough to
                        // launch the LightSwitch samples.
                        if (IDE.IsVS2013Installed || IDE.IsVS2012Update2OrGreaterInstalled || IDE.IsVS2015Installed)
                        {
                            myProcess.StartInfo.FileName = dashBoard.SelectedEdition.SelectedPlatform.LocalSamples.Link.Location;
                            Environment.CurrentDirectory = Path.GetDirectoryName(myProcess.StartInfo.FileName);
                        }
                        else
                        {
                            MessageBoxShow("To run the LightSwitch sample browser, please install Visual Studio(2012 Update 2 or 2013).", "Information");
                        }
                    }
                    else
                    {
                        // Fallback for every other platform: run the LocalSamples link with its
                        // configured argument from the link's own folder.
                        var platform = dashBoard.SelectedEdition.SelectedPlatform;
                        myProcess.StartInfo.FileName = dashBoard.SelectedEdition.SelectedPlatform.LocalSamples.Link.Location.ToString();
                        myProcess.StartInfo.Arguments = dashBoard.SelectedEdition.SelectedPlatform.LocalSamples.Link.Argument;
                        Environment.CurrentDirectory = Path.GetDirectoryName(myProcess.StartInfo.FileName);
                        // The launched window is hidden unless the platform is one of the six
                        // listed here. For example, WPF runs hidden while UWP keeps a visible
                        // window.
                        if ((!platform.Name.Equals("Universal") && 
                            !platform.Name.Equals("UWP") && 
                            !platform.Name.Equals("WinRT") && 
                            !platform.Name.Equals("Windows Phone") && 
                            !platform.Name.Equals("JavaScript") && 
                            !platform.Name.Equals("LightSwitch")))
                            myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    }

                }
                else if ((sender as Button).Content.ToString() == "Run Samples in Emulator")
                {
                    // The emulator run reuses the LocalSamples launcher with the "Emulator"
                    // argument and a hidden window.
                    myProcess.StartInfo.FileName = dashBoard.SelectedEdition.SelectedPlatform.LocalSamples.Link.Location.ToString();
                    myProcess.StartInfo.Arguments = "Emulator";
                    Environment.CurrentDirectory = Path.GetDirectoryName(myProcess.StartInfo.FileName);
                    myProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                }
                else if ((sender as Button).Name == "themeStudio" && dashBoard.SelectedEdition.SelectedPlatform.Name == "JavaScript")
                {
                    // JavaScript's theme studio is a web address rather than a local executable.
                    myProcess.StartInfo.FileName = "http://js.vendor.example/themestudio/";
                    
                }
                else if ((sender as Button).Name == "projectWizard")
                {
                    // These two checks are independent ifs. A platform matching neither leaves
                    // FileName unset.
                    if (dashBoard.SelectedEdition.SelectedPlatform.Name == "ASP.NET MVC (Classic)")
                    {
                        myProcess.StartInfo.FileName = dashBoard.SelectedEdition.SelectedPlatform.UtilityLink.Link.Location;
                        if (File.Exists(currentStudioFolderPath + @"Utilities\Sample Creator\ASP.NET MVC Classic\SampleCreator.exe"))
                        {
                            Environment.CurrentDirectory = Path.GetDirectoryName(myProcess.StartInfo.FileName);
                        }
                    }
                    if (dashBoard.SelectedEdition.SelectedPlatform.Name == "ASP.NET Web Forms")
                    {
                        myProcess.StartInfo.FileName = dashBoard.SelectedEdition.SelectedPlatform.UtilityLink.Link.Location;
                        // Web Forms is gated on the MVC SampleCreator path and passes "ASPNET".
                        // The same tool serves both, switched by argument.
                        if (File.Exists(currentStudioFolderPath + @"Utilities\Sample Creator\ASP.NET MVC\SampleCreator.exe"))
                        {
                            myProcess.StartInfo.Arguments = "ASPNET";
                            Environment.CurrentDirectory = Path.GetDirectoryName(myProcess.StartInfo.FileName);
                        }
                    }
                }
                else if ((sender as Button).Name == "runOnlineSamplesBtn" || (sender as Button).Name == "runSamples")
                {
                    // Both online sample buttons open the platform's OnlineSamples link.
                    myProcess.StartInfo.FileName = dashBoard.SelectedEdition.SelectedPlatform.OnlineSamples.Link.Location;
                }
                else if ((sender as Button).Content.ToString() == "Documentation")
                {
                    // The platform's documentation link, extended below with a per-platform path
                    // segment.
                    string myFile = dashBoard.SelectedEdition.SelectedPlatform.OnlineDocumentation.Link.Location;
                    // Suffixes are appended only for these three edition names. Other editions
                    // open the base link unchanged.
                    if ((dashBoard.SelectedEdition.Name == "WEB") || (dashBoard.SelectedEdition.Name == "DESKTOP") || (dashBoard.SelectedEdition.Name == "PHONE AND TABLET"))
                    {
                        // A separate if, not part of the chain below. "ASP.NET (Classic)" gets its
                        // suffix here and then matches none of the else-if names.
                        if (dashBoard.SelectedEdition.SelectedPlatform.Name == "ASP.NET (Classic)")
                        {
                            myFile = myFile + "/aspnet-classic";
                        }

                        // For example, a WPF platform with a base link L opens "L/wpf"; a platform
                        // not listed keeps plain L.
                        if (dashBoard.SelectedEdition.SelectedPlatform.Name == "ASP.NET Web Forms")
                        {
                            myFile = myFile + "/aspnet";
                        }
                        else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "ASP.NET MVC")
                        {
                            myFile = myFile + "/aspnetmvc";
                        }
                        else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "ASP.NET MVC (Classic)")
                        {
                            myFile = myFile + "/aspnetmvc-classic";
                        }
                        else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "Silverlight")
                        {
                            myFile = myFile + "/silverlight";
                        }
                        else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "Windows Forms")
                        {
                            myFile = myFile + "/windowsforms";
                        }
                        else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "Windows Phone")
                        {
                            myFile = myFile + "/wp8";
                        }
                        else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "WPF")
                        {
                            myFile = myFile + "/wpf";
                        }
                        else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "WinRT")
                        {
                            myFile = myFile + "/winrt";
                        }
                        else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "JavaScript")
                        {
                            myFile = myFile + "/js";
                        }
                        else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "Universal")
                        {
                            myFile = myFile + "/universal";
                        }
                        else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "Android")
                        {
                            myFile = myFile + "/android";
                        }
                        else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "Xamarin")
                        {
                            myFile = myFile + "/xamarin";
                        }else if (dashBoard.SelectedEdition.SelectedPlatform.Name == "UWP")
                        {
                            myFile = myFile + "/universalwindows";
                        }
                    }
                    // The built address is what gets opened.
                    myProcess.StartInfo.FileName = myFile;
                }
                else if ((sender as Button).Content.ToString() == "Release Notes")
                {
                    // Release Notes, Read Me and What's New each open the corresponding link of
                    // the selected platform.
                    myProcess.StartInfo.FileName = dashBoard.SelectedEdition.SelectedPlatform.ReleaseNotes.Link.Location;
                }
                else if ((sender as Button).Content.ToString() == "Read Me")
                {
                    myProcess.StartInfo.FileName = dashBoard.SelectedEdition.SelectedPlatform.ReadMe.Link.Location;
                }
                else if ((sender as Button).Content.ToString() == "What's New")
                {
                    myProcess.StartInfo.FileName = dashBoard.SelectedEdition.SelectedPlatform.WhatsNew.Link.Location;

                }
                // If the branch taken only showed a message or set no FileName, `Process.Start`
                // throws. Control then goes to the catch block, and the exception is logged there.
                myProcess.Start();
                // Restores the dashboard's own working directory, which the branches above may
                // have changed to the launched tool's folder.
                Environment.CurrentDirectory = dashboardDirectory;
            }
            catch (Exception ex)
            {   
                // Logging runs in its own try with an empty catch, so a failure while logging
                // never escapes the click handler.
                try
                {
                    // Reset before writing logs so the relative log file below lands in the
                    // dashboard directory and not the launched tool's folder.
                    Environment.CurrentDirectory = dashboardDirectory;
                    // Records which control was clicked and the full exception text in the log
                    // under the sample path's Config folder.
                    Logger.LogWriter((sender as Button).Name + "is clicked.", samplePath + "Config\\Vendor Control Panel.log");
                    Logger.LogWriter(ex.ToString(), samplePath + "Config\\Vendor Control Panel.log");
                    // A second, short log in the working directory holds the timestamp and
                    // message. Appended entries start with blank lines to separate them, and each
                    // entry ends with a line of 65 asterisks.
                    if (System.IO.File.Exists("Vendor Control Panel.log"))
                    {                        
                        File.AppendAllText("Vendor Control Panel.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                    }
                    else
                    {
                        File.WriteAllText("Vendor Control Panel.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                    }
                }
                catch (Exception)
                {
                    
                }
            }
        }
        #endregion

        /// <summary>
        /// Handler for the Windows Phone drop-down items, selected by `Header` text. It follows the
        /// same configure-start-restore-log pattern as Selection_Click.
        /// </summary>
        private void dropDownSample_Click(object sender, RoutedEventArgs e)
        {
            // True only when the Windows Runtime XAML Flyout type can be resolved. It selects
            // between install and OS-upgrade messages.
            bool IsUwpUpload = (System.Type.GetType("Windows.UI.Xaml.Controls.Flyout, Windows.UI.Xaml, ContentType=WindowsRuntime") != null);
            Process myProcess = new Process();
            try
            {
                // Windows Phone 8.1 Silverlight needs VS 2013 Update 2 or later, or VS 2015, plus
                // the resolvable Windows Runtime type. It launches the platform's LocalSamples
                // link.
                if ((sender as DropDownMenuItem).Header.ToString() == "Windows Phone 8.1 Silverlight")
                {
                    if (IDE.IsVS2013Update2OrGreaterInstalled || IDE.IsVS2015Installed)
                    {
                        if (System.Type.GetType("Windows.UI.Xaml.Controls.Flyout, Windows.UI.Xaml, ContentType=WindowsRuntime") != null)
                        {
                            myProcess.StartInfo.FileName = dashBoard.SelectedEdition.SelectedPlatform.LocalSamples.Link.Location;
                            Environment.CurrentDirectory = Path.GetDirectoryName(myProcess.StartInfo.FileName);
                        }
                        else
                        {
                            if (IsUwpUpload)
                                MessageBoxShow("To run the Windows Phone 8.1 sample browser, please install Visual Studio 2013 (Update 2) or later.", "Information");
                            else
                                MessageBoxShow("To run the Windows Phone 8.1 sample browser, please upgrade your OS to Windows 8.1 or later.", "Information");
                        }
                    }
                    else
                    {
                        if (IsUwpUpload)
                            MessageBoxShow("To run the Windows Phone 8.1 sample browser, please install Visual Studio 2013 (Update 2) or later.", "Information");
                        else
                            MessageBoxShow("To run the Windows Phone 8.1 sample browser, please upgrade your OS to Windows 8.1 or later and install Visual Studio 2013 (Update 2) or later.", "Information");
                    }
                }
                else if ((sender as DropDownMenuItem).Header.ToString() == "Windows Phone 8.1")
                {
                    if (IDE.IsVS2013Update2OrGreaterInstalled || IDE.IsVS2015Installed)
                    {
                        if (System.Type.GetType("Windows.UI.Xaml.Controls.Flyout, Windows.UI.Xaml, ContentType=WindowsRuntime") != null)
                        {
                            myProcess.StartInfo.FileName = dashBoard.SelectedEdition.SelectedPlatform.LocalOlapSamples.Link.Location;
                            Environment.CurrentDirectory = Path.GetDirectoryName(myProcess.StartInfo.FileName);
                        }
                        else
                        {
                            if (IsUwpUpload)
                                MessageBoxShow("To run the Windows Phone 8.1 sample browser, please install Visual Studio 2013 (Update 2) or later.", "Information");
                            else
                                MessageBoxShow("To run the Windows Phone 8.1 sample browser, please upgrade your OS to Windows 8.1 or later.", "Information");
                        }
                    }
                    else
                    {
                        if (IsUwpUpload)
                            MessageBoxShow("To run the Windows Phone 8.1 sample browser, please install Visual Studio 2013 (Update 2) or later.", "Information");
                        else
                            MessageBoxShow("To run the Windows Phone 8.1 sample browser, please upgrade your OS to Windows 8.1 or later and install Visual Studio 2013 (Update 2) or later.", "Information");
                    }
                }
                else if ((sender as DropDownMenuItem).Header.ToString() == "Windows Phone 8")
                {
                    // Windows Phone 8 needs any of VS 2012/2013/2015 and the WP8 SDK. It launches
                    // the platform's UtilityLink, and both failure paths show the same message.
                    if (IDE.IsVS2012Installed || IDE.IsVS2013Installed ||
                        IDE.IsVS2015Installed)
                    {                        
                        if ((WindowsPhone.IsWp8Installed))
                        {
                            myProcess.StartInfo.FileName = dashBoard.SelectedEdition.SelectedPlatform.UtilityLink.Link.Location;
                            Environment.CurrentDirectory = Path.GetDirectoryName(myProcess.StartInfo.FileName);
                        }
                        else
                            MessageBoxShow("Please install Visual Studio(2012 or later) and Windows Phone SDK 8.0 to run the Windows Phone 8 Sample Browser", "Information");
                    }
                    else
                        MessageBoxShow("Please install Visual Studio(2012 or later) and Windows Phone SDK 8.0 to run the Windows Phone 8 Sample Browser", "Information");
                }

                // Items whose header matches none of the three names leave FileName unset, so
                // Start throws and the catch block logs it.
                myProcess.Start();
                Environment.CurrentDirectory = dashboardDirectory;
            }
            catch (Exception ex)
            {
              
                try
                {
                    Environment.CurrentDirectory = dashboardDirectory;
                    Logger.LogWriter((sender as DropDownMenuItem).Name + "is clicked.", samplePath + "Config\\Vendor Control Panel.log");
                    Logger.LogWriter(ex.ToString(), samplePath + "Config\\Vendor Control Panel.log");
                    if (System.IO.File.Exists("Vendor Control Panel.log"))
                    {
                        File.AppendAllText("Vendor Control Panel.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                    }
                    else
                    {
                        File.WriteAllText("Vendor Control Panel.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                    }
                }
                catch (Exception)
                {

                }
            }
        }


        /// <summary>
        /// Scans the current version's stored keys for one that unlocks source assemblies. It sets
        /// `isSourceKeyInstalled` and stops at the first such key. It does nothing when `dashBoard`
        /// is null.
        /// </summary>
        private void CheckForSourceKey()
        {
            if (dashBoard != null)
            {
                // Holds copies of the keys read, indexed like `Key`, up to 1000 entries.
                string[] KeyVersion = new string[1000];

                for (int i = 0; i < 1000; i++)
                {
                    // Null entries are skipped, so gaps in `Key` are allowed.
                    if (EssentialStudio.CurrentVersion.Key[i] != null)
                    {
                        KeyVersion[i] = EssentialStudio.CurrentVersion.Key[i];
                        // Keys starting with M, U, S or E are not examined.
                        if ((!KeyVersion[i].StartsWith("M")) && (!KeyVersion[i].StartsWith("U")) && (!KeyVersion[i].StartsWith("S")) && (!KeyVersion[i].StartsWith("E")))
                        {
                            UnlockKeyInfo unlockkey = new UnlockKeyInfo(KeyVersion[i]);
                            ulong key = unlockkey.kc.Type;
                            // Only keys whose parsed `kc.Type` equals 0 are checked for source
                            // assemblies.
                            if (key == 0)
                            {
                                bool isSourceFramework = false;
                                // An assembly counts when its name contains "Source" but not
                                // "Binary". For example, of "X Binary Source" and "Y Source", only
                                // the second qualifies.
                                foreach (string assembly in unlockkey.assemblies)
                                {
                                    if (!assembly.Contains("Binary"))
                                    {
                                        if (assembly.Contains("Source"))
                                        {
                                            isSourceFramework = true;
                                        }
                                    }
                                }
                                if (isSourceFramework)
                                {
                                    isSourceKeyInstalled = true;
                                    // Stops the scan at the first qualifying key; later keys are
                                    // not parsed.
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets `isESAvailable` when any WEB, DESKTOP or PHONE AND TABLET edition in the collection
        /// has at least one platform. It does nothing when `dashBoard` or its collection is null.
        /// </summary>
        private void checkInstalledEdition()
        {
            if ((dashBoard != null) && (dashBoard.EditionCollection != null))
                foreach (Edition edition in dashBoard.EditionCollection)
                {
                    if ((edition.Name == "WEB") || (edition.Name == "DESKTOP") || (edition.Name == "PHONE AND TABLET"))
                    {
                        Platforms platform = edition.Platforms;
                        // An edition with zero platforms does not count as available.
                        if (platform.Count > 0)
                        {

                            isESAvailable = true;
                        }

                    }
                }
        }
    }

}

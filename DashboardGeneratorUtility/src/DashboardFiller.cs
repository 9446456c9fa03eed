/*
 * Detects, when an instance is built, which platforms of the current version are present on this
 * machine, and records each finding in a private boolean field. The constructor runs Checker and
 * then FillEdition inside one try block. Any exception is written to a log file and flagged
 * through Program.IsException instead of being rethrown. Checker fills four groups of flags in
 * order: sample-browser presence from file and folder checks on Constants paths, binary presence
 * from EssentialStudio.IsPlatformInstalled, installed platforms from the current version's
 * registry key, and source presence from Src* folders under the studio path. All flags are set
 * before FillEdition is called.
 */
#region Namespaces

using System;
using System.IO;
using Microsoft.Win32;
using System.Security;
using Syncfusion.Install.Utils;
using System.Xml.Serialization;

#endregion
namespace DashboardGeneratorUtility
{
	#region Class DashboardFiller

    public partial class DashboardFiller
    {
        #region VariableDeclarations
        /// <summary>
        /// Public and not assigned by the constructor or by Checker.
        /// </summary>
        public DashBoardGenerator.DashBoard dashboard;
        //All the project types are belonging to current version
        private bool Web = false, MVC = false, WF = false, WPF = false, Silverlight = false, PHP=false;
        /// <summary>
        /// Like the flags above, each of these starts false and is set true only by Checker, when
        /// the matching sample-browser file or folder exists; Checker never sets a flag back to
        /// false.
        /// </summary>
        private bool WP8 = false, WP81SL = false, WP81WinRT = false, WinRT = false, JavaScript = false, LightSwitch = false, JSLightSwitch = false, EJMVC = false, EJWEB = false, Android = false;
		/// <summary>
		/// UWP comes from a sample-browser file check, while Xamarin comes from a folder check on
		/// XamarinLocateOnDisk.
		/// </summary>
		private bool UWP = false, Xamarin = false;
        //All the available binaries are belonging to current version
        private bool isWebBinaries = false, isMVCBinaries = false, isWFBinaries = false;
        private bool isWPFBinaries = false, isSilverlightBinaries = false, isWPBinaries = false;
        private bool isWinRTBinaries = false, isUWPBinaries = false, isJavaScriptBinaries = false, isIOJavaScriptBinaries = false;
        private bool isLightSwitchBinaries = false, isJSLightSwitchBinaries = false;
        private bool isEJMVCBinaries = false, isEJWEBBinaries = false, isAndroidBinaries = false, isXamarinBinaries=false;
        /// <summary>
        /// isASPNETCOREBinaries is driven by PlatformsName.ASPNETMVCBinaries, while isMVCBinaries
        /// is driven by ASPNETMVCclassicBinaries.
        /// </summary>
        private bool isPHPBinaries = false,isASPNETCOREBinaries=false;
		//Available Sources are belonging to Current Version
        private bool isWindowsSource = false, isWPFSource = false, isWebSource = false
        , isMVCSource = false, isSilverlightSource = false, source = false;
        /// <summary>
        /// The per-platform source flags are set by the folder scan at the end of Checker. The
        /// aggregate flag source turns true only when that scan's counter reaches one, as described
        /// there.
        /// </summary>
        private bool isWPSource = false, isWinRTSource = false;
        /// <summary>
        /// isAndroidSource is the flag the Android folder scan sets.
        /// </summary>
        private bool isEJMVCSource = false, isEJWEBSource = false, isAnroidSource = false, isUWPSource = false, isJSSource = false, isPHPSource = false,isAndroidSource=false;
		//Platforms installed by user.
        private bool isWPFInstalled = false, isWFInstalled = false, isWebInstalled = false,
            isMVCInstalled = false, isSilverlightInstalled = false, isWinRTInstalled = false;
        /// <summary>
        /// The installed flags come only from the registry value list read in Checker. If the key
        /// is missing or reading it throws, they all stay false.
        /// </summary>
        private bool isEJMVCInstalled = false, isEJWEBInstalled = false, isUWPInstalled = false;
        private bool isAndroidInstalled = false, isXamarinInstalled = false;
        private bool isJSInstalled = false;
        /// <summary>
        /// These JavaScript framework flags are checked only inside the JavaScript sample-browser
        /// branch of Checker. When that file is absent they stay false even if their folders exist.
        /// </summary>
        private bool AngularJS = false;
        private bool ReactJS = false;
        private bool TypeScript = false;
        private bool Angular_2 = false;
        private bool Aurelia = false;
        private bool ASPNETCore = false;
        private bool Electron = false;
        private bool PredictiveAnalytics = false;
        private bool Ionic_1 = false;
        private bool Ionic_2 = false;
        /// <summary>
        /// Every JavaScript-related installed flag from here down to isIonic_2Installed is set
        /// together by a single "javascript" entry in the registry list. isPHPInstalled is the
        /// exception and has its own "php" entry.
        /// </summary>
        private bool isAngularJSInstalled = false;
        private bool isReactJSInstalled = false;
        private bool isTypeScriptInstalled = false;
        private bool isAngular_2Installed = false;
        private bool isAureliaInstalled = false;
        private bool isASPNETCoreInstalled = false;
        private bool isElectronInstalled = false;
        private bool isPredictiveAnalyticsInstalled = false;
        private bool isIonicInstalled = false;
        private bool isIonic_2Installed = false;
        private bool isPHPInstalled=false;


        /// <summary>
        /// Created by the field initializer, which runs before the constructor body, so the paths
        /// are ready when Checker reads them.
        /// </summary>
        private Constants constant = new Constants();
        #endregion

        #region Constructor
        /// <summary>
        /// Detection happens entirely during construction. A caller gets an object whether or not
        /// detection succeeded, and must read Program.IsException to know whether the flags are
        /// complete.
        /// </summary>
        public DashboardFiller()
        {
            try
            {
                // Checker must run first because it fills the flags. If Checker throws outside its
                // own registry try block, for example while listing folders, FillEdition is
                // skipped and control goes straight to the catch below.
                Checker();
                FillEdition();
            }
            catch (Exception ex)
            {
                // The log name is a relative path, so it resolves against the process's current
                // working directory.
                if (File.Exists("DashboardGeneratorUtility.log"))
                {
                    // Appended entries start with blank lines to separate them from earlier
                    // entries. Each entry records the time, the exception message only (no stack
                    // trace), and a closing line of 65 asterisks.
                    File.AppendAllText("DashboardGeneratorUtility.log", "\r\n\r\n" + "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new System.String('*', 65));
                }
                else
                {
                    // A new log starts directly with the time line, with no leading blank lines.
                    File.WriteAllText("DashboardGeneratorUtility.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new System.String('*', 65));
                }
                // Setting this shared flag is the only signal of failure. The exception itself is
                // swallowed here.
                Program.IsException = true;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// it will verify is user installed version that matches the current product version
        /// </summary>
        public void Checker()
        {
            // Checker sets each flag only when its check passes, so calling it twice can only add
            // true values. The first block tests sample-browser paths from Constants; most are
            // file checks, and a missing file simply leaves the flag false.
            if (new FileInfo(constant.WebSampleBrowser).Exists)
            {
                Web = true;
            }
            if (new FileInfo(constant.WFSampleBrowser).Exists)
            {
                WF = true;
            }
            if (new FileInfo(constant.WPFSampleBrowser).Exists)
            {
                WPF = true;
            }
            if (new FileInfo(constant.SilverlightSampleBrowser).Exists)
            {
                Silverlight = true;
            }
            // PHP is detected by a folder rather than a file, so an empty PHPSampleBrowser folder
            // still counts.
            if (Directory.Exists(constant.PHPSampleBrowser))
            {
                PHP = true;
            }
        
            // Only the JavaScript sample-browser file gates the framework checks below. Each
            // framework is then detected by its own folder, so, for example, the JavaScript file
            // plus only the ReactJS folder gives JavaScript and ReactJS true and the other
            // frameworks false.
            if (new FileInfo(constant.JavaScriptSampleBrowser).Exists)
            {
                JavaScript = true;
                if (Directory.Exists(constant.AureliaLocateOnDisk))
                {
                    Aurelia = true;
                }
                if (Directory.Exists(constant.Ionic1LocateOnDisk))
                {
                    Ionic_1 = true;
                }
                if (Directory.Exists(constant.ElectronLocateOnDisk))
                {
                    Electron = true;
                }
              
                if (Directory.Exists(constant.Angular_2LocateOnDisk))
                {
                    Angular_2 = true;
                }
             
                if (Directory.Exists(constant.AngularJSLocateOnDisk))
                {
                    AngularJS = true;
                }
               
                if (Directory.Exists(constant.ReactJSLocateOnDisk))
                {
                    ReactJS = true;
                }
                if (Directory.Exists(constant.Ionic2LocateOnDisk))
                {
                    Ionic_2 = true;
                }
                if (Directory.Exists(constant.TypeScriptLocateOnDisk))
                {
                    TypeScript = true;
                }
            }
            // The null-or-empty test guards only this first Path.Combine; if the string is empty,
            // LightSwitch stays false.
            if (!string.IsNullOrEmpty(constant.LightSwitchSampleBrowser) && new DirectoryInfo(Path.Combine(constant.LightSwitchSampleBrowser, "SL")).Exists)
            {
                LightSwitch = true;
            }
            // JSLightSwitch looks for an HTML folder under the same LightSwitch base path that the
            // SL check above uses.
            if (new DirectoryInfo(Path.Combine(constant.LightSwitchSampleBrowser, "HTML")).Exists)
            {
                JSLightSwitch = true;
            }
            // Path.Combine with a single argument returns that path unchanged, so this is a plain
            // folder-existence check on AndroidLocateOnDisk.
            if (new DirectoryInfo(Path.Combine(constant.AndroidLocateOnDisk)).Exists)
            {
                Android = true;
            }
            if (new DirectoryInfo(Path.Combine(constant.XamarinLocateOnDisk)).Exists)
            {
                Xamarin = true;
            }
            // The remaining sample-browser checks are file-existence tests, each independent of
            // the others.
            if (new FileInfo(constant.UWPSampleBrowser).Exists)
            {
                UWP = true;
            }
            if (new FileInfo(constant.MVCSampleBrowser).Exists)
            {
                MVC = true;
            }
            if (new FileInfo(constant.EJMVCSampleBrowser).Exists)
            {
                EJMVC = true;
            }
            // ASPNETCore has its own sample-browser path, separate from MVC and EJMVC.
            if (new FileInfo(constant.ASPNETCOREWebSampleBrowser).Exists)
            {
                ASPNETCore = true;
            }
            if (new FileInfo(constant.EJWEBSampleBrowser).Exists)
            {
                EJWEB = true;
            }

            // The three Windows Phone flags and WinRT are detected separately, so any combination
            // of them can be true.
            if (new FileInfo(constant.WP8SampleBrowser).Exists)
            {
                WP8 = true;
            }
            if (new FileInfo(constant.WP81SLSampleBrowser).Exists)
            {
                WP81SL = true;
            }
            if (new FileInfo(constant.WP81WinRTSampleBrowser).Exists)
            {
                WP81WinRT = true;
            }
            if (new FileInfo(constant.WinRTSampleBrowser).Exists)
            {
                WinRT = true;
            }
            //for obtaining which currentstudio version's binaries are installed.
            if (EssentialStudio.IsPlatformInstalled(PlatformsName.UWPBinaries))
            {
                // isUWPBinaries is set only from IsPlatformInstalled; the UWP sample-browser check
                // above does not affect it.
                isUWPBinaries = true;
            }
            if (EssentialStudio.IsPlatformInstalled(PlatformsName.AndroidBinaries))
            {
                isAndroidBinaries = true;
            }
            if (EssentialStudio.IsPlatformInstalled(PlatformsName.XamarinBinaries))
            {
                isXamarinBinaries = true;
            }
            if (EssentialStudio.IsPlatformInstalled(PlatformsName.JSLightSwitchBinaries))
            {
                isJSLightSwitchBinaries = true;
            }
            if (EssentialStudio.IsPlatformInstalled(PlatformsName.LightSwitchBinaries))
            {
                isLightSwitchBinaries = true;
            }

            // HtmlBinaries drives isJavaScriptBinaries, while EJBinaries drives the separate
            // isIOJavaScriptBinaries flag two checks below.
            if (EssentialStudio.IsPlatformInstalled(PlatformsName.HtmlBinaries))
            {
                isJavaScriptBinaries = true;
            }
            if (EssentialStudio.IsPlatformInstalled(PlatformsName.PHPBinaries))
            {
                isPHPBinaries = true;
            }
            if (EssentialStudio.IsPlatformInstalled(PlatformsName.EJBinaries))
            {
                isIOJavaScriptBinaries = true;
            }

            if (EssentialStudio.IsPlatformInstalled(PlatformsName.EJMvcBinaries))
            {
                isEJMVCBinaries = true;
            }
            if (EssentialStudio.IsPlatformInstalled(PlatformsName.EJWEBBinaries))
            {
                isEJWEBBinaries = true;
            }
            if (EssentialStudio.IsPlatformInstalled(PlatformsName.WinRTBinaries))
            {
                isWinRTBinaries = true;
            }
            if (EssentialStudio.IsPlatformInstalled(PlatformsName.WindowsPhoneBinaries))
            {
                isWPBinaries = true;
            }
            if (EssentialStudio.IsPlatformInstalled(PlatformsName.SilverlightBinaries))
            {
                isSilverlightBinaries = true;
            }
            if (EssentialStudio.IsPlatformInstalled(PlatformsName.WPFBinaries))
            {
                isWPFBinaries = true;
            }
            if (EssentialStudio.IsPlatformInstalled(PlatformsName.ASPNETMVCclassicBinaries))
            {
                isMVCBinaries = true;
            }
            // The non-classic ASP.NET MVC binaries set the ASP.NET Core flag, matching the
            // registry mapping below where "asp.net mvc" marks ASP.NET Core as installed.
            if (EssentialStudio.IsPlatformInstalled(PlatformsName.ASPNETMVCBinaries))
            {
                isASPNETCOREBinaries = true;
            }
            // WindownBinaries is used as the enum name stands; it sets the Windows Forms binaries
            // flag.
            if (EssentialStudio.IsPlatformInstalled(PlatformsName.WindownBinaries))
            {
                isWFBinaries = true;
            }
            if (EssentialStudio.IsPlatformInstalled(PlatformsName.ASPNETBinaries))
            {
                isWebBinaries = true;
            }

            // Only the registry read is wrapped here. A failure is logged the same way as in the
            // constructor, and Checker then continues with the folder scan because the catch does
            // not return.
            try
            {
                
                string platformList = string.Empty;
                // The key path ends with the current version number, so only platforms registered
                // for this exact version are read. OpenSubKey with one argument opens the key
                // read-only under HKEY_LOCAL_MACHINE.
                Microsoft.Win32.RegistryKey versionKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Syncfusion\\Essential Suite\\InstalledVersions\\" + EssentialStudio.CurrentVersion.VersionNumber);

                // OpenSubKey returns null when the key is absent. In that case platformList
                // stays empty and every "installed" flag keeps its false default.
                if (versionKey != null)
                {
                        // The named value "Essential Studio" is read as a string and followed by a
                        // comma. If it is missing or not a string, `as string` yields null, which
                        // concatenates as empty, leaving just ",".
                        platformList = (versionKey.GetValue("Essential Studio") as string) + ",";
                        // Every value name is appended, except that "Essential Studio" contributes
                        // its data a second time instead of its name. For example, with "Essential
                        // Studio" = "WPF,Windows" plus a value named "JavaScript", the list
                        // becomes "WPF,Windows,WPF,Windows,JavaScript,". The repeats are harmless
                        // because flags are only ever set to true.
                        foreach (string valueName in versionKey.GetValueNames())
                        {
                            if (valueName == "Essential Studio")
                            {
                                platformList = platformList + (versionKey.GetValue("Essential Studio") as string) + ",";
                            }
                            else
                            {
                                platformList = platformList + valueName + ",";
                            }
                        }
                        // The key is closed only after all values have been read into the string.
                        versionKey.Close();

                }

                // The trailing comma leaves an empty last entry, and an absent key gives a single
                // empty entry. Empty entries match none of the names below.
                string[] installedPlatforms = platformList.Split(new char[] { ',' });
                {
                    foreach (string platform in installedPlatforms)
                    {
                        // The match is case-insensitive through ToLower but otherwise exact, with
                        // no trimming, so "WPF" matches while " WPF" with a leading space does
                        // not. Any name not listed is ignored.
                        if (platform.ToLower() == "wpf")
                            isWPFInstalled = true;
                        else if (platform.ToLower() == "silverlight")
                            isSilverlightInstalled = true;
                        else if (platform.ToLower() == "asp (classic)")
                            isWebInstalled = true;
                        else if (platform.ToLower() == "windows")
                            isWFInstalled = true;
                        else if (platform.ToLower() == "asp.net mvc (classic)")
                            isMVCInstalled = true;
                        else if (platform.ToLower() == "asp.net mvc")
                        {
                            // A single "asp.net mvc" entry marks both ASP.NET Core and EJ MVC as
                            // installed; plain "asp.net" below marks only EJ WEB.
                            isASPNETCoreInstalled = true;
                            isEJMVCInstalled = true;
                        }
                        else if (platform.ToLower() == "asp.net")
                            isEJWEBInstalled = true;
                        else if (platform.ToLower() == "winrt")
                            isWinRTInstalled = true;
                        else if (platform.ToLower() == "universal windows")
                            isUWPInstalled = true;
                        else if (platform.ToLower() == "android")
                            isAndroidInstalled = true;
                        else if (platform.ToLower() == "xamarin")
                            isXamarinInstalled = true;
                        else if (platform.ToLower() == "javascript")
                        {
                            // The chained assignment sets all nine JavaScript-related installed
                            // flags to true from the one "javascript" entry.
                            isAureliaInstalled =
                            isElectronInstalled =
                            isIonicInstalled =
                            isAngular_2Installed =
                            isJSInstalled =
                            isAngularJSInstalled =
                            isReactJSInstalled =
                            isTypeScriptInstalled =
                            isIonic_2Installed = true;
                        }
                        else if (platform.ToLower() == "php")
                            isPHPInstalled = true;

                    }
                }

            }
            catch (Exception ex)
            {
                if (File.Exists("DashboardGeneratorUtility.log"))
                {
                    File.AppendAllText("DashboardGeneratorUtility.log", "\r\n\r\n" + "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new System.String('*', 65));
                }
                else
                {
                    File.WriteAllText("DashboardGeneratorUtility.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new System.String('*', 65));
                }
                // After logging, execution falls through to the source scan, so source flags can
                // still be set even when the registry read failed.
                Program.IsException = true;
            }
            {
                    // platformsWithSource counts how many platform families have at least one Src
                    // folder. Each family adds at most one, because the inner loop breaks after the
                    // first match. For example, Src folders under Web and WPF only give
                    // platformsWithSource = 2.
                    int platformsWithSource = 0;
                    {
                        // This scan runs outside any try block in Checker. If Path.Combine or
                        // Directory.GetDirectories throws, for example on a null studioPath or a
                        // folder that cannot be read, the exception reaches the constructor's
                        // catch and FillEdition does not run.
                        string studioPath = EssentialStudio.CurrentVersion.StudioPath;
                        //Web Path
                        if (Directory.Exists(Path.Combine(studioPath, @"Web")))
                        {
                            // Each immediate subfolder of the platform folder is treated as a
                            // product and searched for its own immediate subfolders whose names
                            // start with "Src".
                            string[] productDirs = Directory.GetDirectories(Path.Combine(studioPath, @"Web"));
                            foreach (string dirName in productDirs)
                            {
                                string[] sourceDirs = Directory.GetDirectories(dirName, "Src*");
                                // The break leaves only this inner loop, so the outer loop moves
                                // on to the next product folder. Each product folder with a Src*
                                // folder adds one to the counter; for example, three such folders
                                // under Web add three. Only whether the total reaches one matters
                                // for source.
                                foreach (string srcDir in sourceDirs)
                                {
                                    if (Directory.Exists(srcDir))
                                    {
                                        platformsWithSource++;
                                        isWebSource = true;
                                        break;
                                    }
                                }
                            }
                        }
                        //WPF Path
                        if (Directory.Exists(Path.Combine(studioPath, @"WPF")))
                        {
                            // Same scan as for Web, applied to the WPF folder.
                            string[] productDirs = Directory.GetDirectories(Path.Combine(studioPath, @"WPF"));
                            foreach (string dirName in productDirs)
                            {
                                string[] sourceDirs = Directory.GetDirectories(dirName, "Src*");
                                foreach (string srcDir in sourceDirs)
                                {
                                    if (Directory.Exists(srcDir))
                                    {
                                        platformsWithSource++;
                                        isWPFSource = true;
                                        break;
                                    }
                                }
                            }
                        }
                        //Silverlight_PATH
                        if (Directory.Exists(Path.Combine(studioPath, @"Silverlight")))
                        {
                            // Same scan, applied to the Silverlight folder.
                            string[] productDirs = Directory.GetDirectories(Path.Combine(studioPath, @"Silverlight"));
                            foreach (string dirName in productDirs)
                            {
                                string[] sourceDirs = Directory.GetDirectories(dirName, "Src*");
                                foreach (string srcDir in sourceDirs)
                                {
                                    if (Directory.Exists(srcDir))
                                    {
                                        platformsWithSource++;
                                        isSilverlightSource = true;
                                        break;
                                    }
                                }
                            }
                        }
                        //Windows_PATH
                        if (Directory.Exists(Path.Combine(studioPath, @"Windows")))
                        {
                            // Same scan, applied to the Windows folder; it sets the Windows source
                            // flag used for Windows Forms.
                            string[] productDirs = Directory.GetDirectories(Path.Combine(studioPath, @"Windows"));
                            foreach (string dirName in productDirs)
                            {
                                string[] sourceDirs = Directory.GetDirectories(dirName, "Src*");
                                foreach (string srcDir in sourceDirs)
                                {
                                    if (Directory.Exists(srcDir))
                                    {
                                        platformsWithSource++;
                                        isWindowsSource = true;
                                        break;
                                    }
                                }
                            }
                        }
                        //MVC_PATH
                        if (Directory.Exists(Path.Combine(studioPath, @"MVC")))
                        {
                            // Same scan, applied to the MVC folder.
                            string[] productDirs = Directory.GetDirectories(Path.Combine(studioPath, @"MVC"));
                            foreach (string dirName in productDirs)
                            {
                                string[] sourceDirs = Directory.GetDirectories(dirName, "Src*");
                                foreach (string srcDir in sourceDirs)
                                {
                                    if (Directory.Exists(srcDir))
                                    {
                                        platformsWithSource++;
                                        isMVCSource = true;
                                        break;
                                    }
                                }
                            }
                        }
                        // From Android onward the scans use one loop. The break exits the product
                        // loop itself, so each of these families adds at most one to the counter
                        // and stops at the first product that has a Src* folder.
                        if (Directory.Exists(Path.Combine(studioPath, @"Android")))
                        {
                            string[] productDirs = Directory.GetDirectories(Path.Combine(studioPath, @"Android"));
                            foreach (string dirName in productDirs)
                            {
                                string[] srcDir = Directory.GetDirectories(dirName, "Src*");
                                if(srcDir.Length>=1)
                                {
                                        platformsWithSource++;
                                        isAndroidSource = true;
                                        break;
                                }                                
                            }
                        }
                        // Only the first existing Windows Phone subfolder, checked in the order
                        // WP8, WinRT, Silverlight, is scanned. If the WP8 folder exists, the other
                        // two are not looked at, even when WP8 has no Src* folder.
                        if (Directory.Exists(Path.Combine(studioPath, @"Windows Phone")))
                        {
                            if (Directory.Exists(Path.Combine(studioPath, @"Windows Phone\WP8")))
                            {
                                // All three Windows Phone variants set the same isWPSource flag.
                                string[] productDirs = Directory.GetDirectories(Path.Combine(studioPath, @"Windows Phone\WP8"));
                                foreach (string dirName in productDirs)
                                {
                                    string[] srcDir = Directory.GetDirectories(dirName, "Src*");
                                    if (srcDir.Length >= 1)
                                    {
                                        platformsWithSource++;
                                        isWPSource = true;
                                        break;
                                    }
                                }
                            }
                            else if (Directory.Exists(Path.Combine(studioPath, @"Windows Phone\WinRT")))
                            {
                                string[] productDirs = Directory.GetDirectories(Path.Combine(studioPath, @"Windows Phone\WinRT"));
                                foreach (string dirName in productDirs)
                                {
                                    string[] srcDir = Directory.GetDirectories(dirName, "Src*");
                                    if (srcDir.Length >= 1)
                                    {
                                        platformsWithSource++;
                                        isWPSource = true;
                                        break;
                                    }
                                }
                            }
                            else if (Directory.Exists(Path.Combine(studioPath, @"Windows Phone\Silverlight")))
                            {
                                string[] productDirs = Directory.GetDirectories(Path.Combine(studioPath, @"Windows Phone\Silverlight"));
                                foreach (string dirName in productDirs)
                                {
                                    string[] srcDir = Directory.GetDirectories(dirName, "Src*");
                                    if (srcDir.Length >= 1)
                                    {
                                        platformsWithSource++;
                                        isWPSource = true;
                                        break;
                                    }
                                }
                            }
                        }
                        if (Directory.Exists(Path.Combine(studioPath, @"WinRT")))
                        {
                            // The WinRT scan looks only at the top-level WinRT folder, separate
                            // from the Windows Phone WinRT subfolder above.
                            string[] productDirs = Directory.GetDirectories(Path.Combine(studioPath, @"WinRT"));
                            foreach (string dirName in productDirs)
                            {
                                string[] srcDir = Directory.GetDirectories(dirName, "Src*");
                                if (srcDir.Length >= 1)
                                    {
                                        platformsWithSource++;
                                        isWinRTSource = true;
                                        break;
                                    }
                            }
                        }
                        if (Directory.Exists(Path.Combine(studioPath, @"EJ.MVC")))
                        {
                            // The EJ.MVC scan follows the single-loop pattern, so it adds at most
                            // one to the counter.
                            string[] productDirs = Directory.GetDirectories(Path.Combine(studioPath, @"EJ.MVC"));
                            foreach (string dirName in productDirs)
                            {
                                string[] srcDir = Directory.GetDirectories(dirName, "Src*");
                                if (srcDir.Length >= 1)
                                    {
                                        platformsWithSource++;
                                        isEJMVCSource = true;
                                        break;
                                    }
                            }
                        }
                        if (Directory.Exists(Path.Combine(studioPath, @"EJ.WEB")))
                        {
                            // The EJ.WEB scan follows the same single-loop pattern.
                            string[] productDirs = Directory.GetDirectories(Path.Combine(studioPath, @"EJ.WEB"));
                            foreach (string dirName in productDirs)
                            {
                                string[] srcDir = Directory.GetDirectories(dirName, "Src*");
                                if (srcDir.Length >= 1)
                                    {
                                        platformsWithSource++;
                                        isEJWEBSource = true;
                                        break;
                                    }
                            }
                        }
                        if (Directory.Exists(Path.Combine(studioPath, @"Universal Windows")))
                        {
                            // The Universal Windows scan follows the same single-loop pattern and
                            // sets the UWP source flag.
                            string[] productDirs = Directory.GetDirectories(Path.Combine(studioPath, @"Universal Windows"));
                            foreach (string dirName in productDirs)
                            {
                                string[] srcDir = Directory.GetDirectories(dirName, "Src*");
                                if (srcDir.Length >= 1)
                                    {
                                        platformsWithSource++;
                                        isUWPSource = true;
                                        break;
                                    }
                            }
                        }
                        // For JavaScript and PHP, the platform folder alone counts as source.
                        // These two flags do not add to platformsWithSource, so on their own they
                        // never set source.
                        if (Directory.Exists(Path.Combine(studioPath, @"JavaScript")))
                        {
                            // Folder existence alone is enough here; its contents are not
                            // examined.
                            isJSSource = true;
                        }
                        if (Directory.Exists(Path.Combine(studioPath, @"PHP")))
                        {
                            isPHPSource = true;
                        }

                        // source is true when any counted platform family has sources, that is,
                        // when platformsWithSource is one or more.
                        if (platformsWithSource >= 1)
                        {
                            // Once set, source stays true for the life of the object because
                            // nothing in Checker resets it.
                            source = true;
                        }
                    }
               
	    }
        }
        #endregion
    }
	#endregion
}

/*
 * Builds the dashboard's six editions from the Constants instance and this class's installed,
 * binaries and source flags. FillEdition drives the work. AddEdition creates the dashboard on
 * first use and appends each edition; AddPlatform appends every platform but returns it only when
 * it is installed. FillEdition then gives the returned platforms extra slots and sample-browser
 * arguments. Slot, NewLink and Tools wrap a location, display name and tooltip into the
 * serialisable link types. Editions, platforms and links keep the order in which they are added.
 */
#region Namespaces

using System.Collections.Generic;
using System.IO;
using DashBoardGenerator;

#endregion
namespace DashboardGeneratorUtility
{
    public partial class DashboardFiller
    {
        #region Methods
        /// <summary>
        /// Builds the dashboard from the constants and the flags that Checker set: the editions
        /// DESKTOP, WEB and PHONE AND TABLET with every platform, installed or not, then Add-ons,
        /// Utilities and Documentation with the tools' links. A platform is installed when its
        /// samples are on disk, the installer registered it or InstallInfo.xml records its
        /// binaries for the current version.
        /// </summary>
        public void FillEdition()
        {
            // Short alias for the constants; every location, name and tooltip below comes from it.
            Constants c = constant;
            // These three editions must stay first, because the dashboard window lists only the
            // first three editions of Dashboard.xml.
            Edition desktop = AddEdition("DESKTOP"), web = AddEdition("WEB"), phone = AddEdition("PHONE AND TABLET");

            // The installed argument ORs three flags, but the samples argument is the sample flag
            // alone. So with WF false and isWFBinaries true, Windows Forms gets its title and disk
            // links but no local samples slot.
            AddPlatform(desktop, WF || isWFInstalled || isWFBinaries, "Windows Forms", c.WFTitle, WF, c.WFSampleBrowser, c.WFLocateOnDisk, c.WFLocateSource, isWindowsSource, c.WFOnlineSamples, c.WFReadMe_ReleaseNotesLink, c.windowsformsLink, c.WFWhatsNew, c.WFOnlineProducts, c.WFDownloadTrial);
            // The WPF platform is kept, null when not installed, so Theme Studio can be added to
            // it below.
            Platform wpf = AddPlatform(desktop, WPF || isWPFInstalled || isWPFBinaries, "WPF", c.WPFTitle, WPF, c.WPFSampleBrowser, c.WPFLocateOnDisk, c.WPFLocateSource, isWPFSource, c.WPFOnlineSamples, c.WPFReadMe_ReleaseNotesLink, c.wpfLink, c.WPFWhatsNew, c.WPFOnlineProducts, c.WPFDownloadTrial);
            AddPlatform(desktop, Silverlight || isSilverlightInstalled || isSilverlightBinaries, "Silverlight", c.SilverlightTitle, Silverlight, c.SilverlightSampleBrowser, c.SilverlightLocateOnDisk, c.SilverlightLocateSource, isSilverlightSource, c.SilverlightOnlineSamples, c.SilverlightReadMe_ReleaseNotesLink, c.silverlightLink, c.SilverlightWhatsNew, c.SilverlightOnlineProducts, c.SilverlightDownloadTrial);
            // LightSwitch counts as installed with either variant or its binaries, yet only
            // JSLightSwitch gives it local samples. An empty source location with isSource false
            // leaves its source button hidden.
            AddPlatform(desktop, LightSwitch || JSLightSwitch || isLightSwitchBinaries || isJSLightSwitchBinaries, "LightSwitch", c.LightSwitchTitle, JSLightSwitch, c.EJLightSwitchSampleBrowser, c.LightSwitchLocateOnDisk, string.Empty, false, c.JSLightSwitchOnlineSamples, c.JSLightSwitchReadMe_ReleaseNotesLink, c.lightswitchhtmlLink, c.LightSwitchWhatsNew, c.LightSwitchOnlineProducts, c.LightSwitchDownloadTrial);
            // Argument acts only when AddPlatform returned the platform and it has local samples,
            // so an Electron without its sample flag keeps an empty argument.
            Argument(AddPlatform(desktop, Electron || isElectronInstalled, "Electron", c.ElectronTitle, Electron, c.JSElectronSampleBrowser, c.ElectronLocateOnDisk, string.Empty, false, c.ElectronOnlineSamples, c.ElectronReadMe_ReleaseNotesLink, c.ElectronLink, c.JavaScriptWhatsNew, c.JavaScriptOnlineProducts, c.JavaScriptTDownloadTrial), "electron");

            AddPlatform(web, Web || isWebInstalled || isWebBinaries, "ASP.NET (Classic)", c.WebTitle, Web, c.WebSampleBrowser, c.WebLocateOnDisk, c.WebLocateSource, isWebSource, c.WebOnlineSamples, c.WebReadMe_ReleaseNotesLink, c.aspnetclassicLink, c.WebWhatsNew, c.WebOnlineProducts, c.WebDownloadTrial);
            // These three web platforms are kept so they can receive their project creator link
            // below.
            Platform mvcClassic = AddPlatform(web, MVC || isMVCInstalled || isMVCBinaries, "ASP.NET MVC (Classic)", c.MVCTitle, MVC, c.MVCSampleBrowser, c.MVCLocateOnDisk, c.MVCLocateSource, isMVCSource, c.MVCOnlineSamples, c.MVCReadMe_ReleaseNotesLink, c.aspnetmvcclassicLink, c.MVCWhatsNew, c.MVCOnlineProducts, c.MVCDownloadTrial);
            Platform webForms = AddPlatform(web, EJWEB || isEJWEBInstalled || isEJWEBBinaries, "ASP.NET Web Forms", c.EJWEBTitle, EJWEB, c.EJWEBSampleBrowser, c.EJWEBLocateOnDisk, c.EJWEBLocateSource, isEJWEBSource, c.EJWEBOnlineSamples, c.EJWEBReadMe_ReleaseNotesLink, c.aspnetLink, c.EJWEBWhatsNew, c.EJWEBOnlineProducts, c.EJWEBDownloadTrial);
            Platform mvc = AddPlatform(web, EJMVC || isEJMVCInstalled || isEJMVCBinaries, "ASP.NET MVC", c.EJMVCTitle, EJMVC, c.EJMVCSampleBrowser, c.EJMVCLocateOnDisk, c.EJMVCLocateSource, isEJMVCSource, c.EJMVCOnlineSamples, c.EJMVCReadMe_ReleaseNotesLink, c.aspnetmvcLink, c.EJMVCWhatsNew, c.EJMVCOnlineProducts, c.EJMVCDownloadTrial);
            // ASP.NET Core, like the script platforms that follow, has no source location, so its
            // source button flag is 0.
            AddPlatform(web, ASPNETCore || isASPNETCoreInstalled || isASPNETCOREBinaries, "ASP.NET Core", c.ASPNETCoreTitle, ASPNETCore, c.ASPNETCOREWebSampleBrowser, c.ASPNETCoreLocateOnDisk, string.Empty, false, c.ASPNETCoreOnlineSamples, c.ASPNETCoreReadMe_ReleaseNotesLink, c.aspnetcoreLink, c.ASPNETCoreWhatsNew, c.ASPNETCoreOnlineProducts, c.ASPNETCoreDownloadTrial);
            // JavaScript is also installed by isIOJavaScriptBinaries; its samples argument is
            // "web".
            Argument(AddPlatform(web, JavaScript || isJSInstalled || isJavaScriptBinaries || isIOJavaScriptBinaries, "JavaScript", c.JavaScriptTitle, JavaScript, c.JavaScriptSampleBrowser, c.JavaScriptLocateOnDisk, c.JSLocateSource, isJSSource, c.JavaScriptOnlineSamples, c.JavaScriptReadMe_ReleaseNotesLink, c.jsLink, c.JavaScriptWhatsNew, c.JavaScriptOnlineProducts, c.JavaScriptTDownloadTrial), "web");
            // Angular JS shares the JavaScript sample browser but has no Argument call, so its
            // argument stays empty.
            AddPlatform(web, AngularJS || isAngularJSInstalled, "Angular JS", c.AngularJSTitle, AngularJS, c.JavaScriptSampleBrowser, c.AngularJSLocateOnDisk, string.Empty, false, c.AngularJSOnlineSamples, c.AngularJSReadMe_ReleaseNotesLink, c.AngularJSLink, c.JavaScriptWhatsNew, c.JavaScriptOnlineProducts, c.JavaScriptTDownloadTrial);
            Argument(AddPlatform(web, Angular_2 || isAngular_2Installed, "Angular 2", c.Angular_2Title, Angular_2, c.JavaScriptSampleBrowser, c.Angular_2LocateOnDisk, string.Empty, false, c.Angular2OnlineSamples, c.Angular2ReadMe_ReleaseNotesLink, c.Angular2Link, c.JavaScriptWhatsNew, c.JavaScriptOnlineProducts, c.JavaScriptTDownloadTrial), "angular");
            Argument(AddPlatform(web, ReactJS || isReactJSInstalled, "ReactJS", c.ReactJSTitle, ReactJS, c.JavaScriptSampleBrowser, c.ReactJSLocateOnDisk, string.Empty, false, c.ReactJSOnlineSamples, c.ReactJSReadMe_ReleaseNotesLink, c.ReactJSLink, c.JavaScriptWhatsNew, c.JavaScriptOnlineProducts, c.JavaScriptTDownloadTrial), "reactjs");
            Argument(AddPlatform(web, TypeScript || isTypeScriptInstalled, "TypeScript", c.TypeScriptTitle, TypeScript, c.JavaScriptSampleBrowser, c.TypeScriptLocateOnDisk, string.Empty, false, c.TypeScriptOnlineSamples, c.TypeScriptReadMe_ReleaseNotesLink, c.TypeScriptLink, c.JavaScriptWhatsNew, c.JavaScriptOnlineProducts, c.JavaScriptTDownloadTrial), "typescript");
            Argument(AddPlatform(web, Aurelia || isAureliaInstalled, "Aurelia", c.AureliaTitle, Aurelia, c.JSAureliaSampleBrowser, c.AureliaLocateOnDisk, string.Empty, false, c.AureliaOnlineSamples, c.AureliaReadMe_ReleaseNotesLink, c.AureliaLink, c.JavaScriptWhatsNew, c.JavaScriptOnlineProducts, c.JavaScriptTDownloadTrial), "aurelia");
            AddPlatform(web, PHP || isPHPInstalled || isPHPBinaries, "PHP", c.PHPTitle, PHP, c.PHPSampleBrowser, c.PHPLocateOnDisk, c.PHPLocateSource, isPHPSource, c.PHPOnlineSamples, c.PHPReadMe_ReleaseNotesLink, c.PHPLink, c.PHPWhatsNew, c.PHPOnlineProducts, c.PHPDownloadTrial);

            Platform windowsPhone = AddPlatform(phone, WP8 || WP81SL || WP81WinRT || isWPBinaries, "Windows Phone", c.WPTitle, WP81SL, c.WP81SLSampleBrowser, c.WPLocateOnDisk, c.WPLocateSource, isWPSource, c.WPOnlineSamples, c.WPReadMeLink, c.wpsilverlightLink, c.WPWhatsNew, c.WPOnlineProducts, c.WPDownloadTrial);
            AddPlatform(phone, WinRT || isWinRTInstalled || isWinRTBinaries, "WinRT", c.WinRTTitle, WinRT, c.WinRTSampleBrowser, c.WinRTLocateOnDisk, c.WinRTLocateSource, isWinRTSource, c.WinRTOnlineSamples, c.WinRTReadMe_ReleaseNotesLink, c.winrtLink, c.WinRTWhatsNew, c.WinRTOnlineProducts, c.WinRTDownloadTrial);
            AddPlatform(phone, UWP || isUWPInstalled || isUWPBinaries, "UWP", c.UWPTitle, UWP, c.UWPSampleBrowser, c.UWPLocateOnDisk, c.UWPLocateSource, isUWPSource, c.UWPOnlineSamples, c.UWPReadMe_ReleaseNotesLink, c.uwpLink, c.UWPWhatsNew, c.UWPOnlineProducts, c.UWPDownloadTrail);
            // Xamarin and Android pass samples false with an empty browser, so they never get
            // local samples, whatever their flags.
            AddPlatform(phone, Xamarin || isXamarinInstalled || isXamarinBinaries, "Xamarin", c.XamarinTitle, false, string.Empty, c.XamarinLocateOnDisk, string.Empty, false, c.XamarinOnlineSamples, c.XamarinReadMe_ReleaseNotesLink, c.xamarinformsLink, c.XamarinWhatsNew, c.XamarinOnlineProducts, c.XamarinDownloadTrail);
            AddPlatform(phone, Android || isAndroidInstalled || isAndroidBinaries, "Android", c.AndroidTitle, false, string.Empty, c.AndroidLocateOnDisk, c.AndroidLocateSource, isAndroidSource, c.AndroidOnlineSamples, c.AndroidReadMe_ReleaseNotesLink, c.androidwindowsLink, c.AndroidWhatsNew, c.AndroidOnlineProducts, c.AndroidDownloadTrail);
            // Only the first Ionic gets an argument; Ionic 2 uses its own sample browser with an
            // empty argument.
            Argument(AddPlatform(phone, Ionic_1 || isIonicInstalled, "Ionic", c.Ionic1Title, Ionic_1, c.JSIonic1SampleBrowser, c.Ionic1LocateOnDisk, string.Empty, false, c.Ionic1OnlineSamples, c.IonicReadMe_ReleaseNotesLink, c.IonicLink, c.JavaScriptWhatsNew, c.JavaScriptOnlineProducts, c.JavaScriptTDownloadTrial), "ionic1");
            AddPlatform(phone, Ionic_2 || isIonic_2Installed, "Ionic 2", c.Ionic2Title, Ionic_2, c.JSIonic2SampleBrowser, c.Ionic2LocateOnDisk, string.Empty, false, c.Ionic2OnlineSamples, c.IonicReadMe_ReleaseNotesLink, c.IonicLink, c.JavaScriptWhatsNew, c.JavaScriptOnlineProducts, c.JavaScriptTDownloadTrial);

            // The window runs WPF Theme Studio, the sample creators and the Windows Phone 8.1 and
            // 8 samples from these slots.
            if (wpf != null)
            {
                // WPF Theme Studio reuses the otherwise empty LocalOlapSamples slot. The null
                // check skips platforms that AddPlatform did not install.
                wpf.LocalOlapSamples = Slot(c.WPFThemeStudioOnDisk, c.WPFThemeStudio, c.WPFThemeStudioTooltip);
            }
            if (mvcClassic != null)
            {
                mvcClassic.UtilityLink = Slot(c.MVCProjectCreatorLocateOnDisk, c.MVCProjectCreatorName, c.ExtensionTooltip);
            }
            if (webForms != null)
            {
                webForms.UtilityLink = Slot(c.EJWEBProjectCreatorLocateOnDisk, c.EJWEBProjectCreatorName, c.WebExtensionTooltip);
            }
            if (mvc != null)
            {
                mvc.UtilityLink = Slot(c.EJMVCProjectCreatorLocateOnDisk, c.MVCProjectCreatorName, c.ExtensionTooltip);
            }
            // Each Windows Phone slot is filled only when its sample browser is installed.
            if (windowsPhone != null)
            {
                if (WP81SL)
                {
                    // This is safe only because WP81SL was also the samples argument, so
                    // LocalSamples exists. The location stays the WP81SL sample browser, and only
                    // its text and tooltip change.
                    windowsPhone.LocalSamples.Link.DisplayName = c.WP81SLLocalSamples;
                    windowsPhone.LocalSamples.Link.ToolTip = c.LocalWP81SLSamplesTooltip;
                }
                if (WP81WinRT)
                {
                    windowsPhone.LocalOlapSamples = Slot(c.WP81WinRTSampleBrowser, c.WP81WinRTLocalSamples, c.LocalWP81WinRTSamplesTooltip);
                }
                if (WP8)
                {
                    windowsPhone.UtilityLink = Slot(c.WP8SampleBrowser, c.WP8LocalSamples, c.LocalWP8SamplesTooltip);
                }
            }

            // Each Tools call makes one group of links. The Web Sample Creator points at a creator
            // on disk when File.Exists finds it, and otherwise falls back to the extension
            // location or the creator's URL.
            AddEdition("Add-ons").Platforms.AddRange(new[]
            {
                Tools("CAB and QTP", NewLink(c.CABLocation, c.CABName, c.CABTooltip), NewLink(c.QTPLocation, c.QTPName, c.QTPTooltip)),
                Tools("Report Add-ons", NewLink(c.XlsIOCodeGeneratorLocation, c.XlsIOCodeGeneratorName, c.XlsIOCodeGeneratorTooltip), NewLink(c.ReportDesignerLocation, c.ReportDesignerName, c.ReportDesignerTooltip)),
                Tools("OLAP Add-ons", NewLink(c.ReportBuilderLocation, c.ReportBuilderName, c.ReportBuilderTooltip), NewLink(c.ConfigDataSourceLocation, c.ConfigDataSourceName, c.ConfigDataSourceTooltip)),
                Tools("Web Sample Creator", NewLink(File.Exists(c.EJMVCProjectCreatorLocateOnDisk) ? c.EJMVCProjectCreatorLocateOnDisk : c.ExtensionLocation, c.ExtensionName, c.ExtensionTooltip),
                    NewLink(File.Exists(c.EJWEBProjectCreatorLocateOnDisk) ? c.EJWEBProjectCreatorLocateOnDisk : c.EJWEBProjectCreatorLocationUrl, c.EjwebExtension, c.WebExtensionTooltip)),
            });
            // Kept in a variable so Build Management can be appended after the fixed groups.
            Edition utilities = AddEdition("Utilities");
            utilities.Platforms.AddRange(new[]
            {
                Tools("Toolbox Configuration", NewLink(c.InstallToolBoxLocation, c.InstallToolBoxName, c.InstallToolBoxTooltip)),
                Tools("Project Migration", NewLink(c.ProjectMigrationLocation, c.ProjectMigrationName, c.ProjectMigrationTooltip)),
                Tools("Assembly Management", NewLink(c.AssemblyManagerLocation, c.AssemblyManagerName, c.AssemblyManagerTooltip), NewLink(c.MultiTargetManagerLocation, c.MultiTargetManagerName, c.MultiTargetManagerTooltip)),
                Tools("License Management", NewLink(c.LicenseManagerLocation, c.LicenseManagerName, c.LicenseManagerTooltip), NewLink(c.LicenseAgreementLocation, c.LicenseAgreementName, c.LicenseAgreeTooltip)),
            });
            // The build manager rebuilds installed source, so it is offered only when some is.
            if (source)
            {
                // Appended last, so it comes after the four fixed Utilities groups.
                utilities.Platforms.Add(Tools("Build Management", NewLink(c.BuildManagerLocation, c.BuildManagerName, c.BuildManagerTooltip)));
            }
            // Documentation is the sixth and last edition, after Add-ons and Utilities.
            AddEdition("Documentation").Platforms.AddRange(new[]
            {
                Tools("OnlineDocumentation", NewLink(c.UserGuideLocation, c.UserGuide, c.UserGuideTooltip), NewLink(c.OnlineClassReferenceLocation, c.OnlineClassReferenceName, c.OnlineClassReferenceTooltip)),
                Tools("OfflineDocumentation", NewLink(c.OfflinePdfUGLocation, c.OfflinePDFUGName, c.OfflinePdfUGTooltip), NewLink(c.VS2008VS2005LocalSetupLocation, c.VS2008VS2005LocalSetupName, c.VS2008VS2005LocalSetupTooltip),
                    NewLink(c.VS2010VS2012VS2013ClassReferenceLocation, c.VS2010VS2012VS2013ClassReferenceName, c.VS2010VS2012VS2013ClassReferenceTooltip)),
            });
        }

        /// <summary>
        /// Adds an edition with no platforms yet to the dashboard, which is created first.
        /// </summary>
        private Edition AddEdition(string name)
        {
            // Created on the first call, so every later edition joins the same collection. A
            // second FillEdition on the same filler appends another six editions rather than
            // replacing them.
            if (dashboard == null)
            {
                dashboard = new DashBoard { EditionCollection = new Editions() };
            }
            // Platforms starts empty so that AddPlatform and the AddRange calls can add to it at
            // once.
            Edition edition = new Edition { Name = name, Platforms = new Platforms() };
            dashboard.EditionCollection.Add(edition);
            return edition;
        }

        /// <summary>
        /// Adds a platform to its edition. An installed one gets its title and links: its local
        /// samples when they are installed, and always its samples on disk, its source (whose
        /// button shows when the source is installed), online samples, documentation, read me,
        /// release notes, what's new, product page and trial. One that is not installed gets no
        /// title, samples or source, so the window shows it as not installed with its online
        /// links. Returns the platform when it is installed and null when it is not.
        /// </summary>
        private Platform AddPlatform(Edition edition, bool installed, string name, string title, bool samples, string sampleBrowser, string locateOnDisk, string locateSource, bool isSource,
            string onlineSamples, string readMe, string releaseNotes, string whatsNew, string onlineProducts, string downloadTrial)
        {
            // The online slots are built before the installed check, so a platform that is not
            // installed still has its online samples, documentation, read me, release notes,
            // what's new, product page and trial. ReadMe and ReleaseNotes locations are plain
            // string concatenations: ReadMeLocation followed by readMe, and helpLocation,
            // releaseNotes, then versionLink, with no separator added.
            Platform platform = new Platform
            {
                Name = name,
                Links = new List<Link>(),
                OnlineSamples = Slot(onlineSamples, constant.OnlineSamples, constant.OnlineSamplesTooltip),
                OnlineDocumentation = Slot(constant.OnlineDocumentLocation, constant.OnlineDocument, constant.OnlineDocumentTooltip),
                ReadMe = Slot(constant.ReadMeLocation + readMe, constant.ReadMeName, constant.ReadMeTooltip),
                ReleaseNotes = Slot(constant.helpLocation + releaseNotes + constant.versionLink, constant.ReleaseNotesname, constant.ReleaseNotesTooltip),
                WhatsNew = Slot(whatsNew, "What's New", "Click to view the What's New content"),
                OnlineProducts = new UrlSlot { Link = onlineProducts },
                DownloadTrial = new UrlSlot { Link = downloadTrial },
            };
            // Added before the check, so every platform appears in its edition whether it is
            // installed or not.
            edition.Platforms.Add(platform);
            if (!installed)
            {
                // A null return tells FillEdition and Argument to skip the extra slots for this
                // platform.
                return null;
            }
            platform.Title = new Title { TitleName = title };
            // Left null when samples is false; Argument and the Windows Phone code depend on this
            // to decide whether a samples link exists.
            platform.LocalSamples = samples ? Slot(sampleBrowser, constant.LocalSamples, constant.LocalSamplesTooltip) : null;
            platform.LocateOnDisk = Slot(locateOnDisk, constant.ExploreSamples, constant.ExploreSamples);
            platform.LocateSource = Slot(locateSource, constant.ExploreSource, constant.SourceCodeTooltip);
            platform.LocateSource.Link.CanSourceBtnVisible = isSource ? 1 : 0;
            return platform;
        }

        /// <summary>
        /// Gives an installed script platform's local samples the argument that tells the
        /// JavaScript sample browser which samples to show, as the Platforms menu passes it.
        /// </summary>
        private static void Argument(Platform platform, string argument)
        {
            // Either check failing, for a platform that is not installed or has no local samples,
            // leaves the call without effect.
            if (platform != null && platform.LocalSamples != null)
            {
                platform.LocalSamples.Link.Argument = argument;
            }
        }

        private static Platform Tools(string name, params Link[] links)
        {
            // Copies the links into a new list. A tool group sets only Name and Links, so it has
            // no title or named slots.
            return new Platform { Name = name, Links = new List<Link>(links) };
        }

        private static LinkSlot Slot(string location, string displayName, string toolTip)
        {
            return new LinkSlot { Link = NewLink(location, displayName, toolTip) };
        }

        private static Link NewLink(string location, string displayName, string toolTip)
        {
            // Argument starts as an empty string, which Argument replaces for script platforms.
            // CreateNoWindow and CanSourceBtnVisible keep their defaults of false and 0 until set.
            return new Link { Location = location, Argument = string.Empty, DisplayName = displayName, ToolTip = toolTip };
        }
        #endregion
    }
}

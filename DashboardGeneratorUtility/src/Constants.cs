/*
 * Builds, in one constructor pass, the text, image paths, local file paths and web links the
 * dashboard shows for each platform, and exposes them as public string fields. Local paths come
 * from joining fixed relative paths onto the studio and samples folders of the install library's
 * current version, and many web links embed that version's number. A few values depend on the
 * machine: a WinRT type probe and the OS version text pick solution files, installed Visual Studio
 * versions pick the Universal and LightSwitch solutions, and GetLSSamplesPath reads the
 * LightSwitch folder from the registry. An exception outside the OS probe ends the pass, is logged
 * to a file and sets Program.IsException, leaving the later fields at string.Empty.
 */
using System;
using System.IO;
using System.Resources;
using System.ComponentModel;
using System.Diagnostics.Contracts;
using Microsoft.Win32;
using Syncfusion.Install.Utils; ////InstallInfoLibrary.dll
using System.Security.Principal;


namespace DashboardGeneratorUtility
{
    /// <summary>
    /// This holds every text, tooltip, image path, local path and web link the dashboard shows. All
    /// of them are filled in by the constructor and stay string.Empty if it fails early.
    /// </summary>
    public class Constants
    {
        #region Values
        /// <summary>
        /// This is set in the constructor by a WinRT type probe and picks which WinRT sample
        /// solution is used.
        /// </summary>
        public bool isWin81OrGreater;
        /// <summary>
        /// This is set in the constructor from the OS version text and, together with Visual Studio
        /// 2015, picks the Universal sample solution.
        /// </summary>
        public bool isWin10Version;
        /// <summary>
        /// Install root of the current suite version, read first in the constructor. Launchers,
        /// utilities, source folders and the offline class reference executables are all joined
        /// onto it with Path.Combine; for a root R, the Assembly Manager entry becomes
        /// R\Utilities\Assembly Manager\assemblymanagerwindows.exe.
        /// </summary>
        string studioPath = string.Empty;
        /// <summary>
        /// Samples root of the current version, read right after studioPath. Solution files, the
        /// PHP sample folder and the per-platform LocateOnDisk folders are joined onto it, so a
        /// different root moves all of those paths together.
        /// </summary>
        string samplesPath = string.Empty;
        /// <summary>
        /// Holds the GetLSSamplesPath result so the constructor reads the registry once. It is
        /// copied unchanged into LightSwitchSampleBrowser and LightSwitchLocateOnDisk and is the
        /// base for EJLightSwitchSampleBrowser, so whether it is null, empty or set decides what
        /// those three hold.
        /// </summary>
        string lsSamplePath = string.Empty;

        #region Title Value
        /// <summary>
        /// Display names assigned as literals at the start of the constructor. EJMVCTitle and
        /// EJWEBTitle carry the plain ASP.NET names, while WebTitle and MVCTitle carry the same
        /// names with a (Classic) suffix, so the two sets read differently on screen.
        /// </summary>
        public string WebTitle = string.Empty;
        public string MVCTitle = string.Empty;
        public string WFTitle = string.Empty;
        public string WPFTitle = string.Empty;
        public string SilverlightTitle = string.Empty;
        public string WPTitle = string.Empty;
        public string WinRTTitle = string.Empty;
        public string JavaScriptTitle = string.Empty;
        public string LightSwitchTitle = string.Empty;
        public string EJMVCTitle = string.Empty;
        public string EJWEBTitle = string.Empty;
        public string UniversalTitle = string.Empty;
        public string AndroidTitle = string.Empty;
        public string UWPTitle = string.Empty;
        public string XamarinTitle = string.Empty;
        public string AngularJSTitle = string.Empty;
        public string ReactJSTitle = string.Empty;
        public string Ionic2Title = string.Empty;
        public string TypeScriptTitle = string.Empty;
        public string Angular_2Title = string.Empty;
        public string AureliaTitle = string.Empty;
        public string ASPNETCoreTitle = string.Empty;
        public string ElectronTitle = string.Empty;
        public string PredictiveAnalyticsTitle = string.Empty;
        public string Ionic1Title = string.Empty;
        public string PHPTitle = string.Empty;
        #endregion

        #region not installed information
        /// <summary>
        /// Short sentences of the form "&lt;name&gt; not installed." set right after the titles.
        /// The wording does not always reuse the title: EJWEBNAInfo says "ASP.NET not installed."
        /// while EJWEBTitle is "ASP.NET Web Forms", and WinRTNAInfo drops the "(XAML)" part of
        /// WinRTTitle.
        /// </summary>
        public string WebNAInfo = string.Empty;
        public string MVCNAInfo = string.Empty;
        public string WFNAInfo = string.Empty;
        public string WPFNAInfo = string.Empty;
        public string SilverlightNAInfo = string.Empty;
        public string WPNAInfo = string.Empty;
        public string WinRTNAInfo = string.Empty;
        public string JavaScriptNAInfo = string.Empty;
        public string LightSwitchNAInfo = string.Empty;
        public string EJMVCNAInfo = string.Empty;
        public string EJWEBNAInfo = string.Empty;
        public string UniversalNAInfo = string.Empty;
        public string UWPNAInfo = string.Empty;
        public string AndroidNAInfo = string.Empty;
        public string XamarinNAInfo = string.Empty;
        public string AngularJSNAInfo = string.Empty;
        public string ReactJSNAInfo = string.Empty;
        public string Ionic2NAInfo = string.Empty;
        public string TypeScriptNAInfo = string.Empty;
        public string Angular_2NAInfo = string.Empty;
        public string AureliaNAInfo = string.Empty;
        public string ASPNETCoreNAInfo = string.Empty;
        public string ElectronNAInfo = string.Empty;
        public string PredictiveAnalyticsNAInfo = string.Empty;
        /// <summary>
        /// Carries the Ionic text that goes with Ionic1Title; the Ionic 2 sentence is in
        /// Ionic2NAInfo above.
        /// </summary>
        public string IonicNAInfo = string.Empty;
        public string PHPNAInfo = string.Empty;
        #endregion

        #region Online Products
        /// <summary>
        /// Product page web links, set as fixed text with no version. The JavaScript-framework
        /// platforms such as AngularJS or Aurelia have no entry in this group, and MVC/EJMVC as
        /// well as Web/EJWEB are given identical links.
        /// </summary>
        public string WebOnlineProducts = string.Empty;
        public string MVCOnlineProducts = string.Empty;
        public string WFOnlineProducts = string.Empty;
        public string WPFOnlineProducts = string.Empty;
        public string SilverlightOnlineProducts = string.Empty;
        public string WPOnlineProducts = string.Empty;
        public string WinRTOnlineProducts = string.Empty;
        public string JavaScriptOnlineProducts = string.Empty;
        public string EJMVCOnlineProducts = string.Empty;
        public string EJWEBOnlineProducts = string.Empty;
        /// <summary>
        /// UniversalOnlineProdcts is the field's real name, so any reader must use that exact
        /// spelling.
        /// </summary>
        public string UniversalOnlineProdcts = string.Empty;
        public string LightSwitchOnlineProducts = string.Empty;
        public string UWPOnlineProducts = string.Empty;
        public string XamarinOnlineProducts = string.Empty;
        public string AndroidOnlineProducts = string.Empty;
        public string PHPOnlineProducts = string.Empty;
        public string ASPNETCoreOnlineProducts = string.Empty;
        #endregion

        #region Download Trail

        /// <summary>
        /// Trial download web links. Several names end in Trail rather than Trial and the
        /// JavaScript one is JavaScriptTDownloadTrial; these spellings are the real names.
        /// Web/EJWEB and MVC/EJMVC hold identical links.
        /// </summary>
        public string WebDownloadTrial = string.Empty;
        public string MVCDownloadTrial = string.Empty;
        public string WFDownloadTrial = string.Empty;
        public string WPFDownloadTrial = string.Empty;
        public string SilverlightDownloadTrial = string.Empty;
        public string WPDownloadTrial = string.Empty;
        public string WinRTDownloadTrial = string.Empty;
        public string JavaScriptTDownloadTrial = string.Empty;
        public string LightSwitchDownloadTrial = string.Empty;
        public string EJMVCDownloadTrial = string.Empty;
        public string EJWEBDownloadTrial = string.Empty;
        public string UniversalDownloadTrail = string.Empty;
        public string UWPDownloadTrail = string.Empty;
        public string XamarinDownloadTrail = string.Empty;
        public string AndroidDownloadTrail = string.Empty;
        public string PHPDownloadTrial = string.Empty;
        public string ASPNETCoreDownloadTrial = string.Empty;

        #endregion

        #region Getting Started

        /// <summary>
        /// Images for installed platforms, each paired by name with an NA image for the
        /// not-installed state. Some share files: EJMVC and ASPNETCore reuse the MVC image, EJWEB
        /// reuses the Web Forms image, and PredictiveAnalytics copies the JavaScript value.
        /// </summary>
        public string WebImageName = string.Empty;
        public string MVCImageName = string.Empty;
        public string WFImageName = string.Empty;
        public string WPFImageName = string.Empty;
        public string SilverlightImageName = string.Empty;
        public string WPImageName = string.Empty;
        public string WinRTImageName = string.Empty;
        public string JavaScriptImageName = string.Empty;
        public string LightSwitchImageName = string.Empty;
        public string EJMVCImageName = string.Empty;
        public string EJWEBImageName = string.Empty;
        public string UniversalImageName = string.Empty;
        public string AndroidImageName = string.Empty;
        public string AngularJSImageName = string.Empty;
        public string ReactJSImageName = string.Empty;
        public string Ionic2ImageName = string.Empty;
        public string TypeScriptImageName = string.Empty;
        public string Angular_2ImageName = string.Empty;
        public string AureliaImageName = string.Empty;
        public string PHPImageName = string.Empty;
        public string ASPNETCoreImageName = string.Empty;
        public string ElectronImageName = string.Empty;
        public string PredictiveAnalyticsImageName = string.Empty;
        public string Ionic1ImageName = string.Empty;

        /// <summary>
        /// AndroidNAImageName, UWPImageName, XamarinImageName and XamarinNAImageName are declared
        /// apart from the other image fields but are set the same way, as relative paths starting
        /// with a backslash.
        /// </summary>
        public string AndroidNAImageName = string.Empty;
        public string UWPImageName = string.Empty;
        public string XamarinImageName = string.Empty;
        public string XamarinNAImageName = string.Empty;

        /// <summary>
        /// Not-installed counterparts of the images above; the constructor gives them file names
        /// ending in NotInstalled, shared wherever the installed image is shared, so EJMVC and
        /// ASPNETCore both get MVCNotInstalled.jpg.
        /// </summary>
        public string WebNAImageName = string.Empty;
        public string MVCNAImageName = string.Empty;
        public string WFNAImageName = string.Empty;
        public string WPFNAImageName = string.Empty;
        public string SilverlightNAImageName = string.Empty;
        public string WPNAImageName = string.Empty;
        public string WinRTNAImageName = string.Empty;
        public string JavaScriptNAImageName = string.Empty;
        public string LightSwitchNAImageName = string.Empty;
        public string EJMVCNAImageName = string.Empty;
        public string EJWEBNAImageName = string.Empty;
        public string UniversalNAImageName = string.Empty;
        public string UWPNAImageName = string.Empty;
        public string AngularJSNAImageName = string.Empty;
        public string ReactJSNAImageName = string.Empty;
        public string TypeScriptNAImageName = string.Empty;
        public string Angular_2NAImageName = string.Empty;
        public string PHPNAImageName = string.Empty;
        public string AureliaNAImageName = string.Empty;
        public string Ionic2NAImageName = string.Empty;
        public string ASPNETCoreNAImageName = string.Empty;
        public string ElectronNAImageName = string.Empty;
        public string PredictiveAnalyticsNAImageName = string.Empty;
        public string IonicNAImageName = string.Empty;
        /// <summary>
        /// Two images for non-platform sections; both are png files, as is UniversalImageName,
        /// while the platform images are otherwise jpg.
        /// </summary>
        public string AddonsImageName = string.Empty;
        public string UtilToolBxImageName = string.Empty;
        /// <summary>
        /// Holds a colour string, not an image path, even though it is declared among the image
        /// fields; see its assignment for the format.
        /// </summary>
        public string PlatformFG = string.Empty;

        /// <summary>
        /// One-sentence feature blurbs per platform, set as literals. UniversalFeature and
        /// XamarinFeature have no 1 suffix, unlike the rest, and must be referenced by those exact
        /// names.
        /// </summary>
        public string WebFeature1 = string.Empty;
        public string PHPFeature1 = string.Empty;
        public string MVCFeature1 = string.Empty;
        public string WFFeature1 = string.Empty;
        public string WPFFeature1 = string.Empty;
        public string SilverlightFeature1 = string.Empty;
        public string WPFeature1 = string.Empty;
        public string WinRTFeature1 = string.Empty;
        public string JavaScriptFeature1 = string.Empty;
        public string Angular2Feature1 = string.Empty;
        public string Ionic2Feature1 = string.Empty;
        public string ReactJSFeature1 = string.Empty;
        public string AureliaFeature1 = string.Empty;
        public string AngularJSFeature1 = string.Empty;
        public string TypeScriptFeature1 = string.Empty;
        public string ElectronFeature1 = string.Empty;
        public string Ionic1Feature1 = string.Empty;
        public string ASPNETCoreFeature1 = string.Empty;
        public string LightSwitchFeature1 = string.Empty;
        public string EJMVCFeature1 = string.Empty;
        public string EJWEBFeature1 = string.Empty;
        public string UniversalFeature = string.Empty;
        public string AndroidFeature1 = string.Empty;
        public string UWPFeature1 = string.Empty;
        public string XamarinFeature = string.Empty;
        /// <summary>
        /// Add-on blurbs. AddonsContent1 holds the CAB text and AddonsContent2 the QTP text,
        /// matching the subjects of CABName, CABLocation and CABTooltip, and QTPName, QTPLocation
        /// and QTPTooltip set later.
        /// </summary>
        public string AddonsContent1 = string.Empty;
        public string AddonsContent2 = string.Empty;
        /// <summary>
        /// ExtensionContent contains an embedded newline, so it spans two lines when shown as is;
        /// EjwebExtensionContent and EjwebExtension are the Web Forms counterparts of
        /// ExtensionContent and ExtensionName.
        /// </summary>
        public string ExtensionContent = string.Empty;
        public string EjwebExtensionContent = string.Empty;
        public string EjwebExtension = string.Empty;
        public string AddonsReportingContent1 = string.Empty;
        public string AddonReportDesignerContent1 = string.Empty;
        public string AddonsBIContent1 = string.Empty;
        public string AddonsBIContent2 = string.Empty;
        /// <summary>
        /// Utility blurbs. Go by the assigned text rather than the prefix: UtilAssMgnContent1
        /// describes the Assembly Manager, but UtilAssMgnContent3 describes the Multi-Target
        /// Manager.
        /// </summary>
        public string UtilToolBxFeature1 = string.Empty;
        public string UtilProjMgFeature1 = string.Empty;
        public string UtilAssMgnContent1 = string.Empty;
        public string UtilAssMgnContent2 = string.Empty;
        public string UtilAssMgnContent3 = string.Empty;
        public string UtilBuildMgnContent1 = string.Empty;
        public string UtilSourceCodeContent1 = string.Empty;
        public string UtilDocFeature1 = string.Empty;
        public string UtilDocFeature2 = string.Empty;
        public string LicenseMgnFeature1 = string.Empty;
        public string LicenseAgreementFeature1 = string.Empty;

        #endregion

        #region Sample Locations

        /// <summary>
        /// Launch targets for local samples. The constructor fills them with full paths: launchers
        /// under studioPath, solution files or a folder under samplesPath, and LightSwitch values
        /// from the registry lookup. Nothing here checks that a target exists.
        /// </summary>
        public string WebSampleBrowser = string.Empty;
        public string MVCSampleBrowser = string.Empty;
        public string WFSampleBrowser = string.Empty;
        public string WPFSampleBrowser = string.Empty;
        public string PHPSampleBrowser = string.Empty;
        public string SilverlightSampleBrowser = string.Empty;
        /// <summary>
        /// The three Windows Phone targets are solution files under samplesPath: one for WP8 and
        /// two for 8.1, split into the Silverlight and WinRT clients.
        /// </summary>
        public string WP8SampleBrowser = string.Empty;
        public string WP81SLSampleBrowser = string.Empty;
        public string WP81WinRTSampleBrowser = string.Empty;
        /// <summary>
        /// An executable under studioPath's Utilities folder, stored among the sample targets.
        /// </summary>
        public string WPFThemeStudioOnDisk = string.Empty;
        /// <summary>
        /// Chosen at construction from the Windows 8.1 probe, so its value depends on the machine
        /// that built this object.
        /// </summary>
        public string WinRTSampleBrowser = string.Empty;
        public string JavaScriptSampleBrowser = string.Empty;
        public string JSAureliaSampleBrowser = string.Empty;
        public string JSIonic1SampleBrowser = string.Empty;
        public string JSIonic2SampleBrowser = string.Empty;
        public string JSElectronSampleBrowser = string.Empty;
        public string LightSwitchSampleBrowser = string.Empty;
        /// <summary>
        /// Solution under the LightSwitch samples folder whose year folder follows the newest
        /// installed Visual Studio; stays string.Empty when no LightSwitch folder was found.
        /// </summary>
        public string EJLightSwitchSampleBrowser = string.Empty;
        public string EJMVCSampleBrowser = string.Empty;
        public string EJWEBSampleBrowser = string.Empty;
        /// <summary>
        /// Chosen between a 2015 and a 2013 solution from the OS version text and Visual Studio
        /// 2015 detection.
        /// </summary>
        public string UniversalSampleBrowser = string.Empty;
        public string UWPSampleBrowser = string.Empty;
        public string ASPNETCOREWebSampleBrowser = string.Empty;
        #endregion

        #region Samples Links
        /// <summary>
        /// Online sample web links. Windows Forms, WinRT, LightSwitch, Universal, UWP and Xamarin
        /// are given an empty literal, so an empty value here means no online sample link was
        /// provided.
        /// </summary>
        public string WebOnlineSamples = string.Empty;
        public string MVCOnlineSamples = string.Empty;
        public string WFOnlineSamples = string.Empty;
        public string WPFOnlineSamples = string.Empty;
        public string SilverlightOnlineSamples = string.Empty;
        public string WPOnlineSamples = string.Empty;
        public string WinRTOnlineSamples = string.Empty;
        public string JavaScriptOnlineSamples = string.Empty;
        public string PHPOnlineSamples = string.Empty;
        public string LightSwitchOnlineSamples = string.Empty;
        public string JSLightSwitchOnlineSamples = string.Empty;
        public string EJMVCOnlineSamples = string.Empty;
        public string EJWEBOnlineSamples = string.Empty;
        public string UniversalOnlineSamples = string.Empty;
        public string AndroidOnlineSamples = string.Empty;
        public string UWPOnlineSamples = string.Empty;
        public string XamarinOnlineSamples = string.Empty;
        public string AngularJSOnlineSamples = string.Empty;
        public string AureliaOnlineSamples = string.Empty;
        public string Angular2OnlineSamples = string.Empty;
        public string ReactJSOnlineSamples = string.Empty;
        public string TypeScriptOnlineSamples = string.Empty;
        public string ElectronOnlineSamples = string.Empty;
        public string Ionic1OnlineSamples = string.Empty;
        public string ASPNETCoreOnlineSamples = string.Empty;
        public string Ionic2OnlineSamples = string.Empty;

        #endregion

        #region Sample Location on disk

        /// <summary>
        /// Per-platform sample folders under samplesPath, apart from LightSwitch, which takes the
        /// registry path as is, and PredictiveAnalytics, which is set to string.Empty.
        /// </summary>
        public string WebLocateOnDisk = string.Empty;
        public string MVCLocateOnDisk = string.Empty;
        public string WFLocateOnDisk = string.Empty;
        public string WPFLocateOnDisk = string.Empty;
        public string SilverlightLocateOnDisk = string.Empty;
        public string WPLocateOnDisk = string.Empty;
        public string WinRTLocateOnDisk = string.Empty;
        public string JavaScriptLocateOnDisk = string.Empty;
        public string LightSwitchLocateOnDisk = string.Empty;
        public string EJMVCLocateOnDisk = string.Empty;
        public string EJWEBLocateOnDisk = string.Empty;
        public string UniversalLocateOnDisk = string.Empty;
        public string AndroidLocateOnDisk = string.Empty;
        public string UWPLocateOnDisk = string.Empty;
        public string XamarinLocateOnDisk = string.Empty;
        public string PHPLocateOnDisk = string.Empty;
        public string AngularJSLocateOnDisk = string.Empty;
        public string TypeScriptLocateOnDisk = string.Empty;
        public string Angular_2LocateOnDisk = string.Empty;
        public string ReactJSLocateOnDisk = string.Empty;
        public string AureliaLocateOnDisk = string.Empty;
        public string ASPNETCoreLocateOnDisk = string.Empty;
        public string ElectronLocateOnDisk = string.Empty;
        public string PredictiveAnalyticsLocateOnDisk = string.Empty;
        public string Ionic1LocateOnDisk = string.Empty;
        public string Ionic2LocateOnDisk = string.Empty;
        #endregion

        #region What's New Pages
        /// <summary>
        /// Fixed "what's new" web links. MVC/EJMVC and Web/EJWEB share links, and the LightSwitch
        /// link has no platform segment.
        /// </summary>
        public string WebWhatsNew = string.Empty;
        public string MVCWhatsNew = string.Empty;
        public string WFWhatsNew = string.Empty;
        public string WPFWhatsNew = string.Empty;
        public string SilverlightWhatsNew = string.Empty;
        public string WPWhatsNew = string.Empty;
        public string WinRTWhatsNew = string.Empty;
        public string JavaScriptWhatsNew = string.Empty;
        public string LightSwitchWhatsNew = string.Empty;
        public string EJMVCWhatsNew = string.Empty;
        public string EJWEBWhatsNew = string.Empty;
        public string UniversalWhatsNew = string.Empty;
        public string AndroidWhatsNew = string.Empty;
        public string UWPWhatsNew = string.Empty;
        public string XamarinWhatsNew = string.Empty;
        public string PHPWhatsNew = string.Empty;
        public string ASPNETCoreWhatsNew = string.Empty;
        #endregion

        #region Source code location
        /// <summary>
        /// Source folders joined onto studioPath, not samplesPath. JSLocateSource is the single
        /// JavaScript entry; the JavaScript-framework platforms have none of their own.
        /// </summary>
        public string WebLocateSource = string.Empty;
        public string MVCLocateSource = string.Empty;
        public string WFLocateSource = string.Empty;
        public string WPFLocateSource = string.Empty;
        public string SilverlightLocateSource = string.Empty;
        public string WPLocateSource = string.Empty;
        public string WinRTLocateSource = string.Empty;
        public string EJMVCLocateSource = string.Empty;
        public string EJWEBLocateSource = string.Empty;
        public string JSLocateSource = string.Empty;
        public string UniversalLocateSource = string.Empty;
        public string AndroidLocateSource = string.Empty;
        public string UWPLocateSource = string.Empty;
        public string PHPLocateSource = string.Empty;

        #endregion

        #region Release Notes Locations
        /// <summary>
        /// Bare html file names for each platform's read-me and release notes.
        /// </summary>
        public string WebReadMe_ReleaseNotesLink = string.Empty;
        public string MVCReadMe_ReleaseNotesLink = string.Empty;
        public string WFReadMe_ReleaseNotesLink = string.Empty;
        public string WPFReadMe_ReleaseNotesLink = string.Empty;
        public string SilverlightReadMe_ReleaseNotesLink = string.Empty;
        /// <summary>
        /// Windows Phone has separate read-me and release-note file names instead of one shared
        /// ReadMe_ReleaseNotesLink field.
        /// </summary>
        public string WPReadMeLink = string.Empty;
        public string WPReleaseNotesLink = string.Empty;
        public string WinRTReadMe_ReleaseNotesLink = string.Empty;
        public string JavaScriptReadMe_ReleaseNotesLink = string.Empty;
        public string LightSwitchReadMe_ReleaseNotesLink = string.Empty;
        public string JSLightSwitchReadMe_ReleaseNotesLink = string.Empty;
        public string EJMVCReadMe_ReleaseNotesLink = string.Empty;
        public string EJWEBReadMe_ReleaseNotesLink = string.Empty;
        public string UniversalReadMe_ReleaseNotesLink = string.Empty;
        public string AndroidReadMe_ReleaseNotesLink = string.Empty;
        public string UWPReadMe_ReleaseNotesLink = string.Empty;
        public string XamarinReadMe_ReleaseNotesLink = string.Empty;
        public string PHPReadMe_ReleaseNotesLink = string.Empty;
        public string ASPNETCoreReadMe_ReleaseNotesLink = string.Empty;
        public string AngularJSReadMe_ReleaseNotesLink = string.Empty;
        public string Angular2ReadMe_ReleaseNotesLink = string.Empty;
        public string AureliaReadMe_ReleaseNotesLink = string.Empty;
        public string ReactJSReadMe_ReleaseNotesLink = string.Empty;
        public string TypeScriptReadMe_ReleaseNotesLink = string.Empty;
        public string IonicReadMe_ReleaseNotesLink = string.Empty;
        public string ElectronReadMe_ReleaseNotesLink = string.Empty;
        #endregion

        /// <summary>
        /// Relative release-notes segments per product area, set near the end of the constructor.
        /// Some have no matching platform title, such as commonLink, fileformatsLink, iosLink and
        /// mobilejsLink.
        /// </summary>
        public string aspnetmvcLink = string.Empty;
        public string androidwindowsLink = string.Empty;
        public string aspnetLink = string.Empty;
        public string aspnetclassicLink = string.Empty;
        public string aspnetmvcclassicLink = string.Empty;
        public string winrtLink = string.Empty;
        public string universalLink = string.Empty;
        public string commonLink = string.Empty;
        public string fileformatsLink = string.Empty;
        public string iosLink = string.Empty;
        public string jsLink = string.Empty;
        public string mobilejsLink = string.Empty;
        public string lightswitchhtmlLink = string.Empty;
        public string lightswitchsilverlightLink = string.Empty;
        public string predictiveanalyticsLink = string.Empty;
        public string silverlightLink = string.Empty;
        public string uwpLink = string.Empty;
        public string windowsformsLink = string.Empty;
        public string wpLink = string.Empty;
        public string wpsilverlightLink = string.Empty;
        public string wpwinrtLink = string.Empty;
        public string wpfLink = string.Empty;
        public string xamarinLink = string.Empty;
        public string xamariniosLink = string.Empty;
        public string xamarinandroidLink = string.Empty;
        public string xamarinformsLink = string.Empty;
        public string PHPLink = string.Empty;
        public string aspnetcoreLink = string.Empty;
        public string AngularJSLink = string.Empty;
        public string Angular2Link = string.Empty;
        public string AureliaLink = string.Empty;
        public string ReactJSLink = string.Empty;
        public string TypeScriptLink = string.Empty;
        public string ElectronLink = string.Empty;
        public string IonicLink = string.Empty;


        #region Other Variables

        /// <summary>
        /// Button and link captions, set as literals in the constructor's string block.
        /// </summary>
        public string ExploreSource = string.Empty;
        public string LocalSamples = string.Empty;
        public string OnlineSamples = string.Empty;
        public string ExploreSamples = string.Empty;
        /// <summary>
        /// Windows Phone captions whose texts match the WP8, WP81SL and WP81WinRT sample targets.
        /// </summary>
        public string WP8LocalSamples = string.Empty;
        public string WP81SLLocalSamples = string.Empty;
        public string WP81WinRTLocalSamples = string.Empty;
        public string WPFThemeStudio = string.Empty;
        public string MobileJSLocalSamples = string.Empty;
        public string EJWEBLocalSamples = string.Empty;
        /// <summary>
        /// Go by the assigned text rather than the name: JSOlapLocalSamples, JSReportSamples and
        /// JSAnalyticsSamples hold Aurelia, Ionic and Electron captions.
        /// </summary>
        public string JSOlapLocalSamples = string.Empty;
        public string JSReportSamples = string.Empty;
        public string JSAnalyticsSamples = string.Empty;
        public string EJMVCWebLocalSamples = string.Empty;
        public string EJMVCWebSamples = string.Empty;
        public string UniversalLocalSamples = string.Empty;
        public string UWPLocalSamples = string.Empty;
        public string InstalledDocument = string.Empty;
        public string OnlineDocument = string.Empty;
        public string LocalDocument = string.Empty;
        public string UserGuide = string.Empty;
        public string OnlineClassReferenceName = string.Empty;
        /// <summary>
        /// Class-reference captions; the VS2010VS2012VS2013 caption also lists VS2015 in its text.
        /// </summary>
        public string VS2008VS2005LocalSetupName = string.Empty;
        public string btnVisibility = string.Empty;
        public string VS2010VS2012VS2013ClassReferenceName = string.Empty;
        public string OfflinePDFUGName = string.Empty;
        public string ReadMeName = string.Empty;
        public string ReleaseNotesname = string.Empty;
        public string CABName = string.Empty;
        public string QTPName = string.Empty;
        public string ExtensionName = string.Empty;
        public string SharePointName = string.Empty;
        public string AssemblyManagerName = string.Empty;
        /// <summary>
        /// sorceCodeName and SourceCodeName are separate fields, set to "Source code" and "Source
        /// Code".
        /// </summary>
        public string sorceCodeName = string.Empty;
        public string BuildManagerName = string.Empty;
        public string SourceCodeName = string.Empty;
        public string MultiTargetManagerName = string.Empty;
        public string LicenseManagerName = string.Empty;
        public string LicenseAgreementName = string.Empty;
        public string LicenseEnablerName = string.Empty;
        public string InstallToolBoxName = string.Empty;
        public string ProjectMigrationName = string.Empty;
        public string ReportDesignerName = string.Empty;
        public string XlsIOCodeGeneratorName = string.Empty;
        public string ReportBuilderName = string.Empty;
        public string ConfigDataSourceName = string.Empty;

        #endregion

        #region Tooltip

        /// Tool Tip
        public string LocateSourceTooltip = string.Empty;
        /// <summary>
        /// Hover texts set in the constructor's tooltip block. As with the captions, the Olap,
        /// Analytics and EJMVCWeb tooltips describe Aurelia, Electron and ASP.NET Core samples.
        /// </summary>
        public string LocalSamplesTooltip = string.Empty;
        public string LocalWP81SLSamplesTooltip = string.Empty;
        public string LocalWP81WinRTSamplesTooltip = string.Empty;
        public string WPFThemeStudioTooltip = string.Empty;
        public string LocalWP8SamplesTooltip = string.Empty;
        public string LocalOlapJSSamplesTooltip = string.Empty;
        public string LocalIonic1SamplesTooltip = string.Empty;
        public string LocalIonic2SamplesTooltip = string.Empty;
        public string LocalAnalyticsJSSamplesTooltip = string.Empty;
        public string LocalMobileJSSamplesTooltip = string.Empty;
        public string LocalEJMVCWebSamplesTooltip = string.Empty;
        public string OnlineSamplesTooltip = string.Empty;
        public string InstalledDocumentTooltip = string.Empty;
        public string OnlineDocumentTooltip = string.Empty;
        public string LocalDocumentTooltip = string.Empty;
        public string UserGuideTooltip = string.Empty;
        public string OnlineClassReferenceTooltip = string.Empty;
        public string VS2008VS2005LocalSetupTooltip = string.Empty;
        public string VS2010VS2012VS2013ClassReferenceTooltip = string.Empty;
        public string OfflinePdfUGTooltip = string.Empty;
        public string ReadMeTooltip = string.Empty;
        public string ReleaseNotesTooltip = string.Empty;
        /// <summary>
        /// Documentation targets declared in this region although they are link or path values.
        /// Most are web links; the two class-reference entries are executables under studioPath.
        /// </summary>
        public string OnlineDocumentLocation = string.Empty;
        public string LocalDocumentLocation = string.Empty;
        public string JSOnlineDocumentation = string.Empty;
        public string UserGuideLocation = string.Empty;
        public string OnlineClassReferenceLocation = string.Empty;
        public string VS2008VS2005LocalSetupLocation = string.Empty;
        public string VS2010VS2012VS2013ClassReferenceLocation = string.Empty;
        public string OfflinePdfUGLocation = string.Empty;
        /// <summary>
        /// Project creator captions, disk paths and download links. EJMVC and EJWEB resolve to the
        /// same SampleCreator.exe under the ASP.NET MVC folder, and the three creator download
        /// links and ExtensionLocation all get the same text.
        /// </summary>
        public string MVCProjectCreatorName = string.Empty;
        public string EJWEBProjectCreatorName = string.Empty;
        public string MVCProjectCreatorLocateOnDisk = string.Empty;
        public string EJWEBProjectCreatorLocateOnDisk = string.Empty;
        public string EJWEBProjectCreatorLocationUrl = string.Empty;
        public string MVCProjectCreatorLocationUrl = string.Empty;
        public string EJMVCProjectCreatorLocateOnDisk = string.Empty;
        public string EJMVCProjectCreatorLocationUrl = string.Empty;

        /// <summary>
        /// Redirect link carrying the current version number, built the same way as the creator
        /// links.
        /// </summary>
        public string WPFThemeStudioLocationUrl = string.Empty;
        public string ReadMeLocation = string.Empty;
        public string ReleaseNotesLocation = string.Empty;
        public string helpLocation = string.Empty;
        /// <summary>
        /// Version path segment with a leading slash and a v before the number; see its assignment
        /// for an example.
        /// </summary>
        public string versionLink = string.Empty;
        /// <summary>
        /// Download or launch targets: CAB, QTP and Extension are version-stamped web links, while
        /// the managers and tools are paths under studioPath.
        /// </summary>
        public string CABLocation = string.Empty;
        public string QTPLocation = string.Empty;
        public string ExtensionLocation = string.Empty;
        public string AssemblyManagerLocation = string.Empty;
        public string SourceCodeLocation = string.Empty;
        public string BuildManagerLocation = string.Empty;
        public string MultiTargetManagerLocation = string.Empty;
        public string LicenseManagerLocation = string.Empty;
        public string LicenseAgreeTooltip = string.Empty;
        public string LicenseAgreementLocation = string.Empty;
        public string InstallToolBoxLocation = string.Empty;
        public string ProjectMigrationLocation = string.Empty;
        public string CABTooltip = string.Empty;
        public string QTPTooltip = string.Empty;
        public string ExtensionTooltip = string.Empty;
        public string WebExtensionTooltip = string.Empty;
        public string SharePointTooltip = string.Empty;
        public string AssemblyManagerTooltip = string.Empty;
        public string BuildManagerTooltip = string.Empty;
        public string MultiTargetManagerTooltip = string.Empty;
        public string LicenseManagerTooltip = string.Empty;
        public string LicenseEnablerTooltip = string.Empty;
        public string InstallToolBoxTooltip = string.Empty;
        public string ProjectMigrationTooltip = string.Empty;
        public string ReportDesignerLocation = string.Empty;
        public string XlsIOCodeGeneratorLocation = string.Empty;
        public string ReportBuilderLocation = string.Empty;
        public string SourceCodeTooltip = string.Empty;
        public string ConfigDataSourceLocation = string.Empty;
        public string ReportDesignerTooltip = string.Empty;
        public string ReportBuilderTooltip = string.Empty;
        public string ConfigDataSourceTooltip = string.Empty;
        public string XlsIOCodeGeneratorTooltip = string.Empty;
        #endregion
        
        #endregion



        /// <summary>
        /// Builds every dashboard value in a single try block. If anything throws, the remaining
        /// assignments are skipped and those fields keep string.Empty. The error is then written to
        /// the log and Program.IsException is set, so a caller has to check that flag before
        /// trusting the fields.
        /// </summary>
        public Constants()
        {
            try
            {
                // These paths must be read before any Path.Combine below. If reading them throws,
                // no field after this point is assigned at all.
                studioPath = EssentialStudio.CurrentVersion.StudioPath;
                // Both roots come from the same current-version object and are read before any
                // Path.Combine. Path.Combine throws for a null argument, so a null root would end
                // the pass at the first join that uses it.
                samplesPath = EssentialStudio.CurrentVersion.SamplesPath;
                // This can be null, not just empty, when the registry key exists but neither
                // LightSwitch value is a string. LightSwitchLocateOnDisk then becomes null, while
                // the LightSwitch sample browser fields stay empty.
                lsSamplePath = GetLSSamplesPath();

                #region Initialize Values

                #region Title
                // Literal assignments like these cannot throw, so when the catch runs, the failure
                // came from a path read, a Path.Combine join, the registry, the platform or IDE
                // checks, or the version split further down.
                WebTitle = "ASP.NET (Classic)";
                MVCTitle = "ASP.NET MVC (Classic)";
                WFTitle = "Windows Forms";
                WPFTitle = "WPF";
                SilverlightTitle = "Silverlight";
                WPTitle = "Windows Phone";
                WinRTTitle = "WinRT(XAML)";
                JavaScriptTitle = "JavaScript";
                LightSwitchTitle = "LightSwitch";
                EJMVCTitle = "ASP.NET MVC";
                EJWEBTitle = "ASP.NET Web Forms";
                UniversalTitle = "Universal";
                AndroidTitle = "Android";
                UWPTitle = "UWP";
                XamarinTitle = "Xamarin";
                AngularJSTitle = "AngularJS";
                ReactJSTitle = "ReactJS";
                Ionic2Title = "Ionic 2";
                TypeScriptTitle = "TypeScript";
                Angular_2Title = "Angular 2";
                AureliaTitle = "Aurelia";
                ASPNETCoreTitle = "ASP.NET Core";
                ElectronTitle = "Electron";
                PredictiveAnalyticsTitle = "PredictiveAnalytics";
                Ionic1Title = "Ionic";
                PHPTitle = "PHP";
                #endregion

                #region Not Installed Info
                // Set whenever the path reads and the registry lookup above succeed, because
                // nothing between here and the first Path.Combine can throw.
                WebNAInfo = "ASP.NET (Classic) not installed.";
                MVCNAInfo = "ASP.NET MVC (Classic) not installed.";
                WFNAInfo = "Windows Forms not installed.";
                WPFNAInfo = "WPF not installed.";
                SilverlightNAInfo = "Silverlight not installed.";
                WPNAInfo = "Windows Phone not installed.";
                WinRTNAInfo = "WinRT not installed.";
                JavaScriptNAInfo = "JavaScript not installed.";
                LightSwitchNAInfo = "LightSwitch not installed.";
                EJMVCNAInfo = "ASP.NET MVC not installed.";
                EJWEBNAInfo = "ASP.NET not installed.";
                UniversalNAInfo = "Universal not installed.";
                UWPNAInfo = "UWP not installed.";
                AndroidNAInfo = "Android not installed.";
                XamarinNAInfo = "Xamarin not installed.";
                AngularJSNAInfo = "AngularJS not installed.";
                ReactJSNAInfo = "ReactJS not installed.";
                Ionic2NAInfo = "Ionic 2 not installed.";
                TypeScriptNAInfo = "TypeScript not installed.";
                Angular_2NAInfo = "Angular 2 not installed.";
                AureliaNAInfo = "Aurelia not installed.";
                ASPNETCoreNAInfo = "ASP.NET Core not installed.";
                ElectronNAInfo = "Electron not installed.";
                PredictiveAnalyticsNAInfo = "PredictiveAnalytics not installed.";
                IonicNAInfo = "Ionic not installed.";
                PHPNAInfo = "PHP not installed.";
                #endregion

                #region Getting Started
                // Image paths start with a backslash and are meant to be appended to a base folder
                // by plain concatenation. Path.Combine treats a rooted second argument as absolute
                // and would drop the base folder.
                WebImageName = @"\Images\WebForms.jpg";
                MVCImageName = @"\Images\MVC.jpg";
                WFImageName = @"\Images\WF.jpg";
                WPFImageName = @"\Images\WPF.jpg";
                SilverlightImageName = @"\Images\SL.jpg";
                WPImageName = @"\Images\WP.jpg";
                WinRTImageName = @"\Images\WinRT.jpg";
                JavaScriptImageName = @"\Images\JS.jpg";
                LightSwitchImageName = @"\Images\LightSwitch.jpg";
                // EJMVC reuses the MVC image file and EJWEB, on the next line, the Web Forms one,
                // so each pair shows the same picture.
                EJMVCImageName = @"\Images\MVC.jpg";
                EJWEBImageName = @"\Images\WebForms.jpg";
                // A png, while the others in this run are jpg, so a change of image format has to
                // be made per entry.
                UniversalImageName = @"\Images\Universal.png";
                AndroidImageName = @"\Images\Android.jpg";
                // Android and Xamarin set their installed and not-installed images side by side
                // here, while the other platforms get their NA images in a separate run below.
                AndroidNAImageName = @"\Images\AndroidNotInstalled.jpg";
                XamarinImageName = @"\Images\Xamarin.jpg";
                XamarinNAImageName = @"\Images\XamarinNotInstalled.jpg";
                UWPImageName = @"\Images\UniversalWindows.jpg";


                // Not-installed images; each file name mirrors the installed one with NotInstalled
                // added, so WF.jpg pairs with WFNotInstalled.jpg.
                WebNAImageName = @"\Images\WebFormsNotInstalled.jpg";
                MVCNAImageName = @"\Images\MVCNotInstalled.jpg";
                WFNAImageName = @"\Images\WFNotInstalled.jpg";
                WPFNAImageName = @"\Images\WPFNotInstalled.jpg";
                SilverlightNAImageName = @"\Images\SLNotInstalled.jpg";
                WPNAImageName = @"\Images\WPNotInstalled.jpg";
                WinRTNAImageName = @"\Images\WinRTNotInstalled.jpg";
                JavaScriptNAImageName = @"\Images\JSNotInstalled.jpg";
                LightSwitchNAImageName = @"\Images\LightSwitchNotInstalled.jpg";
                EJMVCNAImageName = @"\Images\MVCNotInstalled.jpg";
                EJWEBNAImageName = @"\Images\WebFormsNotInstalled.jpg";
                UniversalNAImageName = @"\Images\UniversalNotInstalled.jpg";
                UWPNAImageName = @"\Images\UniversalWindowsNotInstalled.jpg";
                // Two non-platform images, both png.
                AddonsImageName = @"\Images\Addons.png";
                UtilToolBxImageName = @"\Images\ToolBoxConfig.png";
                AngularJSImageName = @"\Images\AngularJS.jpg";
                ReactJSImageName = @"\Images\ReactJS.jpg";
                Ionic2ImageName = @"\Images\Ionic2.jpg";
                TypeScriptImageName = @"\Images\TypeScript.jpg";
                Angular_2ImageName = @"\Images\Angular2.jpg";
                PHPImageName = @"\Images\PHP.jpg";
                AureliaImageName = @"\Images\Aurelia.jpg";
                // ASP.NET Core reuses the MVC image here and the MVC not-installed image further
                // down.
                ASPNETCoreImageName = @"\Images\MVC.jpg";
                ElectronImageName = @"\Images\Electron.jpg";
                // This reuses the JavaScript image, so it must stay after JavaScriptImageName is
                // assigned. Placed earlier, it would copy string.Empty.
                PredictiveAnalyticsImageName = JavaScriptImageName;
                Ionic1ImageName = @"\Images\Ionic.jpg";

                // Not-installed images for the later platforms, following the same NotInstalled
                // file naming.
                AngularJSNAImageName = @"\Images\AngularJSNotInstalled.jpg";
                ReactJSNAImageName = @"\Images\ReactJSNotInstalled.jpg";
                TypeScriptNAImageName = @"\Images\TypeScriptNotInstalled.jpg";
                Angular_2NAImageName = @"\Images\Angular2NotInstalled.jpg";
                PHPNAImageName = @"\Images\PHPNotInstalled.jpg";
                AureliaNAImageName = @"\Images\AureliaNotInstalled.jpg";
                ASPNETCoreNAImageName = @"\Images\MVCNotInstalled.jpg";
                ElectronNAImageName = @"\Images\ElectronNotInstalled.jpg";
                // This reuses the JavaScript "not installed" image, so it must stay after
                // JavaScriptNAImageName is assigned.
                PredictiveAnalyticsNAImageName = JavaScriptNAImageName;
                IonicNAImageName = @"\Images\IonicNotInstalled.jpg";
                // This is an ARGB hex colour string: alpha first, then red, green and blue.
                PlatformFG = "#FF90AC3D";

                #endregion

                #region Sample Location

                // Sample launchers are found under the studio install folder, while the solution
                // files below come from the samples folder.
                WebSampleBrowser = Path.Combine(studioPath, @"Infrastructure\StartSampleBrowser\ASPNET (Classic)\StartSampleBrowserASPClassic.exe");
                // EJWEB and Web use different launchers: ASPNET\StartSampleBrowserASP.exe here
                // against the ASPNET (Classic) one above. MVC, below, follows the same Classic
                // split.
                EJWEBSampleBrowser = Path.Combine(studioPath, @"Infrastructure\StartSampleBrowser\ASPNET\StartSampleBrowserASP.exe");
                MVCSampleBrowser = Path.Combine(studioPath, @"Infrastructure\StartSampleBrowser\ASPNET MVC (Classic)\StartSampleBrowserMVCClassic.exe");
                // The Windows Forms launcher sits one level deeper than the others, inside a 2.0
                // folder.
                WFSampleBrowser = Path.Combine(studioPath, @"Infrastructure\StartSampleBrowser\Windows Forms\2.0\StartSampleBrowserWindows.exe");
                WPFSampleBrowser = Path.Combine(studioPath, @"Infrastructure\StartSampleBrowser\WPF\StartSampleBrowserWPF.exe");
                SilverlightSampleBrowser = Path.Combine(studioPath, @"Infrastructure\StartSampleBrowser\Silverlight\StartSampleBrowserSilverlight.exe");

                // These are Visual Studio solution files, not executables, so opening them depends
                // on the file association on the machine.
                WP8SampleBrowser = Path.Combine(samplesPath, @"Windows Phone\WP8\SampleBrowser\SampleBrowser.sln");
                // The Windows Phone 8.1 Silverlight target is a _2013 solution, while the WP8 one
                // above has no year suffix.
                WP81SLSampleBrowser = Path.Combine(samplesPath, @"Windows Phone\Silverlight\SampleBrowser\SampleBrowser_2013.sln");
                // Not a sample: the WPF Theme Studio executable in studioPath's Utilities folder.
                WPFThemeStudioOnDisk = Path.Combine(studioPath, @"Utilities\Theme Studio\WPF\WPFThemeStudio.exe");
                WP81WinRTSampleBrowser = Path.Combine(samplesPath, @"Windows Phone\WinRT\SampleBrowser\SampleBrowser\SampleBrowser_2013.sln");
                // UWP gets the 2015 solution with no OS or Visual Studio check, unlike Universal
                // below.
                UWPSampleBrowser = Path.Combine(samplesPath, @"UWP\SampleBrowser\SampleBrowser\SampleBrowser_2015.sln");
                // The ASP.NET Core solution sits in the same folder that ASPNETCoreLocateOnDisk is
                // set to later.
                ASPNETCOREWebSampleBrowser = Path.Combine(samplesPath, @"ASP.NET Core\Web\samplebrowser\samplebrowser.sln");
                // Aurelia, Ionic 1, Ionic 2 and Electron all get the same JavaScript launcher;
                // with a root R each holds
                // R\Infrastructure\StartSampleBrowser\JavaScript\StartSampleBrowserJS.exe.
                JSAureliaSampleBrowser = Path.Combine(studioPath, @"Infrastructure\StartSampleBrowser\JavaScript\StartSampleBrowserJS.exe");
                JSIonic1SampleBrowser = Path.Combine(studioPath, @"Infrastructure\StartSampleBrowser\JavaScript\StartSampleBrowserJS.exe");
                JSIonic2SampleBrowser = Path.Combine(studioPath, @"Infrastructure\StartSampleBrowser\JavaScript\StartSampleBrowserJS.exe");
                JSElectronSampleBrowser = Path.Combine(studioPath, @"Infrastructure\StartSampleBrowser\JavaScript\StartSampleBrowserJS.exe");
                // This points at a folder, not a launcher or a solution.
                PHPSampleBrowser = Path.Combine(samplesPath, @"PHP\SampleBrowser");

                // The OS probes have their own try, so a failure there only affects the two flags
                // and the outer pass goes on, with WinRT and Universal falling back to their
                // non-8.1 and 2013 solutions. Type.GetType with just a name returns null when the
                // type cannot be resolved, so missing WinRT metadata normally gives false without
                // reaching the catch.
                try
                {
                    // To check for Windows 8.1 or greater
                    isWin81OrGreater = Type.GetType("Windows.UI.Xaml.Controls.Flyout, Windows.UI.Xaml, ContentType=WindowsRuntime") != null;

                    // To check for Windows10
                    string osVersion = Environment.OSVersion.ToString();
                    // This is a plain substring test on the whole OS version text. For example,
                    // "Microsoft Windows NT 10.0.14393.0" gives true, and so does any other
                    // version text containing "10", such as one in the build number.
                    isWin10Version = osVersion.Contains("10");
                }
                catch (Exception)
                {
                    // Only the 8.1 flag is reset here. If the probe above throws, isWin10Version
                    // is never assigned and keeps its default of false.
                    isWin81OrGreater = false;
                }
                if (isWin81OrGreater)
                {
                    // Windows 8.1 or later opens the 2013 solution. Otherwise, or when the probe
                    // failed, the older SampleBrowser.sln is used.
                    WinRTSampleBrowser = Path.Combine(samplesPath, @"WinRT\SampleBrowser\SampleBrowser\SampleBrowser_2013.sln");
                }
                else
                {
                    WinRTSampleBrowser = Path.Combine(samplesPath, @"WinRT\SampleBrowser\SampleBrowser\SampleBrowser.sln");
                }

                if (EssentialStudio.IsPlatformInstalled(PlatformsName.JavaScriptOld) && !EssentialStudio.IsPlatformInstalled(PlatformsName.LightSwitchJsOld))//only js installed
                {
                    JavaScriptSampleBrowser = Path.Combine(studioPath, @"Infrastructure\StartSampleBrowser\JavaScript\StartSampleBrowserJS.exe");
                }
                else
                {
                    JavaScriptSampleBrowser = Path.Combine(studioPath, @"Infrastructure\StartSampleBrowser\JavaScript\StartSampleBrowserJS.exe");
                }

                // EJMVC launcher in the ASPNET MVC folder, distinct from the Classic MVC launcher
                // above.
                EJMVCSampleBrowser = Path.Combine(studioPath, @"Infrastructure\StartSampleBrowser\ASPNET MVC\StartSampleBrowserMVC.exe");

                // If VS 2015 is installed and the OS version is 10
                if ((isWin10Version && IDE.IsVS2015Installed))
                {
                    // Trace: with an OS text containing 10 and Visual Studio 2015 installed, this
                    // 2015 solution is used; with the same OS but no Visual Studio 2015, or Visual
                    // Studio 2015 on an OS text without 10, the 2013 solution below is used.
                    UniversalSampleBrowser = Path.Combine(samplesPath, @"Universal\SampleBrowser\SampleBrowser\SampleBrowser_2015.sln");
                }
                else
                {
                    UniversalSampleBrowser = Path.Combine(samplesPath, @"Universal\SampleBrowser\SampleBrowser\SampleBrowser_2013.sln");
                }

                // When no LightSwitch samples path comes from the registry, both LightSwitch
                // sample browser fields stay string.Empty.
                if (!string.IsNullOrEmpty(lsSamplePath))
                {
                    // Holds the LightSwitch folder itself, not a launcher. Trace for the solution:
                    // with Visual Studio 2013 but not 2015 installed and a folder F, the result is
                    // F\HTML\2013\SampleBrowser.sln.
                    LightSwitchSampleBrowser = lsSamplePath;
                    // The newest installed Visual Studio wins: 2015, then 2013. If neither is
                    // found, the 2012 solution is used.
                    if (IDE.IsVS2015Installed)
                        EJLightSwitchSampleBrowser = Path.Combine(lsSamplePath, @"HTML\2015\SampleBrowser.sln");
                    else
                        if (IDE.IsVS2013Installed)
                            EJLightSwitchSampleBrowser = Path.Combine(lsSamplePath, @"HTML\2013\SampleBrowser.sln");
                        else
                            EJLightSwitchSampleBrowser = Path.Combine(lsSamplePath, @"HTML\2012\SampleBrowser.sln");
                }

                #endregion

                #region Content

                // Literal blurbs with no install check, so a platform's text is set whether or not
                // that platform is installed.
                WebFeature1 = "Enterprise-class toolkit for developing stunning ASP.NET applications";
                MVCFeature1 = "Enterprise-class toolkit for developing stunning ASP.NET MVC applications";
                WFFeature1 = "Enterprise-class toolkit for developing stunning Windows forms applications";
                WPFFeature1 = "Enterprise-class toolkit for developing stunning WPF applications";
                SilverlightFeature1 = "Enterprise-class toolkit for developing stunning Silverlight applications";
                WPFeature1 = "Enterprise-class toolkit for Windows Phone applications";
                WinRTFeature1 = "Enterprise class toolkit for developing stunning Windows Store applications";
                JavaScriptFeature1 = "The first JavaScript control framework designed for line-of-business (LOB) applications";
                LightSwitchFeature1 = "Enterprise-class control extensions for LightSwitch applications";
                EJMVCFeature1 = "Enterprise-class toolkit for developing stunning ASP.NET MVC applications";
                EJWEBFeature1 = "Enterprise-class toolkit for ASP.NET development, now powered by Essential JavaScript";
                UniversalFeature = "Enterprise-class toolkit for developing Windows store Universal applications";
                AndroidFeature1 = "Enterprise-class toolkit for developing stunning iOS Android";
                UWPFeature1 = "Enterprise class toolkit for developing stunning Universal Windows Platform applications";
                XamarinFeature = "Enterprise-class toolkit for developing stunning Xamarin platform applications";

                Angular2Feature1 = "Enterprise-class toolkit for developing stunning Angular 2 applications";
                Ionic2Feature1 = "Enterprise-class toolkit for building mobile applications using the Ionic 2 framework";
                PHPFeature1 = "Enterprise-class toolkit for developing stunning PHP applications";
                ReactJSFeature1 = "Enterprise-class toolkit for developing stunning ReactJS applications";
                AureliaFeature1 = "Enterprise-class toolkit for developing stunning web, mobile and desktop applications using the Aurelia framework";
                ASPNETCoreFeature1 = "Enterprise-class toolkit for developing stunning ASP.NET Core applications";
                AngularJSFeature1 = "Enterprise-class toolkit for developing stunning AngularJS applications";
                TypeScriptFeature1 = "Complete set of Typescript definitions to help using Essential JS components within TypeScript applications";
                ElectronFeature1 = "Enterprise-class toolkit for building cross platform desktop applications using the  Electron framework";
                Ionic1Feature1 = "Enterprise-class toolkit for building mobile applications using the Ionic framework";

                AddonsContent1 = "Composite UI Application Block (CAB) is an architectural framework that provides a flexible and independent approach for developing Windows Forms applications.";
                AddonsContent2 = "Get a jump start on your automated testing. Syncfusion Essential QTP Add-on is a collection of custom server libraries helpful for testing the Syncfusion UI controls using HP QuickTest Professional.";
                // The \n splits the text into two lines: a general sentence about the setup, then
                // the MVC Sample Creator line.
                ExtensionContent = "This setup installs functionalities that are not available in the main Essential Studio installation.\nSample Creator utility for the Syncfusion Essential ASP.NET MVC and ASP.NET MVC (Classic) controls.";
                EjwebExtensionContent = "Sample Creator utility for the Syncfusion Essential ASP.NET web forms controls.";
                AddonsReportingContent1 = "The XlsIO Code Generator is an add-on that allows you to load any Excel file and generate the XlsIO code needed to generate a similar file.";
                AddonReportDesignerContent1 = "Report Designer utility allows creating RDL reports with visual elements so that you can visually build reports against the Database server (SQL Server 2008/2008R2).";
                AddonsBIContent1 = "The Report Builder utility provides a RAD (rapid application development) environment so you can visually build reports against multidimensional data stored in SSAS databases, or any kind of XMLA provider.";
                AddonsBIContent2 = "The Configure Sample Data Source utility allows you to connect to a SSAS database or an offline cube in order to access the multidimensional data contained.";


                // Utility blurbs whose subjects match the names and locations set later, for
                // example UtilBuildMgnContent1 with BuildManagerName and BuildManagerLocation.
                UtilToolBxFeature1 = "The Syncfusion Toolbox installer adds the Syncfusion controls to the Visual Studio toolbox so that you can reconfigure the VS toolbox from the Syncfusion Dashboard. This utility is currently shipped as a Windows application.";
                UtilProjMgFeature1 = "The Project Migration tool is used to migrate the project files such as csproj,vbproj,aspx,ascx,master and config files to the given Syncfusion EssentialStudio version.";
                UtilAssMgnContent1 = "The Assembly Manager utility installs the Syncfusion Essential Studio assemblies in the GAC and in the Assemblies folder if you have Visual Studio installed on the development machine.";
                UtilAssMgnContent3 = "Use Multi-Target Manager to resolve assembly version conflict between two different frameworks of the Syncfusion Essential Studio assemblies.";
                UtilBuildMgnContent1 = "Build Manager allows you to build or debug assemblies using the source installed in Essential Studio’s installed location.";
                UtilSourceCodeContent1 = "The setup will install the source code in the installed location.";

                // Documentation and licence blurbs; the two licence texts share their subjects
                // with LicenseManagerLocation and LicenseAgreementLocation set under Other
                // Locations.
                UtilDocFeature1 = "Syncfusion has provided comprehensive online documentation to help you better understand the Syncfusion products.";
                UtilDocFeature2 = "Documentation pertaining to our products can be installed with your copy of Syncfusion’s local resources. Explore the three categories of documentation to have a better idea of our products.";
                LicenseMgnFeature1 = "License Manager helps you to manage the license key information such as the validity of the Syncfusion license key used on your system.";
                LicenseAgreementFeature1 = "The license agreement gives you information on the terms and conditions you will need to be aware of, and agree to, when you are ready to use our products.";
                #endregion

                #region Samples Links
                // Fixed web links with no version number in them, unlike the documentation and
                // download links further down.
                WebOnlineSamples = "http://asp.syncfusion.com/demos/ui/tools/";
                MVCOnlineSamples = "http://mvc.syncfusion.com/demos/ui/tools";
                // An empty literal marks a platform with no online samples; WinRT, LightSwitch,
                // Universal, UWP and Xamarin get the same below.
                WFOnlineSamples = "";
                WPFOnlineSamples = "http://silverlight.syncfusion.com/samples/WPF/Samples.html"; ;
                SilverlightOnlineSamples = "http://silverlight.syncfusion.com/demos/"; ;
                WPOnlineSamples = "http://www.windowsphone.com/en-US/apps/65021494-1c97-e011-986b-78e7d1fa76f8";
                WinRTOnlineSamples = "";
                JavaScriptOnlineSamples = "http://js.syncfusion.com/demos/web/";
                PHPOnlineSamples = "http://php.syncfusion.com/";
                LightSwitchOnlineSamples = "";
                // JSLightSwitchOnlineSamples holds the HTML client link, while
                // LightSwitchOnlineSamples above is empty.
                JSLightSwitchOnlineSamples = "http://js.syncfusion.com/demos/LightSwitch/HTMLClient/";
                EJMVCOnlineSamples = "http://mvc.syncfusion.com/demos/web";
                EJWEBOnlineSamples = "http://asp.syncfusion.com/demos";
                UniversalOnlineSamples = ""; ;
                AndroidOnlineSamples = "http://www.syncfusion.com/";
                UWPOnlineSamples = "";
                XamarinOnlineSamples = "";
                AngularJSOnlineSamples = "http://ngjq.syncfusion.com/";
                ReactJSOnlineSamples = "http://reactjq.syncfusion.com/";
                TypeScriptOnlineSamples = "http://tsjq.syncfusion.com/";
                Angular2OnlineSamples = "http://ng2jq.syncfusion.com/";
                Ionic1OnlineSamples = "http://ionicjq.syncfusion.com/";
                Ionic2OnlineSamples = "http://ionic2jq.syncfusion.com/";
                ASPNETCoreOnlineSamples = "http://aspnetcore.syncfusion.com/";
                AureliaOnlineSamples = "http://js.syncfusion.com/demos/aurelia ";

                #endregion

                #region Online Products
                // Product pages, fixed text with no version.
                WebOnlineProducts = "http://www.syncfusion.com/products/aspnet"; ;
                MVCOnlineProducts = "http://www.syncfusion.com/products/aspnet-mvc"; ;
                WFOnlineProducts = "http://www.syncfusion.com/products/windows-forms"; ;
                WPFOnlineProducts = "http://www.syncfusion.com/products/wpf"; ;
                SilverlightOnlineProducts = "http://www.syncfusion.com/products/silverlight"; ;
                WPOnlineProducts = "http://www.syncfusion.com/products/windows-phone";
                WinRTOnlineProducts = "http://www.syncfusion.com/products/winrt";
                JavaScriptOnlineProducts = "http://www.syncfusion.com/products/javascript";
                // EJMVC gets the same product page as MVC, and EJWEB the same one as Web.
                EJMVCOnlineProducts = "http://www.syncfusion.com/products/aspnet-mvc"; ;
                EJWEBOnlineProducts = "http://www.syncfusion.com/products/aspnet";
                UniversalOnlineProdcts = "http://www.syncfusion.com/products/universal";
                LightSwitchOnlineProducts = "http://www.syncfusion.com/products/lightswitch";
                UWPOnlineProducts = "http://www.syncfusion.com/products/uwp";
                XamarinOnlineProducts = "http://www.syncfusion.com/products/xamarin";
                AndroidOnlineProducts = "http://www.syncfusion.com/products/android";
                PHPOnlineProducts = "http://www.syncfusion.com/products/php";
                ASPNETCoreOnlineProducts = "http://www.syncfusion.com/products/aspnetcore";
                #endregion

                #region Download Trail
                // Trial download links, fixed text; pairs such as Web/EJWEB and MVC/EJMVC share a
                // link.
                WebDownloadTrial = "http://www.syncfusion.com/downloads/aspnet"; ;
                MVCDownloadTrial = "http://www.syncfusion.com/downloads/aspnetmvc"; ;
                WFDownloadTrial = "http://www.syncfusion.com/downloads/windowsforms"; ;
                WPFDownloadTrial = "http://www.syncfusion.com/downloads/wpf"; ;
                SilverlightDownloadTrial = "http://www.syncfusion.com/downloads/silverlight"; ;
                WPDownloadTrial = "http://www.syncfusion.com/downloads/windowsphone"; ;
                WinRTDownloadTrial = "http://www.syncfusion.com/downloads/winrt"; ;
                JavaScriptTDownloadTrial = "http://www.syncfusion.com/downloads/javascript"; ;
                LightSwitchDownloadTrial = "http://www.syncfusion.com/downloads/lightswitch"; ;
                EJMVCDownloadTrial = "http://www.syncfusion.com/downloads/aspnetmvc"; ;
                EJWEBDownloadTrial = "http://www.syncfusion.com/downloads/aspnet";
                UniversalDownloadTrail = "http://www.syncfusion.com/downloads/universal"; ;
                UWPDownloadTrail = "http://www.syncfusion.com/downloads/universalwindows"; ;
                XamarinDownloadTrail = "http://www.syncfusion.com/downloads/xamarin"; ;
                AndroidDownloadTrail = "http://www.syncfusion.com/downloads/android"; ;
                PHPDownloadTrial = "http://www.syncfusion.com/downloads/php";
                ASPNETCoreDownloadTrial = "http://www.syncfusion.com/downloads/aspnetcore";
                #endregion

                #region What's New Pages
                // Fixed "what's new" links with no version.
                WebWhatsNew = "http://www.syncfusion.com/products/whatsnew/aspnet";
                MVCWhatsNew = "http://www.syncfusion.com/products/whatsnew/aspnetmvc";
                WFWhatsNew = "http://www.syncfusion.com/products/whatsnew/windows-forms";
                WPFWhatsNew = "http://www.syncfusion.com/products/whatsnew/wpf";
                SilverlightWhatsNew = "http://www.syncfusion.com/products/whatsnew/silverlight";
                WPWhatsNew = "http://www.syncfusion.com/products/whatsnew/windows-phone";
                WinRTWhatsNew = "http://www.syncfusion.com/products/whatsnew/winrt";
                JavaScriptWhatsNew = "http://www.syncfusion.com/products/whatsnew/javascript";
                // LightSwitch stops at the general page, with no platform segment.
                LightSwitchWhatsNew = "http://www.syncfusion.com/products/whatsnew";
                EJMVCWhatsNew = "http://www.syncfusion.com/products/whatsnew/aspnetmvc";
                EJWEBWhatsNew = "http://www.syncfusion.com/products/whatsnew/aspnet";
                UniversalWhatsNew = "http://www.syncfusion.com/products/whatsnew/universal";
                AndroidWhatsNew = "http://www.syncfusion.com/products/whatsnew/android";
                UWPWhatsNew = "http://www.syncfusion.com/products/whatsnew/universalwindows";
                XamarinWhatsNew = "http://www.syncfusion.com/products/whatsnew/xamarin";
                PHPWhatsNew = "http://www.syncfusion.com/products/whatsnew/php";
                ASPNETCoreWhatsNew = "http://www.syncfusion.com/products/whatsnew/aspnetcore";

                #endregion

                #region Sample Location on disk
                // Each entry is the per-platform sample folder under samplesPath. Nothing checks
                // whether the folder exists.
                WebLocateOnDisk = Path.Combine(samplesPath, "Web (Classic)");
                // The folder names differ from the titles: Web (Classic) for the Classic ASP.NET
                // platform, Windows for Windows Forms, and MVC and Web for EJMVC and EJWEB.
                MVCLocateOnDisk = Path.Combine(samplesPath, "MVC (Classic)");
                WFLocateOnDisk = Path.Combine(samplesPath, "Windows");
                WPFLocateOnDisk = Path.Combine(samplesPath, "WPF");
                SilverlightLocateOnDisk = Path.Combine(samplesPath, "Silverlight");
                WPLocateOnDisk = Path.Combine(samplesPath, "Windows Phone");
                WinRTLocateOnDisk = Path.Combine(samplesPath, "WinRT");
                JavaScriptLocateOnDisk = Path.Combine(samplesPath, "JavaScript");
                // This is taken straight from the registry lookup and can be null or string.Empty.
                LightSwitchLocateOnDisk = lsSamplePath;
                EJMVCLocateOnDisk = Path.Combine(samplesPath, "MVC");
                EJWEBLocateOnDisk = Path.Combine(samplesPath, "Web");
                UniversalLocateOnDisk = Path.Combine(samplesPath, "Universal");
                AndroidLocateOnDisk = Path.Combine(samplesPath, "Android");
                UWPLocateOnDisk = Path.Combine(samplesPath, "UWP");
                XamarinLocateOnDisk = Path.Combine(samplesPath, "Xamarin");
                PHPLocateOnDisk = Path.Combine(samplesPath, "PHP");
                // Framework apps live in subfolders of the JavaScript samples folder whose names
                // contain spaces; with a root R, AngularJS gives R\JavaScript\ng1 app.
                AngularJSLocateOnDisk = Path.Combine(samplesPath, @"JavaScript\ng1 app");
                ReactJSLocateOnDisk = Path.Combine(samplesPath, @"JavaScript\reactjs app");
                TypeScriptLocateOnDisk = Path.Combine(samplesPath, @"JavaScript\typescript app");
                Angular_2LocateOnDisk = Path.Combine(samplesPath, @"JavaScript\ng2 app");
                AureliaLocateOnDisk = Path.Combine(samplesPath, @"JavaScript\aurelia app");
                // The same folder that holds the ASPNETCOREWebSampleBrowser solution.
                ASPNETCoreLocateOnDisk = Path.Combine(samplesPath, @"ASP.NET Core\Web\samplebrowser");
                ElectronLocateOnDisk = Path.Combine(samplesPath, @"JavaScript\electron app");
                // This is always empty, so no local folder is offered for this platform.
                PredictiveAnalyticsLocateOnDisk = string.Empty;
                // Ionic 1 and Ionic 2 each get their own app folder.
                Ionic1LocateOnDisk = Path.Combine(samplesPath, @"JavaScript\ionic1 app");
                Ionic2LocateOnDisk = Path.Combine(samplesPath, @"JavaScript\ionic2 app");
                #endregion

                #region Source code location

                // Several platforms share a source folder; for example, MVC and EJMVC both use
                // "MVC".
                WebLocateSource = Path.Combine(studioPath, "Web");
                MVCLocateSource = Path.Combine(studioPath, "MVC");
                WFLocateSource = Path.Combine(studioPath, "Windows");
                WPFLocateSource = Path.Combine(studioPath, "WPF");
                SilverlightLocateSource = Path.Combine(studioPath, "Silverlight");
                WPLocateSource = Path.Combine(studioPath, "Windows Phone");
                WinRTLocateSource = Path.Combine(studioPath, "WinRT");
                EJMVCLocateSource = Path.Combine(studioPath, "MVC");
                // Web and EJWEB also share one source folder, Web.
                EJWEBLocateSource = Path.Combine(studioPath, "Web");
                AndroidLocateSource = Path.Combine(studioPath, "Android");
                // UWP's source folder is Universal Windows, while its samples folder is UWP and
                // Universal has its own Universal source folder.
                UWPLocateSource = Path.Combine(studioPath, "Universal Windows");
                // A single JavaScript source folder; no JavaScript-framework platform has its own
                // entry.
                JSLocateSource = Path.Combine(studioPath, "JavaScript");
                UniversalLocateSource = Path.Combine(studioPath, "Universal");
                PHPLocateSource = Path.Combine(studioPath, "PHP");

                #endregion

                #region Documentation Locations

                // The version number is read again here and is also read for each web link below
                // that embeds it.
                string version = EssentialStudio.CurrentVersion.VersionNumber;
                string[] versionParts = version.Split('.');
                string majorMinor = string.Empty;
                // The loop joins the first two dot-separated parts with no separator, so a version
                // a.b.c gives ab. A version with no dot has one part, so index 1 throws
                // IndexOutOfRangeException, which ends the pass here and leaves every field
                // assigned after this point empty.
                for (int i = 0; i < 2; i++)
                {
                    majorMinor += versionParts[i];
                }
                // Documentation roots are fixed web links without a version.
                OnlineDocumentLocation = "http://help.syncfusion.com";
                // Despite the Local prefix, a web link rather than a disk path.
                LocalDocumentLocation = "http://help.syncfusion.com/lightswitch";
                UserGuideLocation = "http://help.syncfusion.com/";
                OnlineClassReferenceLocation = "http://help.syncfusion.com/cr/windowsforms";
                // The offline class reference launchers are paths under the studio install, not
                // web links.
                VS2008VS2005LocalSetupLocation = Path.Combine(studioPath, @"Utilities\StartDexplore\startdexploreCR1.exe");
                VS2010VS2012VS2013ClassReferenceLocation = Path.Combine(studioPath, @"Utilities\StartDexplore\startdexploreCR2.exe");
                // The raw version number follows a literal v in the path, so a version a.b.c gives
                // the segment va.b.c; nothing else is changed.
                OfflinePdfUGLocation = @"http://files2.syncfusion.com/Installs/v" + EssentialStudio.CurrentVersion.VersionNumber + @"/essentialstudiopdf.zip";
                // MVC Classic creator path; the EJMVC and EJWEB entries below both point into the
                // ASP.NET MVC folder instead.
                MVCProjectCreatorLocateOnDisk = Path.Combine(studioPath, @"Utilities\Sample Creator\ASP.NET MVC Classic\SampleCreator.exe");
                // Redirect link built by concatenation; the version goes into the version
                // parameter without encoding, exactly as the install library reports it.
                MVCProjectCreatorLocationUrl = "http://www.syncfusion.com/downloads/redirect?version=" + EssentialStudio.CurrentVersion.VersionNumber + "&source=cache&file=syncfusionwebsamplecreator";
                EJMVCProjectCreatorLocateOnDisk = Path.Combine(studioPath, @"Utilities\Sample Creator\ASP.NET MVC\SampleCreator.exe");
                EJWEBProjectCreatorLocateOnDisk = Path.Combine(studioPath, @"Utilities\Sample Creator\ASP.NET MVC\SampleCreator.exe");
                EJMVCProjectCreatorLocationUrl = "http://www.syncfusion.com/downloads/redirect?version=" + EssentialStudio.CurrentVersion.VersionNumber + "&source=cache&file=syncfusionwebsamplecreator";
                EJWEBProjectCreatorLocationUrl = "http://www.syncfusion.com/downloads/redirect?version=" + EssentialStudio.CurrentVersion.VersionNumber + "&source=cache&file=syncfusionwebsamplecreator";
                // Same redirect form as the creator links, with a different file parameter.
                WPFThemeStudioLocationUrl = "http://www.syncfusion.com/downloads/redirect?version=" + EssentialStudio.CurrentVersion.VersionNumber + "&source=cache&file=syncfusionwpfthemestudio";
                // ReadMeLocation and ReleaseNotesLocation end with a slash, so a bare file name
                // from the release-note fields can be appended directly, for example
                // ReadMeLocation followed by WPF.html.
                ReadMeLocation = "http://files2.syncfusion.com/Installs/v" + EssentialStudio.CurrentVersion.VersionNumber + "/ReadMe/";
                ReleaseNotesLocation = "http://files2.syncfusion.com/Installs/v" + EssentialStudio.CurrentVersion.VersionNumber + "/ReleaseNotes/";
                helpLocation = "http://help.syncfusion.com/";
                // A web page, not a folder, despite the Location suffix shared with the disk paths
                // around it.
                SourceCodeLocation = "http://www.syncfusion.com/support/directtrac/myproducts";

                #endregion

                #region Release Notes Location

                // These are bare file names with no folder part. They only form a full address
                // once joined to ReadMeLocation or ReleaseNotesLocation.
                WebReadMe_ReleaseNotesLink = "ASPClassic.html";
                MVCReadMe_ReleaseNotesLink = "ASPMVCClassic.html";
                WFReadMe_ReleaseNotesLink = "WindowsForms.html";
                WPFReadMe_ReleaseNotesLink = "WPF.html";
                SilverlightReadMe_ReleaseNotesLink = "Silverlight.html";
                // Windows Phone uses different file names for its read me and its release notes.
                WPReadMeLink = "WindowsPhone.html";
                WPReleaseNotesLink = "WindowsPhoneSL.html";
                WinRTReadMe_ReleaseNotesLink = "WinRT.html";
                JavaScriptReadMe_ReleaseNotesLink = "JavaScript.html";
                // LightSwitch has Silverlight-client and HTML-client pages; the JS-prefixed field
                // takes the HTML one.
                LightSwitchReadMe_ReleaseNotesLink = "LightSwitchSL.html";
                JSLightSwitchReadMe_ReleaseNotesLink = "LightSwitchHTML.html";
                EJMVCReadMe_ReleaseNotesLink = "ASPMVC.html";
                EJWEBReadMe_ReleaseNotesLink = "ASP.html";
                UniversalReadMe_ReleaseNotesLink = "Universal.html";
                AndroidReadMe_ReleaseNotesLink = "Android.html";
                UWPReadMe_ReleaseNotesLink = "UniversalWindows.html";
                XamarinReadMe_ReleaseNotesLink = "Xamarin_Forms.html";
                PHPReadMe_ReleaseNotesLink = "PHP.html";
                ASPNETCoreReadMe_ReleaseNotesLink = "ASPNETCORE.html";
                AngularJSReadMe_ReleaseNotesLink = "Angular-1.html";
                Angular2ReadMe_ReleaseNotesLink = "Angular-2.html";
                AureliaReadMe_ReleaseNotesLink = "Aurelia.html";
                ReactJSReadMe_ReleaseNotesLink = "ReactJS.html";
                TypeScriptReadMe_ReleaseNotesLink = "TypeScript.html";
                IonicReadMe_ReleaseNotesLink = "Ionic.html";
                ElectronReadMe_ReleaseNotesLink = "Electron.html";

                // These are relative segments with no leading or trailing slash, so any base they
                // are joined to must supply the separator.
                aspnetmvcLink = @"aspnetmvc/release-notes";
                // Some segments are nested: android/release-notes/windows here, and the wp8 and
                // xamarin entries below add a client segment after release-notes.
                androidwindowsLink = @"android/release-notes/windows";
                aspnetLink = @"aspnet/release-notes";
                aspnetclassicLink = @"aspnet-classic/release-notes";
                winrtLink = @"winrt/release-notes";
                aspnetmvcclassicLink = @"aspnetmvc-classic/release-notes";
                commonLink = @"common/release-notes";
                fileformatsLink = @"file-formats/release-notes";
                iosLink = @"ios/release-notes";
                jsLink = @"js/release-notes";
                mobilejsLink = @"mobilejs/release-notes";
                lightswitchhtmlLink = @"lightswitch/html-client/release-notes";
                lightswitchsilverlightLink = @"lightswitch/silverlight-client/release-notes";
                predictiveanalyticsLink = @"predictive-analytics/release-notes";
                silverlightLink = @"silverlight/release-notes";
                uwpLink = @"uwp/release-notes";
                universalLink = @"universal/release-notes";
                windowsformsLink = @"windowsforms/release-notes";
                wpsilverlightLink = @"wp8/release-notes/wp-silverlight";
                wpwinrtLink = @"wp8/release-notes/wp-winrt";
                wpfLink = @"wpf/release-notes";
                xamariniosLink = @"xamarin/release-notes/xamarin-ios";
                xamarinandroidLink = @"xamarin/release-notes/xamarin-android";
                xamarinformsLink = @"xamarin/release-notes/xamarin-forms";
                PHPLink = @"php/release-notes";
                aspnetcoreLink = @"aspnet-core/release-notes";
                AngularJSLink = @"angular-1/release-notes";
                Angular2Link = @"angular-2/release-notes";
                AureliaLink = @"aurelia/release-notes";
                ReactJSLink = @"reactjs/release-notes";
                TypeScriptLink = @"typescript/release-notes";
                IonicLink = @"ionic/release-notes";
                ElectronLink = @"electron/release-notes";

                // Unlike the relative segments above, this starts with a slash, so it can be
                // appended to a base that has no trailing separator; a version a.b gives /va.b.
                versionLink = @"/v" + EssentialStudio.CurrentVersion.VersionNumber;

                #endregion

                #region Other Locations

                // The download redirect links differ only in the file parameter and all carry the
                // current version number.
                CABLocation = "http://www.syncfusion.com/downloads/redirect?version=" + EssentialStudio.CurrentVersion.VersionNumber + "&source=cache&file=essentialcabaddonsetup";
                // QTP download link; only the file parameter differs from CAB.
                QTPLocation = "http://www.syncfusion.com/downloads/redirect?version=" + EssentialStudio.CurrentVersion.VersionNumber + "&source=cache&file=essentialqtpaddonsetup";
                // Same text as the three project-creator download links set earlier.
                ExtensionLocation = "http://www.syncfusion.com/downloads/redirect?version=" + EssentialStudio.CurrentVersion.VersionNumber + "&source=cache&file=syncfusionwebsamplecreator";
                // Utility executables joined onto studioPath; nothing here checks that they exist.
                AssemblyManagerLocation = Path.Combine(studioPath, @"Utilities\Assembly Manager\assemblymanagerwindows.exe");
                BuildManagerLocation = Path.Combine(studioPath, @"Utilities\Build Manager\buildmanagerwindows.exe");
                MultiTargetManagerLocation = Path.Combine(studioPath, @"Utilities\MultiTargetManager\MultiTargetManagerWindows.exe");
                // License Manager and License Agreement live under Infrastructure rather than
                // Utilities.
                LicenseManagerLocation = Path.Combine(studioPath, @"Infrastructure\License Manager\LicenseManager.exe");
                // A pdf document, not an executable.
                LicenseAgreementLocation = Path.Combine(studioPath, @"Infrastructure\License Agreement\syncfusion_license.pdf");
                InstallToolBoxLocation = Path.Combine(studioPath, @"Utilities\ToolBoxInstallers\ToolboxInstallerWindows.exe");
                ProjectMigrationLocation = Path.Combine(studioPath, @"Utilities\Project Migration\ProjectMigrationWindows.exe");
                ReportDesignerLocation = Path.Combine(studioPath, @"Utilities\Report Designer\ReportDesignerUtility.exe");
                ReportBuilderLocation = Path.Combine(studioPath, @"Utilities\Report Builder\Report Builder.exe");
                XlsIOCodeGeneratorLocation = Path.Combine(studioPath, @"Utilities\XlsIO Code Generator\XlsIO Code Generator.exe");
                // Last path join in the pass; after this only literal captions and tooltips
                // remain, and they cannot throw.
                ConfigDataSourceLocation = Path.Combine(studioPath, @"Utilities\OLAPSampleDatasource\OLAPSamplesDatasourceUtility.exe");
                #endregion

                #region String Variables

                // Captions, fixed text.
                LocalSamples = "Run Locally Installed Samples";
                WP8LocalSamples = "Run Locally Installed Windows Phone 8 Samples";
                WP81SLLocalSamples = "Run Locally Installed Windows Phone 8.1 Silverlight Samples";
                WPFThemeStudio = "Run WPF Theme Studio application";
                WP81WinRTLocalSamples = "Run Locally Installed Windows Phone 8.1 Samples";
                MobileJSLocalSamples = "Run Locally Installed JavaScript Mobile Samples";
                // Its text, like that of LocalEJMVCWebSamplesTooltip, names ASP.NET Core samples.
                EJMVCWebSamples = "Run Locally Installed ASP.NET Core Samples";
                // Aurelia, Ionic and Electron captions held in the Olap-, Report- and
                // Analytics-named fields.
                JSOlapLocalSamples = "Run Locally Installed JavaScript Aurelia Samples";
                JSReportSamples = "Run Locally Installed JavaScript Ionic Samples";
                JSAnalyticsSamples = "Run Locally Installed JavaScript Electron Samples";
                EJMVCWebLocalSamples = "Run Locally Installed ASP.NET MVC Web Samples";
                EJWEBLocalSamples = "Run Locally Installed ASP.NET Web Samples";
                UniversalLocalSamples = "Run Locally Installed Universal Samples";
                OnlineSamples = "Run Online Samples";
                ExploreSamples = "Explore Samples";
                MVCProjectCreatorName = "MVC Project Creator";
                EJWEBProjectCreatorName = "EJWEB project Creator";

                ExploreSource = "Explore Source";
                InstalledDocument = "Installed Documentation";
                OnlineDocument = "Online Documentation";
                LocalDocument = "Explore Document";
                UserGuide = "User Guide";
                OnlineClassReferenceName = "Class Reference";
                VS2008VS2005LocalSetupName = "VS2005/VS2008 Class Reference";
                // The caption lists VS2015 as well as the versions in the field name, as its
                // tooltip does.
                VS2010VS2012VS2013ClassReferenceName = "VS2010/VS2012/VS2013/VS2015 Class Reference";
                OfflinePDFUGName = "User Guide PDF";
                ReadMeName = "Read Me";
                ReleaseNotesname = "Release Notes";
                CABName = "CAB (Windows Forms)";
                QTPName = "QTP (Windows Forms and WPF)";
                ExtensionName = "ASP.NET MVC Sample Creator";
                // Web Forms counterpart of ExtensionName.
                EjwebExtension="ASP.NET Web Forms Sample Creator";
                AssemblyManagerName = "Assembly Manager";
                // One of two fields with captions that differ only in the case of one letter.
                sorceCodeName = "Source code";
                BuildManagerName = "Build Manager";
                SourceCodeName = "Source Code";
                MultiTargetManagerName = "Multi-Target Manager";
                LicenseManagerName = "License Manager";
                LicenseAgreementName = "License Agreement";
                LicenseEnablerName = "License Enabler";
                InstallToolBoxName = "Toolbox Installer";
                ProjectMigrationName = "Project Migration";
                ReportDesignerName = "Report Designer";
                ReportBuilderName = "Report Builder";
                XlsIOCodeGeneratorName = "XlsIO Code Generator";
                ConfigDataSourceName = "Configure Sample Data Source";
                #endregion

                #region Tooltips
                // Hover texts, fixed.
                LocalSamplesTooltip = "Click to view locally installed samples";
                // Aurelia text held in an Olap-named field; the Electron text is in the
                // Analytics-named field below.
                LocalOlapJSSamplesTooltip = "Click to view locally installed Aurelia samples";
                LocalIonic1SamplesTooltip = "Click to view locally installed Ionic 1 samples";
                LocalIonic2SamplesTooltip = "Click to view locally installed Ionic 2 samples";
                LocalAnalyticsJSSamplesTooltip = "Click to view locally installed Electron samples";
                LocalWP8SamplesTooltip = "Click to view locally installed Windows Phone 8 samples";
                LocalWP81SLSamplesTooltip = "Click to view locally installed Windows Phone 8.1 Silverlight samples";
                WPFThemeStudioTooltip = "Click to run WPF Theme Studio application";
                LocalWP81WinRTSamplesTooltip = "Click to view locally installed Windows Phone 8.1 samples";
                LocalEJMVCWebSamplesTooltip = "Click to view locally installed ASP.NET Core samples";
                LocalMobileJSSamplesTooltip = "Click to view locally installed Mobile samples";
                OnlineSamplesTooltip = "Click to view online samples";
                // The only tooltip that says its target is not installed by default and will
                // prompt for a download.
                InstalledDocumentTooltip = "Not installed by default - You will be prompted to download installation";
                OnlineDocumentTooltip = "Click to view online documentation";
                LocalDocumentTooltip = "Click to Explore Documentation";
                UserGuideTooltip = "Click to view online User Guide";
                OnlineClassReferenceTooltip = "Click to view online Class Reference";
                VS2008VS2005LocalSetupTooltip = "Click to view offline class reference for VS2005 and VS2008";
                VS2010VS2012VS2013ClassReferenceTooltip = "Click to view offline VS2010/VS2012/VS2013/VS2015 Class Reference";
                OfflinePdfUGTooltip = "Click to download the offline PDF User Guide documentation";
                ReadMeTooltip = "Click to view Read Me";
                ReleaseNotesTooltip = "Click to view Release Notes";
                CABTooltip = "Click to download Syncfusion CAB setup";
                QTPTooltip = "Click to download Syncfusion QTP setup";
                ExtensionTooltip = "Click to download Syncfusion MVC Sample Creator setup";
                WebExtensionTooltip = "Click to download Syncfusion WEB Sample Creator setup";
                // Utility tooltips that share their subjects with the utility names and locations
                // set above.
                AssemblyManagerTooltip = "Allows the installation of Syncfusion assemblies to the GAC and the Assemblies folder";
                BuildManagerTooltip = "Allows you to easily rebuild source and configuring debugging with Syncfusion assemblies";
                SourceCodeTooltip = "Click to Explore Source code";
                MultiTargetManagerTooltip = "This utility helps in managing multiple .NET framework target in Visual Studio project";
                LicenseManagerTooltip = "Unlock an evaluation and full version or check status of currently installed keys";
                LicenseAgreeTooltip = "The license agreement describes the details of your licensed product";
                LicenseEnablerTooltip = "Allow easy license enabling in any CS or VB.NET project";
                InstallToolBoxTooltip = "Visual Studio .NET toolbox entries will be reset and reconfigured";
                ProjectMigrationTooltip = "Migrate the project files to the given Syncfusion Essential Studio Version";
                ReportDesignerTooltip = "Creates RDL report files using WYSIWYG editor";
                ReportBuilderTooltip = "Creates report definition against OLAP data source and saves it as an XML file";
                XlsIOCodeGeneratorTooltip = "Code Generator for XlsIO";
                ConfigDataSourceTooltip = "Configure Sample Data Source";
                #endregion

                #endregion

            }
            catch (Exception er)
            {
                // The log file name is relative, so it is written to the process's current working
                // directory. An existing log gets a new entry appended after a blank-line gap;
                // otherwise a new file is created.
                if (File.Exists("DashboardGeneratorUtility.log"))
                {
                    // Only the exception message is logged, not the stack trace. Each entry ends
                    // with a line of 65 asterisks.
                    File.AppendAllText("DashboardGeneratorUtility.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + er.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                }
                else
                {
                    // A new file starts straight with the entry, without the two blank lines added
                    // on append. If either write throws, that exception leaves the constructor and
                    // Program.IsException is not set. DateTime.Now.ToString() uses the current
                    // culture's date format.
                    File.WriteAllText("DashboardGeneratorUtility.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + er.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                }
                // This flag is the only signal to the rest of the program that the constructor
                // failed partway.
                Program.IsException = true;
            }
        }


        #region GetLSSamplesPath

        /// <summary>
        /// Used to Get LightSwitch Samples Path from Registry
        /// </summary>
        /// <returns>string</returns>
        public string GetLSSamplesPath()
        {
            // The key is read from HKEY_LOCAL_MACHINE and named by the current suite version. If
            // it is missing, the result is string.Empty.
            Microsoft.Win32.RegistryKey samplesFolder = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Syncfusion\Essential Suite\SamplesFolder\" + EssentialStudio.CurrentVersion.VersionNumber, false);
            // Null here means the version key does not exist under SamplesFolder.
            if (samplesFolder != null)
            {
                // Value names must match the registry entries, spaces included; registry value
                // names are not case-sensitive.
                string LSHTMLPath = (samplesFolder.GetValue("LightSwitch HTML") as string);
                // The HTML client samples are preferred, and the Silverlight client path is tried
                // only when the HTML value is missing or not a string.
                if (LSHTMLPath == null)
                {
                    // Reached only when the HTML value is unusable, so a Silverlight value next to
                    // a valid HTML value is ignored.
                    LSHTMLPath = (samplesFolder.GetValue("LightSwitch Silverlight") as string);
                }
                // The key is closed after both reads and before returning; the strings already
                // read stay valid.
                samplesFolder.Close();
                // This returns null if neither value exists as a string. Callers test with
                // string.IsNullOrEmpty for that reason.
                return LSHTMLPath;
            }
            // Empty here and null above keep the two outcomes apart: empty means no version key,
            // null means a key without a usable LightSwitch value.
            return string.Empty;
        }

        #endregion
    }
}

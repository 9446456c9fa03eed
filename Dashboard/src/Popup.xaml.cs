/*
 * Shows a borderless pop-up that reports which prerequisites for the selected platform are missing
 * on this machine, and lets the user rerun the detection. CheckPlatforms first collapses every
 * platform panel and reveals the one for the platform. It then probes installed frameworks, IDEs,
 * SDKs and SQL Server, shows a label for each missing item and makes the window taller for most
 * labels it shows. SetColor stripes the visible panels and highlights the selected platform's
 * panel, reading the visibility that CheckPlatforms leaves behind. ReCheck closes the window, runs
 * an external generator and rewrites the version numbers in the UWP sample projects. Each handler
 * catches its own failures and writes them to two logs.
 */
using System;
using System.Windows;
using System.Windows.Media;
using DashBoardGenerator;
using System.Windows.Input;
using Syncfusion.Install.Utils;
using Syncfusion.Windows.Tools.Controls;
using System.Windows.Controls;
using System.IO;
using Path = System.IO.Path;
using System.Diagnostics;
using System.Text.RegularExpressions;
namespace Dashboard
{
    /// <summary>
    /// Interaction logic for Popup.xaml
    /// </summary>
    public partial class PopupWindow : ChromelessWindow
    {
        /// <summary>
        /// Set by both SetColor and CheckPlatforms from their arguments before use, so whichever of
        /// the two ran last decides the value. CheckPlatforms reads the edition's own
        /// SelectedPlatform for its prerequisite checks.
        /// </summary>
        Edition SelectedEdition;
        /// <summary>
        /// Its Name is matched by exact, case-sensitive comparison against fixed platform names in
        /// both public methods. A name that matches none of them reveals and highlights no panel.
        /// </summary>
        Platform SelectedPlatform;
        /// <summary>
        /// Captured once in the constructor. The log paths built from it append the Config folder
        /// directly, so they only land inside the samples folder when this value ends with a path
        /// separator.
        /// </summary>
        string samplePath = string.Empty;
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
        }
        public PopupWindow()
        {
            samplePath = EssentialStudio.CurrentVersion.SamplesPath;
            InitializeComponent();
            // Escape handling is attached in code here. The handler calls Close, after which this
            // window instance cannot be shown again.
            this.KeyDown += PopupWindow_KeyDown;
        }

        /// <summary>
        /// Lets the user move the borderless window by dragging. Any failure is logged instead of
        /// rethrown, so a failed drag never escapes the event handler.
        /// </summary>
        private void PopupWindow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove throws InvalidOperationException when the left mouse button is not down
                // at the moment of the call, and the catch below absorbs that.
                DragMove();
            }
            catch (Exception ex)
            {
                // The logging is wrapped in its own try, so a failure to write either log is
                // swallowed as well.
                try
                {
                    // The message and the full exception text go first to the log under the
                    // samples Config folder. The plain-text file below is written as a second
                    // record, holding only the exception message.
                    Logger.LogWriter("Dragging the Pop up window.", samplePath + @"Config\Syncfusion Control Panel.log");
                    Logger.LogWriter(ex.ToString(), samplePath + @"Config\Syncfusion Control Panel.log");
                    // This relative path resolves against the process's current directory, which
                    // ReCheck changes to the generator's folder, so later entries can land in a
                    // different file. An existing file gets the entry appended after two blank
                    // lines, otherwise the file is created without them. Each entry ends with a
                    // row of 65 asterisks.
                    if (File.Exists("Syncfusion Control Panel.log"))
                    {
                        File.AppendAllText("Syncfusion Control Panel.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new String('*', 65));
                    }
                    else
                    {
                        File.WriteAllText("Syncfusion Control Panel.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new String('*', 65));
                    }
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Closes the window when the pressed key is Escape. Any other key is ignored.
        /// </summary>
        private void PopupWindow_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Compares the key's enum name as text. Key.Escape formats as Escape, so this
                // matches only that key.
                if (e.Key.ToString() == "Escape")
                {
                    Close();
                }
            }
            catch (Exception ex)
            {
                try
                {
                    Logger.LogWriter("Escape key is pressed.", samplePath + @"Config\Syncfusion Control Panel.log");
                    Logger.LogWriter(ex.ToString(), samplePath + @"Config\Syncfusion Control Panel.log");
                    if (File.Exists("Syncfusion Control Panel.log"))
                    {
                        File.AppendAllText("Syncfusion Control Panel.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new String('*', 65));
                    }
                    else
                    {
                        File.WriteAllText("Syncfusion Control Panel.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new String('*', 65));
                    }
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Edition Changed Event
        /// </summary>
        /// <param name="Edition">Selected Product Edition</param>
        /// <param name="Platform">Selected Platform</param>
        public void SetColor(Edition Edition, Platform Platform)
        {
            // Both arguments are stored, but this method reads only the platform's name.
            SelectedEdition = Edition;
            SelectedPlatform = Platform;
            // Holds whether the previous visible panel was painted gray, so consecutive visible
            // panels alternate gray, white, gray. Collapsed or hidden panels are neither painted
            // nor allowed to flip this flag, so the striping follows only what the user sees.
            bool isGrayGrid = false;
            // Walks the direct children of AllPanels in layout order. A child that is not a Panel
            // is skipped without affecting the striping. Example: visible A, collapsed B, visible
            // C, visible D gives A gray, B untouched, C white, D gray.
            for (int i = 0; i < AllPanels.Children.Count; i++)
            {
                var uiStackPanel = AllPanels.Children[i] as Panel;
                if (uiStackPanel == null)
                {
                    continue;
                }
                // Visibility is read as it stands at call time, so the striping only matches the
                // final layout when this method runs after CheckPlatforms has shown and hidden the
                // panels.
                if ((System.Windows.Visibility)uiStackPanel.Visibility == Visibility.Visible && isGrayGrid == false)
                {
                    var color = (Color)ColorConverter.ConvertFromString("#FFF7F7F7");
                    uiStackPanel.Background = new SolidColorBrush(color);
                    isGrayGrid = true;
                }
                else if ((System.Windows.Visibility)uiStackPanel.Visibility == Visibility.Visible)
                {
                    // The second visible panel in a row gets white and clears the flag, so the
                    // next visible panel goes back to gray.
                    uiStackPanel.Background = new SolidColorBrush(System.Windows.Media.Colors.White);
                    isGrayGrid = false;
                }
                // Runs after the striping step, so the yellow brush replaces whatever stripe the
                // matching panel just got. The flag is not reset, so the next visible panel
                // continues the alternation as if no highlight had been applied. The test uses
                // panel names and ignores visibility. LightSwitch matches two panels, and both get
                // highlighted. A platform name absent from this list, such as ASP.NET Core, leaves
                // every panel in its stripe color.
                if ((uiStackPanel.Name == "aspPanel" && SelectedPlatform.Name == "ASP.NET (Classic)") ||
                    (uiStackPanel.Name == "aspPanel" && SelectedPlatform.Name == "ASP.NET Web Forms") ||
                    (uiStackPanel.Name == "mvcPanel" && SelectedPlatform.Name == "ASP.NET MVC (Classic)") ||
                   (uiStackPanel.Name == "mvcPanel" && SelectedPlatform.Name == "ASP.NET MVC") ||
                   (uiStackPanel.Name == "wfPanel" && SelectedPlatform.Name == "Windows Forms") ||
                   (uiStackPanel.Name == "wpfPanel" && SelectedPlatform.Name == "WPF") ||
                   (uiStackPanel.Name == "slPanel" && SelectedPlatform.Name == "Silverlight") ||
                   (uiStackPanel.Name == "wpPanel" && SelectedPlatform.Name == "Windows Phone") ||
                   (uiStackPanel.Name == "winrtPanel" && SelectedPlatform.Name == "WinRT") ||
                   (uiStackPanel.Name == "jsPanel" && SelectedPlatform.Name == "JavaScript") ||
                   (uiStackPanel.Name == "universalPanel" && SelectedPlatform.Name == "Universal") ||
                   (uiStackPanel.Name == "jsLightSwitchPanel" && SelectedPlatform.Name == "LightSwitch") ||
                   (uiStackPanel.Name == "slLightSwitchPanel" && SelectedPlatform.Name == "LightSwitch") ||
                   (uiStackPanel.Name == "androidPanel" && SelectedPlatform.Name == "Android") ||
                   (uiStackPanel.Name == "universalWindowsPanel" && SelectedPlatform.Name == "UWP"))
                {
                    var color = (Color)ColorConverter.ConvertFromString("#FCF188");
                    uiStackPanel.Background = new SolidColorBrush(color);
                }
            }
        }
        /// <summary>
        /// Method for checking the prerequisites of respective platform
        /// </summary>
        /// <param name="Edition">Selected Product Edition</param>
        /// <param name="Platform">Selected Platform</param>
        public void CheckPlatforms(Edition Edition, Platform Platform)
        {
            // Panel selection below uses the Platform argument, but the prerequisite checks after
            // it use SelectedEdition.SelectedPlatform. The two halves agree only when the
            // edition's selected platform has the same name as the argument.
            SelectedEdition = Edition;
            SelectedPlatform = Platform;
            // Each matching branch collapses every platform panel first and then reveals one, so
            // only the selected platform's panel stays visible. If the name matches no branch, the
            // panels keep whatever visibility they already had. Comparisons are ordinal and
            // case-sensitive: WPF reveals wpfPanel, while wpf matches nothing.
            if (String.Compare(SelectedPlatform.Name, "ASP.NET (Classic)", System.StringComparison.Ordinal) == 0 || String.Compare(SelectedPlatform.Name, "ASP.NET Web Forms", System.StringComparison.Ordinal) == 0)
            {
                HighlightVisibilityForPlatformSelected();
                aspPanel.Visibility = Visibility.Visible;
            }
            else if (String.Compare(SelectedPlatform.Name, "ASP.NET MVC (Classic)", System.StringComparison.Ordinal) == 0 || String.Compare(SelectedPlatform.Name, "ASP.NET MVC", System.StringComparison.Ordinal) == 0)
            {
                HighlightVisibilityForPlatformSelected();
                mvcPanel.Visibility = Visibility.Visible;
            }
            else if (String.Compare(SelectedPlatform.Name, "ASP.NET Core", System.StringComparison.Ordinal) == 0)
            {
                HighlightVisibilityForPlatformSelected();
                mvcCorePanel.Visibility = Visibility.Visible;
            }
            else if (String.Compare(SelectedPlatform.Name, "JavaScript", System.StringComparison.Ordinal) == 0 ||
                String.Compare(SelectedPlatform.Name, "ReactJS", System.StringComparison.Ordinal) == 0 ||
                String.Compare(SelectedPlatform.Name, "TypeScript", System.StringComparison.Ordinal) == 0 ||
                String.Compare(SelectedPlatform.Name, "Angular JS", System.StringComparison.Ordinal) == 0 ||
                String.Compare(SelectedPlatform.Name, "Angular 2", System.StringComparison.Ordinal) == 0 ||
                String.Compare(SelectedPlatform.Name, "Aurelia", System.StringComparison.Ordinal) == 0 ||
                String.Compare(SelectedPlatform.Name, "Electron", System.StringComparison.Ordinal) == 0)
            {
                // Seven script-based platform names share the single jsPanel.
                HighlightVisibilityForPlatformSelected();
                jsPanel.Visibility = Visibility.Visible;
            }
            else if (String.Compare(SelectedPlatform.Name, "Windows Forms", System.StringComparison.Ordinal) == 0)
            {
                HighlightVisibilityForPlatformSelected();
                wfPanel.Visibility = Visibility.Visible;
            }
            else if (String.Compare(SelectedPlatform.Name, "WPF", System.StringComparison.Ordinal) == 0)
            {
                HighlightVisibilityForPlatformSelected();
                wpfPanel.Visibility = Visibility.Visible;
            }
            else if (String.Compare(SelectedPlatform.Name, "Silverlight", System.StringComparison.Ordinal) == 0)
            {
                HighlightVisibilityForPlatformSelected();
                slPanel.Visibility = Visibility.Visible;
            }
            else if (String.Compare(SelectedPlatform.Name, "Windows Phone", System.StringComparison.Ordinal) == 0)
            {
                HighlightVisibilityForPlatformSelected();
                wpPanel.Visibility = Visibility.Visible;
            }
            else if (String.Compare(SelectedPlatform.Name, "WinRT", System.StringComparison.Ordinal) == 0)
            {
                HighlightVisibilityForPlatformSelected();
                winrtPanel.Visibility = Visibility.Visible;
            }
            else if (String.Compare(SelectedPlatform.Name, "Universal", System.StringComparison.Ordinal) == 0)
            {
                HighlightVisibilityForPlatformSelected();
                universalPanel.Visibility = Visibility.Visible;
            }
            else if (String.Compare(SelectedPlatform.Name, "LightSwitch", System.StringComparison.Ordinal) == 0)
            {
                // LightSwitch reveals each of its two panels only if that variant is installed, so
                // after the collapse it can end with one, both or no panel visible.
                HighlightVisibilityForPlatformSelected();
                if (EssentialStudio.IsPlatformInstalled(PlatformsName.JSLightSwitch))
                {
                    jsLightSwitchPanel.Visibility = Visibility.Visible;
                }
                if (EssentialStudio.IsPlatformInstalled(PlatformsName.SLPhoneLightSwitch))
                {
                    slLightSwitchPanel.Visibility = Visibility.Visible;
                }
            }
            else if (String.Compare(SelectedPlatform.Name, "Android", System.StringComparison.Ordinal) == 0)
            {
                HighlightVisibilityForPlatformSelected();
                androidPanel.Visibility = Visibility.Visible;
            }
            else if (String.Compare(SelectedPlatform.Name, "UWP", System.StringComparison.Ordinal) == 0)
            {
                HighlightVisibilityForPlatformSelected();
                universalWindowsPanel.Visibility = Visibility.Visible;
            }
            // The prerequisite probes share one try block, so an exception from any probe skips
            // the remaining probes for this platform. The SQL Server check below still runs. Each
            // missing item shows its label and adds 25 to the window height. A found item
            // collapses its label but does not shrink the window.
            try
            {
                // Lowercased once so the UWP branch can search the OS name for fixed lowercase
                // text regardless of the original casing.
                String winos = OS.Name.ToLower();
                if (SelectedEdition.SelectedPlatform.Name == "Windows Forms")
                {
                    // Any one of these frameworks is enough, but 3.5 counts only with service pack
                    // 1 or 2. Example: a machine with only 3.5 and no service pack shows the label
                    // and grows the window by 25.
                    if (Framework.IsFramework20Installed || (Framework.IsFramework35Installed && (Framework.IsFramework35ServicePackOne || Framework.IsFramework35ServicePackTwo)) || Framework.IsFramework40Installed || Framework.IsFramework45Installed)
                    {
                        WFFWCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        WFFWCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }
                }
                else if (SelectedEdition.SelectedPlatform.Name == "ASP.NET MVC (Classic)" || SelectedEdition.SelectedPlatform.Name == "ASP.NET MVC")
                {
                    // The three MVC labels are judged independently, so a machine missing all
                    // three items grows the window by 75.
                    if (IDE.IsVS2015Installed || IDE.IsVS2012Installed || IDE.IsVS2013Installed || IDE.IsVS2010Installed)
                    {
                        mvcVSCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        mvcVSCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }
                    if ((Framework.IsFramework35Installed && (Framework.IsFramework35ServicePackOne || Framework.IsFramework35ServicePackTwo)) || Framework.IsFramework40Installed || Framework.IsFramework45Installed || Framework.IsFramework451Installed || Framework.IsFramework46Installed)
                    {
                        mvcDotFWCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        mvcDotFWCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }
                    if (ASPMVC.IsMVC3Installed || ASPMVC.IsMVC4Installed || IDE.IsVS2013Installed || IDE.IsVS2015Installed)
                    {
                        mvcFWCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        mvcFWCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }
                }
                else if (SelectedEdition.SelectedPlatform.Name == "ASP.NET Core")
                {
                    // ASP.NET Core checks four items independently: the IDE update, a framework,
                    // an MVC-or-IDE requirement and the SDK. Each adds 25 when missing, up to 100
                    // in all.
                    if (IDE.IsVS2015Update3Installed)
                    {
                        mvcCoreVSCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        mvcCoreVSCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }
                    if ((Framework.IsFramework35Installed && (Framework.IsFramework35ServicePackOne || Framework.IsFramework35ServicePackTwo)) || Framework.IsFramework40Installed || Framework.IsFramework45Installed || Framework.IsFramework451Installed || Framework.IsFramework46Installed)
                    {
                        mvcCoreDotFWCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        mvcCoreDotFWCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }
                    if (ASPMVC.IsMVC3Installed || ASPMVC.IsMVC4Installed || IDE.IsVS2013Installed || IDE.IsVS2015Installed)
                    {
                        mvcCoreFWCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        mvcCoreFWCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }
                    if (SDK.IsASPNETCore2015RC2orHigherInstalled)
                    {
                        mvc6RCCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        mvc6RCCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }
                }
                else if (SelectedEdition.SelectedPlatform.Name == "Silverlight")
                {
                    // Two independent checks: one of the listed frameworks from 4.0 on, and either
                    // Silverlight SDK 4 or 5.
                    if (Framework.IsFramework40Installed || Framework.IsFramework45Installed || Framework.IsFramework451Installed || Framework.IsFramework46Installed)
                    {
                        slFWCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        slFWCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }
                    if (SDK.IsSilverlightSDK4Installed || SDK.IsSilverlightSDK5Installed)
                    {
                        slSDKFWCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        slSDKFWCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }
                }
                else if (SelectedEdition.SelectedPlatform.Name == "ASP.NET (Classic)" || SelectedEdition.SelectedPlatform.Name == "ASP.NET Web Forms" || SelectedEdition.SelectedPlatform.Name == "WPF")
                {
                    // Classic ASP.NET, Web Forms and WPF share one framework test. It sets the ASP
                    // and WPF labels together but grows the window by 25 only once for the pair.
                    if ((Framework.IsFramework35Installed && (Framework.IsFramework35ServicePackOne || Framework.IsFramework35ServicePackTwo)) || Framework.IsFramework40Installed || Framework.IsFramework45Installed || Framework.IsFramework451Installed || Framework.IsFramework46Installed)
                    {
                        aspFWCtLB.Visibility = Visibility.Collapsed;
                        wpfFWCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        aspFWCtLB.Visibility = Visibility.Visible;
                        wpfFWCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }
                }
                else if (SelectedEdition.SelectedPlatform.Name == "WinRT")
                {
                    // Type.GetType with throwOnError false returns null instead of throwing, so
                    // this only probes whether the WinRT Flyout type can be loaded in this
                    // process. The result decides which framework and IDE lists count below.
                    bool isLatestOS = Type.GetType("Windows.UI.Xaml.Controls.Flyout, Windows.UI.Xaml, ContentType=WindowsRuntime", false) != null;
                    if (isLatestOS)
                    {
                        // When the probe succeeds, 4.5, 4.5.1 or 4.6 is enough. When it fails, the
                        // next branch accepts only 4.5.
                        if (Framework.IsFramework46Installed || Framework.IsFramework451Installed || Framework.IsFramework45Installed)
                        {
                            winrtFWCtLB.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            winrtFWCtLB.Visibility = Visibility.Visible;
                            popUpWindow.Height += 25;
                        }
                    }
                    else if (!isLatestOS && Framework.IsFramework45Installed)
                    {
                        winrtFWCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        winrtFWCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }

                    // The IDE test splits on the same probe. With it, the broader list including
                    // 2013 and 2015 editions counts. Without it, only 2012 editions do.
                    if (isLatestOS)
                    {
                        if (IDE.IsVS2015Installed || IDE.IsVS2013Installed || IDE.IsVS2012Installed || (IDE.IsVCSExpress2013Installed || IDE.IsVBExpress2013Installed || IDE.IsVSWinExpress2013Installed || IDE.IsWDExpress2013Installed) || IDE.IsVSWinExpress2012Installed || IDE.IsWDExpress2012Installed || IDE.IsVPDExpress2012Installed)
                        {
                            winrtVSCtLB.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            winrtVSCtLB.Visibility = Visibility.Visible;
                            popUpWindow.Height += 25;
                        }
                    }
                    else if (!isLatestOS)
                    {
                        if (IDE.IsVS2012Installed || IDE.IsVCSExpress2012Installed || IDE.IsVBExpress2012Installed || IDE.IsVSWinExpress2012Installed || IDE.IsWDExpress2012Installed || IDE.IsVPDExpress2012Installed)
                        {
                            winrtVSCtLB.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            winrtVSCtLB.Visibility = Visibility.Visible;
                            popUpWindow.Height += 25;
                        }
                    }
                }
                else if (SelectedEdition.SelectedPlatform.Name == "Windows Phone")
                {
                    // The same WinRT type probe as in the WinRT branch, here deciding which IDE
                    // and SDK checks apply.
                    bool isLatestWP = Type.GetType("Windows.UI.Xaml.Controls.Flyout, Windows.UI.Xaml, ContentType=WindowsRuntime", false) != null;

                    // The framework requirement does not depend on the probe: 4.5, 4.5.1 or 4.6.
                    if (Framework.IsFramework45Installed || Framework.IsFramework451Installed || Framework.IsFramework46Installed)
                    {
                        wpDotFWCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        wpDotFWCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }
                    // When the probe succeeds, any listed IDE collapses the label. Otherwise the
                    // next branch needs both IDE 2012 and an OS version code above 601, computed
                    // as Major times 100 plus Minor. Version 6.1 gives 601 and fails, while 6.2
                    // gives 602 and passes.
                    if (isLatestWP)
                    {
                        if (IDE.IsVS2012Installed || IDE.IsVS2013Update2OrGreaterInstalled || IDE.IsVS2015Installed)
                        {
                            wpVSCtLB.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            wpVSCtLB.Visibility = Visibility.Visible;
                            popUpWindow.Height += 25;
                        }
                    }
                    else if (Environment.OSVersion.Version.Major * 100 + Environment.OSVersion.Version.Minor > 601 && !isLatestWP && IDE.IsVS2012Installed)
                    {
                        wpVSCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        wpVSCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }
                    // The same split for this label. With the probe, Windows Phone 8.1 or 8 is
                    // enough. Without it, only 8 counts, and only when the OS version code exceeds
                    // 601.
                    if (isLatestWP)
                    {
                        if (WindowsPhone.IsWp81Installed || WindowsPhone.IsWp8Installed)
                        {
                            wpvCtLB.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            wpvCtLB.Visibility = Visibility.Visible;
                            popUpWindow.Height += 25;
                        }
                    }
                    else if (Environment.OSVersion.Version.Major * 100 + Environment.OSVersion.Version.Minor > 601 && !isLatestWP && WindowsPhone.IsWp8Installed)
                    {
                        wpvCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        wpvCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }
                }
                else if (SelectedEdition.SelectedPlatform.Name == "JavaScript" || SelectedEdition.SelectedPlatform.Name == "Aurelia" || SelectedEdition.SelectedPlatform.Name == "Angular 2" || SelectedEdition.SelectedPlatform.Name == "ReactJS" || SelectedEdition.SelectedPlatform.Name == "Electron" || SelectedEdition.SelectedPlatform.Name == "TypeScript" || SelectedEdition.SelectedPlatform.Name == "Angular JS")
                {
                    // One shared IDE check covers all seven script-based platform names.
                    if (IDE.IsVS2010Installed || IDE.IsVS2012Installed || IDE.IsVS2013Installed || IDE.IsVS2015Installed)
                    {
                        jsVSCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        jsVSCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }
                }
                else if (SelectedEdition.SelectedPlatform.Name == "Universal")
                {
                    // Universal needs IDE 2013 at update 2 or later, or IDE 2015.
                    if (IDE.IsVS2013Update2OrGreaterInstalled || IDE.IsVS2015Installed)
                    {
                        universalVSCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        universalVSCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }
                }
                else if (SelectedEdition.SelectedPlatform.Name == "UWP")
                {
                    // UWP runs three independent checks for IDE, OS and SDK, so a machine missing
                    // all three grows the window by 75.
                    if (IDE.IsVS2015Installed)
                    {
                        universalWindowsVSCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        universalWindowsVSCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }
                    // Matches against the lowercased OS name, so any name containing windows 10 in
                    // any casing collapses the OS label.
                    if (winos.Contains("windows 10"))
                    {
                        universalWindowsOSCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        universalWindowsOSCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }
                    if (SDK.IsWindows10SDKInstalled)
                    {
                        uwpDevelopmentKitCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        uwpDevelopmentKitCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }
                }
                else if (SelectedEdition.SelectedPlatform.Name == "Android")
                {
                    // Android Studio and the JDK are checked separately, each adding 25 when
                    // missing.
                    if (Android.IsAndroidStudioInstalled)
                    {
                        androidStudioCtLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        androidStudioCtLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }
                    if (Android.IsJDKInstalled)
                    {
                        jdkLB.Visibility = Visibility.Collapsed;
                    }
                    else
                    {
                        jdkLB.Visibility = Visibility.Visible;
                        popUpWindow.Height += 25;
                    }

                }
                else if (SelectedEdition.SelectedPlatform.Name == "LightSwitch")
                {
                    // Each LightSwitch variant's IDE label is evaluated only when that variant is
                    // installed, matching the panels revealed above. A variant that is not
                    // installed leaves its label untouched. The script variant needs IDE 2012 at
                    // update 2 or later, while the other accepts any 2012.
                    if (EssentialStudio.IsPlatformInstalled(PlatformsName.JSLightSwitch))
                    {
                        if (IDE.IsVS2012Update2OrGreaterInstalled || IDE.IsVS2013Installed || IDE.IsVS2015Installed)
                        {
                            jsLightSwitchVSCtLB.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            jsLightSwitchVSCtLB.Visibility = Visibility.Visible;
                            popUpWindow.Height += 25;
                        }
                    }
                    if (EssentialStudio.IsPlatformInstalled(PlatformsName.SLPhoneLightSwitch))
                    {
                        if (IDE.IsVS2012Installed || IDE.IsVS2013Installed || IDE.IsVS2015Installed)
                        {
                            slLightSwitchVSCtLB.Visibility = Visibility.Collapsed;
                        }
                        else
                        {
                            slLightSwitchVSCtLB.Visibility = Visibility.Visible;
                            popUpWindow.Height += 25;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // The same two-log pattern as the drag handler, here covering every prerequisite
                // probe above.
                try
                {
                    Logger.LogWriter("Dragging the Pop up window.", samplePath + @"Config\Syncfusion Control Panel.log");
                    Logger.LogWriter(ex.ToString(), samplePath + @"Config\Syncfusion Control Panel.log");
                    if (File.Exists("Syncfusion Control Panel.log"))
                    {
                        File.AppendAllText("Syncfusion Control Panel.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new String('*', 65));
                    }
                    else
                    {
                        File.WriteAllText("Syncfusion Control Panel.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new String('*', 65));
                    }
                }
                catch (Exception) { }
            }
            // Runs for every platform and still runs when the probes above failed. SQL Server
            // 2005, 2008 or 2012 collapses all three SQL labels at once.
            try
            {
                if (SQLServer.IsSQLServer2005Installed || SQLServer.IsSQLServer2008Installed || SQLServer.IsSQLServer2012Installed)
                {
                    slSQLFWCtLB.Visibility = Visibility.Collapsed;
                    aspSQLLB.Visibility = Visibility.Collapsed;
                    wpfSQLFWCtLB.Visibility = Visibility.Collapsed;
                }
                else
                {
                    slSQLFWCtLB.Visibility = Visibility.Visible;
                    aspSQLLB.Visibility = Visibility.Visible;
                    wpfSQLFWCtLB.Visibility = Visibility.Visible;
                    // The window grows only when the selected platform's panel shows the label.
                    if (aspPanel.Visibility == Visibility.Visible || wpfPanel.Visibility == Visibility.Visible || slPanel.Visibility == Visibility.Visible)
                        popUpWindow.Height += 25;
                }
            }
            catch (Exception ex)
            {
                try
                {
                    Logger.LogWriter("Dragging the Pop up window.", samplePath + @"Config\Syncfusion Control Panel.log");
                    Logger.LogWriter(ex.ToString(), samplePath + @"Config\Syncfusion Control Panel.log");
                    if (File.Exists("Syncfusion Control Panel.log"))
                    {
                        File.AppendAllText("Syncfusion Control Panel.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new String('*', 65));
                    }
                    else
                    {
                        File.WriteAllText("Syncfusion Control Panel.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new String('*', 65));
                    }
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Changes visibility of panels for respective platforms
        /// </summary>
        private void HighlightVisibilityForPlatformSelected()
        {
            // Collapses every platform panel so the caller can reveal exactly one afterwards. It
            // changes no background or label state. Calling it after revealing a panel would hide
            // that panel again.
            wpPanel.Visibility = Visibility.Collapsed;
            aspPanel.Visibility = Visibility.Collapsed;
            mvcPanel.Visibility = Visibility.Collapsed;
            mvcCorePanel.Visibility = Visibility.Collapsed;
            wfPanel.Visibility = Visibility.Collapsed;
            wpfPanel.Visibility = Visibility.Collapsed;
            slPanel.Visibility = Visibility.Collapsed;
            winrtPanel.Visibility = Visibility.Collapsed;
            jsPanel.Visibility = Visibility.Collapsed;
            universalPanel.Visibility = Visibility.Collapsed;
            jsLightSwitchPanel.Visibility = Visibility.Collapsed;
            slLightSwitchPanel.Visibility = Visibility.Collapsed;
            androidPanel.Visibility = Visibility.Collapsed;
            universalWindowsPanel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Checking whether the prerequisites are installed or not
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReCheck(object sender, RoutedEventArgs e)
        {
            // All paths are read before the window closes. samplesInstallationPath locates the
            // generator, and assemblyPath locates the UWP samples and the log.
            string samplesInstallationPath = EssentialStudio.CurrentVersion.StudioPath;
            // The bool is concatenated into the argument string, so the generator receives either
            // True recheck or False recheck.
            bool minimalinstall = EssentialStudio.IsMinimalInstall();
            string assemblyPath = EssentialStudio.CurrentVersion.SamplesPath;
            try
            {
                // Closed before the work starts, so the pop-up is gone while the generator runs.
                // The rest of this method keeps executing on the closed instance.
                this.Close();
                // If the generator is missing, the run and the restart message are skipped, but
                // the project rewrite below still happens.
                if (File.Exists(samplesInstallationPath + @"Utilities\InstallInfoGenerator\InstallInfoGenerator.exe"))
                {
                    Process p = new Process();
                    p.StartInfo.FileName = samplesInstallationPath + @"Utilities\InstallInfoGenerator\InstallInfoGenerator.exe";
                    p.StartInfo.Arguments = minimalinstall + " recheck";
                    p.StartInfo.CreateNoWindow = true;
                    p.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                    // Changes the working directory for the whole process, not only for the child,
                    // and does not restore it. Relative paths used afterwards, such as the
                    // fallback log file, resolve inside the generator's folder.
                    System.Environment.CurrentDirectory = Path.GetDirectoryName(p.StartInfo.FileName);
                    p.Start();
                    // Blocks the UI thread until the generator exits, so the message below appears
                    // only after detection has finished.
                    p.WaitForExit();
                    p.Dispose();
                    MessageBoxShow("Please restart the dashboard to refresh the currently installed recommended software list.", "Syncfusion Control Panel");
                }
                try
                {
                    // Read once before any file is touched, then used as the replacement text for
                    // every matching version number.
                    string targetSDKversion = SDK.GetWindows10SDKversion;
                    if (Directory.Exists(assemblyPath + @"UWP\SampleBrowser\"))
                    {
                        // Every .csproj under the UWP sample browser folder, subfolders included,
                        // is rewritten in place.
                        String[] files = Directory.GetFiles(assemblyPath + @"UWP\SampleBrowser", "*.csproj", System.IO.SearchOption.AllDirectories);
                        foreach (String file in files)
                        {
                            // The pattern matches four dot-separated parts, the first being a
                            // digit followed by one or two digits that are each 0 or 1. Trace for
                            // 10.0.14393.0: 1, then 0, dot, 0, dot, 14393, dot, 0. Every such
                            // match in the file, the minimum-version value included, becomes the
                            // installed SDK version.
                            File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), @"[\d][0-1]{1,2}\.[\d]{1}\.[\d]{1,5}\.[\d]{1}", targetSDKversion));
                            // Runs second and rereads the file written just above, so a
                            // minimum-version tag whose value still fits the pattern is reset to
                            // 10.0.10240.0. Swapping the two passes would leave the minimum at the
                            // SDK version.
                            File.WriteAllText(file, Regex.Replace(File.ReadAllText(file), @"<TargetPlatformMinVersion>[\d][0-1]{1,2}\.[\d]{1}\.[\d]{1,5}\.[\d]{1}</TargetPlatformMinVersion>", "<TargetPlatformMinVersion>10.0.10240.0</TargetPlatformMinVersion>"));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failure in the rewrite is logged here, so it does not reach the outer
                    // catch. The log path comes from assemblyPath, which is read from the same
                    // setting as samplePath.
                    try
                    {
                        Logger.LogWriter("Targetsdk version changed UWP samplebrowser", assemblyPath + @"Config\Syncfusion Control Panel.log");
                        Logger.LogWriter(ex.ToString(), assemblyPath + @"Config\Syncfusion Control Panel.log");
                        if (File.Exists("Syncfusion Control Panel.log"))
                        {
                            File.AppendAllText("Syncfusion Control Panel.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new String('*', 65));
                        }
                        else
                        {
                            File.WriteAllText("Syncfusion Control Panel.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new String('*', 65));
                        }
                    }
                    catch (Exception) { }
                }
            }
            catch (Exception ex)
            {
                // The outer catch covers closing the window, starting and waiting for the
                // generator, and showing the message.
                try
                {
                    Logger.LogWriter("Recheck is clicked.", samplePath + @"Config\Syncfusion Control Panel.log");
                    Logger.LogWriter(ex.ToString(), samplePath + @"Config\Syncfusion Control Panel.log");
                    if (File.Exists("Syncfusion Control Panel.log"))
                    {
                        File.AppendAllText("Syncfusion Control Panel.log", "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new String('*', 65));
                    }
                    else
                    {
                        File.WriteAllText("Syncfusion Control Panel.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new String('*', 65));
                    }
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        ///  Close panel click event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            // Hides rather than closes, so this same instance can be shown again, unlike after the
            // Escape key.
            this.Hide();
        }

        private void MessageBoxShow(string content, string title)
        {
            // Creates a new dialog on each call. messageContent receives the body text and
            // messageText the title.
            var Msg = new WPFMessageBox();
            Msg.messageContent.Text = content;
            Msg.messageText.Text = title;
            // ShowDialog blocks until the user dismisses the box, so ReCheck does not return
            // before then.
            Msg.ShowDialog();
        }
    }
}

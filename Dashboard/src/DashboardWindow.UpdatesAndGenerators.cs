/*
 * Adds update checking, generator launching and panel layout handling to the dashboard window.
 * CheckUpdatesOnTop opens a popup under the updates element, then queries an update service on a
 * background thread. It posts every change to the popup back through the window's Dispatcher,
 * because the popup belongs to the UI thread. The two generator methods each rebuild a missing XML
 * file by running a tool elevated and waiting for it; on failure they log and show a modal message
 * through MessageBoxShow, and they change and then restore the process-wide current directory. The
 * window state handler, the size handler and the two arrow handlers all toggle the same four
 * elements, so a narrow window shows either the dashboard or the license panel with an arrow to
 * switch, while a maximized or wide one shows both.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using Dashboard.LatestUpdates;
using System.Runtime.CompilerServices;

using Syncfusion.Windows.Tools.Controls;
using System.Reflection;
using System.Windows.Controls.Primitives;
using System.Diagnostics;
using System.Windows.Media.Animation;
using System.Threading;
using System.Windows.Input;
using System.Net.NetworkInformation;
using System.Web.Services;
using Syncfusion.Install.Utils;
using System.Security.Principal;
using System.Web.Services.Protocols;
using System.Timers;
using System.Windows.Threading;

namespace Dashboard
{
    /// <summary>
    /// Interaction logic for DashboardWindow.xaml
    /// </summary>
    public partial class DashboardWindow
    {
        /// <summary>
        /// Shows a popup anchored to the updates element with a running progress indicator, then
        /// fills it from a worker thread with one of three results: a newer release, a newer
        /// service pack, or no updates. A missing connection or any exception reports "Cannot
        /// connect to server." instead. The connection state is read once here, on the UI thread,
        /// and captured by the worker.
        /// </summary>
        private void CheckUpdatesOnTop()
        {
            bool internetConnection = InternetConnectionState();
            popup = new Popup();
            popup.AllowsTransparency = true;

            // When the system reports right-aligned menu drops, the private static field behind
            // SystemParameters.MenuDropAlignment is set to false through reflection, so popups in
            // this process open left-aligned to their target.
            if (SystemParameters.MenuDropAlignment)
            {
                Type t = typeof(SystemParameters);
                System.Reflection.FieldInfo field = t.GetField("_menuDropAlignment", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
                field.SetValue(null, false);
            }

            UpdatesView topview = new UpdatesView();

            popup.Child = topview;
            popup.IsOpen = true;
            // With StaysOpen false, a click outside the popup closes it.
            popup.StaysOpen = false;

            topview.RunProgress();
            Point p = updates.PointToScreen(new Point(0, 0));
            popup.PlacementTarget = updates;
            // RelativePoint places the popup's top-left corner at the offsets from the target's
            // top-left corner, here 10 right and 20 down from updates.
            popup.Placement = PlacementMode.RelativePoint;
            popup.VerticalOffset = 20;
            popup.HorizontalOffset = 10;
            // The worker never touches topview directly; each UI change is queued with
            // Dispatcher.BeginInvoke and the queued actions run in order, so a "Cannot connect to
            // server." posted later replaces any earlier status text.
            thread = new Thread(() =>
            {
                try
                {
                    {
                        CheckUpdateService service = new CheckUpdateService();
                        // Version strings are split on dots and compared part by part as integers.
                        string[] assemblyrevision = Syncfusion.Install.Utils.EssentialStudio.CurrentVersion.VersionNumber.Split('.');
                        string[] productrevision = new string[0];
                        bool newVersionShown = false;
                        // Without a connection, the service is not queried and latestRevision keeps
                        // whatever value it already had.
                        if (internetConnection)
                            latestRevision = service.LatestRevision(Syncfusion.Install.Utils.EssentialStudio.CurrentVersion.VersionNumber);

                        // Only the entry at index 3 is parsed as a version; an empty array leaves
                        // productrevision empty, which skips the release comparison.
                        if (latestRevision.Length != 0)
                            productrevision = latestRevision[3].Split('.');
                        if (!service.isLatestRevision(Syncfusion.Install.Utils.EssentialStudio.CurrentVersion.VersionNumber))
                        {
                            if (productrevision.Length != 0 && !latestRevision[0].ToLower().Contains("you are up to date"))
                            {
                                if ((int.Parse(assemblyrevision[0]) < int.Parse(productrevision[0])) ||
                                    ((int.Parse(assemblyrevision[0]) == int.Parse(productrevision[0])) &&
                                     (int.Parse(assemblyrevision[1]) < int.Parse(productrevision[1]))) ||
                                    (int.Parse(assemblyrevision[0]) == int.Parse(productrevision[0])) &&
                                     (int.Parse(assemblyrevision[1]) == int.Parse(productrevision[1])) &&
                                     (int.Parse(assemblyrevision[3]) < int.Parse(productrevision[3])))
                                {
                                    Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(()=>
                                    {
                                        // For a new release the link comes from index 2 and the
                                        // shown version from index 3.
                                        topview.link = latestRevision[2];
                                        topview.Width = 340;
                                        topview.UpdateText.Text = "Your current version of Essential Studio is v" + Syncfusion.Install.Utils.EssentialStudio.CurrentVersion.VersionNumber + ".\r\nA new version of Essential Studio is available: v" + latestRevision[3] + ".";
                                        topview.UpdateText.Width = 280;
                                        topview.UpdateText.FontSize = 12;
                                        topview.RunStory();
                                        topview.StopProgress();
                                    }));
                                    // Set on the worker thread right after queuing, so the service
                                    // pack and "no updates" branches below are skipped even before
                                    // the queued UI update has run.
                                    newVersionShown = true;
                                }
                            }
                        }

                        // The service pack notice needs three things: the release branch must not
                        // have fired, the status at index 0 must say the user is up to date, and
                        // isSPLatestRevision must return true. An empty latestRevision makes the
                        // index 0 lookup throw, which lands in the catch.
                        if (!newVersionShown && latestRevision[0].ToLower().Contains("you are up to date") && service.isSPLatestRevision(Syncfusion.Install.Utils.EssentialStudio.CurrentVersion.VersionNumber))
                        {

                            Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(()=>
                            {
                                // Here index 1 supplies the link and index 2 the service pack
                                // version, unlike the release branch.
                                topview.link = latestRevision[1];
                                topview.Width = 340;
                                topview.UpdateText.Text = "Your current version of Essential Studio is v" + Syncfusion.Install.Utils.EssentialStudio.CurrentVersion.VersionNumber + ".\r\nA new version v" + latestRevision[2] + " of the Service Pack is now\r\navailable.";
                                topview.UpdateText.Width = 280;
                                topview.UpdateText.FontSize = 12;
                                topview.RunStory();
                                topview.StopProgress();
                            }));
                        }
                        else if (!newVersionShown)
                        {
                                Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(()=>
                                {
                                    topview.status.Text = "No updates available.";
                                    topview.StopProgress();
                                }));

                        }
                    }
                }
                catch (Exception)
                {
                    // The inner try keeps a failure to queue the message from escaping the worker
                    // thread, where an unhandled exception would end the process.
                    try
                    {
                            Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(()=>
                            {
                                topview.status.Text = "Cannot connect to server.";
                                topview.StopProgress();
                            }));
                    }
                    catch
                    { }
                }
                // Runs after the try and catch whatever their outcome, so without a connection the
                // last status posted is always the connection message.
                if (!internetConnection)
                {
                    try
                    {
                            Dispatcher.BeginInvoke(DispatcherPriority.Normal, (Action)(()=>
                            {
                                topview.status.Text = "Cannot connect to server.";
                                topview.StopProgress();
                            }));
                    }
                    catch
                    { }
                }
            });
            // Apartment state can only be set before Start; the worker runs as STA.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>
        /// Maximized shows both panels with both arrows hidden; any other state shows only the
        /// dashboard panel plus the right arrow. DashBoard_SizeChanged sets the same four elements,
        /// so whichever handler runs last decides the layout.
        /// </summary>
        private void ChromelessWindow_StateChanged(object sender, EventArgs e)
        {
            if (this.WindowState == WindowState.Maximized) //Checking for Window State on window restored
            {
                //Get and set the left title margin based on the window restore state

                Thickness titleBorderThickness = TitleBorder.Margin;
                titleBorderThickness.Left = 15;
                TitleBorder.Margin = titleBorderThickness;

                //Get and set the left product seal margin based on the window restore state

                Thickness dashboardLogoThickness = EditionPanel.Margin;
                dashboardLogoThickness.Left = -4;
                EditionPanel.Margin = dashboardLogoThickness;

                //Setting the sliding arrow visibility
                rightArrow.Visibility = Visibility.Hidden;
                leftArrow.Visibility = Visibility.Hidden;
                dashboardBorder.Visibility = Visibility.Visible;
                licenseBorder.Visibility = Visibility.Visible;
            }

            else //Else the window is kept in its normal state

            {
                //Get and set the left margin both title and product seal to remain aligned in its normal state

                Thickness titleBorderThickness = TitleBorder.Margin;
                titleBorderThickness.Left = 10;
                TitleBorder.Margin = titleBorderThickness;

                //Get and set the left margin for product seal based on window state.
                Thickness logoThickness = EditionPanel.Margin;
                logoThickness.Left = 0;
                EditionPanel.Margin = logoThickness;

                rightArrow.Visibility = Visibility.Visible;
                leftArrow.Visibility = Visibility.Hidden;
                dashboardBorder.Visibility = Visibility.Visible;
                licenseBorder.Visibility = Visibility.Hidden;
            }
        }

        /// <summary>
        /// Shows a modal box owned by DashBoard; ShowDialog blocks the caller until it is closed.
        /// content goes to messageContent and title to messageText.
        /// </summary>
        private void MessageBoxShow(string content, string title)
        {
            WPFMessageBox messageBox = new WPFMessageBox();
            messageBox.Owner = this.DashBoard;
            messageBox.messageContent.Text = content;
            messageBox.messageText.Text = title;
            messageBox.ShowDialog();
        }
       
        /// <summary>
        /// Returns whether InstallInfo.xml exists once this method is done. An existing file
        /// returns true without running anything; otherwise the generator is run elevated if found,
        /// and the result is true only if the file exists afterwards.
        /// </summary>
        public bool RunInstallInfoGenerator()
        {
            // The path is resolved three folders above the current directory, in the install
            // folder. This only finds the tool when the current directory is the executable's
            // folder.
            string filePath = Path.Combine(Environment.CurrentDirectory, "..\\..\\..\\Utilities\\InstallInfoGenerator\\InstallInfo.xml");

            if (!File.Exists(filePath))
            {
                try
                {
                    // If the tool is absent, nothing is run or logged and the method returns
                    // false.
                    string generatorTool = Path.Combine(Environment.CurrentDirectory, "..\\..\\..\\Utilities\\InstallInfoGenerator\\InstallInfoGenerator.exe");
                    if (File.Exists(generatorTool))
                    {
                        Process process = new Process();
                        process.StartInfo.FileName = generatorTool;
                        //Generating the InstallInfo.xml file again
                        process.StartInfo.Arguments = "false reinstall";
                        process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        process.StartInfo.UseShellExecute = true;
                        process.StartInfo.CreateNoWindow = true;

                        // "runas" requests elevation and only takes effect with UseShellExecute
                        // true; cancelling the elevation prompt makes Start throw, and the catch
                        // logs it.
                        process.StartInfo.Verb = "runas";

                        // With shell execute and no WorkingDirectory set, the tool starts in the
                        // current directory, so switching here makes it run from its own folder.
                        // The change affects the whole process until it is restored below.
                        Environment.CurrentDirectory = Path.GetDirectoryName(process.StartInfo.FileName);

                        process.Start();
                        // Blocks the calling thread until the tool exits; the exit code is read
                        // before Dispose.
                        process.WaitForExit();
                        int exitCode = process.ExitCode;
                        process.Dispose();

                        // Restores the directory to the executable's folder, not to the value it
                        // had on entry; the relative log file name below resolves against this
                        // folder.
                        Environment.CurrentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);


                        // Only exit code 1 is treated as failure, and any other code falls through
                        // to the final existence check. Error details are written empty because
                        // the tool's output is not captured.
                        if (exitCode == 1)
                        {
                            string strError = string.Empty;
                            // Appends if the log exists, otherwise creates it; each entry ends
                            // with a line of 65 asterisks separating it from the next.
                            if (File.Exists("Syncfusion Control Panel.log"))
                                File.AppendAllText("Syncfusion Control Panel.log", "Please create a support incident under Install and Configuration through our Direct-Trac Support System(http://www.vendor.example/Account/Logon?ReturnUrl=%2fsupport%2fdirecttrac). Also please attach this log file while creating incident. " + "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + strError + "\r\n\r\n" + new string('*', 65));
                            else
                                File.WriteAllText("Syncfusion Control Panel.log", "Please create a support incident under Install and Configuration through our Direct-Trac Support System(http://www.vendor.example/Account/Logon?ReturnUrl=%2fsupport%2fdirecttrac). Also please attach this log file while creating incident. " + "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + strError + "\r\n\r\n" + new string('*', 65));

                            // The message appears only when the tool reported failure and the file
                            // is still missing.
                            if (!File.Exists(filePath))
                                MessageBoxShow("InstallInfo.xml file has not been generated. Please check the log file for more information", "Information");
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Restores the directory first, because the exception may come after it was
                    // switched to the tool's folder, and the relative log path depends on it.
                    Environment.CurrentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    if (File.Exists("Syncfusion Control Panel.log"))
                        File.AppendAllText("Syncfusion Control Panel.log", "Please create a support incident under Install and Configuration through our Direct-Trac Support System(http://www.vendor.example/Account/Logon?ReturnUrl=%2fsupport%2fdirecttrac). Also please attach this log file while creating incident. " + "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                    else
                        File.WriteAllText("Syncfusion Control Panel.log", "Please create a support incident under Install and Configuration through our Direct-Trac Support System(http://www.vendor.example/Account/Logon?ReturnUrl=%2fsupport%2fdirecttrac). Also please attach this log file while creating incident. " + "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));


                    if (!File.Exists(filePath))
                        MessageBoxShow("InstallInfo.xml file has not been generated. Please check the log file for more information", "Information");
                }
            }

            // The file is checked again rather than trusting the exit code, so a tool that returns
            // 0 without writing the file still gives false.
            if (File.Exists(filePath))
                return true;

            return false;
        }

        /// <summary>
        /// Follows the same flow for Dashboard.xml and DashboardGeneratorUtility.exe. Both are
        /// looked up directly in the current directory, and the tool runs without arguments.
        /// </summary>
        public bool RunDashboardGeneratorUtility()
        {
            string filePath = Path.Combine(Environment.CurrentDirectory, "Dashboard.xml");

            if (!File.Exists(filePath))
            {
                try
                {
                    string generatorTool = Path.Combine(Environment.CurrentDirectory, "DashboardGeneratorUtility.exe");
                    if (File.Exists(generatorTool))
                    {
                        Process process = new Process();
                        process.StartInfo.FileName = generatorTool;
                        process.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                        process.StartInfo.UseShellExecute = true;
                        process.StartInfo.CreateNoWindow = true;

                        process.StartInfo.Verb = "runas";

                        // The tool's folder is the current directory already, so this only matters
                        // if the current directory is a relative path; it is reset to the
                        // executable's folder afterwards.
                        Environment.CurrentDirectory = Path.GetDirectoryName(process.StartInfo.FileName);

                        process.Start();
                        process.WaitForExit();
                        int exitCode = process.ExitCode;
                        process.Dispose();

                        Environment.CurrentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                        // As with the install info tool, only exit code 1 is logged, with empty
                        // error details.
                        if (exitCode == 1)
                        {
                            string strError = string.Empty;
                            if (File.Exists("Syncfusion Control Panel.log"))
                                File.AppendAllText("Syncfusion Control Panel.log", "Please create a support incident under Install and Configuration through our Direct-Trac Support System(http://www.vendor.example/Account/Logon?ReturnUrl=%2fsupport%2fdirecttrac). Also please attach this log file while creating incident. " + "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + strError + "\r\n\r\n" + new string('*', 65));
                            else
                                File.WriteAllText("Syncfusion Control Panel.log", "Please create a support incident under Install and Configuration through our Direct-Trac Support System(http://www.vendor.example/Account/Logon?ReturnUrl=%2fsupport%2fdirecttrac). Also please attach this log file while creating incident. " + "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + strError + "\r\n\r\n" + new string('*', 65));

                            if (!File.Exists(filePath))
                                MessageBoxShow("Dashboard.xml file has not been generated. Please check the log file for more information", "Information");
                        }

                    }
                }
                catch (Exception ex)
                {
                    // Restores the directory before writing the relative log file, since Start may
                    // have thrown after the switch.
                    Environment.CurrentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                    if (File.Exists("Syncfusion Control Panel.log"))
                        File.AppendAllText("Syncfusion Control Panel.log", "Please create a support incident under Install and Configuration through our Direct-Trac Support System(http://www.vendor.example/Account/Logon?ReturnUrl=%2fsupport%2fdirecttrac). Also please attach this log file while creating incident. " + "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));
                    else
                        File.WriteAllText("Syncfusion Control Panel.log", "Please create a support incident under Install and Configuration through our Direct-Trac Support System(http://www.vendor.example/Account/Logon?ReturnUrl=%2fsupport%2fdirecttrac). Also please attach this log file while creating incident. " + "\r\n\r\nDate Time : " + DateTime.Now.ToString() + "\r\n\r\nError Details : " + ex.Message.ToString() + "\r\n\r\n" + new string('*', 65));


                    if (!File.Exists(filePath))
                        MessageBoxShow("Dashboard.xml file has not been generated. Please check the log file for more information", "Information");
                }
            }

            // The result depends only on whether Dashboard.xml now exists, not on the exit code.
            if (File.Exists(filePath))
                return true;

            return false;
        }   

        /// <summary>
        /// Switches the narrow layout back to the dashboard panel; the right arrow then offers the
        /// license panel.
        /// </summary>
        private void leftArrow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            dashboardBorder.Visibility = Visibility.Visible;
            licenseBorder.Visibility = Visibility.Hidden;

            rightArrow.Visibility = Visibility.Visible;
            leftArrow.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Switches the narrow layout to the license panel, hiding the dashboard panel; the left
        /// arrow leads back.
        /// </summary>
        private void rightArrow_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            dashboardBorder.Visibility = Visibility.Hidden;
            licenseBorder.Visibility = Visibility.Visible;

            leftArrow.Visibility = Visibility.Visible;
            rightArrow.Visibility = Visibility.Hidden;

        }

        /// <summary>
        /// Width alone decides the layout. A width of 1366 shows both panels with no arrows; 1024
        /// shows only the dashboard panel and the right arrow, resetting any earlier switch to the
        /// license panel.
        /// </summary>
        private void DashBoard_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            double height = e.NewSize.Height;  // Retrieves height of the dashboard window after being resized.
            double width = e.NewSize.Width;    // Retrieves width  of the dashboard window after  being resized.

            if (width > 1280) // To check whether the window's width is greater than 1280 pixels.
            {

                rightArrow.Visibility = Visibility.Hidden;
                leftArrow.Visibility = Visibility.Hidden;
                dashboardBorder.Visibility = Visibility.Visible;
                licenseBorder.Visibility = Visibility.Visible;
            }
            else
            {

                rightArrow.Visibility = Visibility.Visible;
                leftArrow.Visibility = Visibility.Hidden;
                dashboardBorder.Visibility = Visibility.Visible;
                licenseBorder.Visibility = Visibility.Hidden;

            }
        }
    }
}

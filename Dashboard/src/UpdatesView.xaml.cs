namespace Dashboard
{
    using System.Diagnostics;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Input;

    /// <summary>
    /// What the update check shows under the Updates button: its status while it runs, then the
    /// news of a newer version or service pack, whose page opens on a click.
    /// </summary>
    public partial class UpdatesView : UserControl
    {
        /// <summary>
        /// The page of the newer version or service pack.
        /// </summary>
        public string link;

        public UpdatesView()
        {
            this.InitializeComponent();
        }

        public void RunProgress()
        {
            this.progress.IsIndeterminate = true;
            this.progress.Visibility = Visibility.Visible;
        }

        public void StopProgress()
        {
            this.progress.IsIndeterminate = false;
            this.progress.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Shows the news in place of the status.
        /// </summary>
        public void RunStory()
        {
            this.status.Visibility = Visibility.Collapsed;
            this.UpdateText.Visibility = Visibility.Visible;
        }

        private void UpdateText_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.link))
            {
                Process.Start(this.link);
            }
        }
    }
}

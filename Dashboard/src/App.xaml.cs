namespace Dashboard
{
    using System.Windows;

    /// <summary>
    /// The dashboard application: its start-up opens the dashboard window.
    /// </summary>
    public partial class App : Application
    {
        private void Application_Startup(object sender, StartupEventArgs e)
        {
            new DashboardWindow().Show();
        }
    }
}

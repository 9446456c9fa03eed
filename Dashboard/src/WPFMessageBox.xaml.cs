namespace Dashboard
{
    using System.Windows;

    /// <summary>
    /// The dashboard's message box: a title (messageText) and a message (messageContent), closed
    /// by OK.
    /// </summary>
    public partial class WPFMessageBox : Window
    {
        public WPFMessageBox()
        {
            this.InitializeComponent();
        }
    }
}

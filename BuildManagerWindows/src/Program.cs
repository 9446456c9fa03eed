/*
 * Runs the Windows Forms message loop with a BuildManagerForm as its main window, returning when
 * that form closes.
 */
namespace BuildManagerWindows
{
    using System;

    /// <summary>
    /// Starts the build manager's window.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            // Must run before any control is created, or the controls keep the classic unthemed
            // look.
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.Run(new BuildManagerForm());
        }
    }
}

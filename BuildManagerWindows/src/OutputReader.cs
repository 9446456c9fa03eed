/*
 * Streams a started process's standard output to a UI callback on a background thread. Read stores
 * the process and delegate, then starts a worker that reads line by line until the process exits,
 * forwards whatever output remains, and finally sends UIInfo's exit marker. Each delivery goes
 * through form.Invoke, so the delegate runs on the form's thread. The process must have standard
 * output redirected, otherwise reading StandardOutput throws and the error is only written to a
 * log file.
 */
namespace BuildManagerWindows
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;
    using System.Windows.Forms;

    public delegate void OutputNotificationDelegate(string text);

    public class OutputReader
    {
        private Process process;
        private Thread thread;
        private Form form;
        private OutputNotificationDelegate notificationDelegate;
        private UIInfo ui = new UIInfo();
        public OutputReader(Form form)
        {
            this.form = form;
        }

        /// <summary>
        /// False before the first Read, and false again once the worker has returned.
        /// </summary>
        public bool IsThreadRunning()
        {
            return thread != null && thread.IsAlive;
        }

        public void Read(Process process, OutputNotificationDelegate notificationDelegate)
        {
            this.process = process;
            this.notificationDelegate = notificationDelegate;
            // Each call replaces the stored process, delegate and thread.
            thread = new Thread(new ThreadStart(this.ThreadFunction));
            thread.Start();
        }

        private void ThreadFunction()
        {
            try
            {
                string text = string.Empty;
                StreamReader stdOut = process.StandardOutput;

                while(!process.HasExited)
                {
                    text = stdOut.ReadLine();
                    if(notificationDelegate != null)
                        form.Invoke(notificationDelegate, new object[] { text});
                }
                // After exit, ReadToEnd drains any output still buffered that the line loop did
                // not reach.
                text = stdOut.ReadToEnd();
                if(notificationDelegate != null)
                    form.Invoke(notificationDelegate, new object[] { text});

                // The exit marker is sent last, after all output, so it marks the end of the
                // stream.
                if(notificationDelegate != null)
                    form.Invoke(notificationDelegate, new object[] {ui.ExitCookie});
            }
            catch(System.Exception ex)
            {
                // The log path is relative, so the file lands in the current working directory.
                if (File.Exists("BuildManager.log"))
                    File.AppendAllText("BuildManager.log", "\r\n\r\n" + "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " +ex.Message+"\r\n\r\n" + new string('*',65));
                else
                    File.WriteAllText("BuildManager.log", "Date Time : " + DateTime.Now.ToString() + "\r\n\r\n" + "Error Details : " + ex.Message + "\r\n\r\n" + new string('*', 65));
            }
        }
    }
}

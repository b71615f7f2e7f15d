/*
 * Starts the application as a single instance and reports unhandled UI-thread exceptions. Main
 * registers the exception handler and takes a machine-wide mutex named after the assembly GUID. It
 * then shows the splash screen and runs the main form, holding the mutex until that form closes.
 * On an exception, the user may choose to send a report built from runtime details and the
 * exception, which is posted to the Pushover messages API only if a test download succeeds.
 */
using System;
using System.Windows.Forms;

using System.Diagnostics;
using System.Net.NetworkInformation;
using System.Threading;
using System.Collections.Specialized;
using System.Net;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using GrassTrack.Properties;

namespace GrassTrack
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // Application.ThreadException only sees exceptions thrown on the UI thread.
            // CatchException mode sends them there instead of ending the process, and this mode
            // must be set before any window is created.
            Application.ThreadException += new ThreadExceptionEventHandler(Application_ThreadException);
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);

            // Ensure only one instance runs
            // http://stackoverflow.com/questions/184084/how-to-force-c-sharp-net-app-to-run-only-one-instance-in-windows
            string guidAttribute = ((GuidAttribute)Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(GuidAttribute), true)[0]).Value;
            // The Global\ prefix makes the name visible across all sessions on the machine, and
            // the using block keeps the mutex until Application.Run returns.
            using (Mutex mutex = new Mutex(false, @"Global\" + guidAttribute))
            {
                mutex.WaitOne(0, false);
                // With a zero timeout each wait returns at once. If the first call acquired the
                // mutex, this repeat on the same thread also succeeds because a mutex can be
                // reacquired by its owner, so false means another process holds it.
                if (!mutex.WaitOne(0, false))
                {
                    MessageBox.Show("GrassTrack " + Settings.Default.GrassTrackVersion + " is already running!");
                    return;
                }
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                // Returns only once the splash form's handle exists, so the main form is created
                // after it.
                SplashForm.ShowSplashScreen();
                Application.Run(new GrassTrackForm());
            }
        }
        static void ThrowDialog_NoInternet_TryAgain(object sender, ThreadExceptionEventArgs e)
        {
            DialogResult result;
            result = MessageBox.Show("No internet connection is available. Try again?", "Network Error", MessageBoxButtons.YesNo);

            if (result == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            else if (result == System.Windows.Forms.DialogResult.Yes)
            {
                // Yes reopens the error report dialog with the same exception, including its
                // connection check.
                Application_ThreadException(sender, e);
            }
        }
        static void Application_ThreadException(object sender, ThreadExceptionEventArgs e)
        {
            DialogResult result;
            result = MessageBox.Show("An error has occured. We are very sorry for the inconvenience. If an error report is sent, we will attempt to correct the problem for future versions of GrassTrack. Would you like to send the error report?", "GrassTrack Error", MessageBoxButtons.YesNo);

            // InternetConnectionAvailable runs only after Yes; a Yes without a connection falls to
            // the final else.
            if (result == System.Windows.Forms.DialogResult.No)
            {
                return;
            }
            else if (result == System.Windows.Forms.DialogResult.Yes && InternetConnectionAvailable())
            {
                Exception ex = e.Exception;	
                var errorMessage = "GrassTrackVersion: " + Settings.Default.GrassTrackVersion
                            + "\n.NETVersion: " + Environment.Version
                            + "\nOSVersion: " + Environment.OSVersion
                            + "\nProcessorCount: " + Environment.ProcessorCount
                            + "\nMessage: " + ex.Message
                            + "\nSource: " + ex.Source
                            + "\nData: " + ex.Data
                            + "\nTargetSite: " + ex.TargetSite
                            + "\nInnerException: " + ex.InnerException
                            + "\nStackTrace: " + ex.StackTrace;
                string url = "https://api.pushover.net/1/messages.json";
                var token = "YOUR_PUSHOVER_APP_TOKEN";
                var userkey = "YOUR_PUSHOVER_USER_KEY";
                var nvc = new NameValueCollection
                {
                    {"token", token},
                    {"user", userkey},
                    {"message", errorMessage}
                };
                // UploadValues sends the collection as a form-encoded POST and blocks until the
                // service responds. A failed upload is told to the user, not thrown from this handler.
                try
                {
                    using (var client = new WebClient())
                        client.UploadValues(url, nvc);
                }
                catch (WebException webException)
                {
                    Console.WriteLine("Error report not sent: " + webException);
                    MessageBox.Show("Error report not sent. The report service could not be reached.", "Error");
                    return;
                }

                Console.WriteLine("Error report sent.");
                MessageBox.Show("Error report sent. Thank you for your consideration.", "GrassTrack");
            }
            else
                MessageBox.Show("Error report not sent. Internet connection unavailable.", "Error");
        }
        /// <summary>
        /// Treats any exception from opening the page, such as a DNS failure or timeout, as no
        /// connection. On success the stream and client are disposed before returning true.
        /// </summary>
        public static bool InternetConnectionAvailable()
        {
            try
            {
                using (var client = new WebClient())
                using (client.OpenRead("http://www.google.co.nz"))
                    return true;
            }
            catch
            {
                return false;
            }
        }
    }
}

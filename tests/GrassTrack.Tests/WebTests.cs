using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GrassTrack.Forms;
using Xunit;

namespace GrassTrack.Tests
{
    /// <summary>The jobs that reach the maker's site and the report service, through the web stand-in (tests/run.sh starts it).</summary>
    public class WebTests
    {
        static string SiteFile(string name)
        {
            return Path.Combine(Environment.GetEnvironmentVariable("WEB_SITE"), "GrassTrack", name);
        }

        /// <summary>
        /// Passes the form as sender with empty event args, as a button's Click event would; it
        /// must run inside Ui.Run because the handler touches the form.
        /// </summary>
        static void Click(string handler)
        {
            Ui.Call(Ui.Form, handler, Ui.Form, EventArgs.Empty);
        }

        [Fact]
        public void CheckForUpdatesComparesTheSitesVersionWithThisOne()
        {
            Ui.Run(() =>
            {
                File.WriteAllText(SiteFile("gtver.html"), "1.0.17");
                // With equal versions only the one information box appears, and Answering closes
                // it with OK by default.
                Assert.Equal(new[] { "No new updates found. Latest version of GrassTrack is installed." }, Ui.Answering(() => Click("b_updatebutton_Click")));

                // Each part compares as a number: 1.0.100 is above 1.0.17.
                File.WriteAllText(SiteFile("gtver.html"), "1.0.100");
                // Answering No declines the download, so this test installs nothing.
                Assert.Equal(new[] { "An update for GrassTrack is available. Would you like to download and install the update?" },
                    Ui.Answering(() => Click("b_updatebutton_Click"), DialogResult.No));
                File.WriteAllText(SiteFile("gtver.html"), "1.0.17");
            });
        }

        [Fact]
        public void FirmwareVersionCheckComparesTheMeterWithTheSite()
        {
            using (MeterStandIn meter = MeterTests.StartMeter())
            {
                Ui.Run(() =>
                {
                    Assert.Empty(Ui.Answering(() => Click("b_refreshGMP_firmwareVersionLabel_Click")));
                    Assert.Equal("3.1", Ui.Field<Label>(Ui.Form, "l_gmp_firmwareVersion").Text);
                    Assert.StartsWith("A firmware update (3.2) is available", Ui.Field<Label>(Ui.Form, "l_firmwareVersionStatus").Text);
                    Assert.True(Ui.Field<Button>(Ui.Form, "b_updateGMP_firmware").Enabled);

                    // The click reads 3.1 and sets the labels; 3.2 is written back before the
                    // asserts, which check only what that click set.
                    File.WriteAllText(SiteFile("firmver.html"), "3.1");
                    Click("b_refreshGMP_firmwareVersionLabel_Click");
                    File.WriteAllText(SiteFile("firmver.html"), "3.2");
                    Assert.Equal("Firmware is up to date!", Ui.Field<Label>(Ui.Form, "l_firmwareVersionStatus").Text);
                    Assert.False(Ui.Field<Button>(Ui.Form, "b_updateGMP_firmware").Enabled);
                });
            }
            // A meter started with these options leads the refresh to show only the
            // communication-failure box.
            using (MeterStandIn meter = MeterTests.StartMeter("--model II"))
            {
                Ui.Run(() => Assert.Equal(new[] { "Unable to communicate with the GrassMaster Pro. Please check that the USB cable is connected correctly, and the GrassMaster Pro is powered on." },
                    Ui.Answering(() => Click("b_refreshGMP_firmwareVersionLabel_Click"))));
            }
        }

        /// <summary>Clicks Update firmware, confirms both questions and waits for the firmware window to finish.</summary>
        static string UpdateFirmware()
        {
            // Ui.Run returns nothing, so the lambda stores the status label here.
            string status = null;
            Ui.Run(() =>
            {
                Ui.Answering(() =>
                {
                    Click("b_updateGMP_firmware_Click");
                    // The handler returns with the firmware window still open, so exactly one such
                    // window must exist by now.
                    Form window = Application.OpenForms.OfType<FirmwareWindow>().Single();
                    try
                    {
                        // An enabled Close button marks the end of the job; the UI thread keeps
                        // pumping events for up to 60 seconds until then.
                        Assert.True(Ui.PumpUntil(() => Ui.Field<Button>(window, "b_close").Enabled, 60));
                        status = Ui.Field<Label>(window, "l_status").Text;
                    }
                    finally
                    {
                        // Closing in finally keeps a failed wait from leaving the window open for
                        // later tests.
                        window.Close();
                    }
                }, DialogResult.Yes, DialogResult.Yes);
                Assert.True(Ui.Form.Enabled);
            });
            return status;
        }

        [Fact]
        public void UpdateFirmwareInstallsTheSitesFileOnTheMeter()
        {
            using (MeterStandIn meter = MeterTests.StartMeter())
            {
                Assert.Equal("Firmware update complete.", UpdateFirmware());
                Assert.StartsWith("GrassTrack stand-in firmware 3.2", Encoding.ASCII.GetString(File.ReadAllBytes(meter.FlashFile), 0x800, 64));
            }

            // A file that cannot be downloaded is not installed.
            File.Move(SiteFile("GMP_firmware.hex"), SiteFile("moved.hex"));
            using (MeterStandIn meter = MeterTests.StartMeter())
            {
                Assert.StartsWith("The firmware could not be downloaded.", UpdateFirmware());
                Assert.False(File.Exists(meter.FlashFile));
            }
            File.Move(SiteFile("moved.hex"), SiteFile("GMP_firmware.hex"));
        }

        [Fact]
        public void AnUnhandledErrorIsReportedWhenTheUserAgrees()
        {
            string log = Environment.GetEnvironmentVariable("WEB_LOG");
            ThreadExceptionEventArgs error = new ThreadExceptionEventArgs(new DivideByZeroException("Error testing"));
            Ui.Run(() =>
            {
                Assert.Single(Ui.Answering(() => Ui.Call(typeof(Program), "Application_ThreadException", null, error), DialogResult.No));
                Assert.False(File.Exists(log));

                // A report service that fails (the stand-in cannot write its log) is told, not thrown.
                Directory.CreateDirectory(log);
                string[] failed = Ui.Answering(() => Ui.Call(typeof(Program), "Application_ThreadException", null, error), DialogResult.Yes).ToArray();
                Directory.Delete(log);
                Assert.Equal("Error report not sent. The report service could not be reached.", failed[1]);

                string[] messages = Ui.Answering(() => Ui.Call(typeof(Program), "Application_ThreadException", null, error), DialogResult.Yes).ToArray();
                Assert.Equal("Error report sent. Thank you for your consideration.", messages[1]);
            });
            // The sent report reaches the log with the exception's message and the program's
            // version.
            Assert.Contains("Message: Error testing", File.ReadAllText(log));
            Assert.Contains("GrassTrackVersion: 1.0.17", File.ReadAllText(log));
        }
    }
}

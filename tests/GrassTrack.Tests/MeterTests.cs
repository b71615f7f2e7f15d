using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using GrassTrack.Paddock_Classes;
using GrassTrack.Properties;
using GrassTrack.Forms;
using GrassTrack.Serial_Classes;
using Xunit;

namespace GrassTrack.Tests
{
    /// <summary>The program's serial code against the meter stand-in.</summary>
    public class MeterTests
    {
        internal static MeterStandIn StartMeter(string arguments = "")
        {
            Ui.Run(() => { GrassTrackForm form = Ui.Form; });
            MeterStandIn meter = new MeterStandIn(arguments);
            SerialManager.Update(0); // the status follows the port list on each timer tick
            return meter;
        }

        /// <summary>
        /// Mono never raises SerialPort.DataReceived by itself, so the port's own event is raised
        /// for the lines that arrived, and reaches the form's handler through its subscription.
        /// </summary>
        static readonly MethodInfo onDataReceived = typeof(SerialPort).GetMethod("OnDataReceived",
            BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);

        /// <summary>
        /// Repeats the event until the handler has taken every waiting byte. The loop stops when
        /// the download ends or the port closes, so it does not raise events for a port the form
        /// has given up. The event args are passed as null.
        /// </summary>
        static void HandOnReceivedLines()
        {
            SerialPort port = GT_Manager.GrassMaster_SerialPort;
            while (SerialManager.DownloadAllowed && port.IsOpen && port.BytesToRead > 0)
                onDataReceived.Invoke(port, new object[] { null });
        }

        [Fact]
        public void PowerCheckAndFirmwareVersion()
        {
            using (MeterStandIn meter = StartMeter())
            {
                Assert.True(SerialManager.GrassMasterProIsPoweredOn());
                Assert.Equal(3.1f, SerialManager.GetGMPFirmwareVersion());
            }
            // A meter that does not answer $V reads as version 0.
            using (MeterStandIn meter = StartMeter("--model II"))
            {
                Assert.Equal(0f, SerialManager.GetGMPFirmwareVersion());
            }
            // So does a version that is not a plain number.
            using (MeterStandIn meter = StartMeter("--version 3.1b"))
            {
                Assert.Equal(0f, SerialManager.GetGMPFirmwareVersion());
            }
        }

        /// <summary>Clicks Start Download and lets the form run until the download ends; returns the messages shown.</summary>
        static string[] DownloadThroughTheDownloadTab(params DialogResult[] answers)
        {
            // Set inside the UI-thread callback and returned afterwards, so it stays null only if
            // Ui.Run never runs the callback.
            string[] messages = null;
            Ui.Run(() =>
            {
                GrassTrackForm form = Ui.Form;
                Timer downloadTimer = Ui.Field<Timer>(form, "timer_download");
                messages = Ui.Answering(() =>
                {
                    Ui.Call(form, "b_downloadStart_Click", form, EventArgs.Empty);
                    // The download timer turning off is the form's sign that the download has
                    // ended. 40 is passed to PumpUntil as its limit, and the assert fails if the
                    // condition does not hold before PumpUntil gives up.
                    Assert.True(Ui.PumpUntil(() => { HandOnReceivedLines(); return !downloadTimer.Enabled; }, 40));
                }, answers).ToArray();
                // The form must re-enable Start Download once a download has finished, whatever
                // the outcome.
                Assert.True(Ui.Field<Button>(form, "b_downloadStart").Enabled);
            });
            return messages;
        }

        static string NewestFile()
        {
            // Picks the file with the latest write time, so it finds the download just made even
            // when earlier tests left files behind. Last throws if no file matches.
            return Directory.GetFiles(TestFiles.CsvFolder, "GMPDATA#*.csv").OrderBy(File.GetLastWriteTime).Last();
        }

        static FarmWalk NewestFarmWalk()
        {
            FarmWalk walk = new FarmWalk(NewestFile());
            walk.Load();
            return walk;
        }

        [Fact]
        public void DownloadTabStoresTheMetersFarmWalk()
        {
            using (MeterStandIn meter = StartMeter())
            {
                // Answering Yes to this single question is the whole exchange for a version 3.1
                // meter. No units question is asked.
                Assert.Equal(new[] { "Download complete. Data has been stored in GrassTrack. Would you like to view the data now?" },
                    DownloadThroughTheDownloadTab(DialogResult.Yes));
            }

            string file = NewestFile();
            // The name carries the save time as hour_minute#day_month_year, which is the same
            // format the blocking test builds with "HH_mm" and "dd_MM_yyyy".
            Assert.Matches(@"GMPDATA#\d\d_\d\d#\d\d_\d\d_\d{4}\.csv$", file);
            // The stored download must be marked read-only.
            Assert.True((File.GetAttributes(file) & FileAttributes.ReadOnly) != 0);
            FarmWalk walk = NewestFarmWalk();
            // Paddocks is indexed from zero, so index 2 holds paddock 3. Bridge, paddock 9, is
            // read back from index 8 in the same way.
            Paddock_GM_PRO creek = (Paddock_GM_PRO)walk.Paddocks[2];
            Assert.Equal("Creek", creek.name);
            Assert.Equal(6.0f, creek.area_ha);
            Assert.Equal(new DateTime(2026, 12, 1, 9, 5, 0), creek.EntryDateTime);
            Assert.Equal(2780f, creek.averageGrass_kg_per_ha);
            Assert.Equal(3.2f, creek.equation.Slope);
            Assert.Equal(-150f, creek.equation.Intercept);
            // Only 8 of the date-ordered paddocks have numbers 12 or lower.
            Assert.Equal(8, walk.GetDateOrderedPaddocks().Count(p => p.PaddockNumber <= 12));
        }

        [Fact]
        public void ProVersion2DownloadAsksForTheMetersUnits()
        {
            using (MeterStandIn meter = StartMeter("--version 2.4"))
            {
                // The first No answers the metric-units question and the second declines viewing
                // the data. The units question is asked for version 2.4 and not for 3.1.
                string[] messages = DownloadThroughTheDownloadTab(DialogResult.No, DialogResult.No);
                Assert.Equal("Is the GrassMaster Pro set to use metric units?", messages[0]);
            }
            Paddock_GM_PRO creek = (Paddock_GM_PRO)NewestFarmWalk().Paddocks[2];
            Assert.Equal(Device_Subversion.V2, creek.GMP_Subversion);
            // Answering that the meter is not metric makes its area of 6.0 be read as acres. It is
            // converted to 2.4 ha, rounded to tenths as RulesTests checks.
            Assert.Equal(6.0f, creek.area_ac);
            Assert.Equal(2.4f, creek.area_ha);
        }

        [Fact]
        public void GrassMasterTwoDownloadEndsAfterItsLinesAndIsStored()
        {
            using (MeterStandIn meter = StartMeter("--model II"))
            {
                // The form only accepts a download from the model chosen in the settings. The
                // finally puts PRO back for the tests that follow.
                Settings.Default.GrassMasterType = GrassMasterVersion.TWO;
                try
                {
                    // A model II download shows one message, the view-data question, and no units
                    // question.
                    Assert.Single(DownloadThroughTheDownloadTab(DialogResult.No));
                }
                finally
                {
                    Settings.Default.GrassMasterType = GrassMasterVersion.PRO;
                }
            }
            // Single requires exactly one model 2 file in the folder, so no other test may store
            // one.
            string file = Directory.GetFiles(TestFiles.CsvFolder, "GM2DATA#*.csv").Single();
            FarmWalk walk = new FarmWalk(file);
            walk.Load();
            Paddock_GM_2 creek = (Paddock_GM_2)walk.Paddocks[2];
            Assert.Equal(2780, creek.DMT);
            Assert.Equal(331, creek.CMR);
            Assert.Equal("GrassMaster 2 V1.3", creek.GrassMasterVersion);
            Assert.Equal(500, creek.Offset);
            // No paddock is stored at index 5 from this meter's lines, so that slot stays null.
            Assert.Null(walk.Paddocks[5]);
        }

        [Fact]
        public void ADownloadThatCannotStartOrBeStoredIsResetWithAMessage()
        {
            using (MeterStandIn meter = StartMeter())
            {
                Ui.Run(() =>
                {
                    GrassTrackForm form = Ui.Form;
                    // Reads SerialManager's private static processor so lines can be fed in
                    // without the port.
                    SerialDownloadProcessor received = Ui.Field<SerialDownloadProcessor>(typeof(SerialManager), "SerialDataProcessor");
                    try
                    {
                        // Nodes out of turn: the download ends once, not again on the next tick.
                        received.ClearData();
                        // A leading empty line, a header and a CSV line come before node 2, which
                        // arrives with no node 1 ahead of it. This is the out-of-turn numbering
                        // that FinalDataIsValid rejects.
                        foreach (string line in new[] { "", "H#,GrassMaster PRO,3.1", "CSV#,No", "5#,2,Back" })
                            received.AddData(line);
                        // Set to true so that ProcessDownloadCompletion treats the fed lines as a
                        // download in progress. The assert after it shows that the failure clears
                        // the flag.
                        SerialManager.DownloadAllowed = true;
                        Assert.Equal(new[] { "Invalid data received. Please disconnect the GrassMaster and try again." },
                            Ui.Answering(() => SerialManager.ProcessDownloadCompletion()));
                        Assert.False(SerialManager.DownloadAllowed);

                        // A file that cannot be created (a folder of that name is in the way) is not reported as stored.
                        string[] blocked = new[] { DateTime.Now, DateTime.Now.AddMinutes(1) }
                            .Select(t => Path.Combine(TestFiles.CsvFolder, "GMPDATA#" + t.ToString("HH_mm") + "#" + t.ToString("dd_MM_yyyy") + ".csv")).ToArray();
                        // The name is built for this minute and the next one, so the file stays
                        // blocked even if the clock rolls over before the download is saved.
                        foreach (string path in blocked)
                        {
                            File.Delete(path); // an earlier test's download
                            // A directory with the file's exact name makes the file creation fail.
                            Directory.CreateDirectory(path);
                        }
                        foreach (string line in new[] { "", "H#,GrassMaster PRO,3.1", "CSV#,No", "5#,1,Front" })
                            received.AddData(line);
                        SerialManager.DownloadAllowed = true;
                        string[] messages = Ui.Answering(() => SerialManager.ProcessDownloadCompletion()).ToArray();
                        // The directories are removed before the assert, so a failing assert does
                        // not leave them to block later downloads.
                        foreach (string path in blocked)
                            Directory.Delete(path);
                        Assert.Equal(new[] { "The downloaded data could not be stored. Please try again." }, messages);

                        // A port that cannot be opened stops the download as a lost meter does.
                        SerialManager.CloseSerialPort();
                        // A name that no device has makes the open in StartDownload fail.
                        GT_Manager.GrassMaster_SerialPort.PortName = meter.Port + "-gone";
                        Assert.Equal(new[] { "GrassMaster was disconnected before download was complete. Please reconnect and try again." },
                            Ui.Answering(() => SerialManager.StartDownload()));
                        Assert.False(SerialManager.DownloadAllowed);
                    }
                    finally
                    {
                        // Returns the form to its idle download state even when an assert fails,
                        // so later tests start clean.
                        Ui.Call(form, "ResetDownload");
                    }
                });
            }
        }

        [Fact]
        public void DownloadFromAnotherModelIsRefused()
        {
            using (MeterStandIn meter = StartMeter())
            {
                Settings.Default.GrassMasterType = GrassMasterVersion.TWO;
                // No answers are given because a refused download must show only the one error and
                // no question.
                string[] messages = DownloadThroughTheDownloadTab();
                Settings.Default.GrassMasterType = GrassMasterVersion.PRO;
                Assert.Equal(new[] { "Data received did not match the expected GrassMaster version. To change connected GrassMaster options, see File -> Options." }, messages);
            }
        }

        /// <summary>Adds a row per paddock with the button, types its cells and uploads them with the Upload button.</summary>
        static void UploadThroughTheUploadTab(params string[][] typedRows)
        {
            // Each row is added with the form's add button and its four cells are filled with
            // number, name, area and grass type. This is followed by one click on Upload and a
            // wait on the upload window.
            Ui.Run(() =>
            {
                GrassTrackForm form = Ui.Form;
                DataGridView grid = GT_Manager.UploadData_GridView;
                // Clears rows left by earlier uploads so only the rows given here are sent.
                grid.Rows.Clear();
                foreach (string[] typed in typedRows)
                {
                    Ui.Call(form, "b_uploadAddPaddockData_Click", form, EventArgs.Empty);
                    for (int cell = 0; cell < 4; cell++)
                        grid.Rows[grid.Rows.Count - 1].Cells[cell].Value = typed[cell];
                }

                // The Yes answers the confirmation that lists the paddocks to upload.
                var messages = Ui.Answering(() =>
                {
                    Ui.Call(form, "b_upload_Click", form, EventArgs.Empty);
                    // The click must open exactly one upload window.
                    Form window = Application.OpenForms.OfType<UploadWindow>().Single();
                    try
                    {
                        // With two rows this is "2/2", the status the window shows once every row
                        // is sent.
                        string done = typedRows.Length + "/" + typedRows.Length;
                        Assert.True(Ui.PumpUntil(() => Ui.Field<RichTextBox>(window, "t_status").Text == done
                            && Ui.Field<RichTextBox>(window, "t_uploadMessage").Text == "Upload Complete"));
                    }
                    finally
                    {
                        // Closed in finally so a failed wait does not leave the window open and
                        // the form disabled for later tests.
                        window.Close();
                    }
                }, DialogResult.Yes);
                Assert.StartsWith("The paddocks entered will be uploaded", messages.Single());
                Assert.True(form.Enabled);
                // The upload must not set SerialManager's error flag.
                Assert.False(SerialManager.uploadError);
            });
        }

        [Fact]
        public void UploadTabSendsEveryRowToTheMeter()
        {
            using (MeterStandIn meter = StartMeter())
            {
                UploadThroughTheUploadTab(new[] { "9", "Bridge", "23.1", "Kikuyu" }, new[] { "10", "Far end", "1.5", "Timothy" });
                DownloadThroughTheDownloadTab(DialogResult.No);
            }
            Paddock_GM_PRO bridge = (Paddock_GM_PRO)NewestFarmWalk().Paddocks[8];
            Assert.Equal("Bridge", bridge.name);
            Assert.Equal(23.1f, bridge.area_ha);
            Assert.Equal((int)GrassType.Kikuyu, bridge.grassType);
            Assert.Equal("Far end", ((Paddock_GM_PRO)NewestFarmWalk().Paddocks[9]).name);
        }

        [Fact]
        public void UploadInAcresSendsHectares()
        {
            using (MeterStandIn meter = StartMeter())
            {
                // With lb/ac units the typed area 10 is taken as acres and must be sent as
                // hectares. The units are set back to kg/ha right after the upload.
                Settings.Default.Units = UnitsType.lb_ac;
                UploadThroughTheUploadTab(new[] { "11", "Acres", "10", "Chicory" });
                Settings.Default.Units = UnitsType.kg_ha;
                // The grid keeps the acres typed, so a second upload sends the same hectares.
                Assert.Equal("10", GT_Manager.UploadData_GridView.Rows[0].Cells[2].Value);
                DownloadThroughTheDownloadTab(DialogResult.No);
            }
            // The meter holds 4.0 ha for the 10 acres, the area rounded to tenths.
            Assert.Equal(4.0f, ((Paddock_GM_PRO)NewestFarmWalk().Paddocks[10]).area_ha);
        }

        [Fact]
        public void UploadThatTheMeterNeverGetsIsNotReportedComplete()
        {
            Ui.Run(() =>
            {
                GrassTrackForm form = Ui.Form;
                DataGridView grid = GT_Manager.UploadData_GridView;
                grid.Rows.Clear();
                // Adds a row straight through DataGridManager rather than the button, since the
                // window is opened by hand below.
                DataGridManager.CreateNewUploadDataRow(3, "Gone", 1.5f, 1);
                SerialManager.CloseSerialPort();
                Settings.Default.SerialConnectionType = SerialConnectionType.Manual;
                Settings.Default.ManualConnectionPort = "/dev/ttyUSB19"; // no meter there
                GT_Manager.GrassMaster_SerialPort.PortName = Settings.Default.ManualConnectionPort;

                // The window is shown directly with PFORM set to the form, which skips the form's
                // confirmation question.
                UploadWindow window = new UploadWindow { PFORM = form };
                string[] messages = Ui.Answering(() =>
                {
                    window.Show();
                    // The window closes itself after the failure, so waiting until it is disposed
                    // covers the whole attempt.
                    Assert.True(Ui.PumpUntil(() => window.IsDisposed));
                }).ToArray();
                Assert.Equal(new[] { "An error occured while uploading to the GrassMaster. Please try again" }, messages);
                Assert.NotEqual("Upload Complete", Ui.Field<RichTextBox>(window, "t_uploadMessage").Text);
                Assert.True(form.Enabled);
            });
        }

        /// <summary>
        /// Builds one Intel HEX line: byte count, 16-bit address high byte first, record type,
        /// data, then a checksum that makes all the bytes sum to zero. For example,
        /// HexRecord(0x0000, 0x01) gives bytes 00 00 00 01. Their sum is 1, the checksum is 0xFF,
        /// and the line is ":00000001FF".
        /// </summary>
        static string HexRecord(int address, byte type, params byte[] data)
        {
            byte[] record = new byte[] { (byte)data.Length, (byte)(address >> 8), (byte)address, type }.Concat(data).ToArray();
            // The sum is an int, and the cast keeps the low byte of its negation, which is the
            // two's complement checksum.
            byte checksum = (byte)(-record.Sum(b => b));
            // BitConverter writes "AA-BB" in upper-case hex, so removing the dashes leaves the
            // plain hex digits of the record.
            return ":" + BitConverter.ToString(record.Concat(new[] { checksum }).ToArray()).Replace("-", "");
        }

        [Fact]
        public void InstallFirmwareWritesTheHexFileOutsideTheBootloader()
        {
            // Bytes that travel escaped: 0x05 before 0x0F, 0x04 and 0x05. The last two make the
            // second block's read-back CRC end in 0x05, sent escaped just before the frame's ETX.
            byte[] application = new byte[] { 0x05, 0x0F, 0x05, 0x04, 0x05, 0x05 }.Concat(Enumerable.Range(0x20, 14).Select(b => (byte)b)).ToArray();
            // The record starts at 0x103C, so its first four bytes fall in the block at 0x1000.
            // The other 16 bytes start the 64-byte block at 0x1040, which is filled with 0xFF
            // after the data.
            byte[] secondBlock = application.Skip(4).Concat(Enumerable.Repeat((byte)0xFF, 48)).ToArray();
            // The last two data bytes are tried as v's high and low byte until the block's CRC has
            // 0x05 as its high byte. The first check uses the original bytes 0x2C and 0x2D.
            for (int v = 0; CRC.crc16(secondBlock) >> 8 != 0x05; v++)
            {
                secondBlock[14] = (byte)(v >> 8);
                secondBlock[15] = (byte)v;
            }
            // Copies the chosen pair back into the application at indexes 18 and 19, so the bytes
            // written match the block whose CRC was checked.
            Array.Copy(secondBlock, 14, application, 18, 2);
            // The records are an extended address record of zero, a data record below 0x1000, the
            // application record and an end-of-file record.
            string hexFile = TestFiles.Write("firmware.hex",
                HexRecord(0x0000, 0x04, 0x00, 0x00),
                HexRecord(0x0010, 0x00, 0x11, 0x22, 0x33, 0x44), // inside the meter's 2 KB bootloader
                HexRecord(0x103C, 0x00, application),            // two flash blocks
                HexRecord(0x0000, 0x01));
            using (MeterStandIn meter = StartMeter())
            {
                // InstallFirmware returns 0 on success, while the unknown-record test below gets
                // 1.
                Assert.Equal(0, SerialManager.InstallFirmware(hexFile));
                Assert.Equal(100, Bootloader.FirmwareUpdateProgress());
                byte[] flash = File.ReadAllBytes(meter.FlashFile);
                // The flash file holds the whole image, so the application's 20 bytes are found at
                // their own address.
                Assert.Equal(application, flash.Skip(0x103C).Take(20));
                // Everything below 0x1000, including the record at 0x0010, and everything from
                // 0x1050, the end of the application, must still be erased 0xFF.
                Assert.All(flash.Take(0x1000).Concat(flash.Skip(0x1050)), b => Assert.Equal(0xFF, b));
                // The meter is back on its normal commands.
                Assert.True(SerialManager.GrassMasterProIsPoweredOn());
            }
        }

        [Fact]
        public void InstallFirmwareRefusesAnUnknownRecordTypeBeforeErasing()
        {
            string hexFile = TestFiles.Write("firmware.hex", HexRecord(0x1000, 0x00, 0x20, 0x21), HexRecord(0x0000, 0x03, 0, 0, 0, 0), HexRecord(0x0000, 0x01));
            using (MeterStandIn meter = StartMeter())
            {
                // A record type of 03 is refused while the file is read, before anything reaches
                // the meter.
                Assert.Equal(1, SerialManager.InstallFirmware(hexFile));
                Assert.False(File.Exists(meter.FlashFile)); // the stand-in saves its flash on an erase or a write
            }
        }

        [Fact]
        public void UnpluggingTheMeterDuringADownloadStopsIt()
        {
            using (MeterStandIn meter = StartMeter())
            {
                Ui.Run(() =>
                {
                    bool disconnected = false;
                    EventHandler onDisconnect = (s, e) => disconnected = true;
                    SerialManager.Event_GM_DownloadDisconnect += onDisconnect;
                    var messages = Ui.Answering(() =>
                    {
                        Ui.Call(Ui.Form, "b_downloadStart_Click", Ui.Form, EventArgs.Empty);
                        // Waits until more than 20 lines have arrived, so the unplug happens
                        // partway through the download.
                        Assert.True(Ui.PumpUntil(() => { HandOnReceivedLines(); return SerialManager.LinesReceived() > 20; }));
                        meter.Unplug();
                        // An Update tick is needed for SerialManager to notice that the port has
                        // gone.
                        SerialManager.Update(100);
                        Assert.True(Ui.PumpUntil(() => !Ui.Field<Timer>(Ui.Form, "timer_download").Enabled));
                    });
                    // The event is static, so the handler is removed to keep it from firing in
                    // later tests.
                    SerialManager.Event_GM_DownloadDisconnect -= onDisconnect;

                    Assert.True(disconnected);
                    Assert.False(SerialManager.DownloadAllowed);
                    Assert.Equal(new[] { "GrassMaster was disconnected before download was complete. Please reconnect and try again." }, messages);
                });
            }
        }
    }
}

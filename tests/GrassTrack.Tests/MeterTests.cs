using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using GrassTrack.Paddock_Classes;
using GrassTrack.Properties;
using GrassTrack.Serial_Classes;
using Xunit;

namespace GrassTrack.Tests
{
    /// <summary>The program's serial code against the meter stand-in.</summary>
    public class MeterTests
    {
        static MeterStandIn StartMeter(string arguments = "")
        {
            Ui.Run(() => { GrassTrackForm form = Ui.Form; });
            MeterStandIn meter = new MeterStandIn(arguments);
            SerialManager.Update(0); // the status follows the port list on each timer tick
            return meter;
        }

        /// <summary>
        /// Mono never raises SerialPort.DataReceived, so the lines that arrived are handed to
        /// SerialManager.HandleIncomingData as the form's DataReceived handler would hand them.
        /// </summary>
        static void HandOnReceivedLines()
        {
            SerialPort port = GT_Manager.GrassMaster_SerialPort;
            while (SerialManager.DownloadAllowed && port.IsOpen && port.BytesToRead > 0)
                SerialManager.HandleIncomingData(port, null);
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
        }

        [Fact]
        public void DownloadTabStoresTheMetersFarmWalk()
        {
            using (MeterStandIn meter = StartMeter())
            {
                Ui.Run(() =>
                {
                    GrassTrackForm form = Ui.Form;
                    Timer downloadTimer = Ui.Field<Timer>(form, "timer_download");
                    var messages = Ui.Answering(() =>
                    {
                        Ui.Call(form, "b_downloadStart_Click", form, EventArgs.Empty);
                        Assert.True(Ui.PumpUntil(() => { HandOnReceivedLines(); return !downloadTimer.Enabled; }, 40));
                    }, DialogResult.Yes);
                    Assert.Equal(new[] { "Download complete. Data has been stored in GrassTrack. Would you like to view the data now?" }, messages);
                    Assert.True(Ui.Field<Button>(form, "b_downloadStart").Enabled);
                });

                string file = Directory.GetFiles(TestFiles.CsvFolder, "GMPDATA#*.csv").OrderBy(File.GetLastWriteTime).Last();
                Assert.Matches(@"GMPDATA#\d\d_\d\d#\d\d_\d\d_\d{4}\.csv$", file);
                Assert.True((File.GetAttributes(file) & FileAttributes.ReadOnly) != 0);
                FarmWalk walk = new FarmWalk(file);
                walk.Load();
                Paddock_GM_PRO creek = (Paddock_GM_PRO)walk.Paddocks[2];
                Assert.Equal("Creek", creek.name);
                Assert.Equal(6.0f, creek.area_ha);
                Assert.Equal(new DateTime(2026, 12, 1, 9, 5, 0), creek.EntryDateTime);
                Assert.Equal(2780f, creek.averageGrass_kg_per_ha);
                Assert.Equal(3.2f, creek.equation.Slope);
                Assert.Equal(-150f, creek.equation.Intercept);
                Assert.Equal(8, walk.GetDateOrderedPaddocks().Count(p => p.PaddockNumber <= 12));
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
                        Assert.True(Ui.PumpUntil(() => { HandOnReceivedLines(); return SerialManager.LinesReceived() > 20; }));
                        meter.Unplug();
                        SerialManager.Update(100);
                        Assert.True(Ui.PumpUntil(() => !Ui.Field<Timer>(Ui.Form, "timer_download").Enabled));
                    });
                    SerialManager.Event_GM_DownloadDisconnect -= onDisconnect;

                    Assert.True(disconnected);
                    Assert.False(SerialManager.DownloadAllowed);
                    Assert.Equal(new[] { "GrassMaster was disconnected before download was complete. Please reconnect and try again." }, messages);
                });
            }
        }
    }
}

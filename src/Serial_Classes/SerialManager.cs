/*
 * Drives the serial link to a GrassMaster meter from one static class that shares a single port
 * object held by GT_Manager. It polls the system's COM port names and keeps a connection status, a
 * status text and its colour. A download starts with $D and collects lines through
 * HandleIncomingData into a shared SerialDownloadProcessor. Update ends the download through
 * ProcessDownloadCompletion when a line count is reached, or after a second of silence for a Pro,
 * and StopDownload then sends $C and clears the collected state. Uploads, the power check, the
 * version query and firmware install are separate command exchanges over the same port. Callers
 * follow each outcome through the static EventHandler fields and must call Update repeatedly for
 * status and completion to advance.
 */
namespace GrassTrack.Serial_Classes
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.IO.Ports;
    using System.Linq;
    using System.Threading;
    using System.Windows.Forms;
    using GrassTrack.Properties;

    static class SerialManager
    {
        /// <summary>
        /// Read timeout in milliseconds for the Pro; InstallFirmware also uses it as the pause
        /// after sending $B.
        /// </summary>
        private const int Timeout_GMP = 500;
        /// <summary>
        /// Read timeout in milliseconds for every meter type other than PRO, applied by the default
        /// branch of SetTimeout.
        /// </summary>
        private const int Timeout_GM2 = 60000;

        /// <summary>
        /// Only ReadTimeout changes, so a ReadLine with no reply throws TimeoutException after 500
        /// ms on a Pro and after 60000 ms otherwise; HandleIncomingData turns that timeout into
        /// StopDownload.
        /// </summary>
        public static void SetTimeout(GrassMasterVersion grassmasterVersion)
        {
            switch(grassmasterVersion) {
                case GrassMasterVersion.PRO:
                    GT_Manager.GrassMaster_SerialPort.ReadTimeout = Timeout_GMP;
                    Console.WriteLine("SerialManager: ReadTimeout set to GMP : " + Timeout_GMP + " ms.");
                    break;
                default:
                    GT_Manager.GrassMaster_SerialPort.ReadTimeout = Timeout_GM2;
                    Console.WriteLine("SerialManager: ReadTimeout set to GM2/1 : " + Timeout_GM2 + " ms.");
                    break;
            }
        }

        /// <summary>
        /// Returns the stored setting as it is; whether that port exists is checked by
        /// UpdateConnections on each poll.
        /// </summary>
        public static string GMPRO_Autoconnection_Port()
        {
            return Settings.Default.AutoConnectionPort;
        }

        /// <summary>
        /// Meant to run once, because each call adds OnAvailableSerialPortsChanged to the event
        /// again and a second copy would stop a download twice per port change.
        /// </summary>
        public static void Initialize()
        {
            // A port that goes away during a download stops it and raises Event_GM_DownloadDisconnect.
            Event_AvailableSerialPorts_Changed += OnAvailableSerialPortsChanged;
            Console.WriteLine("*\tSerial Manager Initialized");
        }

        public static void StartDownload()
        {
            // Set before any port work because HandleIncomingData drops every line while this is
            // false, and the meter can answer as soon as $D goes out.
            DownloadAllowed = true;
            timeSinceLastLineReceived = 0;
            linesReceived = 0;
            // -1 never equals a real count, so the first Update tick of a download resets the
            // silence timer instead of adding to it.
            previousLinesReceived = -1;

            try
            {
                if (!GT_Manager.GrassMaster_SerialPort.IsOpen)
                {
                    OpenSerialPort();
                }
                // Old processor lines and stale bytes in the port buffer are dropped before $D, so
                // the two lines that HandleIncomingData validates come from this download.
                ClearDownloadData();
                DiscardGrassMasterInBuffer();

                // Raised before $D is sent, so listeners see the start even if sending then fails
                // and Event_GM_DownloadDisconnect follows.
                Event_DownloadStarted(null, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                Console.WriteLine("SerialManager: Exception thrown when trying to start download : " + ex.ToString());
            }
            
            // $D is sent even if the setup above threw an exception, because WriteLine opens the
            // port by itself when needed. A port that cannot be opened resets the download as a
            // disconnected meter does.
            try
            {
                WriteLine("$D");
                Console.WriteLine("SerialManager: Sent $D");
            }
            catch (InvalidOperationException ex)
            {
                Console.WriteLine("SerialManager: Tried to send $D, but the port is CLOSED! : " + ex.ToString());
                StopDownload();
                Event_GM_DownloadDisconnect(null, EventArgs.Empty);
            }
        }

        public static void StopDownload()
        {
            // The stop command is sent before the port is closed. WriteLine reopens the port if it
            // is already closed; when the meter is gone it cannot, and the reset goes on without it.
            try
            {
                WriteLine("$C");
                Console.WriteLine("SerialManager: Sent $C");
            }
            catch (InvalidOperationException ex)
            {
                Console.WriteLine("SerialManager: Tried to send $C, but the port is CLOSED! : " + ex.ToString());
            }
            
            // This empties the shared processor, so data that must be kept has to be written out
            // before StopDownload runs, as ProcessDownloadCompletion does.
            ClearDownloadedData();
            CloseSerialPort();
            // With this false, HandleIncomingData ignores further lines and Update skips its
            // completion checks.
            DownloadAllowed = false;
            downloadStream = "";
            ResetDownloadProgress();
        }

        /// <summary>
        /// Unlike StopDownload, this leaves the port and DownloadAllowed untouched, which lets
        /// StartDownload call it partway through its setup.
        /// </summary>
        public static void ClearDownloadData()
        {
            ResetDownloadProgress();
            ClearDownloadedData();
            Console.WriteLine("SerialManager: Download buffer cleared.");
        }

        public static int LinesReceived()
        {
            return linesReceived;
        }

        /// <summary>
        /// statusPerc is a float raised in fractional steps; the cast truncates, so 99.9 reports as
        /// 99.
        /// </summary>
        public static int DownloadStatusPercent()
        {
            return (int)statusPerc;
        }

        public static string GrassMasterStatusText
        {
            get { return statusText; }
            set
            {
                statusText = value;
                // Any text containing the lower-case fragment discon, such as the disconnected
                // text from Update, clears the colour; every other text turns it light green.
                if (statusText.Contains("discon"))
                {
                    statusBackColor = Color.Transparent;
                } else {
                    statusBackColor = Color.LightGreen;
                }

                // Raised on every assignment, even when the text is the same as before.
                Event_GM_StatusChange(null, EventArgs.Empty);
            }
        }

        public static Color GrassMasterStatusColor
        {
            get { return statusBackColor; }
            set { statusBackColor = value; }
        }

        /// <summary>
        /// deltaTime is added to a timer compared with 1000f, so it is taken in milliseconds; at
        /// 100 ms per tick, ten ticks in a row with no new line end a Pro download.
        /// </summary>
        public static void Update(float deltaTime)
        {
            UpdateConnections();
            // The name changes only while the port is closed, because SerialPort rejects a new
            // PortName on an open port; an open port keeps its name until it closes.
            if (!GT_Manager.GrassMaster_SerialPort.IsOpen)
            {
                if (Settings.Default.SerialConnectionType == SerialConnectionType.Manual)
                {
                    GT_Manager.GrassMaster_SerialPort.PortName = Settings.Default.ManualConnectionPort;
                }
                if (Settings.Default.SerialConnectionType == SerialConnectionType.Auto)
                {
                    GT_Manager.GrassMaster_SerialPort.PortName = Settings.Default.AutoConnectionPort;
                }
            }

            // $D inifinite loop exit conditions
            //
            if (DownloadAllowed)
            {
                switch(Settings.Default.GrassMasterType)
                {
                    case GrassMasterVersion.PRO:
                        // (a) GM PRO does not send download complete message,
                        //      so if there is no data line received after 1 second, assume download complete...
                        if (previousLinesReceived == linesReceived)
                        {
                            // Equal counts mean no line arrived since the last tick, because
                            // previousLinesReceived is stored at the end of each tick.
                            timeSinceLastLineReceived += deltaTime;
                        }
                        else
                        {
                            timeSinceLastLineReceived = 0;
                        }
                        if (timeSinceLastLineReceived >= 1000f)
                        {
                            ProcessDownloadCompletion();
                        }
                        break;
                    case GrassMasterVersion.TWO:
                        // (b) If 203 lines have been received from GM II...
                        if (linesReceived == 203)
                        {
                            // ProcessDownloadCompletion sets linesReceived back to 0, so this
                            // count stops matching on later ticks.
                            ProcessDownloadCompletion();
                        }
                        break;
                }

                // (c) If 123 lines have been received from GM 1...
                if (Settings.Default.GrassMasterType == GrassMasterVersion.ONE && linesReceived == 123)
                {
                    ProcessDownloadCompletion();
                }
                // Stored after the checks so that the next tick compares against this tick's
                // count.
                previousLinesReceived = linesReceived;
            }

            // Update textboxes with connection statuses
            //
            if (Settings.Default.GrassMasterType == GrassMasterVersion.PRO && Settings.Default.SerialConnectionType == SerialConnectionType.Auto)
            {
                // Polls the port list again so that the Connected status tested next reflects this
                // moment.
                UpdateConnections();
                if (Settings.Default.SerialConnectionStatus == SerialConnectionStatus.Connected)
                {
                    GrassMasterStatusText = "GM PRO Auto-connected on " + Settings.Default.AutoConnectionPort;
                }
            }
            
            // The status assignments run in order and each one raises Event_GM_StatusChange; when
            // several apply in one tick, the last one decides the text and colour.
            if (Settings.Default.GrassMasterType == GrassMasterVersion.PRO && Settings.Default.SerialConnectionType == SerialConnectionType.Manual)
            {
                GrassMasterStatusText = "GM PRO Manually connected on " + Settings.Default.ManualConnectionPort;
            }

            if (Settings.Default.GrassMasterType == GrassMasterVersion.TWO)
            {
                GrassMasterStatusText = "GM II Manually connected on " + Settings.Default.ManualConnectionPort;
            }

            if (Settings.Default.GrassMasterType == GrassMasterVersion.ONE)
            {
                GrassMasterStatusText = "GM I Manually connected on " + Settings.Default.ManualConnectionPort;
            }

            // Checked last, so a missing port replaces whatever connected text was set above in
            // the same tick.
            if (Settings.Default.SerialConnectionStatus == SerialConnectionStatus.Disconnected)
            {
                GrassMasterStatusText = "GrassMaster disconnected";
            }
        }

        /// <summary>
        /// Gets the sorted port names, raises the change event when they differ from the previous
        /// poll, then sets SerialConnectionStatus from whether the chosen port name is in the list.
        /// </summary>
        private static void UpdateConnections()
        {
            // Look for any serial port connection changes
            string[] CurrentAvailableSerialPortsRaw = SerialPort.GetPortNames();
            CurrentAvailableSerialPorts = CurrentAvailableSerialPortsRaw.ToList<string>();
            CurrentAvailableSerialPorts = CurrentAvailableSerialPorts.OrderBy(x => x).ToList<string>();

            // Both lists are sorted before comparing, so only which names are present matters; the
            // first poll compares against an empty list and raises the event if any port exists.
            if (!CurrentAvailableSerialPorts.OrderBy(x => x).SequenceEqual(LastAvailableSerialPorts.OrderBy(x => x)))
            {
                // Raised after CurrentAvailableSerialPorts is updated but before
                // LastAvailableSerialPorts, so OnAvailableSerialPortsChanged checks the new list.
                Event_AvailableSerialPorts_Changed(null, EventArgs.Empty);
            }
            
            // Update GM connection status
            if (Settings.Default.SerialConnectionType == SerialConnectionType.Manual)
            {
                // Connected here only means the name is present; no data is exchanged with the
                // meter.
                if (CurrentAvailableSerialPorts.Contains(Settings.Default.ManualConnectionPort))
                {
                    Settings.Default.SerialConnectionStatus = SerialConnectionStatus.Connected;
                }
                else
                {
                    Settings.Default.SerialConnectionStatus = SerialConnectionStatus.Disconnected;
                }
            }
            if (Settings.Default.SerialConnectionType == SerialConnectionType.Auto)
            {
                if (CurrentAvailableSerialPorts.Contains(Settings.Default.AutoConnectionPort))
                {
                    Settings.Default.SerialConnectionStatus = SerialConnectionStatus.Connected;
                }
                else
                {
                    Settings.Default.SerialConnectionStatus = SerialConnectionStatus.Disconnected;
                }
            }

            // Each poll assigns a new list to CurrentAvailableSerialPorts rather than changing it
            // in place, so sharing the reference keeps the next comparison correct.
            LastAvailableSerialPorts = CurrentAvailableSerialPorts;
        }

        /// <summary>
        /// If the port is open, the name change throws InvalidOperationException, and an invalid
        /// name throws ArgumentException; in both cases the status is left unchanged.
        /// </summary>
        public static void SetManualConnectionMode()
        {
            try 
            {
                GT_Manager.GrassMaster_SerialPort.PortName = Settings.Default.ManualConnectionPort;
                Settings.Default.SerialConnectionStatus = SerialConnectionStatus.Connected;
            }
            catch (InvalidOperationException ex)
            {
                Console.WriteLine("SerialManager: Tried to change portname during SetManualConnectionMode, but port is still OPEN!" + ex.ToString());
            }
            catch (ArgumentException ex)
            {
                Console.WriteLine("SerialManager: something went wrong when trying to set ManualConnectionMode : " + ex.ToString());
            }
        }

        /// <summary>
        /// Processes a line of data as recorded by the Grass Master, appending it to the existing collected data
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public static void HandleIncomingData(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads one whole line per call, so if a line is still arriving, ReadLine waits up to
            // the ReadTimeout set by SetTimeout before throwing.
            string lineFromGM = "";
            if (DownloadAllowed)
            {
                try
                {
                    lineFromGM = ReadLine();
                    Console.WriteLine("SerialManager: Received: \"" + lineFromGM + "\"");

                    // A #C line only raises Event_DownloadStopped and shows a message; it is still
                    // counted, added to downloadStream and passed to the processor below.
                    if (lineFromGM.Contains("#C"))
                    {
                        Console.WriteLine("SerialManager: GMP sent download stop command ($C). Stopping download...");
                        Event_DownloadStopped(null, EventArgs.Empty);
                        MessageBox.Show("Download was cancelled by the GrassMaster Pro.");
                    }
                    
                    linesReceived += 1;

                    downloadStream += lineFromGM;
                    Console.Write("Line received: " + lineFromGM);
                }
                catch (InvalidOperationException ex)
                {
                    Console.WriteLine("SerialManager: Tried to read line from serial port buffer during HandleIncomingData, but port is CLOSED! : " + ex.ToString());
                    // A closed port or a timed-out read ends the download, and StopDownload also
                    // discards the lines collected so far.
                    StopDownload();
                    return;
                }
                catch (TimeoutException ex)
                {
                    Console.WriteLine("SerialManager: Tried to read line from serial port buffer during HandleIncomingData, but SerialPort.ReadLine timed out! : " + ex.ToString());
                    StopDownload();
                    return;
                }
                catch (IOException ex)
                {
                    Console.WriteLine("SerialManager: GM was disconnected while downloading (most likely). IOException was received : " + ex.ToString());
                    return;
                }
                
                // This step is skipped when the read failed: a closed port or a timeout stops the
                // download, and a lost meter is stopped by the port change.
                SerialDataProcessor.AddData(lineFromGM);

                // -- Once we have received our first two lines, validate the data to ensure the correct GM version has been selected
                //
                if (linesReceived == 2)
                {
                    bool DataInvalid = false;
                    bool DataIncorrectForSelectedGM = false;
                    // Runs once, right after the second line has been added, on the lines the
                    // processor holds.
                    SerialDataProcessor.CheckInitialDataIsValid(out DataInvalid, out DataIncorrectForSelectedGM);
                    if (DataInvalid || DataIncorrectForSelectedGM)
                    {
                        // -- Valid data is not present, stop download process and alert user.
                        //
                        StopDownload();
                        // DataInvalid takes precedence: when both flags are set, only the
                        // invalid-data message is shown.
                        if (DataInvalid)
                        {
                            MessageBox.Show("Invalid data received. Download was started before GrassTrack was ready. Please disconnect the GrassMaster and try again.", "Error");
                        }

                        if (!DataInvalid && DataIncorrectForSelectedGM)
                        {
                            MessageBox.Show("Data received did not match the expected GrassMaster version. To change connected GrassMaster options, see File -> Options.", "Error");
                        }
                        
                        // Raised after StopDownload, so listeners find the download already reset.
                        Event_DownloadInvalid(null, EventArgs.Empty);
                    }
                }

                if (statusPerc < 100)
                {
                    if (Settings.Default.GrassMasterType == GrassMasterVersion.ONE)
                    {
                        statusPerc += 0.8333333f;
                    }
                    if (Settings.Default.GrassMasterType == GrassMasterVersion.PRO || Settings.Default.GrassMasterType == GrassMasterVersion.TWO)
                    {
                        statusPerc += 0.5f;
                    }
                }
                // Raised for every line read successfully, including the line that made the
                // validation above stop the download.
                Event_DataLineReceived(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Validates, writes the collected lines to CSV, and only then calls StopDownload, because
        /// StopDownload clears the processor the write reads from.
        /// </summary>
        public static void ProcessDownloadCompletion()
        {
            ResetDownloadProgress();
            if (!SerialDataProcessor.FinalDataIsValid())
            {
                // Stopped first, so the silence check does not finish the download again on the
                // next tick.
                StopDownload();
                Event_DownloadInvalid(null, EventArgs.Empty);
                MessageBox.Show("Invalid data received. Please disconnect the GrassMaster and try again.", "Error");
                return;
            }
            bool stored = false;
            // Only this kind of Pro data asks about units; Yes or No becomes the metric flag of
            // the write, and Cancel stops without writing anything.
            if (SerialDataProcessor.DataIs_GMP_V2())
            {
                DialogResult metric = MessageBox.Show("Is the GrassMaster Pro set to use metric units?", "GrassMaster Units", MessageBoxButtons.YesNoCancel);
                if (metric == DialogResult.Yes)
                {
                    stored = SerialDataProcessor.WriteInputDataToCSVFile_GMP_V2_ONLY(true);
                }
                if (metric == DialogResult.No)
                {
                    stored = SerialDataProcessor.WriteInputDataToCSVFile_GMP_V2_ONLY(false);
                }
                if (metric == DialogResult.Cancel)
                {
                    MessageBox.Show("Download was cancelled by user.");
                    StopDownload();
                    Console.WriteLine("SerialManager: User cancelled units selection for GMP V2 download.");
                    Event_DownloadInvalid(null, EventArgs.Empty);
                    return;
                }
            }
            else
            {
                stored = SerialDataProcessor.WriteInputDataToCSVFile();
            }
            
            StopDownload();
            // Event_DownloadComplete is raised only when the write reported success; otherwise
            // listeners get Event_DownloadInvalid.
            if (!stored)
            {
                Event_DownloadInvalid(null, EventArgs.Empty);
                MessageBox.Show("The downloaded data could not be stored. Please try again.", "Error");
                return;
            }

            Event_DownloadComplete(null, EventArgs.Empty);
        }

        /// <summary>
        /// Failures are logged and swallowed, so StartDownload goes on to send $D even when the
        /// buffer could not be cleared.
        /// </summary>
        private static void DiscardGrassMasterInBuffer()
        {
            try
            {
                GT_Manager.GrassMaster_SerialPort.DiscardInBuffer();
            }
            catch (InvalidOperationException ex)
            {
                Console.WriteLine("SerialManager: Tried to DiscardGrassMasterInBuffer, but serial port is CLOSED!" + ex.ToString());
            }
            catch (IOException ex)
            {
                Console.WriteLine("SerialManager: Tried to DiscardGrassMasterInBuffer, but serial port name is invalid? There is a problem with the serial port.  :  " + ex.ToString());
            }
        }

        /// <summary>
        /// Resets only the counters behind LinesReceived and DownloadStatusPercent; the collected
        /// lines are cleared separately by ClearDownloadedData.
        /// </summary>
        private static void ResetDownloadProgress()
        {
            linesReceived = 0;
            statusPerc = 0;
        }

        public static void ClearDownloadedData()
        {
            SerialDataProcessor.ClearData();
        }

        /// <summary>
        /// Called through the handler added in Initialize; while no download is active, a port
        /// change is only logged.
        /// </summary>
        private static void OnAvailableSerialPortsChanged(object sender, EventArgs e)
        {
            Console.WriteLine("SerialManager: Available COM ports has changed.");
            if (DownloadAllowed)
            {
                // The check is by name against the list UpdateConnections just built, so other
                // ports appearing or disappearing leave the download running.
                if (Settings.Default.SerialConnectionType == SerialConnectionType.Auto && !CurrentAvailableSerialPorts.Contains(Settings.Default.AutoConnectionPort))
                {
                    StopDownload();
                    Event_GM_DownloadDisconnect(null, EventArgs.Empty);
                }
                if (Settings.Default.SerialConnectionType == SerialConnectionType.Manual && !CurrentAvailableSerialPorts.Contains(Settings.Default.ManualConnectionPort))
                {
                    StopDownload();
                    Event_GM_DownloadDisconnect(null, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// With DownloadAllowed false, HandleIncomingData does not read, so replies such as #0 stay
        /// in the buffer for the ReadLine in UploadRowToGrassMaster.
        /// </summary>
        public static void StartUpload()
        {
            DownloadAllowed = false;
            UploadAllowed = true;
            OpenSerialPort();
        }

        /// <summary>
        /// Attempts to send a single bye command to the Grass Master Pro, and listens for a response.
        /// Prevents user from trying to upload when GM is turned off.
        /// </summary>
        /// <returns></returns>
        public static bool GrassMasterProIsPoweredOn()
        {
            bool poweredOn = false;
            OpenSerialPort();

            // Any exception, including a timeout when nothing answers within ReadTimeout, leaves
            // poweredOn false.
            try {
                WriteLine("$0");
                if (ReadLine().Contains("#0")) {
                    poweredOn = true;
                } else {
                    poweredOn = false;
                }
            }
            catch {}

            // The port is closed whether or not the meter answered, so the next exchange opens it
            // again.
            CloseSerialPort();
            
            return poweredOn;
        }

        public static void StopUpload()
        {
            // Clears the error flag so the next upload does not start with the previous failure.
            UploadAllowed = false;
            uploadError = false;
        }

        /// <summary>
        /// Sends one row as a $1 command and reads one reply; a reply other than exactly #0
        /// followed by a carriage return, or any exception, sets uploadError, which stays set until
        /// StopUpload.
        /// </summary>
        public static void UploadRowToGrassMaster(DataGridViewRow row)
        {
            try
            {
                GT_Manager.GrassMaster_SerialPort.Write(GeneratedUploadString(row));

                Console.WriteLine("GT:" + GeneratedUploadString(row));

                string response = ReadLine();

                Console.WriteLine("GMP:" + response);

                if (response != "#0\r")
                {
                    MessageBox.Show("An error occured while uploading to the GrassMaster. Please try again", "Upload Failed");
                    Console.WriteLine("SerialManager: Upload to GMP failed, the response from GMP was not as expected.");
                    uploadError = true;
                }
            }
            catch (InvalidOperationException ex)
            {
                Console.WriteLine("SerialManager: Tried to upload a line to GMP but the port is CLOSED!  :  " + ex.ToString());
                MessageBox.Show("An error occured while uploading to the GrassMaster. Please try again", "Upload Failed");
                uploadError = true;
            }
            catch(Exception ex)
            {
                Console.WriteLine("Error during upload:" + ex);
                MessageBox.Show("An error occured while uploading to the GrassMaster. Please make sure the GrassMaster is set up to handle the correct number of paddocks and try again.", "Upload Failed");
                uploadError = true;
            }
        }
        
        /// <summary>
        /// Uses a DataGridView row and formats it for sending to the GrassMaster.
        /// </summary>
        /// <param name="row"></param>
        /// <returns></returns>
        private static string GeneratedUploadString(DataGridViewRow row)
        {
            string uploadstring;
            int PaddockNumberLength;
            float paddockSize;
            int paddockSizeLength;
            int pasturecode;
            int pasturecodelength;

            uploadstring = "$1,";
            
            // Paddock Number
            PaddockNumberLength = 3 - row.Cells[0].Value.ToString().Length;
            // Pads to three digits; a number of three or more digits gets no padding and is not
            // cut.
            for (int i = 0; i < PaddockNumberLength; i++)
            {
                uploadstring += "0";
            }

            uploadstring += row.Cells[0].Value.ToString() + ",";


            // NAME  (add padding spaces)
            //              " - the description can be a maxiumum of 11 characters in size."
            //
            if (row.Cells[1].Value == null)
            {
                // A null name becomes exactly 11 spaces, the same width as a padded name.
                uploadstring += "           ,";
            }
            else
            {
                // A name longer than 11 characters gives a negative count, so the loop adds
                // nothing and the whole name is sent.
                int PaddockNameLength = 11 - row.Cells[1].Value.ToString().Length;

                uploadstring += row.Cells[1].Value.ToString();
                for (int i = 0; i < PaddockNameLength; i++)
                {
                    uploadstring += " ";
                }
                uploadstring += ",";
            }

            // PADDOCK SIZE  (e.g. 000344,  is equal to 34.4  formatted field )
            paddockSize = float.Parse(row.Cells[2].Value.ToString());
            // The cell text is parsed with float.Parse under the current culture, then rounded to
            // one decimal and scaled by 10, so 12.5 becomes 125 and is padded to 00125.
            paddockSize = (float)Math.Round(paddockSize, 1);
            paddockSize *= 10;

            paddockSizeLength = 5 - paddockSize.ToString().Length;
            for (int i = 0; i < paddockSizeLength; i++)
            {
                uploadstring += "0";
            }

            uploadstring += paddockSize.ToString() + ",";

            // A pasture name not listed below, or a null cell, keeps 1, the same code as
            // Rye/Clover.
            pasturecode = 1;
            
            if ((string)row.Cells[3].Value == "Rye/Clover") { pasturecode = 1; }
            if ((string)row.Cells[3].Value == "Ryegrass") { pasturecode = 2; }
            if ((string)row.Cells[3].Value == "Chicory") { pasturecode = 3; }
            if ((string)row.Cells[3].Value == "Plantain") { pasturecode = 4; }
            if ((string)row.Cells[3].Value == "Lucerne") { pasturecode = 5; }
            if ((string)row.Cells[3].Value == "Kikuyu") { pasturecode = 6; }
            if ((string)row.Cells[3].Value == "Cocksfoot") { pasturecode = 7; }
            if ((string)row.Cells[3].Value == "Tall Fescue") { pasturecode = 8; }
            if ((string)row.Cells[3].Value == "Bluegrass") { pasturecode = 9; }
            if ((string)row.Cells[3].Value == "Timothy") { pasturecode = 10; }
           
            // Padded to five digits, so 2 becomes 00002 and 10 becomes 00010.
            pasturecodelength = 5 - pasturecode.ToString().Length;
            for (int i = 0; i < pasturecodelength; i++)
            {
                uploadstring += "0";
            }
            
            uploadstring += pasturecode.ToString() + "\r\n";
           
            return uploadstring;
        }

        /// <summary>
        /// Sends a request to the GrassMasterPro based on the $V string protocol.
        /// </summary>
        /// <returns></returns>
        public static float GetGMPFirmwareVersion()
        {
            // Clearing both flags keeps HandleIncomingData from reading the $V reply, leaving it
            // for the ReadLine below.
            DownloadAllowed = false;
            UploadAllowed = false;
            string firmwareVersion = "0";

            try
            {
                int errorCode = OpenSerialPort();
                // If the port did not open, discarding the buffers of a closed port throws, and
                // the catch below returns 0.
                ClearSerialBuffers();

                if (errorCode != 0)
                {
                    return float.Parse(firmwareVersion);
                }

                WriteLine("$V");
                // This expects a reply like "#V1.2", and the prefix is removed before parsing. A
                // reply that does not parse gives 0, as a timeout in the catch does.
                firmwareVersion = ReadLine().Replace("#V", "").Trim();
            }
            catch
            {
                Console.WriteLine("SerialManager: ReadLine timed out while waiting for a response from GrassMaster Pro. Is it turned on?");
                CloseSerialPort();
                return 0;
            }

            CloseSerialPort();

            float version;
            return float.TryParse(firmwareVersion, out version) ? version : 0;
        }

        /// <summary>
        /// Sets the baud rate used to talk to the GrassMaster.
        /// </summary>
        public static void DetermineBaudRate()
        {
            // The same value is set for every meter type.
            GT_Manager.GrassMaster_SerialPort.BaudRate = 38400;
        }

        /// <summary>
        /// Puts the GrassMaster Pro into bootloader mode and writes the given hex file as its firmware.
        /// Returns 0 on success, 1 on failure.
        /// </summary>
        /// <returns></returns>
        public static int InstallFirmware(string HexFile)
        {
            //Perform open serial port command and check response, return error code if it fails
            int ErrorCode = OpenSerialPort();

            // The steps run in a fixed order: open, request bootloader entry, wait, ping, read
            // bootloader info, write the hex file, then start the application; each failure return
            // after this point closes the port and returns 1.
            if (ErrorCode != 0)
            {
                Console.WriteLine("GT: SerialManager error in UploadFirmware: OpenSerialport failed.");
                return 1;
            }

            //Perform send and receive command to enter bootloader
            WriteLine("$B");
            try
            {
                // A missing acknowledgement is not a failure: a reply without #B only prints an
                // empty line, a timeout is logged, and the ping below decides whether the
                // bootloader is present.
                if(!ReadLine().Contains("#B"))
                {
                    Console.WriteLine();
                }
            }
            catch
            {
                Console.WriteLine("GT: Bootloader not acknowledged bootloader entry command $B. Bootloader mode may already be entered, or there may be a serial comms problem.");
            }

            Thread.Sleep(Timeout_GMP);

            //Perform send and receive bootloader ping check and return error code if fails
            if (Bootloader.IsResponsive() == false)
            {
                Console.WriteLine("GT: SerialManager error in UploadFirmware: Bootloader not responding.");
                CloseSerialPort();
                return 1;
            }
            Console.WriteLine("GT: Bootloader commencing firmware update sequence...");
            
            //Perform query bootloader information and copy into BootLoaderInfo struct
            ErrorCode = Bootloader.LoadBootloaderInfo();

            //Return error code if we couldnt get bootloader info
            if (ErrorCode != 0)
            {
                Console.WriteLine("GT: SerialManager error in UploadFirmware: Unable to retrieve bootloader information...possible timeout error.");
                CloseSerialPort();
                return 1;
            }

            //Perform send / receive bootloader write command to write memory for the application area
            ErrorCode = Bootloader.WriteHexFileToApplicationMemory(HexFile);
            // Error codes other than the four named ones still return 1, but with no specific
            // message.
            if (ErrorCode != (int)Bootloader.BOOTLOADER_ECODES.NONE)
            {
                if (ErrorCode == (int)Bootloader.BOOTLOADER_ECODES.INVALID_HEX_RECORD_TYPE)
                    Console.WriteLine("GT: Bootloader WritehexFileToApplicationMemory failed: Hex file contained unexpected record type.");

                if (ErrorCode == (int)Bootloader.BOOTLOADER_ECODES.ERASE)
                    Console.WriteLine("GT: Bootloader WritehexFileToApplicationMemory failed: A flash erase failed.");

                if (ErrorCode == (int)Bootloader.BOOTLOADER_ECODES.WRITE)
                    Console.WriteLine("GT: Bootloader WritehexFileToApplicationMemory failed: A flash write failed.");

                if (ErrorCode == (int)Bootloader.BOOTLOADER_ECODES.VERIFY)
                    Console.WriteLine("GT: Bootloader WritehexFileToApplicationMemory failed: A flash verify failed.");

                CloseSerialPort();
                return 1;
            }

            //Perform send / receive bootloader start command to start our application
            for (int i = 0; i < 5; i++)
            {
                // The start request is sent five times in a row; the first failure returns 1, and
                // 0 is returned only after all five succeed.
                ErrorCode = Bootloader.StartApplicationFirmware();
                if (ErrorCode != 0)
                {
                    Console.WriteLine("GT: Bootloader start request failed.");
                    CloseSerialPort();
                    return 1;
                }
            }
            CloseSerialPort();
            return 0;
        }

        /// <summary>
        /// Attempts to clear the output and input serial buffers for the set COM port.
        /// </summary>
        public static void ClearSerialBuffers()
        {
            // Both calls throw InvalidOperationException on a closed port; unlike WriteLine and
            // ReadLine, this method does not open the port first.
            GT_Manager.GrassMaster_SerialPort.DiscardInBuffer();
            GT_Manager.GrassMaster_SerialPort.DiscardOutBuffer();
        }

        /// <summary>
        /// Writes the bytes unchanged, with no line ending added and no check that the port is
        /// open.
        /// </summary>
        public static void WriteBytes(byte[] bytes)
        {
            GT_Manager.GrassMaster_SerialPort.Write(bytes, 0, bytes.Length);            
        }

        /// <summary>
        /// The result of OpenSerialPort is not checked; if the port still is not open, the write
        /// throws InvalidOperationException, which StartDownload and StopDownload catch.
        /// </summary>
        public static void WriteLine(string line)
        {
            if (!GT_Manager.GrassMaster_SerialPort.IsOpen)
            {
                OpenSerialPort();
            }
            GT_Manager.GrassMaster_SerialPort.WriteLine(line);
        }

        /// <summary>
        /// Blocks until a full line arrives, or until the ReadTimeout set by SetTimeout passes and
        /// TimeoutException is thrown.
        /// </summary>
        public static string ReadLine()
        {
            if (!GT_Manager.GrassMaster_SerialPort.IsOpen)
            {
                OpenSerialPort();
            }
            return GT_Manager.GrassMaster_SerialPort.ReadLine();
        }

        /// <summary>
        /// Opens the serial port which has been set.
        /// RETURN int code description:
        ///     0   =   port opened without problems, or port already open.
        ///     2   =   Port name invalid.
        ///     3   =   Unauthorised access to port.
        ///     4   =   Ioexcpetion, port in invalid state.
        ///     5   =   Any other exception.
        /// </summary>
        public static int OpenSerialPort()
        {
            // An InvalidOperationException from Open means the port is already open and is
            // reported as 0, so callers can call this without checking IsOpen.
            try
            {
                GT_Manager.GrassMaster_SerialPort.Open();
                Console.WriteLine("SerialManager: Serial port opened.");
            }
            catch (InvalidOperationException ex)
            {
                Console.WriteLine("SerialManager: Serial port already opened : " + ex.ToString());
                return 0;               
            }
            catch (ArgumentException ex)
            {
                Console.WriteLine("SerialManager: serial com port name is invalid, or one of the properties of the serial port is invalid (parity bits, etc). This was detected during SerialManager.OpenSerialPort  :  " + ex.ToString());
                return 2;
            }
            catch (UnauthorizedAccessException ex)
            {
                Console.WriteLine("SerialManager: tried to OpenSerialPort, but access to the port is denied. Perhaps another program is using it? : " + ex.ToString());
                return 3;
            }
            catch (IOException ex)
            {
                Console.WriteLine("SerialManager: tried to OpenSerialPort, but serial port is in an invalid state  :  " + ex.ToString());
                return 4;
            }
            catch (Exception ex)
            {
                Console.WriteLine("SerialManager: tried to OpenSerialPort, but serial port is in an invalid state  :  " + ex.ToString());
                return 5;
            }
            
            return 0;
        }
        
        /// <summary>
        /// All exceptions are logged and swallowed, so this can end any sequence whether or not the
        /// port is open.
        /// </summary>
        public static void CloseSerialPort ()
        {
            try
            {
                GT_Manager.GrassMaster_SerialPort.Close();
                Console.WriteLine("SerialManager: Serial port closed.");
            }
            catch (Exception ex)
            {
                Console.WriteLine("SerialManager: Tried to CloseSerialPort, but exception occured : " + ex.ToString());
            }
        }

        /// <summary>
        /// Each event starts with an empty delegate, so it can be raised with no subscribers and no
        /// null check.
        /// </summary>
        public static EventHandler Event_GM_StatusChange = delegate { };
        public static EventHandler Event_GM_DownloadDisconnect = delegate { };
        public static EventHandler Event_DownloadStarted = delegate { };
        public static EventHandler Event_DownloadStopped = delegate { };
        public static EventHandler Event_DownloadComplete = delegate { };
        public static EventHandler Event_DownloadInvalid = delegate { };
        public static EventHandler Event_DataLineReceived = delegate { };
        public static EventHandler Event_AvailableSerialPorts_Changed = delegate { };
        


        /// <summary>
        /// Starts empty, so the first poll that finds any port raises
        /// Event_AvailableSerialPorts_Changed.
        /// </summary>
        private static List<string> LastAvailableSerialPorts = new List<string>();
        private static List<string> CurrentAvailableSerialPorts = new List<string>();
        /// <summary>
        /// One processor shared by every download; ClearDownloadedData empties it, including when
        /// called from StopDownload.
        /// </summary>
        private static SerialDownloadProcessor SerialDataProcessor = new SerialDownloadProcessor();
        private static float statusPerc = 0;
        private static int linesReceived = 0;
        /// <summary>
        /// Line count at the end of the previous Update tick; only the Pro silence check reads it.
        /// </summary>
        private static int previousLinesReceived = 0;
        private static string statusText = "";
        private static Color statusBackColor = Color.WhiteSmoke;
        /// <summary>
        /// Raw text of each line read during a download, joined with no separators and emptied by
        /// StopDownload.
        /// </summary>
        public static string downloadStream = "";
        /// <summary>
        /// Milliseconds since the line count last changed, summed from the deltaTime passed to
        /// Update.
        /// </summary>
        private static float timeSinceLastLineReceived = 0;
        public static bool CommandRequestSent = false;
        /// <summary>
        /// Set by UploadRowToGrassMaster on any failure and cleared only by StopUpload.
        /// </summary>
        public static bool uploadError = false;
        /// <summary>
        /// Gates HandleIncomingData and the completion checks in Update; StartDownload sets it, and
        /// StopDownload, StartUpload and GetGMPFirmwareVersion clear it.
        /// </summary>
        public static bool DownloadAllowed = false;
        /// <summary>
        /// Set by StartUpload and cleared by StopUpload and GetGMPFirmwareVersion.
        /// </summary>
        public static bool UploadAllowed = false;
    }
}

/*
 * Runs the meter script from the repository's stubs/meter folder under bash, on a device name and
 * flash file of its own, then points the program's settings and serial port at that device as a
 * manual PRO connection. A static counter gives each instance the next device number. Dispose
 * closes the program's port, kills the script and deletes both files.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Threading;
using GrassTrack.Properties;
using GrassTrack.Serial_Classes;

namespace GrassTrack.Tests
{
    /// <summary>
    /// The meter stand-in of stubs/meter on a port of its own, set as the program's manual port.
    /// The test run preloads the pseudo-terminal shim (tests/run.sh).
    /// </summary>
    sealed class MeterStandIn : IDisposable
    {
        static int nextPort = 20;
        readonly Process process;
        /// <summary>
        /// Each instance takes the counter's value and then raises it, so the first gets
        /// /dev/ttyUSB20 and the next /dev/ttyUSB21.
        /// </summary>
        public readonly string Port = "/dev/ttyUSB" + nextPort++;
        public readonly string FlashFile = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".flash");

        public static string Repository
        {
            get
            {
                string folder = AppDomain.CurrentDomain.BaseDirectory;
                // Walks up parent folders from the build output until one holds a stubs folder.
                while (!Directory.Exists(Path.Combine(folder, "stubs")))
                    folder = Path.GetDirectoryName(folder);
                return folder;
            }
        }

        public MeterStandIn(string arguments = "")
        {
            ProcessStartInfo start = new ProcessStartInfo("bash", Path.Combine(Repository, "stubs/meter/start.sh") + " --flash " + FlashFile + " " + arguments);
            start.UseShellExecute = false;
            start.EnvironmentVariables["METER_PORT"] = Port;
            process = Process.Start(start);
            // Polls up to 100 times at 50 ms, about five seconds in all, for the script to create
            // the device name.
            for (int i = 0; i < 100 && !File.Exists(Port); i++)
                Thread.Sleep(50);

            Settings.Default.GrassMasterType = GrassMasterVersion.PRO;
            Settings.Default.SerialConnectionType = SerialConnectionType.Manual;
            Settings.Default.ManualConnectionPort = Port;
            // Closes the program's port before renaming it to this instance's device.
            SerialManager.CloseSerialPort();
            GT_Manager.GrassMaster_SerialPort.PortName = Port;
            SerialManager.SetTimeout(GrassMasterVersion.PRO);
        }

        /// <summary>Takes the port's name away, as the system does when the meter is unplugged.</summary>
        public void Unplug()
        {
            File.Delete(Port);
        }

        public void Dispose()
        {
            SerialManager.CloseSerialPort();
            process.Kill();
            process.WaitForExit();
            File.Delete(Port);
            File.Delete(FlashFile);
        }
    }
}

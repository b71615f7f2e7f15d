// Stand-in for the part of the host's SerialPort that Mono lacks: Mono never raises
// SerialPort.DataReceived, so the program's download handling (GrassTrackForm.GM_SerialPort_DataReceived)
// would never run. This launcher runs the program's own Program.Main, unchanged, and from one worker
// thread raises the program port's own DataReceived event while that port is open and holds bytes
// to read, one call at a time, as .NET does. stubs/start.sh builds it beside GrassTrack.exe and runs it.
using System;
using System.IO;
using System.IO.Ports;
using System.Reflection;
using System.Threading;

namespace GrassTrack
{
    static class DataReceivedHost
    {
        [STAThread]
        static void Main()
        {
            Assembly program = Assembly.LoadFrom(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "GrassTrack.exe"));
            FieldInfo portField = program.GetType("GrassTrack.GT_Manager").GetField("GrassMaster_SerialPort");
            MethodInfo onDataReceived = typeof(SerialPort).GetMethod("OnDataReceived", BindingFlags.NonPublic | BindingFlags.Instance,
                null, new[] { typeof(SerialDataReceivedEventArgs) }, null);
            SerialDataReceivedEventArgs chars = (SerialDataReceivedEventArgs)Activator.CreateInstance(typeof(SerialDataReceivedEventArgs),
                BindingFlags.NonPublic | BindingFlags.Instance, null, new object[] { SerialData.Chars }, null);

            Thread events = new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(10);
                    SerialPort port = (SerialPort)portField.GetValue(null);
                    try
                    {
                        if (port == null || !port.IsOpen || port.BytesToRead == 0)
                            continue;
                    }
                    catch (Exception e) when (e is IOException || e is InvalidOperationException)
                    {
                        continue; // the port closed or went away between the checks
                    }
                    ((Action<SerialDataReceivedEventArgs>)Delegate.CreateDelegate(typeof(Action<SerialDataReceivedEventArgs>), port, onDataReceived))(chars);
                }
            });
            events.IsBackground = true;
            events.Start();

            program.EntryPoint.Invoke(null, null);
        }
    }
}

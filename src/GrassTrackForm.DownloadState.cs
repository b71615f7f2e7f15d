/*
 * Static download state shared by every GrassTrackForm instance: reset, started and complete
 * flags, integer progress, and a status text starting as "Ready".
 */
using System.Windows.Forms;
using GrassTrack.Forms;
using System.Net.NetworkInformation;
using GrassTrack;
using GrassTrack.Properties;
using System.Drawing.Printing;

namespace GrassTrack
{
    partial class GrassTrackForm : Form
    {
        static bool resetCalled = false;
        static bool downloadStarted = false;
        static bool downloadComplete = false;
        static int downloadProgress = 0;
        static string downloadStatus = "Ready";
    }
}

using System;
using System.Drawing;
using System.IO.Ports;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace GrassTrack
{
    static class GT_Manager
    {
        //Static variables belonging to the GT_Manager
        public static bool StartupComplete = false;
        public static string splashStatus = "";
        public static bool IsViewingPrintPreview = false;
        public static float[] PrinterDPI = new float[2];
        public static DataGridViewDisplayMode DataGrid_DisplayMode = DataGridViewDisplayMode.LastDownload;

        // Serial Port (A reference from the parent)
        public static SerialPort GrassMaster_SerialPort;

        // Data Grid Views (A reference from the parent)
        public static DataGridView RawData_GridView;
        public static DataGridView UploadData_GridView;

        // Chart (A reference from the parent)
        public static Chart Chart;

        //GroupBox
        public static GroupBox ChartContainer_GroupBox;

        #region UnitConversions
        public static float Convert_kgperha_To_lbperac(float kg_per_ha)
        {
            // The factor rounds to whole units, e.g. 2000 kg/ha * 0.892 = 1784.36, giving 1784
            // lb/ac.
            return (float)Math.Round(kg_per_ha * 0.89217913f);
        } //Convert kg/ha values to lb/ac

        public static float Convert_lbperac_To_kgperha(float lb_per_ac)
        {
            // Dividing by the same factor as the forward conversion keeps round trips within one
            // unit, e.g. 1784 lb/ac gives 2000 kg/ha.
            return (float)Math.Round(lb_per_ac / 0.89217913f);
        } //Convert lb/ac values to kg/ha

        public static float Convert_Hectares_To_Acres(float hectares)
        {
            // Areas keep one decimal place, e.g. 4.0 ha * 2.47105 = 9.8842, giving 9.9 ac.
            return (float)Math.Round(hectares * 2.47105f,1);
        } //Convert Hectares values into Acres

        public static float Convert_Acres_To_Hectares(float acres)
        {
            // Areas keep one decimal, e.g. 9.9 ac / 2.47105 = 4.006, giving 4.0 ha; a round trip
            // can drift by a tenth.
            return (float)Math.Round(acres / 2.47105f,1);
        } //Convert Acres values into Hectares

        public static string UnitsAsString_mass_per_area()
        {
            // The "units" default is always replaced, since any setting other than kg_ha falls to
            // the lb branch.
            string units = "units";
            if (global::GrassTrack.Properties.Settings.Default.Units == UnitsType.kg_ha)
            {
                //kg of DM per ha of paddock
                units = "kgDM/ha";
            }
            else
            {
                //lb of DM per ac of paddock
                units = "lbDM/ac";
            }
            return units;

        } // Return the units as a string of kg based or lb based users.

        public static string UnitsAsString_mass()
        {
            string units = "units";
            if (global::GrassTrack.Properties.Settings.Default.Units == UnitsType.kg_ha)
            {
                //kg of DM
                units = "kgDM";

            }
            else
            {
                //lb of DM
                units = "lbDM";

            }
            return units;

        } // Return the total mass units as a string
        #endregion

        #region UI_Functions
        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();

        public const int SM_CXSCREEN = 0;

        public const int SM_CYSCREEN = 1;

        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr ptr);

        [DllImport("user32.dll")]
        public static extern int GetSystemMetrics(int nIndex);

        [DllImport("user32.dll")]
        public static extern IntPtr GetWindowDC(Int32 ptr);

        [DllImport("user32.dll")]
        public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hDc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr DeleteDC(IntPtr hDc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr DeleteObject(IntPtr hDc);

        [DllImport("gdi32.dll")]
        public static extern bool BitBlt(IntPtr hdcDest, int xDest, int yDest, int wDest, int hDest, IntPtr hdcSource, int xSrc, int ySrc, Int32 RasterOp);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr bmp);

        /// <summary>
        /// SRCCOPY raster operation copies source pixels unchanged.
        /// </summary>
        public const int SRCCOPY = 13369376;//0x00CC0020;

        #endregion

        #region Initialize_Function
        /// <summary>
        /// Holds references to the parent's controls so static helpers can reach them; call this
        /// before any member that reads these fields.
        /// </summary>
        internal static void Initialize(ref SerialPort gmSerialPort, ref DataGridView rawData_GridView, ref DataGridView uploadData_GridView, ref Chart feedWedgeChart, ref GroupBox chartContainer)
        {

            GrassMaster_SerialPort = gmSerialPort;
            RawData_GridView = rawData_GridView;
            UploadData_GridView = uploadData_GridView;
            Chart = feedWedgeChart;
            ChartContainer_GroupBox = chartContainer;
            Console.WriteLine("*\tStatic Objects Initialized");
        }
        #endregion

        #region Methods
        public static void SetDoubleBuffered(Control c)
        {
            //Taxes: Remote Desktop Connection and painting
            //http://blogs.msdn.com/oldnewthing/archive/2006/01/03/508694.aspx
            if (SystemInformation.TerminalServerSession)
                return;

            // DoubleBuffered is protected on Control, so reflection is the only way to set it from
            // outside the control's class.
            System.Reflection.PropertyInfo aProp =
                  typeof(Control).GetProperty(
                        "DoubleBuffered",
                        BindingFlags.NonPublic |
                        BindingFlags.Instance);

            aProp.SetValue(c, true, null);
        }

        public static Bitmap ControlToBitmap(Control ctl, bool client, bool under)
        {
            Bitmap bmp = null;

            Rectangle r, sr;
            if (client)
            {
                //get the size of the area
                r = ctl.ClientRectangle;
                sr = ctl.RectangleToScreen(r);
            }
            else
            {
                // Bounds is in parent coordinates, so it is mapped to screen and then back to the
                // control's own client space.
                sr = ctl.Bounds;
                if (ctl.Parent != null)
                    sr = ctl.Parent.RectangleToScreen(sr);
                r = ctl.RectangleToClient(sr);
            }

            if (under)
            {
                //hide the control and capture the screen area beneath it
                bool vis = ctl.Visible;
                // The short sleep gives the window beneath time to repaint before the desktop is
                // captured.
                if (vis)
                {
                    ctl.Visible = false;
                    Thread.Sleep(100);
                }
                // sr is in screen coordinates, matching the desktop window's origin.
                bmp = Window(GetDesktopWindow(), sr);
                // The original visibility is restored only if hiding changed it.
                if (ctl.Visible != vis)
                    ctl.Visible = vis;
            }
            else
            {
                //capture the area of the control itself
                bmp = Window(ctl.Handle, r);
            }
            return bmp;

        }

        /// <summary>
        /// Takes a "screenshot" of a acontrol, form, window, or screen, defined by a specific window handle.
        /// </summary>
        /// <param name="handle">The handle of window to take the screenshot of.</param>
        /// <param name="r">The rectangle of the window relative to itself</param>
        public static Bitmap Window(IntPtr handle, Rectangle r)
        {
            return Window(handle, r.X, r.Y, r.Width, r.Height);
        }


        /// <summary>
        /// Takes a "screenshot" of a acontrol, form, window, or screen, defined by a specific window handle.
        /// </summary>
        /// <param name="wndHWND">The handle of window to take the screenshot of.</param>
        /// <param name="x">The horizontal position relative to its own top left position</param>
        /// <param name="y">The vertical position relative to its own top left position</param>
        /// <param name="width">The amount of horizontal border to screenshot</param>
        /// <param name="height">The amount of vertical border to screenshot</param>
        public static Bitmap Window(IntPtr wndHWND, int x, int y, int width, int height)
        {
            // The window DC must be released, and the memory DC and bitmap deleted, on every path
            // to avoid GDI handle leaks.
            IntPtr pDC = GetDC(wndHWND);

            IntPtr memDC = CreateCompatibleDC(pDC);
            IntPtr blt = CreateCompatibleBitmap(pDC, width, height);

            // A zero width or height, or lack of GDI resources, makes bitmap creation fail; the
            // method then returns null, so callers must check.
            if (blt == IntPtr.Zero)
            {
                ReleaseDC(wndHWND, pDC);
                DeleteDC(memDC);
                return null;
            }

            IntPtr oldblt = SelectObject(memDC, blt);
            BitBlt(memDC, 0, 0, width, height, pDC, x, y, SRCCOPY);
            // The old bitmap is selected back before FromHbitmap so blt is not held by memDC when
            // it is copied and deleted.
            SelectObject(memDC, oldblt);
            Bitmap image = System.Drawing.Image.FromHbitmap(blt);
            ReleaseDC(wndHWND, pDC);
            DeleteDC(memDC);
            DeleteObject(blt);


            return image;

        }

        #endregion

    }
}

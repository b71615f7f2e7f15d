using System.Threading;
using System.Windows.Forms;
using GrassTrack.Forms;


namespace GrassTrack
{
    class SplashForm
    {
        private delegate void CloseDelegate();

        static private LoadingScreen loadingScreen = null;

        static public void ShowSplashScreen()
        {
            // Make sure it is only launched once.
            if (SplashForm.loadingScreen != null)
                return;
            // WinForms windows need an STA thread with their own message loop.
            Thread thread = new Thread(new ThreadStart(SplashForm.ShowForm));
            // As a background thread, the splash thread never keeps the process alive after the
            // main window closes.
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // The caller builds the main form next; two threads creating their first form at once
            // can crash libgdiplus, so wait until the splash form exists. CloseForm needs its window
            // handle too.
            SpinWait.SpinUntil(() => SplashForm.loadingScreen != null && SplashForm.loadingScreen.IsHandleCreated);
        }

        static private void ShowForm()
        {
            SplashForm.loadingScreen = new LoadingScreen();
            Application.Run(SplashForm.loadingScreen);
        }

        static public void CloseForm()
        {
            // The splash form belongs to its own thread, so Close has to be marshalled there.
            // Closing it ends that thread's Application.Run loop.
            SplashForm.loadingScreen.Invoke(new SplashForm.CloseDelegate(SplashForm.CloseFormInternal));
        }

        static private void CloseFormInternal()
        {
            SplashForm.loadingScreen.Close();
        }
    }
}

using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using GrassTrack.Properties;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace GrassTrack.Tests
{
    /// <summary>
    /// One UI thread for every test that touches a window, and the one main window that the program
    /// builds as Program.Main does (the data grid's columns can belong to one window only).
    /// </summary>
    static class Ui
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static GrassTrackForm form;

        static Ui()
        {
            Thread thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Runs the action on the UI thread and waits for it.</summary>
        public static void Run(Action action)
        {
            ExceptionDispatchInfo failure = null;
            using (ManualResetEventSlim done = new ManualResetEventSlim())
            {
                work.Add(() =>
                {
                    try { action(); }
                    catch (Exception e) { failure = ExceptionDispatchInfo.Capture(e); }
                    done.Set();
                });
                done.Wait();
            }
            failure?.Throw();
        }

        /// <summary>The main window, built on the UI thread with the splash screen as Program.Main builds it.</summary>
        public static GrassTrackForm Form
        {
            get
            {
                if (form == null)
                {
                    // Mono's settings provider empties, at the first Save, each setting not yet read in
                    // the run (the start command mends the saved file instead): read each one first.
                    foreach (System.Configuration.SettingsProperty setting in Settings.Default.Properties)
                        Settings.Default[setting.Name].ToString();
                    // The update checks at start-up would show their dialogs; the web stand-in's tests ask for them.
                    Settings.Default.UpdateAutocheck = false;
                    System.IO.Directory.CreateDirectory(TestFiles.CsvFolder);
                    SplashForm.ShowSplashScreen();
                    form = new GrassTrackForm();
                    form.Show();
                }
                return form;
            }
        }

        /// <summary>Runs the action, answering each message box it shows in turn; returns their texts.</summary>
        public static List<string> Answering(Action action, params DialogResult[] answers)
        {
            Queue<DialogResult> queue = new Queue<DialogResult>(answers);
            List<string> shown = new List<string>();
            Type boxType = typeof(MessageBox).GetNestedType("MessageBoxForm", BindingFlags.NonPublic);
            FieldInfo text = boxType.GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType() == boxType && f.Visible).ToList())
                    {
                        shown.Add((string)text.GetValue(box));
                        box.DialogResult = queue.Count > 0 ? queue.Dequeue() : DialogResult.OK;
                    }
                };
                timer.Start();
                action();
            }
            return shown;
        }

        /// <summary>Lets the UI thread's windows and timers work until the condition holds or time runs out.</summary>
        public static bool PumpUntil(Func<bool> condition, int seconds = 20)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return condition();
        }

        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>A private field of the object, or of the type when a Type is given.</summary>
        public static T Field<T>(object owner, string name)
        {
            Type type = owner as Type ?? owner.GetType();
            return (T)type.GetField(name, Private).GetValue(owner is Type ? null : owner);
        }

        /// <summary>Calls a private method, as its control's event would; exceptions come out unwrapped.</summary>
        public static object Call(object owner, string name, params object[] arguments)
        {
            Type type = owner as Type ?? owner.GetType();
            try
            {
                return type.GetMethod(name, Private).Invoke(owner is Type ? null : owner, arguments);
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }
    }
}

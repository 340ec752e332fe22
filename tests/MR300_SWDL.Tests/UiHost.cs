using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using MR300_SWDL;

namespace MR300_SWDL.Tests
{
    /// <summary>
    /// Runs Form1 as Main does (its own UI thread with a message loop) in a fresh working folder,
    /// answers every message box with OK and keeps its text, and runs test code on the UI thread.
    /// </summary>
    public sealed class UiHost : IDisposable
    {
        public readonly string Folder;
        public Form1 Form;
        public readonly List<string> Messages = new List<string>();
        /// <summary>The button every message box is answered with (Yes for a Yes/No question).</summary>
        public DialogResult Answer = DialogResult.OK;
        private readonly Thread uiThread;
        private readonly System.Threading.Timer boxCloser;
        private readonly HashSet<Form> closed = new HashSet<Form>();

        public UiHost(Action<string> prepareFolder = null)
        {
            Folder = Path.Combine(Path.GetTempPath(), "mr300test_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            prepareFolder?.Invoke(Folder);
            var ready = new ManualResetEvent(false);
            Exception failure = null;
            uiThread = new Thread(() =>
            {
                try
                {
                    Directory.SetCurrentDirectory(Folder);
                    Module1.InitGlobalLogger();
                    Form = new Form1();
                    Form.Load += (s, e) => ready.Set();
                    Application.Run(Form);
                }
                catch (Exception e) { failure = e; ready.Set(); }
            });
            uiThread.SetApartmentState(ApartmentState.STA);
            uiThread.IsBackground = true;
            uiThread.Start();
            if (!ready.WaitOne(30000) || failure != null)
                throw new Exception("Form1 did not start", failure);
            boxCloser = new System.Threading.Timer(_ => CloseMessageBoxes(), null, 200, 200);
        }

        /// <summary>Runs f on the UI thread (also while a modal box is open there).</summary>
        public T Ui<T>(Func<T> f) => (T)Form.Invoke(f);
        public void Ui(Action a) => Form.Invoke(a);

        /// <summary>Waits until cond (run on the UI thread) holds, or fails after the timeout.</summary>
        public void WaitFor(Func<bool> cond, int seconds, string what)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end)
            {
                if (Ui(cond)) return;
                Thread.Sleep(100);
            }
            throw new TimeoutException("Timed out waiting for " + what + "; boxes: " + string.Join(" | ", Messages));
        }

        public T Find<T>(Control root, string name) where T : Control => (T)root.Controls.Find(name, true)[0];

        public static object Field(object o, string name) =>
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        /// <summary>Answers a page's open file dialog as a user does: types the name into its
        /// file-name box and presses its Open/Save button (Mono's FileDialog fields).</summary>
        public void AnswerFileDialog(FileDialog dialog, string fileName)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
            Func<Type, string, object> field = (t, n) => t.GetField(n, flags).GetValue(dialog);
            WaitFor(() => ((Form)field(typeof(CommonDialog), "form"))?.Visible == true, 10, "the file dialog");
            // Mono's file view makes thumbnails of the folder's images on a thread of its own; a
            // press before they are done deadlocks closing the dialog, so the test waits as a user does.
            Thread.Sleep(2000);
            Ui(() =>
            {
                ((ComboBox)field(typeof(FileDialog), "fileNameComboBox")).Text = fileName;
                ((Button)field(typeof(FileDialog), "openSaveButton")).PerformClick();
            });
        }

        /// <summary>A box may be shown on the UI thread or on a link manager thread: each is
        /// closed on its own thread.</summary>
        private void CloseMessageBoxes()
        {
            try
            {
                foreach (Form f in Application.OpenForms.Cast().ToArray())
                {
                    if (f.GetType().Name != "MessageBoxForm" || !closed.Add(f)) continue;
                    lock (Messages) Messages.Add((string)Field(f, "msgbox_text"));
                    f.BeginInvoke((Action)(() => { f.DialogResult = Answer; f.Close(); }));
                }
            }
            catch (Exception) { }
        }

        public void Dispose()
        {
            try { Ui(() => Form.Close()); } catch (Exception) { }
            uiThread.Join(10000);
            boxCloser.Dispose();
            // Form1 never stops its port search timer; the program's process ends with the window,
            // this test process does not, and the timer would take the next test's port.
            ((System.Timers.Timer)Field(Form, "PortSelectionTimer")).Dispose();
        }
    }

    internal static class FormCollectionExtensions
    {
        public static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }
    }
}

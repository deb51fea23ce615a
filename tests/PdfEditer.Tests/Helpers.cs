using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using iTextSharp.text;
using iTextSharp.text.pdf;
using PdfEditer;
using Xunit;

[assembly: Xunit.v3.Parallelization(Mode = Xunit.Sdk.ParallelMode.None)]

namespace PdfEditer.Tests
{
    /// <summary>
    /// Runs every test body on one window thread, as the program runs its window.
    /// </summary>
    internal static class Ui
    {
        private static readonly BlockingCollection<Action> Work = new BlockingCollection<Action>();

        static Ui()
        {
            var thread = new Thread(() =>
            {
                // A failure inside a dialog's loop then reaches the test instead of an error window.
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.ThrowException);
                // A control touched from a thread other than the window's then throws, as under
                // Windows' debugger, so the jobs fail where the program's worker threads do it.
                Control.CheckForIllegalCrossThreadCalls = true;
                SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
                foreach (Action a in Work.GetConsumingEnumerable())
                    a();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            Exception failure = null;
            using (var done = new ManualResetEventSlim())
            {
                Work.Add(() =>
                {
                    try { body(); }
                    catch (Exception e) { failure = e; }
                    done.Set();
                });
                done.Wait();
            }
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        /// <summary>
        /// Lets the window handle its messages until the condition holds.
        /// </summary>
        public static void Pump(Func<bool> until, int seconds = 60)
        {
            var clock = Stopwatch.StartNew();
            while (!until())
            {
                Assert.True(clock.Elapsed.TotalSeconds < seconds, "timed out");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }
    }

    internal static class App
    {
        public static T Get<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
        }

        public static void Call(object o, string name, params object[] args)
        {
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, args);
        }

        /// <summary>
        /// A shown main window, after its start work has ended.
        /// </summary>
        public static MainForm Start()
        {
            var form = new MainForm();
            form.Show();
            Idle(form);
            return form;
        }

        public static void Idle(MainForm form)
        {
            var worker = Get<System.ComponentModel.BackgroundWorker>(form, "bgWork");
            Ui.Pump(() => !worker.IsBusy);
            Application.DoEvents();
        }

        /// <summary>
        /// The window's background work as its open (1) and save (2) commands start it.
        /// </summary>
        public static void Work(MainForm form, int flag, string file)
        {
            form.GetType().GetField("bgWorkFlag", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, flag);
            Get<System.ComponentModel.BackgroundWorker>(form, "bgWork").RunWorkerAsync(file);
            Idle(form);
        }

        public static void Click(object form, string item)
        {
            Get<ToolStripItem>(form, item).PerformClick();
        }

        /// <summary>
        /// Answers the next dialog that opens with act, from a timer, since a dialog holds the
        /// window's thread until it closes.
        /// </summary>
        public static void Answer(Action<Form> act)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is MainForm) && f.Visible);
                if (dlg == null)
                    return;
                timer.Dispose();
                act(dlg);
            };
            timer.Start();
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// Types a file name into Mono's file dialog and accepts it, as a user does.
        /// </summary>
        public static void ChooseFile(Form dlg, string file)
        {
            Control[] all = dlg.Controls.Cast<Control>().ToArray();
            all.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
            all.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
        }

        public static PageEditCtl Editor()
        {
            return Get<PageEditCtl>(Pool.EditerCtl, "pcCur");
        }
    }

    internal static class Pdf
    {
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "PdfEditerTests");

        /// <summary>
        /// A PDF with one page per (width, height, /Rotate), each with a blue 100 pt square in
        /// its bottom-left corner.
        /// </summary>
        public static string Make(string name, params int[][] pages)
        {
            Directory.CreateDirectory(Dir);
            string file = Path.Combine(Dir, name);
            var doc = new Document();
            using (var ms = new MemoryStream())
            {
                PdfWriter writer = PdfWriter.GetInstance(doc, ms);
                foreach (int[] p in pages)
                {
                    doc.SetPageSize(new iTextSharp.text.Rectangle(0, 0, p[0], p[1]));
                    if (doc.IsOpen()) doc.NewPage(); else doc.Open();
                    PdfContentByte cb = writer.DirectContent;
                    cb.SetRgbColorFill(0, 0, 255);
                    cb.Rectangle(0, 0, 100, 100);
                    cb.Fill();
                }
                doc.Close();
                var reader = new PdfReader(ms.ToArray());
                for (int i = 0; i < pages.Length; i++)
                    if (pages[i].Length > 2)
                        reader.GetPageN(i + 1).Put(PdfName.Rotate, new PdfNumber(pages[i][2]));
                using (var fs = File.Create(file))
                    new PdfStamper(reader, fs).Close();
            }
            return file;
        }

        public static int[] Page(params int[] p)
        {
            return p;
        }

        public static bool IsBlue(Color c)
        {
            return c.B > 200 && c.R < 60 && c.G < 60;
        }
    }
}

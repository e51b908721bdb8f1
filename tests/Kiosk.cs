/*
 * Base class for every test class, giving each test its own working directory under the temp
 * folder and undoing it in Dispose. Relative file names such as printer_state.txt and
 * printer_log.txt, and every path the program builds from CurrentDirectory, land in that
 * directory, so tests don't see each other's files. Because the current directory is shared by the
 * whole process, the assembly attribute turns off parallel test runs. The UI helpers keep the
 * message loop running with Application.DoEvents while job threads work or message boxes are open,
 * so tests can run on one thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CardPrinterTest.Tests
{
    /// <summary>
    /// A kiosk of its own for each test: a fresh working directory, where the program's C:\ and
    /// CurrentDirectory paths are file names with backslashes, and where the printer stand-in
    /// keeps its state and log.
    /// </summary>
    public class Kiosk : IDisposable
    {
        /// <summary>
        /// Saved so that Dispose can put the process back where it was.
        /// </summary>
        readonly string m_strOldDirectory = Environment.CurrentDirectory;
        /// <summary>
        /// "N" gives 32 hex digits with no dashes, so each test instance gets its own root folder.
        /// </summary>
        readonly string m_strRoot = Path.Combine(Path.GetTempPath(), "cpt-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Desktop links are written to the real desktop folder outside the root, so Dispose must
        /// delete them one by one.
        /// </summary>
        readonly List<string> m_listLinks = new List<string>();
        readonly List<Form> m_listForms = new List<Form>();

        public Kiosk()
        {
            Directory.CreateDirectory(Path.Combine(m_strRoot, "kiosk"));
            Environment.CurrentDirectory = Path.Combine(m_strRoot, "kiosk");
        }

        public void Dispose()
        {
            foreach (Form form in m_listForms)
                form.Dispose();
            foreach (string strLink in m_listLinks)
                File.Delete(strLink);
            // The current directory is moved out of the root before it is deleted, because Windows
            // won't delete a directory that a process has as its current directory.
            Environment.CurrentDirectory = m_strOldDirectory;
            Directory.Delete(m_strRoot, true);
        }

        /// <summary>A file the program names as CurrentDirectory + "\\" + name.</summary>
        public static string Local(string strName)
        {
            // For example, with the current directory /tmp/cpt-ab/kiosk and the name Phone.txt,
            // this returns /tmp/cpt-ab/kiosk\Phone.txt.
            return Environment.CurrentDirectory + "\\" + strName;
        }

        public static string VersionedFile
        {
            // The test assembly's own file, which has a version resource, used wherever a test
            // needs a DLL that has a product version.
            get { return typeof(Form_Main).Assembly.Location; }
        }

        public void DesktopLink(string strName)
        {
            string strLink = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory) + "\\" + strName;
            File.WriteAllText(strLink, "");
            m_listLinks.Add(strLink);
        }

        public static void Printer(string strState)
        {
            // Each space becomes a line break, so "printer_version=P100 bridge_version=B200"
            // becomes two key=value lines; a value therefore can't contain a space.
            File.WriteAllText("printer_state.txt", strState.Replace(' ', '\n'));
        }

        public static string State(string strKey)
        {
            // Matching on key plus "=" keeps "card" from matching a "cards=" line; First throws
            // InvalidOperationException if the key is absent.
            return File.ReadAllLines("printer_state.txt").First(s => s.StartsWith(strKey + "=")).Substring(strKey.Length + 1);
        }

        public static string[] PrinterLog()
        {
            // A missing log counts as no printer calls, so Assert.Empty passes when nothing was
            // logged.
            return File.Exists("printer_log.txt") ? File.ReadAllLines("printer_log.txt") : new string[0];
        }

        public T Show<T>(T form) where T : Form
        {
            m_listForms.Add(form);
            form.Show();
            // DoEvents lets the form's load and show handlers run before the test reads or changes
            // its controls.
            Application.DoEvents();
            return form;
        }

        public Form_Main StartProgram()
        {
            return Show(new Form_Main());
        }

        public static T Find<T>(Control parent, string strName) where T : Control
        {
            // Searches nested controls too; Single throws if no control or more than one control
            // has the name.
            return (T)parent.Controls.Find(strName, true).Single();
        }

        public static void Click(Control parent, string strButton)
        {
            Find<Button>(parent, strButton).PerformClick();
        }

        public static string TraceText(Form_Main form)
        {
            return Find<TextBox>(form, "textBox_Trace").Text;
        }

        public static string[][] StatusRows(Form_Main form)
        {
            return Find<ListView>(form, "listView_PrinterStatus").Items.Cast<ListViewItem>()
                .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(sub => sub.Text).ToArray()).ToArray();
        }

        /// <summary>Sets the loop count, clicks the job's button and lets the UI run until the job thread ends.</summary>
        public static void RunJob(Form_Main form, string strButton, string strLoopCount = "1")
        {
            Find<TextBox>(form, "textBox_LoopCount").Text = strLoopCount;
            Click(form, strButton);
            WaitJob(() => form.m_threadJOB);
        }

        public static void WaitJob(Func<Thread> thread)
        {
            // A null thread means no job was started, for example when a loop-count check stopped
            // it, so the wait ends at once; the func is called on every check, so a thread
            // replaced by the form is still seen.
            Pump(() => thread() == null || !thread().IsAlive);
        }

        public static void Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // Checks about every 5 ms and throws TimeoutException after 60 seconds; the last
            // DoEvents handles messages still queued when the condition became true.
            while (!done())
            {
                Application.DoEvents();
                Thread.Sleep(5);
                if (watch.Elapsed.TotalSeconds > 60)
                    throw new TimeoutException();
            }
            Application.DoEvents();
        }

        /// <summary>Runs act, closing each message box it shows, and returns their texts.</summary>
        public static List<string> MessageBoxes(Action act)
        {
            List<string> listTexts = new List<string>();
            // A Forms timer ticks on the UI thread, and its ticks still arrive while a message box
            // runs its own modal loop inside act.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();

            timer.Interval = 50;
            timer.Tick += (sender, e) =>
            {
                // ToList copies the matches first, since closing a box changes
                // Application.OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    // The text is read by reflection from the non-public instance field
                    // msgbox_text; if GetField finds no such field it returns null and GetValue
                    // throws.
                    listTexts.Add((string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
                    box.Close();
                }
            };
            timer.Start();
            try
            {
                act();
            }
            finally
            {
                // Disposed in finally, so the timer stops even when act throws.
                timer.Dispose();
            }
            return listTexts;
        }
    }
}

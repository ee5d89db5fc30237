/*
 * Base class for the window tests. It drives the program's forms on the test thread and reaches
 * private controls by reflection so they can be set and clicked. A dialog blocks the call that
 * opened it, so Modal answers dialogs from a timer that ticks inside the dialog's own message
 * loop. Pump and Wait run the loop themselves so that timers and worker events get through.
 * Connected, Connect and Select repeat the main window's scan, row selection and connect steps.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using N_Series_SDK;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace N_Series_SDK.Tests
{
    /// <summary>
    /// Drives the forms on the test's thread as the program joins them, and closes every window
    /// that a test leaves open.
    /// </summary>
    public abstract class FormsTest : IDisposable
    {
        protected FormsTest()
        {
            // With a Windows Forms context on this thread, a BackgroundWorker started here posts
            // its progress and completion back through the message loop that Pump runs.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public void Dispose()
        {
            // Closes the most recently opened forms first, working from a copy because closing
            // changes the list, and then pumps until every close has finished.
            foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToArray()) form.Close();
            Pump(() => Application.OpenForms.Count == 0);
        }

        protected static T Get<T>(object owner, string field)
        {
            FieldInfo info;
            // Walks from the runtime type up through its base types until one declares the field,
            // so inherited private fields are found too. The named field must exist somewhere in
            // that chain.
            for (Type type = owner.GetType(); (info = type.GetField(field, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)) == null; type = type.BaseType) { }
            return (T)info.GetValue(owner);
        }

        protected static void Click(Form form, string button)
        {
            Get<Button>(form, button).PerformClick();
        }

        protected static T Opened<T>() where T : Form
        {
            // Takes the last form of type T in opening order, which is the one most recently
            // opened.
            return Application.OpenForms.OfType<T>().Last();
        }

        protected static string NewFile(string extension)
        {
            // Only builds a unique path in the temp folder; the file itself is not created here.
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        }

        /// <summary>
        /// Runs the action while a timer answers the modal dialogs it opens: each message box is
        /// closed and its text kept, each save dialog is given saveAs.
        /// </summary>
        protected static List<string> Modal(Action action, string saveAs = null)
        {
            List<string> messages = new List<string>();
            // A Forms timer ticks only while messages are pumped, which happens inside the modal
            // loop of each dialog that the action opens. Leaving the using block disposes the
            // timer, so no answers are given once the action returns.
            using (System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                    {
                        // The message box is recognised by its runtime type name, and its text is
                        // read from a private field before the box is closed.
                        if (form.GetType().Name == "MessageBoxForm")
                        {
                            messages.Add(Get<string>(form, "msgbox_text"));
                            form.Close();
                        }
                        else if (form.GetType().Name == "DialogForm")
                        {
                            // The save dialog form is reached through its owner field, its file
                            // name box is filled with saveAs, and its save button is clicked.
                            object dialog = Get<object>(form, "owner");
                            Get<ComboBox>(dialog, "fileNameComboBox").Text = saveAs;
                            Get<Button>(dialog, "openSaveButton").PerformClick();
                        }
                    }
                };
                timer.Start();
                action();
            }
            return messages;
        }

        protected static void Pump(Func<bool> done, int timeoutMs = 10000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done())
            {
                // Fails the test after timeoutMs, 10 seconds by default, if done never turns true.
                Assert.True(watch.ElapsedMilliseconds < timeoutMs, "timed out");
                Application.DoEvents();
                Thread.Sleep(5);
            }
        }

        /// <summary>
        /// Lets time pass while still pumping messages, so that timers and worker callbacks keep
        /// running during the wait.
        /// </summary>
        protected static void Wait(int ms)
        {
            Stopwatch watch = Stopwatch.StartNew();
            Pump(() => watch.ElapsedMilliseconds >= ms);
        }

        /// <summary>
        /// Opens the main window, scans and connects the device on the given row.
        /// </summary>
        protected static NSeries Connected(int row)
        {
            NSeries main = new NSeries();
            main.Show();
            // The rescan fills dgvDeviceInfo before the row is selected and connected.
            Click(main, "btnRescan");
            Connect(main, row);
            return main;
        }

        protected static void Connect(NSeries main, int row)
        {
            Select(main, row);
            Click(main, "btnConnect");
        }

        /// <summary>
        /// Selects the grid row as a click on it does.
        /// </summary>
        protected static void Select(NSeries main, int row)
        {
            DataGridView grid = Get<DataGridView>(main, "dgvDeviceInfo");
            // Setting CurrentCell moves the selection the way a click on the row does.
            grid.CurrentCell = grid.Rows[row].Cells[0];
        }

        protected static int[] Intensities(string textFile)
        {
            // Skips the header line and empty lines, then takes the third tab-separated field of
            // each line, counting an empty field as 0. For example "5\t500.12\t1234\t" gives 1234.
            return File.ReadAllLines(textFile).Skip(1).Where(l => l.Length > 0)
                .Select(l => l.Split('\t')[2]).Select(v => v.Length == 0 ? 0 : int.Parse(v)).ToArray();
        }
    }
}

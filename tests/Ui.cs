using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ModbusTCP_Protocol.Tests
{
    /// <summary>
    /// Drives the program's own forms as a user would: starts Main, raises the events its
    /// designer code wires, and answers the modal dialogs from inside their message loops.
    /// </summary>
    static class Ui
    {
        [ThreadStatic] private static List<System.Windows.Forms.Timer> timers;
        [ThreadStatic] private static HashSet<Form> answered;
        [ThreadStatic] private static Exception dialogFailure;

        /// <summary>Runs body on an STA thread of its own, in a new empty working folder, removed afterwards.</summary>
        public static void Run(Action<string> body)
        {
            string folder = Path.Combine(Path.GetTempPath(), "modbus-test-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
            Exception failure = null;
            var thread = new Thread(() =>
            {
                timers = new List<System.Windows.Forms.Timer>();
                answered = new HashSet<Form>();
                try
                {
                    body(folder);
                }
                catch (Exception e)
                {
                    failure = e;
                }
                finally
                {
                    timers.ForEach(t => t.Dispose());
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                        form.Dispose();
                }
                failure = failure ?? dialogFailure;
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            try
            {
                Assert.True(thread.Join(TimeSpan.FromSeconds(10)), "a dialog was left open");
                if (failure != null)
                    ExceptionDispatchInfo.Capture(failure).Throw();
            }
            finally
            {
                Directory.SetCurrentDirectory(Path.GetTempPath());
                Directory.Delete(folder, true);
            }
        }

        /// <summary>Starts the program's main window, as Program does.</summary>
        public static Main StartMain()
        {
            var main = new Main();
            main.Show();
            return main;
        }

        /// <summary>
        /// When a form of type T opens (each time, with everyTime), act runs on it from inside its
        /// modal loop. Each form is answered once.
        /// </summary>
        public static void Answer<T>(Action<T> act, bool everyTime = false) where T : Form
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                T form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && !answered.Contains(f));
                if (form == null)
                    return;
                answered.Add(form);
                if (!everyTime)
                    timer.Stop();
                try
                {
                    act(form);
                }
                catch (Exception failure)
                {
                    dialogFailure = dialogFailure ?? failure;
                    form.Close();
                }
            };
            timers.Add(timer);
            timer.Start();
        }

        /// <summary>Answers every Warning with its button of that name; returns the English texts shown.</summary>
        public static List<string> Warnings(string button = "ok")
        {
            var seen = new List<string>();
            Answer<Warning>(w =>
            {
                seen.Add(Find<Label>(w, "english").Text);
                Click(Find<Control>(w, button));
            }, true);
            return seen;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).First();
        }

        public static void Click(Control control) => Raise(control, "OnClick", EventArgs.Empty);

        /// <summary>A right click in Mono's order: MouseDown, then Click, each with the right button.</summary>
        public static void RightClick(Control control)
        {
            Raise(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
            Raise(control, "OnClick", new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0));
        }

        public static void Raise(Control control, string method, EventArgs args)
        {
            try
            {
                typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { args });
            }
            catch (TargetInvocationException e)
            {
                ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            }
        }

        /// <summary>Writes database.txt the way Main_FormClosed does: name, ip, port, address, id, cost, type.</summary>
        public static void Database(params string[][] tiles)
        {
            File.WriteAllText("database.txt", string.Concat(tiles.Select(t => string.Join("\n", t) + "\n\n")));
        }

        /// <summary>The value label of tile i.</summary>
        public static Label Value(Main main, int i) => Find<Label>(main.mainPanel, main.listOfData[i][7]);

        public static Panel Tile(Main main, int i) => Find<Panel>(main.mainPanel, main.listOfData[i][6]);
    }
}

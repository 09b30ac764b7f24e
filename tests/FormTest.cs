/*
 * Base for UI tests, each with its own MainForm: the constructor shows it and pumps window
 * messages, then tests reach its controls by name, fire their protected event methods by
 * reflection, and send teacher commands through the shared server, capturing what those print.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CommunicationPlatform;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Student.Tests
{
    /// <summary>The program's own MainForm, shown for each test; the teacher's commands go through the server.</summary>
    public abstract class FormTest : IDisposable
    {
        protected readonly MainForm Form = new MainForm();

        protected FormTest()
        {
            Form.Show();
            // Lets queued window messages, such as those from showing the form, be handled before
            // the test starts.
            Pump(50);
        }

        public void Dispose()
        {
            Form.Dispose();
        }

        protected T Find<T>(string name) where T : Control
        {
            // Single throws unless exactly one control, searched through nested controls, has this
            // name.
            return (T)Form.Controls.Find(name, true).Single();
        }

        /// <summary>Calls a control's protected event method, as a click, key or mouse move would.</summary>
        protected static void Raise(Control control, string method, EventArgs e)
        {
            // Matches the method taking exactly the argument's runtime type; invoking the virtual
            // method also reaches overrides.
            typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance, null, new[] { e.GetType() }, null)
                .Invoke(control, new object[] { e });
        }

        protected static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            // Runs at least once, so Pump(0) still handles pending messages.
            do
            {
                Application.DoEvents();
                Thread.Sleep(10);
            } while (DateTime.Now < end);
        }

        /// <summary>What the action prints on standard output.</summary>
        protected static string Output(Action action)
        {
            var old = Console.Out;
            var writer = new StringWriter();
            Console.SetOut(writer);
            try { action(); }
            finally { Console.SetOut(old); }
            return writer.ToString();
        }

        protected static string Teacher(string line)
        {
            // "status" prints the playing state, which this returns as text.
            return Output(() => Client.Server.Command(line));
        }
    }
}

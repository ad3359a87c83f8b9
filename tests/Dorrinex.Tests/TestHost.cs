using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Dorrinex.Tests
{
    /// <summary>
    /// The test assembly doubles as the start program of a host: run once, it becomes the entry
    /// assembly, whose folder the plug-ins take as their installation folder.
    /// </summary>
    static class TestHost
    {
        static void Main()
        {
        }

        public static string Folder
        {
            get
            {
                if (System.Reflection.Assembly.GetEntryAssembly() == null)
                    AppDomain.CurrentDomain.ExecuteAssembly(typeof(TestHost).Assembly.Location);
                return AppDomain.CurrentDomain.BaseDirectory;
            }
        }

        /// <summary>
        /// Runs the action on a thread of its own, as a program's UI thread: with no
        /// synchronization context of the test runner, whose waits a blocked WCF call would never
        /// get back from.
        /// </summary>
        public static void Ui(Action action)
        {
            Exception error = null;
            var thread = new System.Threading.Thread(() =>
            {
                System.Threading.SynchronizationContext.SetSynchronizationContext(null);
                try
                {
                    action();
                }
                catch (Exception exception)
                {
                    error = exception;
                }
            });
            thread.SetApartmentState(System.Threading.ApartmentState.STA);
            using (System.Threading.ExecutionContext.SuppressFlow())
                thread.Start();
            thread.Join();
            if (error != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>
        /// Runs the action in an application domain of its own whose .config has the setting's
        /// value, as the program would with that setting.
        /// </summary>
        public static void WithSetting(string key, string value, Action action)
        {
            var settings = System.Xml.Linq.XDocument.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            settings.Descendants("add").First(e => (string)e.Attribute("key") == key).SetAttributeValue("value", value);
            string file = System.IO.Path.GetTempFileName();
            settings.Save(file);
            AppDomain domain = AppDomain.CreateDomain(key, null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory, ConfigurationFile = file });
            try
            {
                domain.SetData("action", action);
                domain.DoCallBack(RunAction);
                string error = (string)domain.GetData("error");
                if (error != null)
                    throw new Xunit.Sdk.XunitException(error);
            }
            finally
            {
                AppDomain.Unload(domain);
                System.IO.File.Delete(file);
            }
        }

        private static void RunAction()
        {
            try
            {
                ((Action)AppDomain.CurrentDomain.GetData("action"))();
            }
            catch (Exception exception)
            {
                AppDomain.CurrentDomain.SetData("error", exception.ToString());
            }
        }

        /// <summary>
        /// A control or component of a view or dialog, by its field name.
        /// </summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// A click on the button, as the user's, also in a dialog not yet laid out.
        /// </summary>
        public static void Press(Button button)
        {
            typeof(Button).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(button, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// The user picks the drop-down's selected entry.
        /// </summary>
        public static void Commit(ComboBox dropDown)
        {
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(dropDown, new object[] { EventArgs.Empty });
        }

        public static T Find<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                T found = child as T ?? Find<T>(child);
                if (found != null)
                    return found;
            }
            return null;
        }
    }

    /// <summary>
    /// Answers the message boxes that the code shows while it is in use, in order, and keeps
    /// their captions.
    /// </summary>
    sealed class MessageBoxAnswers : IDisposable
    {
        private readonly Queue<DialogResult> _answers;
        private readonly Timer _timer = new Timer { Interval = 50 };

        public MessageBoxAnswers(params DialogResult[] answers)
        {
            _answers = new Queue<DialogResult>(answers);
            _timer.Tick += (sender, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    Captions.Add(box.Text);
                    // Mono's message box keeps its text in this field.
                    Texts.Add((string)box.GetType().GetField("msgbox_text", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(box));
                    box.DialogResult = _answers.Count > 0 ? _answers.Dequeue() : DialogResult.Cancel;
                }
            };
            _timer.Start();
        }

        public List<string> Captions { get; } = new List<string>();
        public List<string> Texts { get; } = new List<string>();

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}

namespace Dorrinex.Tests
{
    /// <summary>
    /// Does a user's part in the first window matching that the code opens while it is in use
    /// (for example a modal dialog), once.
    /// </summary>
    sealed class WhenShown : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 50 };

        public WhenShown(Func<Form, bool> match, Action<Form> action)
        {
            _timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
                if (form == null)
                    return;
                _timer.Stop();
                try
                {
                    action(form);
                }
                catch (Exception exception)
                {
                    // The code under test goes on; the test sees what went wrong in its window.
                    Error = exception;
                    form.Close();
                }
            };
            _timer.Start();
        }

        public Exception Error { get; private set; }

        public void Dispose()
        {
            _timer.Dispose();
            if (Error != null)
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(Error).Throw();
        }
    }
}

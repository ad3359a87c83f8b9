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
                    box.DialogResult = _answers.Count > 0 ? _answers.Dequeue() : DialogResult.Cancel;
                }
            };
            _timer.Start();
        }

        public List<string> Captions { get; } = new List<string>();

        public void Dispose()
        {
            _timer.Dispose();
        }
    }
}

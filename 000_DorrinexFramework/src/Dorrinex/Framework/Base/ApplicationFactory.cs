using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Dorrinex.Framework.Base
{
    /// <summary>
    /// The application of the suite, created once by the start program.
    /// </summary>
    public interface IApplication
    {
        string DatabaseConfiguration { get; }
        string DatabaseFolderName { get; }
        string UserName { get; }
        bool AuthorizationEnabled { get; }

        ObjectAccess GetRight(string area, string objectName);

        void ShowMessage(string text);
        void ShowMessage(string text, string caption);
        DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon);
        void ShowException(Exception exception, string caption);
        DialogResult ShowSaveMessage();

        ISelectForm<T> CreateSelectForm<T>(string assemblyName, string typeName);
        void OnRaiseTextChanged(object sender, ChangeEventArgs<string> e);
        void HandleLink(string link);
    }

    /// <summary>
    /// Holds the one application object of the process; Application stays null until Create runs,
    /// so members read before that fail.
    /// </summary>
    public static class ApplicationFactory
    {
        public static IApplication Application { get; private set; }

        public static void Create(Type applicationType)
        {
            // The type needs a public parameterless constructor and must implement IApplication,
            // or the cast throws; a second call replaces the instance.
            Application = (IApplication)Activator.CreateInstance(applicationType);
        }
    }

    /// <summary>
    /// Marks the constructor of a view, or a method of it, that a link opens.
    /// </summary>
    [AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method)]
    public class NavigationAttribute : Attribute
    {
        public string Uri { get; set; }
        public ViewNames PreferredView { get; set; }
    }

    public enum ViewNames
    {
        View,
        Options,
    }

    public enum SaveMode
    {
        RequestSave,
        SaveAndClose,
        SaveSilent,
    }

    /// <summary>
    /// Rights combine bitwise, e.g. Read | Update = 5; test one right with &amp;, not ==.
    /// </summary>
    [Flags]
    public enum ObjectAccess
    {
        None = 0,
        Read = 1 << 0,
        Insert = 1 << 1,
        Update = 1 << 2,
        Delete = 1 << 3,
    }

    public class ObjectAccessSecurityException : Exception
    {
        /// <summary>
        /// Area and object name go into the message as given; a null shows as empty.
        /// </summary>
        public ObjectAccessSecurityException(string area, string objectName)
            : base(string.Format("Keine Berechtigung für {0} / {1}.", area, objectName))
        {
        }
    }

    /// <summary>
    /// The view's part of the application's window: built up after it is shown, asked before it
    /// closes, torn down after.
    /// </summary>
    public interface ISupportControlNotification
    {
        void BuildUp();
        bool CanClose(SaveMode parentSaveMode);
        void TearDown();
    }

    /// <summary>
    /// The values are fixed at construction; handlers cannot change them.
    /// </summary>
    public class ChangeEventArgs<T> : EventArgs
    {
        public ChangeEventArgs(string uri, string name, T value)
        {
            Uri = uri;
            Name = name;
            Value = value;
        }

        public string Uri { get; private set; }
        public string Name { get; private set; }
        public T Value { get; private set; }
    }

    public interface ISelectForm<T>
    {
        DialogResult ShowDialog(IntPtr owner);
        List<T> Selection { get; }
    }

    public enum Events
    {
        Debug = 1,
    }
}

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Dorrinex.Framework.Base;
using Dorrinex.UI.OfficeManager.Workflow.VorlagenVerwaltung;

namespace Dorrinex.CLI.Application
{
    /// <summary>
    /// The suite's application on the managed side: settings from Dorrinex.exe.config, messages,
    /// and navigation to the views that the suite's assemblies mark with [Navigation].
    /// </summary>
    public class DorrinexMFCApplicationCLI : IApplication
    {
        private const string ControlTitle = "name://Dorrinex.Framework.Base/controltitle";

        public DorrinexMFCApplicationCLI()
        {
            // The views call their services on the UI thread and wait there for the answer. Mono's
            // WCF client continues a call through the thread's synchronization context, which a
            // waiting UI thread never serves: so the UI thread gets none.
            WindowsFormsSynchronizationContext.AutoInstall = false;
        }

        public string DatabaseConfiguration
        {
            get { return ConfigurationManager.AppSettings["DatabaseConfiguration"]; }
        }

        public string DatabaseFolderName
        {
            get { return ConfigurationManager.AppSettings["DatabaseFolderName"]; }
        }

        public string UserName
        {
            get { return ConfigurationManager.AppSettings["UserName"] ?? Environment.UserName; }
        }

        public bool AuthorizationEnabled
        {
            get { return string.Equals(ConfigurationManager.AppSettings["AuthorizationEnabled"], "true", StringComparison.OrdinalIgnoreCase); }
        }

        /// <summary>
        /// The rights of the user on an object, from the setting "Right:area/object", for example
        /// "Read, Insert, Update"; none without that setting.
        /// </summary>
        public ObjectAccess GetRight(string area, string objectName)
        {
            string rights = ConfigurationManager.AppSettings[string.Format("Right:{0}/{1}", area, objectName)];
            return string.IsNullOrEmpty(rights) ? ObjectAccess.None : (ObjectAccess)Enum.Parse(typeof(ObjectAccess), rights);
        }

        public void ShowMessage(string text)
        {
            MessageBox.Show(text, "Dorrinex");
        }

        public void ShowMessage(string text, string caption)
        {
            MessageBox.Show(text, caption);
        }

        public DialogResult ShowMessage(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(text, caption, buttons, icon);
        }

        public void ShowException(Exception exception, string caption)
        {
            MessageBox.Show(exception.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public DialogResult ShowSaveMessage()
        {
            return MessageBox.Show("Sollen die Änderungen gespeichert werden?", "Dorrinex", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        /// <summary>
        /// The type named from the assembly named, beside the program.
        /// </summary>
        public ISelectForm<T> CreateSelectForm<T>(string assemblyName, string typeName)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, assemblyName.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) ? assemblyName : assemblyName + ".dll");
            return (ISelectForm<T>)Activator.CreateInstance(Assembly.LoadFrom(file).GetType(typeName, true));
        }

        public void OnRaiseTextChanged(object sender, ChangeEventArgs<string> e)
        {
            var control = sender as Control;
            if (e.Name == ControlTitle && control != null && control.FindForm() != null)
                control.FindForm().Text = e.Value;
        }

        /// <summary>
        /// Opens the view whose constructor carries the link's Uri; a link "Uri#name" calls the
        /// method of the view that carries it, in the open view or a new one. The arguments come
        /// from the link's query, by parameter name, chained with "?" or "&amp;":
        /// ...#EditTemplate?filename=a.xml&amp;bereich=b
        /// </summary>
        public void HandleLink(string link)
        {
            string uri = link;
            var arguments = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            int query = link.IndexOf('?');
            if (query >= 0)
            {
                uri = link.Substring(0, query);
                foreach (string pair in link.Substring(query + 1).Split('?', '&').Where(p => p.Length > 0))
                {
                    string[] parts = pair.Split(new[] { '=' }, 2);
                    arguments[Uri.UnescapeDataString(parts[0])] = parts.Length > 1 ? Uri.UnescapeDataString(parts[1]) : string.Empty;
                }
            }
            try
            {
                MethodBase target = FindNavigationTarget(uri);
                if (target == null)
                {
                    ShowMessage(string.Format("Für den Link {0} gibt es keine Ansicht.", link));
                    return;
                }
                var constructor = target as ConstructorInfo;
                if (constructor != null)
                {
                    OpenView((Control)constructor.Invoke(GetArguments(constructor, arguments)));
                    return;
                }
                Control view = System.Windows.Forms.Application.OpenForms.Cast<Form>().SelectMany(f => f.Controls.Cast<Control>())
                    .FirstOrDefault(c => c.GetType() == target.DeclaringType);
                if (view == null)
                {
                    ConstructorInfo viewConstructor = target.DeclaringType.GetConstructors().First(c => c.GetCustomAttributes(typeof(NavigationAttribute), false).Any());
                    view = OpenView((Control)viewConstructor.Invoke(GetArguments(viewConstructor, arguments)));
                }
                if (view != null)
                    target.Invoke(view, GetArguments(target, arguments));
            }
            catch (TargetInvocationException exception)
            {
                ShowException(exception.InnerException, "Fehler");
            }
        }

        private static MethodBase FindNavigationTarget(string uri)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            foreach (string file in Directory.GetFiles(folder, "Dorrinex.*.dll"))
            {
                Type[] types;
                try
                {
                    types = Assembly.LoadFrom(file).GetTypes();
                }
                catch (Exception)
                {
                    continue;
                }
                foreach (Type type in types.Where(t => typeof(Control).IsAssignableFrom(t)))
                    foreach (MethodBase member in type.GetConstructors().Cast<MethodBase>().Concat(type.GetMethods()))
                        foreach (NavigationAttribute navigation in member.GetCustomAttributes(typeof(NavigationAttribute), false))
                            if (string.Equals(navigation.Uri, uri, StringComparison.OrdinalIgnoreCase))
                                return member;
            }
            return null;
        }

        private static object[] GetArguments(MethodBase method, IDictionary<string, string> arguments)
        {
            return method.GetParameters().Select(p =>
                arguments.ContainsKey(p.Name) ? TypeDescriptor.GetConverter(p.ParameterType).ConvertFromInvariantString(arguments[p.Name])
                : (p.HasDefaultValue ? p.DefaultValue : null)).ToArray();
        }

        /// <summary>
        /// Shows the view in a main window of its size and builds it up; the window asks the view
        /// before it closes and tears it down after.
        /// </summary>
        private Control OpenView(Control view)
        {
            var window = new Form { Text = "Dorrinex", ClientSize = view.Size };
            view.Dock = DockStyle.Fill;
            window.Controls.Add(view);
            var notification = view as ISupportControlNotification;
            if (notification != null)
            {
                window.FormClosing += (sender, e) => e.Cancel = !notification.CanClose(SaveMode.RequestSave);
                window.FormClosed += (sender, e) => notification.TearDown();
            }
            // The template editor's changes are saved by its host, which asks before the window closes.
            var vorlagen = view as VorlagenBearbeitungUserControl;
            if (vorlagen != null)
                window.FormClosing += (sender, e) =>
                {
                    e.Cancel = e.Cancel || !vorlagen.ValidateBeforeClose();
                    if (e.Cancel || !vorlagen.VorlagenBearbeitungUserControlBo.VorlageChanged)
                        return;
                    DialogResult answer = ShowSaveMessage();
                    e.Cancel = answer == DialogResult.Cancel || (answer == DialogResult.Yes && vorlagen.SaveVorlage() == DialogResult.None);
                };
            window.Show();
            try
            {
                if (notification != null)
                    notification.BuildUp();
            }
            catch (Exception exception)
            {
                ShowException(exception, "Fehler");
                window.Dispose();
                return null;
            }
            return view;
        }
    }
}

/*
 * Shows a modal dialog for booking measured workflow times and controls the steps around it. The
 * static ShowZeitenVerbuchen overloads, for one workflow or for all loaded ones, read the workflow
 * configuration. When time entry is obligatory the dialog opens; otherwise the process statistics
 * are saved at once. Afterwards they may start the standard time entry through an application link
 * carrying the employee number, then clear timers and unload workflows. The form restores and
 * saves its size and position through ZeitenVerbuchenFormSettings, warns before unbooked times are
 * dropped and closes on Escape.
 */
using Dorrinex.Business.Global.OfficeManager.Workflow;
using Dorrinex.Framework.Base;
using Dorrinex.IO;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Dorrinex.Resources.ImageCollections;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using System.Drawing;

namespace Dorrinex.UI.OfficeManager.Workflow
{
    public class ZeitenVerbuchenForm : XtraForm
    {
        /// <summary>
        /// Window message and key code that WndProc compares against to catch Escape.
        /// </summary>
        private const int WM_KEYDOWN = 0x0100;
        private const int VK_ESCAPE = 0x1B;

        private System.ComponentModel.IContainer components = null;
        private VerbuchenMainControl verbuchenMainControl;
        private BarManager barManager1;
        private Bar bar1;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarButtonItem barButtonItemVerbuchen;
        private ResourceImageCollection resourceImageCollection24;
        private DevExpress.Utils.ToolTipController toolTipController1;

        /// <summary>
        /// Filled from the main control by the booking button and read by ShowZeitenVerbuchen after
        /// the dialog closes; it stays false when the dialog is cancelled.
        /// </summary>
        public bool StarteLeistungsErfassung { get; set; }

        public int MitarbeiterNr { get; set; }

        private ZeitenVerbuchenFormSettings ZeitenVerbuchenFormSettings { get; set; }

        /// <summary>
        /// The constructors are private, so the form is created only through ShowZeitenVerbuchen.
        /// The KeyDown subscription forwards keys from the main control to the form's Escape
        /// handling and is removed again in FormClosed.
        /// </summary>
        private ZeitenVerbuchenForm()
        {
            InitializeComponent();
            StarteLeistungsErfassung = false;
            verbuchenMainControl.KeyDown += VerbuchenMainControlKeyDown;
        }

        private ZeitenVerbuchenForm(IWorkflow workflow)
            : this()
        {
            verbuchenMainControl.Workflow = workflow;
        }

        private void ZeitenVerbuchenForm_Load(object sender, EventArgs e)
        {           
            // The control is built before the saved bounds are applied.
            verbuchenMainControl.BuildUp();
            ZeitenVerbuchenFormSettings = Dorrinex.UI.OfficeManager.Workflow.ZeitenVerbuchenFormSettings.LoadFromFile(ProfileHelper.GetProfileLocation(this));
            // IsEmpty is true when no settings file existed, and the default size then stays in
            // place.
            if (!ZeitenVerbuchenFormSettings.IsEmpty)
            {
                Rectangle rect = new Rectangle(ZeitenVerbuchenFormSettings.Location, ZeitenVerbuchenFormSettings.Size);
                // A saved location and size of all zeros gives Rectangle.Empty and is skipped.
                if (rect != Rectangle.Empty)
                {
                    var isOnScreen = false;
                    foreach(Screen s in Screen.AllScreens)
                    {
                        // Saved bounds are reused only if they overlap the working area of some
                        // current screen. Bounds left on a monitor that is no longer attached are
                        // dropped, and Windows picks the start location.
                        if(s.WorkingArea.IntersectsWith(rect)){
                            isOnScreen = true;
                            break;
                        }
                    }

                    if (isOnScreen)
                    {
                        Bounds = rect;
                    }else{
                        StartPosition = FormStartPosition.WindowsDefaultLocation;
                        Size = Size;
                    }                
                }
            }
        }

        private void ZeitenVerbuchenForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            verbuchenMainControl.TearDown();
            verbuchenMainControl.KeyDown -= VerbuchenMainControlKeyDown;
        }

        /// <summary>
        /// Does nothing for a null workflow. Only obligatory time entry opens the dialog; every
        /// other path saves the process statistics directly.
        /// </summary>
        public static void ShowZeitenVerbuchen(IWin32Window parentWindow, IWorkflow workflow)
        {
            if (workflow == null)
                return;

            if (workflow.HasTimerList)
            {
                var aWorkflowKonfiguration = WorkflowFactory.SelectWorkflowKonfiguration();

                var startStandardLeistungserfassung = false;
                var startInterneLeistungserfassung = false;
                var leistungsErfassungObligatorisch = false;
                // The configuration fills all three flags by reference; only the obligatory flag
                // and the standard-entry flag are used here.
                aWorkflowKonfiguration.GetLeistungsErfassungSteuerung(ref leistungsErfassungObligatorisch,
                    ref startInterneLeistungserfassung, ref startStandardLeistungserfassung);

                int mitarbeiter = 0;

                if (leistungsErfassungObligatorisch)
                {
                    using (ZeitenVerbuchenForm f = new ZeitenVerbuchenForm(workflow))
                    {
                        f.ShowDialog(parentWindow);
                        // Read after ShowDialog returns. If the dialog was closed without booking,
                        // both keep their constructor or default values of false and 0, so no link
                        // is opened.
                        startStandardLeistungserfassung = f.StarteLeistungsErfassung;
                        mitarbeiter = f.MitarbeiterNr;
                    }
                }
                else
                {
                    // In diesem Fall wird die gemessene Zeit hier und jetzt verbucht,
                    // da die Leistungserfassung nicht direkt aus dem Workflow gestartet wird.
                    // Das Speichern muss daher nur an dieser Stelle vorgenommen werden.
                    workflow.SaveVorgangsStatistik();
                }

                if (startStandardLeistungserfassung)
                {
                    var link = "dorrinex-kanzlei://Leistungserfassung?mitarbeiter=";
                    // The employee number is appended as the query value, e.g. employee 12 ends
                    // the link with "=12".
                    link += mitarbeiter.ToString();
                    ApplicationFactory.Application.HandleLink(link);
                }
            }
            else
            {
                // In diesem Fall wird die gemessene Zeit hier und jetzt verbucht,
                // da die Leistungserfassung nicht direkt aus dem Workflow gestartet wird.
                // Das Speichern muss daher nur an dieser Stelle vorgenommen werden.
                workflow.SaveVorgangsStatistik();
            }

            // Runs on every path after the null check, so the timer is cleared and the workflow
            // unloaded even when the dialog was cancelled.
            workflow.ClearTimer();
            WorkflowFactory.WorkflowManager.UnLoadWorkflow(workflow);
        }

        /// <summary>
        /// Same flow as the single-workflow overload, but it works on all workflows of the
        /// WorkflowManager. The dialog is created without a workflow, so its control keeps the null
        /// Workflow set in InitializeComponent.
        /// </summary>
        public static void ShowZeitenVerbuchen(IWin32Window parentWindow)
        {
            if (WorkflowFactory.WorkflowManager.HasTimerList())
            {
                var aWorkflowKonfiguration = WorkflowFactory.SelectWorkflowKonfiguration();

                var startStandardLeistungserfassung = false;
                var startInterneLeistungserfassung = false;
                var leistungsErfassungObligatorisch = false;
                aWorkflowKonfiguration.GetLeistungsErfassungSteuerung(ref leistungsErfassungObligatorisch,
                    ref startInterneLeistungserfassung, ref startStandardLeistungserfassung);

                int mitarbeiter = 0;

                if (leistungsErfassungObligatorisch)
                {
                    using (ZeitenVerbuchenForm f = new ZeitenVerbuchenForm())
                    {
                        f.ShowDialog(parentWindow);
                        startStandardLeistungserfassung = f.StarteLeistungsErfassung;
                        mitarbeiter = f.MitarbeiterNr;
                    }
                }
                else
                {
                     WorkflowFactory.WorkflowManager.SaveVorgangsStatistik();
                }

                if (startStandardLeistungserfassung)
                {
                    var link = "dorrinex-kanzlei://Leistungserfassung?mitarbeiter=";
                    link += mitarbeiter.ToString();
                    ApplicationFactory.Application.HandleLink(link);
                }
            }
            else
            {
                WorkflowFactory.WorkflowManager.SaveVorgangsStatistik();
            }

            WorkflowFactory.WorkflowManager.ClearTimer(true);

            // Every loaded workflow is unloaded from the manager and then disposed.
            var anzahlGeoffneteWorkflows = WorkflowFactory.WorkflowManager.GetLoadedWorkflowsCollection();
            if (anzahlGeoffneteWorkflows != null
                && anzahlGeoffneteWorkflows.Count > 0)
            {
                foreach (var wf in anzahlGeoffneteWorkflows)
                {
                    WorkflowFactory.WorkflowManager.UnLoadWorkflow(wf);
                    wf.Dispose();
                }
            }
        }

        private void ZeitenVerbuchenForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The warning appears only when the dialog is not closing with OK and the control
            // reports times still to book. The No button is the default and cancels the close; Yes
            // saves the statistics before the form closes.
            if (DialogResult != DialogResult.OK && verbuchenMainControl.ZeitenVerbuchen)
            {
                var sMeldung = "Es sind noch nicht verbuchte Zeiten vorhanden.";
                sMeldung += "\nWenn Sie das Fenster schließen, gehen diese Zeiten verloren.\n";
                sMeldung += "Wollen Sie das Fenster trotzdem schließen?";
                if (MessageBox.Show(this, sMeldung, "DORRINEX", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    e.Cancel = true;
                else
                {
                    if (WorkflowFactory.WorkflowManager != null)
                    {
                        WorkflowFactory.WorkflowManager.SaveVorgangsStatistik();
                    }
                }
            }

            // Size and location are saved only when the close goes ahead and settings were loaded
            // in Load.
            if (!e.Cancel)
            {
                if (ZeitenVerbuchenFormSettings != null)
                {
                    ZeitenVerbuchenFormSettings.Size = Size;
                    ZeitenVerbuchenFormSettings.Location = Location;
                    ZeitenVerbuchenFormSettings.SaveToFile(ProfileHelper.GetProfileLocation(this));
                }
            }
        }

        private void BarButtonItemVerbuchenItemClick(object sender, ItemClickEventArgs e)
        {
            // Results are copied and OK is set only when booking succeeds. Because of OK,
            // FormClosing skips the unbooked-times warning.
            if (verbuchenMainControl.DoZeitenVerbuchenIf())
            {
                MitarbeiterNr = verbuchenMainControl.MitarbeiterNr;
                StarteLeistungsErfassung = verbuchenMainControl.StarteLeistungsErfassung;
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        private void ZeitenVerbuchenForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                // Cancel followed by Close still runs FormClosing, so unbooked times still trigger
                // the warning.
                DialogResult = DialogResult.Cancel;
                Close();
            }
        }

        private void VerbuchenMainControlKeyDown(object sender, KeyEventArgs e)
        {
            ZeitenVerbuchenForm_KeyDown(sender, e);
        }

        protected override void WndProc(ref Message msg)
        {
            // Catches Escape at the window-message level as well, then still passes the message on
            // to the base handler.
            if (msg.Msg == WM_KEYDOWN && msg.WParam.ToInt32() == VK_ESCAPE)
            {
                DialogResult = DialogResult.Cancel;
                this.Close();
            }
            base.WndProc(ref msg);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: one toolbar holding a single booking button, with the main control
        /// filling the rest. "&amp;&amp;" shows a literal ampersand in captions. The form's event
        /// handlers are attached at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.verbuchenMainControl = new VerbuchenMainControl();
            this.barManager1 = new BarManager(this.components);
            this.bar1 = new Bar();
            this.barButtonItemVerbuchen = new BarButtonItem();
            this.barDockControlTop = new BarDockControl();
            this.barDockControlBottom = new BarDockControl();
            this.barDockControlLeft = new BarDockControl();
            this.barDockControlRight = new BarDockControl();
            this.resourceImageCollection24 = new ResourceImageCollection();
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceImageCollection24)).BeginInit();
            this.SuspendLayout();
            // 
            // verbuchenMainControl
            // 
            this.verbuchenMainControl.AlreadyBooked = false;
            this.verbuchenMainControl.Dock = DockStyle.Fill;
            this.verbuchenMainControl.Location = new Point(0, 34);
            this.verbuchenMainControl.Name = "verbuchenMainControl";
            this.verbuchenMainControl.Size = new Size(994, 480);
            this.verbuchenMainControl.StarteLeistungsErfassung = false;
            this.verbuchenMainControl.TabIndex = 0;
            this.verbuchenMainControl.Workflow = null;
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.AllowShowToolbarsPopup = false;
            this.barManager1.Bars.AddRange(new Bar[] { this.bar1 });
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.resourceImageCollection24;
            this.barManager1.Items.AddRange(new BarItem[] { this.barButtonItemVerbuchen });
            this.barManager1.MaxItemId = 1;
            this.barManager1.ToolTipController = this.toolTipController1;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 0;
            this.bar1.DockStyle = BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new LinkPersistInfo[] { new LinkPersistInfo(this.barButtonItemVerbuchen) });
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DisableClose = true;
            this.bar1.OptionsBar.DisableCustomization = true;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.OptionsBar.UseWholeRow = true;
            this.bar1.Text = "Tools";
            // 
            // barButtonItemVerbuchen
            // 
            this.barButtonItemVerbuchen.Caption = "Speichern && Schließen";
            this.barButtonItemVerbuchen.Hint = "Speichern && Schließen";
            this.barButtonItemVerbuchen.Id = 0;
            this.barButtonItemVerbuchen.ImageIndex = 23;
            this.barButtonItemVerbuchen.Name = "barButtonItemVerbuchen";
            this.barButtonItemVerbuchen.PaintStyle = BarItemPaintStyle.CaptionGlyph;
            toolTipTitleItem1.Text = "Speichern && Schließen";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Verbucht die gemessenen Zeiten in der aktuellen Kanzlei und schließt den Dialog.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonItemVerbuchen.SuperTip = superToolTip1;
            this.barButtonItemVerbuchen.ItemClick += new ItemClickEventHandler(this.BarButtonItemVerbuchenItemClick);
            // 
            // resourceImageCollection24
            // 
            this.resourceImageCollection24.ImageSize = new Size(24, 24);
            this.resourceImageCollection24.ImageStream = null;
            this.resourceImageCollection24.ListKey = "Images24";
            // 
            // ZeitenVerbuchenForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(994, 514);
            this.Controls.Add(this.verbuchenMainControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ZeitenVerbuchenForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.Text = "DORRINEX Vorgang - Gemessene Zeiten verbuchen";
            this.Load += new EventHandler(this.ZeitenVerbuchenForm_Load);
            this.FormClosed += new FormClosedEventHandler(this.ZeitenVerbuchenForm_FormClosed);
            this.FormClosing += new FormClosingEventHandler(this.ZeitenVerbuchenForm_FormClosing);
            this.KeyDown += new KeyEventHandler(this.ZeitenVerbuchenForm_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.resourceImageCollection24)).EndInit();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Stores the form's last location and size as XML in a settings.xml file inside the profile
    /// directory.
    /// </summary>
    [Serializable]
    public class ZeitenVerbuchenFormSettings
    {
        public System.Drawing.Point Location = new System.Drawing.Point(0, 0);
        public System.Drawing.Size Size = new System.Drawing.Size(0, 0);

        public bool IsEmpty { get; set; }

        public static ZeitenVerbuchenFormSettings LoadFromFile(string fullPath)
        {
            ZeitenVerbuchenFormSettings es = new ZeitenVerbuchenFormSettings();
            // IsEmpty is true on the default instance used when no file exists and is set to false
            // after a file is read.
            es.IsEmpty = true;
            var filename = GetFilename(fullPath);
            if (System.IO.File.Exists(filename))
            {
                es = FileHelper.DeserializeObjectFromXml<ZeitenVerbuchenFormSettings>(filename);
                es.IsEmpty = false;
            }
            return es;
        }

        public void SaveToFile(string fullPath)
        {
            FileHelper.SerializeObjectToXml(GetFilename(fullPath), this);
        }

        private static string GetFilename(string fullPath)
        {
            // fullPath is treated as a directory, and the file name is appended to it.
            return System.IO.Path.Combine(fullPath, "settings.xml");
        }
    }
}

/*
 * Implements a WinForms control for editing the jobs of a remote scheduler through one
 * SchedulerBO. The upper grid lists the jobs. The lower left grid lists the property names of the
 * focused job's module and action, and the lower right grid lists the values of the selected
 * property. BuildUp connects, runs cleanup tasks, loads the jobs and merges the lookup data. Every
 * edit first goes through Lock(), whose first success reloads the jobs; CurrentItemChanged then
 * stamps the focused job with a state, time and user. Saving and closing first pass CheckBbsLogin,
 * which deactivates all jobs when the stored login fails.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Dorrinex.App.Global.Scheduler;
using Dorrinex.Business.Global.Bbs;
using Dorrinex.Configuration;
using Dorrinex.Framework.Base;
using Dorrinex.Framework.Windows.MFCUIBase;
using Dorrinex.Services.RemoteControl;
using Dorrinex.Windows.Dialogs;
using Dorrinex.Windows.DX;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace Dorrinex.App.Global.Scheduler
{
    public partial class SchedulerControl : System.Windows.Forms.UserControl, ISupportControlNotification
    {

        /// <summary>
        /// The single business object behind every handler: it holds the job list, the lookup data
        /// and the edit lock whose Locked flag decides whether an edit must first call Lock().
        /// </summary>
        readonly SchedulerBO _bo = new SchedulerBO();
        #region "Windows-Desginer Felder"
        /// <summary>
        /// Designer container for the components created with it; it is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        // Specifies the root part of the URIs the container handles
        const string RootUri = "dorrinex-net://Dorrinex/Global/Scheduler";

        /// <summary>
        /// Wraps the value list of the property selected for the focused job. BindPropertyValues
        /// replaces it each time and sets it to null when no property is selected.
        /// </summary>
        private PropertyValueBindingList _propertyBindingList;
        /// <summary>
        /// Rebuilt by every RefreshScheduledItems around _bo.ScheduleItems; the delete handler
        /// removes rows from it.
        /// </summary>
        private BindingList<ScheduleItem> _scheduleBindingList;
        /// <summary>
        /// One-shot timer created by each Append click on a property that has its own editor;
        /// EditTimer disposes it after it fires.
        /// </summary>
        private System.Threading.Timer _editTimer;
        /// <summary>
        /// Makes the KeyDown handlers on the weekday check boxes attach only once; without it every
        /// opened popup would add another handler and one arrow key would move focus several steps.
        /// </summary>
        private bool _weekdayHandlerSet;
        /// <summary>
        /// Set by the constructor when the Update right is missing; BuildUp then disables the
        /// toolbar items.
        /// </summary>
        private bool _readOnly;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSave;
        private DevExpress.XtraGrid.GridControl gridControlSchedule;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSchedule;
        private DevExpress.XtraGrid.Columns.GridColumn colItemState;
        private DevExpress.XtraGrid.Columns.GridColumn colLastChanged;
        private DevExpress.XtraGrid.Columns.GridColumn colStartDate;
        private DevExpress.XtraGrid.Columns.GridColumn colReccuringCount;
        private DevExpress.XtraGrid.Columns.GridColumn colLastChangedBy;
        private DevExpress.XtraGrid.Columns.GridColumn colAction;
        private DevExpress.XtraGrid.Columns.GridColumn colModule;
        private DevExpress.XtraGrid.Columns.GridColumn colLastExecution;
        private DevExpress.XtraGrid.Columns.GridColumn colRecurringType;
        private DevExpress.XtraBars.BarButtonItem barButtonItemStartDirect;
        private DevExpress.XtraGrid.Columns.GridColumn colNextExecution;
        private BindingSource scheduleItemBindingSource;
        private GridColumn colDays;
        private RepositoryItemLookUpEdit repositoryItemLookUpAction;
        private RepositoryItemLookUpEdit repositoryItemLookUpModule;
        private DataSetScheduleData dataSetScheduleData1;
        private RepositoryItemTimeEdit repositoryItemTimeEditFirst;
        private BindingSource bindingSourceModule;
        private RepositoryItemImageComboBox repositoryItemImageComboRecurringType;
        private RepositoryItemImageComboBox repositoryItemImageComboBoxStatus;
        private BindingSource bindingSourceAction;
        private RepositoryItemTextEdit repositoryItemTextEdit1;
        private PopupContainerControl popupContainerControl1;
        private RepositoryItemPopupContainerEdit repositoryItemPopupContainerDays;
        private DevExpress.XtraScheduler.UI.WeekDaysCheckEdit weekDaysCheckEdit1;
        private SplitContainerControl splitContainerControl1;
        private GridControl gridControlPropertyValues;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewProperties;
        /// <summary>
        /// Reads the same Action table as bindingSourceAction, but the Action lookup's QueryPopUp
        /// gives it a per-module filter before showing it.
        /// </summary>
        private BindingSource bindingSourceActionFiltered;
        private GridColumn colSuccess;
        private Dorrinex.Resources.ImageCollections.ResourceImageCollection resourceImageCollection1;
        private GridColumn colPropertyValue;
        private BarButtonItem barButtonShowLog;
        private GridColumn colTimeout;
        private GridColumn colID;
        private GridColumn colApp;
        private BarButtonItem barButtonItemDelete;
        private BarButtonItem barButtonDeactivate;
        private BarButtonItem barButtonRefresh;
        private BarButtonItem barButtonActivate;
        private BarButtonItem barButtonLoginUser;
        private DevExpress.Utils.DefaultToolTipController defaultToolTipController1;
        private BarButtonItem barButtonNew;
        private GridControl gridPropertyNames;
        private GridView gridViewPropertyNames;
        private SplitContainerControl splitContainerControl2;
        private PDFHelpProvider pdfHelpProvider1;
        /// <summary>
        /// Shows the database name that the constructor writes into its caption.
        /// </summary>
        private BarStaticItem barStaticItemDatabase;

        /// <summary>
        /// Class constructor that checks the access rights
        /// and sets up the visual components.
        /// </summary>
        [Navigation(Uri = RootUri, PreferredView = ViewNames.Options)]
        public SchedulerControl()
        {

            // Must run first, because the code below uses the grids and editors it creates.
            InitializeComponent();

            // The right is read as flags. Without Insert the constructor throws, so no control
            // exists. Without Update the control opens but both grids are disabled.
            ObjectAccess access = ApplicationFactory.Application.GetRight("ZMiS", "Fernsteuerung");

            if ((access & ObjectAccess.Insert) == 0)
            {
                throw new ObjectAccessSecurityException("ZMiS", "Fernsteuerung");
            }
            if ((access & ObjectAccess.Update) == 0)
            {
                _readOnly = true;
                gridControlSchedule.Enabled = false;
                gridControlPropertyValues.Enabled = false;
            }

            // Each combo item stores the Recurrence value itself as its edit value, so the
            // RecurringType column binds directly to the enum.
            this.repositoryItemImageComboRecurringType.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Einmalig", ScheduleItem.Recurrence.NoRecurrence, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Stündlich", ScheduleItem.Recurrence.Hourly, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Täglich", ScheduleItem.Recurrence.Daily, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Wöchentlich", ScheduleItem.Recurrence.Weekly, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Monatlich", ScheduleItem.Recurrence.Monthly, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Jährlich", ScheduleItem.Recurrence.Yearly, -1)});

            // Initial and Waiting carry the same display text, so the grid shows both states the
            // same way.
            this.repositoryItemImageComboBoxStatus.Items.AddRange(new DevExpress.XtraEditors.Controls.ImageComboBoxItem[] {
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Bereit", ScheduleItem.State.Initial, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Bereit", ScheduleItem.State.Waiting, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Startend", ScheduleItem.State.StartPending, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Zeitüberschreitung", ScheduleItem.State.TimeOut, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Kein Empfänger", ScheduleItem.State.NoReceiver, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Fertig", ScheduleItem.State.Completed, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Wird übertragen", ScheduleItem.State.Sending, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Empfangen", ScheduleItem.State.Received, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Wird ausgeführt", ScheduleItem.State.Executing, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Ungültig", ScheduleItem.State.Invalid, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Programm nicht startbar", ScheduleItem.State.NotStartable, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Deaktiviert", ScheduleItem.State.Deactivated, -1),
            new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Fehlgeschlagen", ScheduleItem.State.Failed, -1)});

            // The database of the business object is shown in the toolbar from construction on.
            barStaticItemDatabase.Caption = _bo.Database.ToString();
        }


        /// <summary>
        /// Reloads the jobs from the business object and rebinds the grid, keeping the focused job.
        /// The old focus is captured before ReadSchedule, because rebinding moves the focus, and it
        /// is restored by ItemId rather than by reference.
        /// </summary>
        private void RefreshScheduledItems()
        {
            ScheduleItem currentItem = GetCurrentItem();
            _bo.ReadSchedule();
            // BindingList wraps the given list instead of copying it, so rows added or removed in
            // the grid change _bo.ScheduleItems directly.
            _scheduleBindingList = new BindingList<ScheduleItem>(_bo.ScheduleItems);
            gridControlSchedule.DataSource = _scheduleBindingList;
            SetCurrentItem(currentItem);
        }

        /// <summary>
        /// Finds the list position of the job with the same ItemId and focuses its row. A null item
        /// or a missing id leaves the focus where the grid put it.
        /// </summary>
        private void SetCurrentItem(ScheduleItem item)
        {
            if (item == null)
            {
                return;
            }
            int index = 0;
            int foundIndex = -1;
            foreach (ScheduleItem scheduleItem in _scheduleBindingList)
            {
                if (scheduleItem.ItemId == item.ItemId)
                {
                    foundIndex = index;
                    break;
                }
                index++;
            }
            if (foundIndex >= 0)
            {
                // The list index is turned into a row handle because the grid's row order can
                // differ from the list order; for example, list index 3 becomes GetRowHandle(3).
                gridViewSchedule.FocusedRowHandle = gridViewSchedule.GetRowHandle(foundIndex);
            }
        }

        /// <summary>
        /// Prueft ob fuer die Fernsteuerungsaufgaben der angegebene BBS Benutzer
        /// eingetragen wurde.  Wenn der BBS-Benutzer fehlt oder Ungüktig wird logischerweise
        /// der Dienst dieselben Probleme beim zugriff haben.  Wenn kein BBS Benutzer vorhanden ist, wird
        /// in jedem. Fall eine Warnung angezeigt.  Ist der Benutzer im BBS nicht bekannt oder die eingegebenen
        /// Daten nicht korrekt, so wird ein Bestätigungsdialog angezeigt, bei dessen Bestätigung die Fernsteuerung
        /// alle bisher aktivierten Aktionen deaktiviert.
        /// </summary>
        private bool CheckBbsLogin(bool saveChanges)
        {

            // bbsProblem starts true and becomes false only when authorization is on and no user
            // name is stored. Callers treat true as "go on", so a failed authentication still
            // returns true after the jobs have been deactivated.
            bool bbsProblem = true;
            // With authorization off nothing is checked and true is returned.
            if (ApplicationFactory.Application.AuthorizationEnabled)
            {
                // The ?. operator makes missing login data count like an empty or whitespace-only
                // user name.
                if (string.IsNullOrWhiteSpace(_bo.LoginData?.UserName))
                {
                    ApplicationFactory.Application.ShowMessage("Es wurden keine Benutzerdaten hinterlegt, ohne diese ist das Speichern nicht möglich.", "Fehler");
                    bbsProblem = false;
                }
                else
                {
                    // Only a failed authentication reaches the deactivation branch; a valid login
                    // changes nothing.
                    if (!BbsFactory.BbsManager.AuthenticateUser(_bo.LoginData.UserName, _bo.LoginData.PassWord))
                    {
                        bool itemsChanged = false;
                        // The lock is requested directly on the business object, so unlike Lock()
                        // there is no reload and no message here.
                        _bo.Lock();

                        foreach (ScheduleItem item in _bo.ScheduleItems)
                        {
                            // Jobs already deactivated are skipped, so they keep their old change
                            // time and user.
                            if (item.ItemState != ScheduleItem.State.Deactivated)
                            {
                                // Each job is reset in the scheduler before its state is switched,
                                // and the changed flag drives the refresh and the save below.
                                Dorrinex.Services.RemoteControl.Scheduler.ResetItem(item);
                                item.ItemState = ScheduleItem.State.Deactivated;
                                item.LastChanged = DateTime.Now;
                                item.LastChangedBy = ApplicationFactory.Application.UserName;
                                itemsChanged = true;
                            }

                        }

                        // The grid is refreshed and saved only when at least one job changed,
                        // while the warning below is shown in every failing case.
                        if (itemsChanged)
                        {
                            gridViewSchedule.RefreshData();
                            // Only CanClose passes true; the save and direct-start buttons pass
                            // false because they call SaveSchedule themselves afterwards.
                            if (saveChanges)
                            {
                                _bo.Save();
                            }
                        }

                        ApplicationFactory.Application.ShowMessage("Die Daten des eingegebenen BBS-Benutzers sind fehlerhaft, aktivierte Aufgaben wurden deaktiviert.",
                                                                    "Fehlerhafte Benutzerdaten",
                                                                    MessageBoxButtons.OK,
                                                                    MessageBoxIcon.Warning);
                    }
                }
            }
            return bbsProblem;
        }

        /// <summary>
        /// Saving needs CheckBbsLogin to return true, which blocks it only when authorization is on
        /// and no user name is stored.
        /// </summary>
        private void barButtonItemSave_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

            if (CheckBbsLogin(false))
            {
                SaveSchedule();

            }
        }

        /// <summary>
        /// Both views close their editors and post the current row first, so a value still being
        /// typed reaches the objects before _bo.Save writes them. Any exception is shown rather
        /// than thrown, so callers carry on.
        /// </summary>
        private void SaveSchedule()
        {
            try
            {
                gridViewSchedule.CloseEditor();
                gridViewSchedule.UpdateCurrentRow();
                gridViewProperties.CloseEditor();
                gridViewProperties.UpdateCurrentRow();
                _bo.Save();
            }
            catch (Exception exception)
            {
                ApplicationFactory.Application.ShowException(exception, "Fehler beim Speichern");
            }
        }

        /// <summary>
        /// Takes the business object's edit lock and returns false, with a message, when another
        /// user holds it. refresh is read before _bo.Lock() changes Locked, so only the first
        /// successful lock reloads the jobs; later calls keep the local edits.
        /// </summary>
        private bool Lock()
        {
            var refresh = !_bo.Locked;
            if (!_bo.Lock())
            {
                ApplicationFactory.Application.ShowMessage("Die automatischen Aufträge werden schon von einem anderen Benutzer bearbeitet.");
                return false;
            }
            if (refresh)
            {
                RefreshScheduledItems();
            }
            return true;
        }

        /// <summary>
        /// The as cast yields null for any row object that is not a ScheduleItem.
        /// </summary>
        private ScheduleItem GetRowItem(int rowHandle)
        {
            return gridViewSchedule.GetRow(rowHandle) as ScheduleItem;
        }

        /// <summary>
        /// Returns the focused job, or null when the focused row holds no ScheduleItem.
        /// </summary>
        private ScheduleItem GetCurrentItem()
        {
            return gridViewSchedule.GetRow(gridViewSchedule.FocusedRowHandle) as ScheduleItem;
        }

        /// <summary>
        /// The weekday popup opens only for weekly jobs and is preloaded with the job's days. Any
        /// other recurrence cancels it. With no focused job the popup is not cancelled.
        /// </summary>
        private void repositoryItemPopupContainerEdit1_QueryPopUp(object sender, CancelEventArgs e)
        {
            ScheduleItem scheduleItem = GetCurrentItem();
            if (scheduleItem != null)
            {
                if (scheduleItem.RecurringType == ScheduleItem.Recurrence.Weekly)
                {
                    weekDaysCheckEdit1.WeekDays = scheduleItem.Days;
                    if (!_weekdayHandlerSet)
                    {
                        _weekdayHandlerSet = true;
                        foreach (Control control in weekDaysCheckEdit1.Controls)
                        {
                            if (control != null)
                            {
                                // Arrow and Return handling is attached to every child of the
                                // weekday editor, because the keys go to the focused check box
                                // rather than to the editor.
                                control.KeyDown += weekDayCheckboxes_KeyDown;
                            }
                        }
                    }
                }
                else
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Moves focus between the weekday check boxes with wrap-around. With 7 controls, Left on
        /// index 0 goes to 6 and Right on index 6 goes to 0. A sender not found gives index -1, so
        /// Left goes to the last box and Right to the first.
        /// </summary>
        private void weekDayCheckboxes_KeyDown(object sender, KeyEventArgs e)
        {
            int count = weekDaysCheckEdit1.Controls.Count;
            int pos = weekDaysCheckEdit1.Controls.IndexOf(sender as Control);
            switch (e.KeyCode)
            {
                case Keys.Left:
                case Keys.Up:
                    pos--;
                    if (pos < 0)
                    {
                        pos = count - 1;
                    }

                    weekDaysCheckEdit1.Controls[pos].Focus();
                    e.Handled = true;
                    break;
                case Keys.Right:
                case Keys.Down:
                    pos++;
                    if (pos > count - 1)
                    {
                        pos = 0;
                    }

                    weekDaysCheckEdit1.Controls[pos].Focus();
                    e.Handled = true;
                    break;
                case Keys.Return:
                    // Closing the popup makes the editor ask QueryResultValue for the checked
                    // days.
                    repositoryItemPopupContainerDays.PopupControl.OwnerEdit.ClosePopup();
                    e.Handled = true;
                    break;
            }
        }

        private void repositoryItemPopupContainerEdit1_QueryResultValue(object sender, QueryResultValueEventArgs e)
        {
            // The week days checked in the popup are its result.
            e.Value = weekDaysCheckEdit1.WeekDays;
        }

        /// <summary>
        /// Null or 0 (no day) shows an empty cell; any positive value is read as DayValues flags
        /// and shown as localized day names.
        /// </summary>
        private void repositoryItemPopupContainerEdit1_QueryDisplayText(object sender, QueryDisplayTextEventArgs e)
        {
            if (e.EditValue != null && (int)e.EditValue > 0)
            {
                e.DisplayText = ScheduleItem.GetLocalizedDayValues((ScheduleItem.DayValues)e.EditValue);
            }
            else
            {
                e.DisplayText = "";
            }
        }

        /// <summary>
        /// Loads the property names for the focused job's module and action into the left lower
        /// grid, focuses the first one so a selection exists, and then binds that property's
        /// values.
        /// </summary>
        private void gridViewSchedule_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            var scheduleItem = GetCurrentItem();
            if (scheduleItem != null)
            {
                string[] properties = _bo.GetPropertyNames(scheduleItem.Module, scheduleItem.Action);
                gridPropertyNames.DataSource = properties;
                if (properties.Length > 0)
                {
                    gridViewPropertyNames.MoveFirst();
                }

                // The caption is set after binding, because the string array's column exists only
                // once the data source is assigned.
                if (gridViewPropertyNames.Columns.Count > 0)
                {
                    gridViewPropertyNames.Columns[0].Caption = "Eigenschaften";
                }

                BindPropertyValues();
            }
        }

        /// <summary>
        /// Intercepts F5 before child controls see it, reloads the jobs under a wait cursor and
        /// marks the key as handled; all other keys return false and are processed normally.
        /// </summary>
        protected override bool ProcessKeyPreview(ref Message msg)
        {

            if (msg.Msg == (int)WM.KEYDOWN)
            {
                Static.Trace.TraceEvent(TraceEventType.Verbose, (int)Dorrinex.Framework.Base.Events.Debug, "SchedulerControl::ProcessKeyPreview WM_KEYDOWN: {0}", msg.WParam);
                if ((int)msg.WParam == (int)VirtualKeys.F5)
                {
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    RefreshScheduledItems();
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Changing the recurrence clears the weekdays, which the Days popup accepts only for
        /// weekly jobs, and redraws just that cell. The sender check limits this to the in-place
        /// combo editor.
        /// </summary>
        private void repositoryItemImageComboRecurringType_EditValueChanged(object sender, EventArgs e)
        {

            if (sender is ImageComboBoxEdit)
            {
                ScheduleItem currentItem = GetCurrentItem();
                if (currentItem != null)
                {
                    currentItem.Days = 0;
                }
                gridViewSchedule.RefreshRowCell(gridViewSchedule.FocusedRowHandle, colDays);
            }
        }

        /// <summary>
        /// Posting the value right away writes the new days into the job, so CellValueChanged
        /// recomputes the next execution without waiting for the row to be left.
        /// </summary>
        private void repositoryItemPopupContainerDays_EditValueChanged(object sender, EventArgs e)
        {
            gridViewSchedule.CloseEditor();
            gridViewSchedule.UpdateCurrentRow();
        }

        /// <summary>
        /// Before the Action list opens, it is limited to the actions of the focused job's module.
        /// For a module key of 4 the filter starts as "i_Module = 4". With no job or no lookup
        /// editor the popup is cancelled.
        /// </summary>
        private void repositoryItemLookUpAction_QueryPopUp(object sender, CancelEventArgs e)
        {
            LookUpEdit lookup = sender as LookUpEdit;
            ScheduleItem currentItem = GetCurrentItem();
            if (currentItem != null && lookup != null)
            {
                string expression = $"i_Module = {_bo.GetModuleKey(currentItem.Module)}";
                // OP ueberwachung im OnGuard ueber DSS fehlt bis jetzt die Maschinenkonfiguration
                if (IniAccess.GetKonfigurationsWert("Export", "OnGuard", 0, "TFibu.INI") != 1)
                    expression += " AND Name <> 'Export OPs OnGuard'";

                bindingSourceActionFiltered.Filter = expression;
                // The filtered source is set on the opened editor only, while the column's
                // repository item keeps the unfiltered bindingSourceAction for displaying other
                // rows.
                lookup.Properties.DataSource = bindingSourceActionFiltered;
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// When this session holds the lock, pending edits are saved first so the scheduler starts
        /// the stored version. The focused job is then started whether or not the lock was held or
        /// the save ran.
        /// </summary>
        private void barButtonItemStartDirect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (_bo.Locked)
            {
                if (CheckBbsLogin(false))
                {
                    SaveSchedule();
                }

            }

            ScheduleItem item = GetCurrentItem();
            if (item != null)
            {
                _bo.StartItem(item);
            }
        }

        /// <summary>
        /// Returns the first selected property name, or an empty string when nothing is selected or
        /// no job is focused, so callers can test Length without a null check.
        /// </summary>
        private string GetSelectedPropertyName()
        {
            string selectedProperty = "";
            if (GetCurrentItem() != null)
            {
                List<string> properties = gridViewPropertyNames.GetSelectedObjects<string>();
                if (properties.Count > 0)
                {
                    selectedProperty = properties[0];
                }
            }
            return selectedProperty;
        }

        /// <summary>
        /// Binds the value grid to the selected property of the focused job. A missing key gets an
        /// empty list in the job's Properties, so values added in the grid land in that job. The
        /// binding list is rebuilt each time, with ListChanged subscribed.
        /// </summary>
        private void BindPropertyValues()
        {
            ScheduleItem scheduleItem = GetCurrentItem();
            if (scheduleItem != null)
            {
                List<string> properties = gridViewPropertyNames.GetSelectedObjects<string>();

                if (properties.Count > 0)
                {
                    string property = properties[0];
                    if (property != null)
                    {

                        if (!scheduleItem.Properties.ContainsKey(property))
                        {
                            scheduleItem.Properties[property] = new List<PropertyValue>();
                        }
                        _propertyBindingList = new PropertyValueBindingList(scheduleItem.Properties[property]);
                        _propertyBindingList.ListChanged += _propertyBindingList_ListChanged;
                        gridControlPropertyValues.DataSource = _propertyBindingList;
                        DataSetScheduleData.PropertyNameRow row = _bo.GetProperty(property);
                        SetNewItemRowText(row.MaxCount, _propertyBindingList.Count);
                        colPropertyValue.Caption = string.Format("Wert(e) für die Eigenschaft: {0}", property);

                        // Properties with their own editor are read-only in the cell, so their
                        // values come only from the dialog in StartPropertyEditor.
                        if (_bo.PropertyHasTypeEditor(property))
                        {
                            colPropertyValue.OptionsColumn.ReadOnly = true;
                        }
                        else
                        {
                            colPropertyValue.OptionsColumn.ReadOnly = false;
                        }
                    }
                }
                else
                {
                    // With no selected property the value grid is unbound; _propertyBindingList is
                    // null until the next bind.
                    _propertyBindingList = null;
                    gridControlPropertyValues.DataSource = null;
                }
            }
        }

        /// <summary>
        /// Any add, delete or edit of a value marks the focused job as changed and resets its state
        /// to Initial.
        /// </summary>
        private void _propertyBindingList_ListChanged(object sender, ListChangedEventArgs e)
        {
            CurrentItemChanged(ScheduleItem.State.Initial);
        }

        /// <summary>
        /// Takes the lock and stamps the focused job with the given state, the current time and the
        /// user name. The job is read after Lock(), because its first success reloads the list and
        /// replaces the rows.
        /// </summary>
        private void CurrentItemChanged(ScheduleItem.State newState)
        {
            Lock();
            ScheduleItem item = GetCurrentItem();
            if (item != null)
            {
                item.ItemState = newState;
                item.LastChanged = DateTime.Now;
                item.LastChangedBy = ApplicationFactory.Application.UserName;
                gridViewSchedule.RefreshRow(gridViewSchedule.FocusedRowHandle);
            }
        }

        private string RemoveFilePrefix(string fileName)
        {
            string result = fileName;
            if (fileName != null && fileName.StartsWith(Uri.UriSchemeFile))
            {
                result = fileName.Substring(Uri.UriSchemeFile.Length + Uri.SchemeDelimiter.Length);
            }

            return result;
        }

        /// <summary>
        /// Opens the last log of the focused job in a text viewer. An empty LogFile does nothing,
        /// and a path that is not found shows a message.
        /// </summary>
        private void barButtonShowLog_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ScheduleItem item = GetCurrentItem();
            if (item != null)
            {
                if (item.LogFile != null && item.LogFile.Length > 0)
                {
                    string logFile = RemoveFilePrefix(item.LogFile);

                    if (File.Exists(logFile))
                    {
                        TextViewer dialog = new TextViewer(logFile);
                        dialog.ShowDialog(this);
                    }
                    else
                    {
                        ApplicationFactory.Application.ShowMessage($"Die Datei {logFile} existiert nicht oder ist nicht zugreifbar.", "Info");
                    }
                }
            }
        }

        /// <summary>
        /// Opens the selection dialog named by the property row's EditorDll and EditorType and
        /// stores its result as values. If the dialog cannot be created, ?. gives null, which is
        /// not OK, so nothing happens.
        /// </summary>
        private void StartPropertyEditor()
        {
            string selectedProperty = GetSelectedPropertyName();

            if (selectedProperty.Length > 0)
            {
                if (_bo.PropertyHasTypeEditor(selectedProperty))
                {

                    DataSetScheduleData.PropertyNameRow propertyRow = _bo.GetProperty(selectedProperty);

                    ISelectForm<string> dialog = ApplicationFactory.Application.CreateSelectForm<string>(propertyRow.EditorDll, propertyRow.EditorType);

                    if (dialog?.ShowDialog(Handle) == DialogResult.OK)
                    {

                        List<string> result = dialog.Selection;

                        if (_propertyBindingList != null)
                        {
                            // A MaxCount of -1 means unlimited: the selection is appended. Any
                            // other limit makes the selection replace the existing values.
                            if (propertyRow.MaxCount != -1)
                            {
                                _propertyBindingList.Clear();
                            }

                            foreach (var item in result)
                            {
                                PropertyValue value = new PropertyValue();
                                value.Value = item;

                                // A selected value is added only when the list's Find returns -1
                                // for it, so repeated selections are not stored twice.
                                if (((IBindingList)_propertyBindingList).Find(null, item) == -1)
                                {
                                    _propertyBindingList.Add(value);
                                }
                            }

                            // The job is marked changed only when the dialog returned at least one
                            // value.
                            if (result.Count > 0)
                            {
                                CurrentItemChanged(ScheduleItem.State.Initial);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// A value edit that reaches validation takes the lock if this session does not hold it
        /// yet.
        /// </summary>
        private void gridViewProperties_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
        {
            if (!_bo.Locked)
            {
                Lock();
            }
        }

        /// <summary>
        /// The timer callback runs on a thread-pool thread, so Invoke runs the dialog on the UI
        /// thread. Invoke blocks until the dialog is done, and only then is the one-shot timer
        /// disposed.
        /// </summary>
        private void EditTimer(object o)
        {
            this.Invoke(new MethodInvoker(StartPropertyEditor));
            _editTimer.Dispose();
        }

        private void gridControlPropertyValues_EmbeddedNavigator_ButtonClick(object sender, NavigatorButtonClickEventArgs e)
        {
            if (!_bo.Locked)
            {
                // The values change under the lock; if another user holds it, the click is
                // dropped. Its first taking reloads the jobs and selects their first property,
                // so the property clicked is selected again.
                string clickedProperty = GetSelectedPropertyName();
                e.Handled = !Lock();
                if (e.Handled || clickedProperty.Length == 0)
                    return;
                gridViewPropertyNames.FocusedRowHandle = gridViewPropertyNames.GetRowHandle(Array.IndexOf((string[])gridPropertyNames.DataSource, clickedProperty));
            }

            // For a property with its own editor, the Append button is marked handled so no empty
            // row is added. The dialog opens 30 ms later through the timer, after this click
            // handler has returned.
            if (e.Button.ButtonType.Equals(NavigatorButtonType.Append))
            {
                string selectedProperty = GetSelectedPropertyName();

                if (selectedProperty.Length > 0)
                {
                    if (_bo.PropertyHasTypeEditor(selectedProperty))
                    {
                        e.Handled = true;
                        _editTimer = new System.Threading.Timer(this.EditTimer, null, 30, System.Threading.Timeout.Infinite);
                    }
                }

            }
        }

        /// <summary>
        /// When the new-item row of a property with its own editor gets an editor, the dialog opens
        /// instead of free typing.
        /// </summary>
        private void gridViewProperties_ShownEditor(object sender, EventArgs e)
        {
            string selectedProperty = GetSelectedPropertyName();

            if (selectedProperty.Length > 0)
            {
                if (_bo.PropertyHasTypeEditor(selectedProperty) && gridViewProperties.FocusedRowHandle == GridControl.NewItemRowHandle)
                {
                    StartPropertyEditor();
                }
            }
        }

        /// <summary>
        /// Recomputes the schedule when a field that drives it changes and marks the job changed.
        /// The case labels are the columns' FieldName values, so renaming a FieldName in the
        /// designer skips the recomputation.
        /// </summary>
        private void gridViewSchedule_CellValueChanged(object sender, CellValueChangedEventArgs e)
        {
            ScheduleItem item = GetCurrentItem();
            if (item != null)
            {
                switch (e.Column.FieldName)
                {
                    case "Application":
                    case "Action":
                    case "Days":
                    case "RecurringType":
                    case "ReccuringCount":
                        Dorrinex.Services.RemoteControl.Scheduler.ResetItem(item);
                        Dorrinex.Services.RemoteControl.Scheduler.CalcNextExecution(item);
                        break;

                    // A new start date clears both execution times, so the next execution is
                    // calculated from the start date alone.
                    case "StartDate":
                        item.NextExecution = DateTime.MinValue;
                        item.LastExecution = DateTime.MinValue;
                        Dorrinex.Services.RemoteControl.Scheduler.CalcNextExecution(item);
                        break;
                }
                this.CurrentItemChanged(ScheduleItem.State.Initial);
            }
        }

        private void barButtonItemDeactivate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ScheduleItem item = GetCurrentItem();
            if (item != null)
            {
                // The item is marked Deactivated, then reset: the reload of a first lock inside
                // CurrentItemChanged replaces the item, so the reset goes to the current one.
                CurrentItemChanged(ScheduleItem.State.Deactivated);
                Dorrinex.Services.RemoteControl.Scheduler.ResetItem(GetCurrentItem());
            }
        }

        /// <summary>
        /// The lock comes first, so the job is read from the reloaded list. The removal goes
        /// through the binding list into _bo.ScheduleItems and is stored only by a later save.
        /// </summary>
        private void barButtonItemDelete_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Lock();
            ScheduleItem item = GetCurrentItem();
            if (item != null)
            {
                _scheduleBindingList.Remove(item);
            }
        }

        private void barButtonRefresh_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            RefreshScheduledItems();
        }

        private void barButtonActivate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            ScheduleItem item = GetCurrentItem();
            if (item != null)
            {
                // The state is set to Initial first. Then the item is reset and its next execution
                // computed, on the item that the reload of a first lock put in its place.
                CurrentItemChanged(ScheduleItem.State.Initial);
                item = GetCurrentItem();
                Dorrinex.Services.RemoteControl.Scheduler.ResetItem(item);
                Dorrinex.Services.RemoteControl.Scheduler.CalcNextExecution(item);
            }
        }

        private void gridControlPropertyValues_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Edits the stored BBS login. On OK the lock is taken and the new name and password go
        /// into the login data, to be stored on the next save. On cancel the stored login is
        /// checked again, which may deactivate all jobs.
        /// </summary>
        private void barButtonLoginUser_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            var dialog = new UserloginForm();
            dialog.User = _bo.LoginData.UserName;
            dialog.Password = _bo.LoginData.PassWord;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                Lock();
                _bo.LoginData.UserName = dialog.User;
                _bo.LoginData.PassWord = dialog.Password;
            }
            else
            {
                CheckBbsLogin(false);
            }
        }

        /// <summary>
        /// Supplies the tooltip for cells of the success column only, with error and warning
        /// counts, the log path (or "-" when there is none) and the error text. The row handle is
        /// the tooltip object, so the tip changes from row to row.
        /// </summary>
        private void defaultToolTipController1_DefaultController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
        {
            if (e.SelectedControl != gridControlSchedule) return;

            GridView view = gridControlSchedule.GetViewAt(e.ControlMousePosition) as GridView;
            if (view == null) return;

            GridHitInfo info = view.CalcHitInfo(e.ControlMousePosition);
            if (info.HitTest != GridHitTest.RowCell || info.Column != colSuccess) return;
            ScheduleItem item = GetRowItem(info.RowHandle);

            if (item != null)
            {
                object currentObject = info.RowHandle;
                e.Info = new ToolTipControlInfo(currentObject, string.Format("Fehler: {0} Warnungen: {1} Protokoll: {2}\r\nBeschreibung: {3}"
                                                                               , item.ErrorCount
                                                                               , item.WarningCount
                                                                               , item.LogFile == null || item.LogFile.Length == 0 ? "-" : RemoveFilePrefix(item.LogFile)
                                                                               , item.ErrorMessage));
            }
        }

        private void barButtonNew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The lock is requested first: its reload would drop a row added before it.
            Lock();
            gridViewSchedule.AddNewRow();
        }

        /// <summary>
        /// Before a value cell is edited the lock is taken; a refused lock cancels the edit. The
        /// new-item text is refreshed, and with a limit of 1 and a stored value the new-item row
        /// cannot be edited. For example, MaxCount 1 and Count 1 cancel, while MaxCount 3 and Count
        /// 2 allow a third value.
        /// </summary>
        private void gridViewProperties_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (!_bo.Locked)
            {
                e.Cancel = !Lock();
            }

            if (e.Cancel)
                return;

            string selectedProperty = GetSelectedPropertyName();

            if (selectedProperty != null && selectedProperty.Length > 0)
            {

                DataSetScheduleData.PropertyNameRow row = _bo.GetProperty(selectedProperty);
                SetNewItemRowText(row.MaxCount, _propertyBindingList.Count);

                if (row.MaxCount == 1 && _propertyBindingList.Count > 0 && gridViewProperties.FocusedRowHandle == GridControl.NewItemRowHandle)
                {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Shows the limit text when count has reached maxCount, unless maxCount is -1 (unlimited).
        /// For example, maxCount 2 with count 2 gives the limit text, and with count 1 the default
        /// prompt.
        /// </summary>
        private void SetNewItemRowText(int maxCount, int count)
        {
            if (count >= maxCount && maxCount != -1)
            {
                gridViewProperties.NewItemRowText = $"Diese Eigenschaft kann maximal {maxCount} Wert(e) haben. Bitte verändern oder löschen sie die vorhandenen Daten.";
            }
            else
            {
                gridViewProperties.NewItemRowText = "Hier klicken um neue Eigenschaftswerte hinzuzufügen (Löschen durch Minus (-) im Tabellenfuß)";
            }
        }

        /// <summary>
        /// Moving the focus to another property name rebinds the value grid.
        /// </summary>
        private void gridViewPropertyNames_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            this.BindPropertyValues();
        }

        /// <summary>
        /// Selection changes rebind as well, so the bound list always matches the first selected
        /// name.
        /// </summary>
        private void gridViewPropertyNames_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            this.BindPropertyValues();
        }

        /// <summary>
        /// Any edit in the job grid needs the lock and is cancelled when another user holds it.
        /// </summary>
        private void gridViewSchedule_ShowingEditor(object sender, CancelEventArgs e)
        {
            if (!_bo.Locked)
            {
                e.Cancel = !Lock();
            }
        }
        #region ISupportNotification Member

        /// <summary>
        /// Connects to the scheduler and prepares the data in a fixed order: cleanup of old
        /// entries, renaming and deletion of the two task groups, then loading the jobs and the
        /// lookup tables. Every failure in this sequence, including a cleanup, is rethrown as the
        /// connection error with the cause as inner exception.
        /// </summary>
        public void BuildUp()
        {
            // ImageCollection direkt an die Theme call übergeben, so koennen Tooltips bilder verwenden
            bar2.SetSuperTipImages(this.resourceImageCollection1);

            var connectionMade = false;

            try
            {
                _bo.ConnectToScheduler();
                connectionMade = true;
                BgMeldungsbereinigung meldungsBereinigung = new BgMeldungsbereinigung();
                meldungsBereinigung.CleanUpBgItems(_bo);
                #region VB3242
                RenameKanzleiCockpitTasks task = new RenameKanzleiCockpitTasks();
                task.OnRename(_bo);
                #endregion
                #region VB6387
                DeleteDefaultKanzleiCockpitTasks deletetask = new DeleteDefaultKanzleiCockpitTasks();
                deletetask.OnDelete(_bo);
                #endregion
                RefreshScheduledItems();
                // The lookup data fills the dataset behind the module and action binding sources,
                // so the lookups have entries only from this point on.
                dataSetScheduleData1.Merge(_bo.LookupData);
            }
            catch (Exception e)
            {
                throw new Exception("Es konnte keine Verbindung mit dem Dorrinex Server Dienst hergestellt werden. Mögliche Ursachen: 1. Service oder Rechner, auf dem Service läuft, nicht gestartet. 2. Service ist nicht installiert. 3. Netzwerkprobleme", e);
            }

            ApplicationFactory.Application.OnRaiseTextChanged(this, new ChangeEventArgs<string>(SchedulerControl.RootUri, "name://Dorrinex.Framework.Base/controltitle", "Dorrinex Fernsteuerung"));

            // The login button is enabled only when authorization is on, just as CheckBbsLogin
            // checks credentials only then.
            barButtonLoginUser.Enabled = ApplicationFactory.Application.AuthorizationEnabled;

            // In read-only mode every toolbar item is disabled except Refresh, which stays enabled
            // when the connection was made.
            if (_readOnly || !connectionMade)
            {
                foreach (BarItemLink link in bar2.ItemLinks)
                {
                    link.Item.Enabled = false;
                }
                if (connectionMade)
                {
                    barButtonRefresh.Enabled = true;
                }
            }
            // Clears the wait cursor, both the current one and the application-wide setting.
            System.Windows.Forms.Cursor.Current = Cursors.Default;
            System.Windows.Forms.Application.UseWaitCursor = false;
        }

        /// <summary>
        /// Asks the hosting framework whether the control may close. With RequestSave and a held
        /// lock the user chooses: Yes saves, No closes without saving, and Cancel returns false.
        /// SaveAndClose saves without asking.
        /// </summary>
        public bool CanClose(SaveMode parentSaveMode)
        {
            var result = true;

            var saveAndClose = (parentSaveMode == SaveMode.SaveAndClose);

            Static.Trace.TraceEvent(TraceEventType.Information, (int)Dorrinex.Framework.Base.Events.Debug, "CanClose");


            if (this._bo.Locked && parentSaveMode == SaveMode.RequestSave)
            {

                switch (ApplicationFactory.Application.ShowSaveMessage())
                {
                    case DialogResult.No:
                        break;
                    case DialogResult.Yes:
                        saveAndClose = true;
                        break;
                    case DialogResult.Cancel:
                        result = false;
                        break;
                }
            }

            // The login check runs in every case, including Cancel, and with true it stores any
            // deactivations; the schedule itself is saved only when the lock is held and saving
            // was chosen.
            if (CheckBbsLogin(true))
            {
                if (_bo.Locked && saveAndClose)
                {
                    SaveSchedule();
                }
            }

            return result;
        }

        /// <summary>
        /// Releases the business object when the host tears the control down; the controls are
        /// freed separately in Dispose.
        /// </summary>
        public void TearDown()
        {
            _bo.Dispose();
        }

        /// <summary>
        /// Disposes the designer components and then the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SchedulerControl));
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.barButtonNew = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemSave = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDelete = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonRefresh = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemStartDirect = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonActivate = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonDeactivate = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonShowLog = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonLoginUser = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.resourceImageCollection1 = new Dorrinex.Resources.ImageCollections.ResourceImageCollection();
            this.gridControlSchedule = new DevExpress.XtraGrid.GridControl();
            this.dataSetScheduleData1 = new DataSetScheduleData();
            this.gridViewSchedule = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colItemState = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboBoxStatus = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colLastChanged = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colStartDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTimeEditFirst = new DevExpress.XtraEditors.Repository.RepositoryItemTimeEdit();
            this.colReccuringCount = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.colLastChangedBy = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAction = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpAction = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindingSourceAction = new BindingSource(this.components);
            this.colModule = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemLookUpModule = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.bindingSourceModule = new BindingSource(this.components);
            this.colTimeout = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colLastExecution = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colRecurringType = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemImageComboRecurringType = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.colNextExecution = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDays = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPopupContainerDays = new DevExpress.XtraEditors.Repository.RepositoryItemPopupContainerEdit();
            this.popupContainerControl1 = new DevExpress.XtraEditors.PopupContainerControl();
            this.weekDaysCheckEdit1 = new DevExpress.XtraScheduler.UI.WeekDaysCheckEdit();
            this.colSuccess = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colID = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colApp = new DevExpress.XtraGrid.Columns.GridColumn();
            this.scheduleItemBindingSource = new BindingSource(this.components);
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            this.gridPropertyNames = new DevExpress.XtraGrid.GridControl();
            this.gridViewPropertyNames = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridControlPropertyValues = new DevExpress.XtraGrid.GridControl();
            this.gridViewProperties = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.colPropertyValue = new DevExpress.XtraGrid.Columns.GridColumn();
            this.defaultToolTipController1 = new DevExpress.Utils.DefaultToolTipController(this.components);
            this.bindingSourceActionFiltered = new BindingSource(this.components);
            this.pdfHelpProvider1 = new PDFHelpProvider();
            this.barStaticItemDatabase = new DevExpress.XtraBars.BarStaticItem();
            ((System.ComponentModel.ISupportInitialize)this.barManager1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.resourceImageCollection1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetScheduleData1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxStatus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEditFirst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAction)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpModule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceModule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboRecurringType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).BeginInit();
            this.popupContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.weekDaysCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).BeginInit();
            this.splitContainerControl1.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).BeginInit();
            this.splitContainerControl1.Panel2.SuspendLayout();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel1)).BeginInit();
            this.splitContainerControl2.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel2)).BeginInit();
            this.splitContainerControl2.Panel2.SuspendLayout();
            this.splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridPropertyNames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPropertyNames)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPropertyValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceActionFiltered)).BeginInit();
            this.SuspendLayout();
            // 
            // barManager1
            // 
            this.barManager1.AllowCustomization = false;
            this.barManager1.AllowMoveBarOnToolbar = false;
            this.barManager1.AllowQuickCustomization = false;
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar2});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Images = this.resourceImageCollection1;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.barButtonItemSave,
            this.barButtonItemStartDirect,
            this.barButtonShowLog,
            this.barButtonDeactivate,
            this.barButtonItemDelete,
            this.barButtonRefresh,
            this.barButtonActivate,
            this.barButtonLoginUser,
            this.barButtonNew,
            this.barStaticItemDatabase});
            this.barManager1.MainMenu = this.bar2;
            this.barManager1.MaxItemId = 12;
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonNew),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemSave),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemDelete),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonRefresh),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonItemStartDirect, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonActivate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonDeactivate),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonShowLog),
            new DevExpress.XtraBars.LinkPersistInfo(this.barButtonLoginUser, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.barStaticItemDatabase)});
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // barButtonNew
            // 
            this.barButtonNew.Caption = "Neu";
            this.barButtonNew.Id = 9;
            this.barButtonNew.ImageOptions.ImageIndex = 53;
            this.barButtonNew.Name = "barButtonNew";
            toolTipTitleItem1.Text = "Neuanlage";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Legt eine neue geplante Aktion an. \r\n\r\nDies kann auch durch Klick in die Neuanlage" +
    " Zeile der Tabelle erfolgen";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.barButtonNew.SuperTip = superToolTip1;
            this.barButtonNew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonNew_ItemClick);
            // 
            // barButtonItemSave
            // 
            this.barButtonItemSave.Caption = "Speichern";
            this.barButtonItemSave.Id = 1;
            this.barButtonItemSave.ImageOptions.ImageIndex = 24;
            this.barButtonItemSave.Name = "barButtonItemSave";
            toolTipTitleItem2.Text = "Speichern";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Speichert die gesamte Liste der geplanten Aktionen.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.barButtonItemSave.SuperTip = superToolTip2;
            this.barButtonItemSave.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemSave_ItemClick);
            // 
            // barButtonItemDelete
            // 
            this.barButtonItemDelete.Caption = "Löschen";
            this.barButtonItemDelete.Id = 5;
            this.barButtonItemDelete.ImageOptions.ImageIndex = 59;
            this.barButtonItemDelete.Name = "barButtonItemDelete";
            toolTipTitleItem3.Text = "Löschen";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Löscht eine geplante Aktion und verhindert ein nochmaliges Ausführen. \r\n\r\nAktuell " +
    "in Ausführung befindliche Aktionen werden nicht abgebrochen.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.barButtonItemDelete.SuperTip = superToolTip3;
            this.barButtonItemDelete.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDelete_ItemClick);
            // 
            // barButtonRefresh
            // 
            this.barButtonRefresh.Caption = "Aktualisieren";
            this.barButtonRefresh.Id = 6;
            this.barButtonRefresh.ImageOptions.ImageIndex = 37;
            this.barButtonRefresh.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.F5));
            this.barButtonRefresh.Name = "barButtonRefresh";
            toolTipTitleItem4.Text = "Aktualisieren";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Aktualisiert die Liste der geplanten Aktionen.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.barButtonRefresh.SuperTip = superToolTip4;
            this.barButtonRefresh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonRefresh_ItemClick);
            // 
            // barButtonItemStartDirect
            // 
            this.barButtonItemStartDirect.Caption = "Direkt starten";
            this.barButtonItemStartDirect.Id = 2;
            this.barButtonItemStartDirect.ImageOptions.ImageIndex = 3;
            this.barButtonItemStartDirect.Name = "barButtonItemStartDirect";
            toolTipTitleItem5.Text = "Direkt starten";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Startet die ausgewählte Aktion sofort, ohne Beachtung des Zeitplans.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.barButtonItemStartDirect.SuperTip = superToolTip5;
            this.barButtonItemStartDirect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemStartDirect_ItemClick);
            // 
            // barButtonActivate
            // 
            this.barButtonActivate.Caption = "Aktivieren";
            this.barButtonActivate.Id = 7;
            this.barButtonActivate.ImageOptions.ImageIndex = 21;
            this.barButtonActivate.Name = "barButtonActivate";
            toolTipTitleItem6.Text = "Aktivieren";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Die geplante Aktion wird aktiviert.";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.barButtonActivate.SuperTip = superToolTip6;
            this.barButtonActivate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonActivate_ItemClick);
            // 
            // barButtonDeactivate
            // 
            this.barButtonDeactivate.Caption = "Deaktivieren";
            this.barButtonDeactivate.Id = 4;
            this.barButtonDeactivate.ImageOptions.ImageIndex = 44;
            this.barButtonDeactivate.Name = "barButtonDeactivate";
            toolTipTitleItem7.Text = "Deaktivieren";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Dient zum Deaktivieren von geplanten Aktionen.\r\n\r\nDies ist sinnvoll um geplante Ak" +
    "tionen nicht löschen zu müssen, wenn man sie nur vorübergehend nicht ausführen" +
    " möchte.";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.barButtonDeactivate.SuperTip = superToolTip7;
            this.barButtonDeactivate.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDeactivate_ItemClick);
            // 
            // barButtonShowLog
            // 
            this.barButtonShowLog.Caption = "Protokoll anzeigen";
            this.barButtonShowLog.Id = 3;
            this.barButtonShowLog.ImageOptions.ImageIndex = 315;
            this.barButtonShowLog.Name = "barButtonShowLog";
            toolTipTitleItem8.Text = "Protokoll anzeigen";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Wenn die letzte Ausführung der Aktion ein Protokoll erzeugt hat, so ist dieses h" +
    "ier einsehbar.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.barButtonShowLog.SuperTip = superToolTip8;
            this.barButtonShowLog.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonShowLog_ItemClick);
            // 
            // barButtonLoginUser
            // 
            this.barButtonLoginUser.Caption = "Benutzer festlegen";
            this.barButtonLoginUser.Id = 8;
            this.barButtonLoginUser.ImageOptions.ImageIndex = 13;
            this.barButtonLoginUser.Name = "barButtonLoginUser";
            toolTipTitleItem9.Text = "BBS Benutzer festlegen";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = resources.GetString("toolTipItem9.Text");
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.barButtonLoginUser.SuperTip = superToolTip9;
            this.barButtonLoginUser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonLoginUser_ItemClick);
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Size = new System.Drawing.Size(1224, 32);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 574);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Size = new System.Drawing.Size(1224, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 32);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 542);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1224, 32);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 542);
            // 
            // resourceImageCollection1
            // 
            this.resourceImageCollection1.ImageSize = new System.Drawing.Size(24, 24);
            this.resourceImageCollection1.ImageStream = null;
            this.resourceImageCollection1.IsDpiAware = DevExpress.Utils.DefaultBoolean.True;
            this.resourceImageCollection1.ListKey = "Images24";
            // 
            // gridControlSchedule
            // 
            this.gridControlSchedule.DataSource = this.dataSetScheduleData1;
            this.gridControlSchedule.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfHelpProvider1.SetHelpString(this.gridControlSchedule, "HID_SOFTWARE_FERNST_INDEX");
            this.gridControlSchedule.Location = new System.Drawing.Point(0, 0);
            this.gridControlSchedule.MainView = this.gridViewSchedule;
            this.gridControlSchedule.Name = "gridControlSchedule";
            this.gridControlSchedule.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemLookUpModule,
            this.repositoryItemLookUpAction,
            this.repositoryItemTimeEditFirst,
            this.repositoryItemImageComboRecurringType,
            this.repositoryItemImageComboBoxStatus,
            this.repositoryItemTextEdit1,
            this.repositoryItemPopupContainerDays});
            this.pdfHelpProvider1.SetShowHelp(this.gridControlSchedule, true);
            this.gridControlSchedule.Size = new System.Drawing.Size(1224, 328);
            this.gridControlSchedule.TabIndex = 0;
            this.gridControlSchedule.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewSchedule});
            // 
            // dataSetScheduleData1
            // 
            this.dataSetScheduleData1.DataSetName = "DataSetScheduleData";
            this.dataSetScheduleData1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // gridViewSchedule
            // 
            this.gridViewSchedule.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colItemState,
            this.colLastChanged,
            this.colStartDate,
            this.colReccuringCount,
            this.colLastChangedBy,
            this.colAction,
            this.colModule,
            this.colTimeout,
            this.colLastExecution,
            this.colRecurringType,
            this.colNextExecution,
            this.colDays,
            this.colSuccess,
            this.colID,
            this.colApp});
            this.gridViewSchedule.GridControl = this.gridControlSchedule;
            this.gridViewSchedule.Name = "gridViewSchedule";
            this.gridViewSchedule.NewItemRowText = "Hier klicken um eine neue geplante Aktion einzufügen";
            this.gridViewSchedule.OptionsCustomization.AllowGroup = false;
            this.gridViewSchedule.OptionsNavigation.AutoFocusNewRow = true;
            this.gridViewSchedule.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridViewSchedule.OptionsNavigation.UseTabKey = false;
            this.gridViewSchedule.OptionsView.ColumnAutoWidth = false;
            this.gridViewSchedule.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gridViewSchedule.OptionsView.ShowGroupPanel = false;
            this.gridViewSchedule.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridViewSchedule_ShowingEditor);
            this.gridViewSchedule.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewSchedule_FocusedRowChanged);
            this.gridViewSchedule.CellValueChanged += new DevExpress.XtraGrid.Views.Base.CellValueChangedEventHandler(this.gridViewSchedule_CellValueChanged);
            // 
            // colItemState
            // 
            this.colItemState.Caption = "Status";
            this.colItemState.ColumnEdit = this.repositoryItemImageComboBoxStatus;
            this.colItemState.FieldName = "ItemState";
            this.colItemState.Name = "colItemState";
            this.colItemState.OptionsColumn.AllowEdit = false;
            this.colItemState.OptionsColumn.ReadOnly = true;
            this.colItemState.ToolTip = "Wie ist der aktuelle Status dieser Zeile";
            this.colItemState.Visible = true;
            this.colItemState.VisibleIndex = 10;
            // 
            // repositoryItemImageComboBoxStatus
            // 
            this.repositoryItemImageComboBoxStatus.AutoHeight = false;
            this.repositoryItemImageComboBoxStatus.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboBoxStatus.Name = "repositoryItemImageComboBoxStatus";
            this.repositoryItemImageComboBoxStatus.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            // 
            // colLastChanged
            // 
            this.colLastChanged.Caption = "Geändert am";
            this.colLastChanged.DisplayFormat.FormatString = "G";
            this.colLastChanged.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLastChanged.FieldName = "LastChanged";
            this.colLastChanged.Name = "colLastChanged";
            this.colLastChanged.OptionsColumn.AllowEdit = false;
            this.colLastChanged.OptionsColumn.ReadOnly = true;
            this.colLastChanged.ToolTip = "Wann wurde diese Zeile das letzte Mal geändert";
            this.colLastChanged.Visible = true;
            this.colLastChanged.VisibleIndex = 11;
            this.colLastChanged.Width = 123;
            // 
            // colStartDate
            // 
            this.colStartDate.Caption = "Erste Ausführung";
            this.colStartDate.ColumnEdit = this.repositoryItemTimeEditFirst;
            this.colStartDate.DisplayFormat.FormatString = "G";
            this.colStartDate.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colStartDate.FieldName = "StartDate";
            this.colStartDate.Name = "colStartDate";
            this.colStartDate.ToolTip = "Wann soll die Aktion das erste Mal ausgeführt werden.";
            this.colStartDate.Visible = true;
            this.colStartDate.VisibleIndex = 5;
            this.colStartDate.Width = 125;
            // 
            // repositoryItemTimeEditFirst
            // 
            this.repositoryItemTimeEditFirst.AutoHeight = false;
            this.repositoryItemTimeEditFirst.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemTimeEditFirst.Mask.EditMask = "G";
            this.repositoryItemTimeEditFirst.Name = "repositoryItemTimeEditFirst";
            // 
            // colReccuringCount
            // 
            this.colReccuringCount.Caption = "Wie oft";
            this.colReccuringCount.ColumnEdit = this.repositoryItemTextEdit1;
            this.colReccuringCount.FieldName = "ReccuringCount";
            this.colReccuringCount.Name = "colReccuringCount";
            this.colReccuringCount.ToolTip = "Aller wievieler Zeiteinheiten soll die Aktion ausgeführt werden.";
            this.colReccuringCount.Visible = true;
            this.colReccuringCount.VisibleIndex = 2;
            this.colReccuringCount.Width = 61;
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Mask.EditMask = "\\d+";
            this.repositoryItemTextEdit1.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.RegEx;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            this.repositoryItemTextEdit1.ValidateOnEnterKey = true;
            // 
            // colLastChangedBy
            // 
            this.colLastChangedBy.Caption = "Geändert von";
            this.colLastChangedBy.DisplayFormat.FormatString = "G";
            this.colLastChangedBy.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLastChangedBy.FieldName = "LastChangedBy";
            this.colLastChangedBy.Name = "colLastChangedBy";
            this.colLastChangedBy.OptionsColumn.AllowEdit = false;
            this.colLastChangedBy.ToolTip = "Von wem wurde diese Zeile beim letzten Mal geändert";
            this.colLastChangedBy.Visible = true;
            this.colLastChangedBy.VisibleIndex = 12;
            this.colLastChangedBy.Width = 93;
            // 
            // colAction
            // 
            this.colAction.Caption = "Aktion";
            this.colAction.ColumnEdit = this.repositoryItemLookUpAction;
            this.colAction.FieldName = "Action";
            this.colAction.Name = "colAction";
            this.colAction.ToolTip = "Aktion die zeitgesteuert ausgeführt werden soll";
            this.colAction.Visible = true;
            this.colAction.VisibleIndex = 1;
            // 
            // repositoryItemLookUpAction
            // 
            this.repositoryItemLookUpAction.AutoHeight = false;
            this.repositoryItemLookUpAction.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpAction.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 33, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Near, DevExpress.Data.ColumnSortOrder.None, DevExpress.Utils.DefaultBoolean.Default)});
            this.repositoryItemLookUpAction.DataSource = this.bindingSourceAction;
            this.repositoryItemLookUpAction.DisplayMember = "Name";
            this.repositoryItemLookUpAction.Name = "repositoryItemLookUpAction";
            this.repositoryItemLookUpAction.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemLookUpAction.ValidateOnEnterKey = true;
            this.repositoryItemLookUpAction.ValueMember = "Name";
            this.repositoryItemLookUpAction.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemLookUpAction_QueryPopUp);
            // 
            // bindingSourceAction
            // 
            this.bindingSourceAction.DataMember = "Action";
            this.bindingSourceAction.DataSource = this.dataSetScheduleData1;
            this.bindingSourceAction.Filter = "";
            // 
            // colModule
            // 
            this.colModule.Caption = "Programmteil";
            this.colModule.ColumnEdit = this.repositoryItemLookUpModule;
            this.colModule.FieldName = "Module";
            this.colModule.Name = "colModule";
            this.colModule.ToolTip = "Programmteil für den eine Aktion ausgewählt werden soll";
            this.colModule.Visible = true;
            this.colModule.VisibleIndex = 0;
            this.colModule.Width = 94;
            // 
            // repositoryItemLookUpModule
            // 
            this.repositoryItemLookUpModule.AutoHeight = false;
            this.repositoryItemLookUpModule.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemLookUpModule.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Programmteil")});
            this.repositoryItemLookUpModule.DataSource = this.bindingSourceModule;
            this.repositoryItemLookUpModule.DisplayMember = "Name";
            this.repositoryItemLookUpModule.Name = "repositoryItemLookUpModule";
            this.repositoryItemLookUpModule.NullText = "";
            this.repositoryItemLookUpModule.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemLookUpModule.ValidateOnEnterKey = true;
            this.repositoryItemLookUpModule.ValueMember = "Name";
            // 
            // bindingSourceModule
            // 
            this.bindingSourceModule.DataMember = "Module";
            this.bindingSourceModule.DataSource = this.dataSetScheduleData1;
            // 
            // colTimeout
            // 
            this.colTimeout.Caption = "Max. Dauer";
            this.colTimeout.FieldName = "TimeOut";
            this.colTimeout.Name = "colTimeout";
            this.colTimeout.ToolTip = "Wie lang darf die Aktion maximal dauern (hh:mm:ss), bevor sie abgebrochen wird.";
            this.colTimeout.Visible = true;
            this.colTimeout.VisibleIndex = 6;
            this.colTimeout.Width = 108;
            // 
            // colLastExecution
            // 
            this.colLastExecution.Caption = "Letzte Ausführung";
            this.colLastExecution.DisplayFormat.FormatString = "G";
            this.colLastExecution.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colLastExecution.FieldName = "LastExecution";
            this.colLastExecution.Name = "colLastExecution";
            this.colLastExecution.OptionsColumn.AllowEdit = false;
            this.colLastExecution.OptionsColumn.ReadOnly = true;
            this.colLastExecution.ToolTip = "Wann wurde die Aktion das letzte Mal ausgeführt (erfolgreich oder fehlerhaft).";
            this.colLastExecution.Visible = true;
            this.colLastExecution.VisibleIndex = 8;
            this.colLastExecution.Width = 114;
            // 
            // colRecurringType
            // 
            this.colRecurringType.Caption = "Zeiteinheit";
            this.colRecurringType.ColumnEdit = this.repositoryItemImageComboRecurringType;
            this.colRecurringType.FieldName = "RecurringType";
            this.colRecurringType.Name = "colRecurringType";
            this.colRecurringType.ToolTip = "Was ist die Zeiteinheit für die Wiederholungen";
            this.colRecurringType.Visible = true;
            this.colRecurringType.VisibleIndex = 3;
            this.colRecurringType.Width = 108;
            // 
            // repositoryItemImageComboRecurringType
            // 
            this.repositoryItemImageComboRecurringType.AutoHeight = false;
            this.repositoryItemImageComboRecurringType.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemImageComboRecurringType.Name = "repositoryItemImageComboRecurringType";
            this.repositoryItemImageComboRecurringType.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemImageComboRecurringType.EditValueChanged += new System.EventHandler(this.repositoryItemImageComboRecurringType_EditValueChanged);
            // 
            // colNextExecution
            // 
            this.colNextExecution.Caption = "Nächste Ausführung";
            this.colNextExecution.DisplayFormat.FormatString = "G";
            this.colNextExecution.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.colNextExecution.FieldName = "NextExecution";
            this.colNextExecution.Name = "colNextExecution";
            this.colNextExecution.OptionsColumn.AllowEdit = false;
            this.colNextExecution.OptionsColumn.ReadOnly = true;
            this.colNextExecution.ToolTip = "Wann wird die Aktion das nächste Mal planmäßig ausgeführt.";
            this.colNextExecution.Visible = true;
            this.colNextExecution.VisibleIndex = 7;
            this.colNextExecution.Width = 125;
            // 
            // colDays
            // 
            this.colDays.Caption = "Wochentage";
            this.colDays.ColumnEdit = this.repositoryItemPopupContainerDays;
            this.colDays.FieldName = "Days";
            this.colDays.Name = "colDays";
            this.colDays.ToolTip = "An welchen Tagen der Woche soll die Aktion ausgeführt werden. Dieser Wert kann nur" +
    " bei der Zeiteinheit \'wöchentlich\' eingestellt werden.";
            this.colDays.Visible = true;
            this.colDays.VisibleIndex = 4;
            this.colDays.Width = 84;
            // 
            // repositoryItemPopupContainerDays
            // 
            this.repositoryItemPopupContainerDays.AutoHeight = false;
            this.repositoryItemPopupContainerDays.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemPopupContainerDays.Name = "repositoryItemPopupContainerDays";
            this.repositoryItemPopupContainerDays.PopupControl = this.popupContainerControl1;
            this.repositoryItemPopupContainerDays.ShowDropDown = DevExpress.XtraEditors.Controls.ShowDropDown.DoubleClick;
            this.repositoryItemPopupContainerDays.ShowPopupCloseButton = false;
            this.repositoryItemPopupContainerDays.ValidateOnEnterKey = true;
            this.repositoryItemPopupContainerDays.QueryResultValue += new DevExpress.XtraEditors.Controls.QueryResultValueEventHandler(this.repositoryItemPopupContainerEdit1_QueryResultValue);
            this.repositoryItemPopupContainerDays.QueryDisplayText += new DevExpress.XtraEditors.Controls.QueryDisplayTextEventHandler(this.repositoryItemPopupContainerEdit1_QueryDisplayText);
            this.repositoryItemPopupContainerDays.QueryPopUp += new System.ComponentModel.CancelEventHandler(this.repositoryItemPopupContainerEdit1_QueryPopUp);
            this.repositoryItemPopupContainerDays.EditValueChanged += new System.EventHandler(this.repositoryItemPopupContainerDays_EditValueChanged);
            // 
            // popupContainerControl1
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.popupContainerControl1, DevExpress.Utils.DefaultBoolean.Default);
            this.popupContainerControl1.Controls.Add(this.weekDaysCheckEdit1);
            this.popupContainerControl1.Location = new System.Drawing.Point(79, 178);
            this.popupContainerControl1.Name = "popupContainerControl1";
            this.popupContainerControl1.Size = new System.Drawing.Size(202, 103);
            this.popupContainerControl1.TabIndex = 5;
            // 
            // weekDaysCheckEdit1
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this.weekDaysCheckEdit1, DevExpress.Utils.DefaultBoolean.Default);
            this.weekDaysCheckEdit1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.weekDaysCheckEdit1.Appearance.Options.UseBackColor = true;
            this.weekDaysCheckEdit1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.weekDaysCheckEdit1.Location = new System.Drawing.Point(0, 0);
            this.weekDaysCheckEdit1.Margin = new System.Windows.Forms.Padding(0);
            this.weekDaysCheckEdit1.Name = "weekDaysCheckEdit1";
            this.weekDaysCheckEdit1.Size = new System.Drawing.Size(202, 103);
            this.weekDaysCheckEdit1.TabIndex = 0;
            // 
            // colSuccess
            // 
            this.colSuccess.Caption = "Erfolgreich";
            this.colSuccess.FieldName = "SuccessLastExecution";
            this.colSuccess.Name = "colSuccess";
            this.colSuccess.OptionsColumn.AllowEdit = false;
            this.colSuccess.ToolTip = "War die letzte Ausführung erfolgreich.  Positionierung der Maus auf dieser Spalte" +
    " zeigt eventuell vorhandene Meldungen als Tooltip.";
            this.colSuccess.Visible = true;
            this.colSuccess.VisibleIndex = 9;
            // 
            // colID
            // 
            this.colID.Caption = "ItemId";
            this.colID.FieldName = "ItemId";
            this.colID.Name = "colID";
            // 
            // colApp
            // 
            this.colApp.Caption = "Anwendung";
            this.colApp.FieldName = "Application";
            this.colApp.Name = "colApp";
            // 
            // scheduleItemBindingSource
            // 
            this.scheduleItemBindingSource.DataSource = typeof(ScheduleItem);
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 32);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.popupContainerControl1);
            this.splitContainerControl1.Panel1.Controls.Add(this.gridControlSchedule);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Controls.Add(this.splitContainerControl2);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(1224, 542);
            this.splitContainerControl1.SplitterPosition = 328;
            this.splitContainerControl1.TabIndex = 6;
            this.splitContainerControl1.Text = "splitContainerControl1";
            this.splitContainerControl1.ToolTipController = this.defaultToolTipController1.DefaultController;
            // 
            // splitContainerControl2
            // 
            this.splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl2.Name = "splitContainerControl2";
            // 
            // splitContainerControl2.Panel1
            // 
            this.splitContainerControl2.Panel1.Controls.Add(this.gridPropertyNames);
            this.splitContainerControl2.Panel1.Text = "Panel1";
            // 
            // splitContainerControl2.Panel2
            // 
            this.splitContainerControl2.Panel2.Controls.Add(this.gridControlPropertyValues);
            this.splitContainerControl2.Panel2.Text = "Panel2";
            this.splitContainerControl2.Size = new System.Drawing.Size(1224, 204);
            this.splitContainerControl2.SplitterPosition = 337;
            this.splitContainerControl2.TabIndex = 5;
            this.splitContainerControl2.Text = "splitContainerControl2";
            this.splitContainerControl2.ToolTipController = this.defaultToolTipController1.DefaultController;
            // 
            // gridPropertyNames
            // 
            this.gridPropertyNames.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pdfHelpProvider1.SetHelpString(this.gridPropertyNames, "HID_SOFTWARE_FERNST_INDEX");
            this.gridPropertyNames.Location = new System.Drawing.Point(0, 0);
            this.gridPropertyNames.MainView = this.gridViewPropertyNames;
            this.gridPropertyNames.Name = "gridPropertyNames";
            this.pdfHelpProvider1.SetShowHelp(this.gridPropertyNames, true);
            this.gridPropertyNames.Size = new System.Drawing.Size(337, 204);
            this.gridPropertyNames.TabIndex = 4;
            this.gridPropertyNames.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewPropertyNames});
            // 
            // gridViewPropertyNames
            // 
            this.gridViewPropertyNames.GridControl = this.gridPropertyNames;
            this.gridViewPropertyNames.Name = "gridViewPropertyNames";
            this.gridViewPropertyNames.OptionsBehavior.Editable = false;
            this.gridViewPropertyNames.OptionsCustomization.AllowGroup = false;
            this.gridViewPropertyNames.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridViewPropertyNames.OptionsNavigation.UseTabKey = false;
            this.gridViewPropertyNames.OptionsView.ShowGroupPanel = false;
            this.gridViewPropertyNames.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.gridViewPropertyNames_SelectionChanged);
            this.gridViewPropertyNames.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(this.gridViewPropertyNames_FocusedRowChanged);
            // 
            // gridControlPropertyValues
            // 
            this.gridControlPropertyValues.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridControlPropertyValues.EmbeddedNavigator.ButtonClick += new DevExpress.XtraEditors.NavigatorButtonClickEventHandler(this.gridControlPropertyValues_EmbeddedNavigator_ButtonClick);
            this.pdfHelpProvider1.SetHelpString(this.gridControlPropertyValues, "HID_SOFTWARE_FERNST_INDEX");
            this.gridControlPropertyValues.Location = new System.Drawing.Point(0, 0);
            this.gridControlPropertyValues.MainView = this.gridViewProperties;
            this.gridControlPropertyValues.Name = "gridControlPropertyValues";
            this.pdfHelpProvider1.SetShowHelp(this.gridControlPropertyValues, true);
            this.gridControlPropertyValues.Size = new System.Drawing.Size(877, 204);
            this.gridControlPropertyValues.TabIndex = 3;
            this.gridControlPropertyValues.UseEmbeddedNavigator = true;
            this.gridControlPropertyValues.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridViewProperties});
            this.gridControlPropertyValues.Click += new System.EventHandler(this.gridControlPropertyValues_Click);
            // 
            // gridViewProperties
            // 
            this.gridViewProperties.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.colPropertyValue});
            this.gridViewProperties.GridControl = this.gridControlPropertyValues;
            this.gridViewProperties.Name = "gridViewProperties";
            this.gridViewProperties.NewItemRowText = "Hier klicken um neue Eigenschaftswerte hinzuzufügen (Löschen durch Minus (-) im T" +
    "abellenfuß)";
            this.gridViewProperties.OptionsCustomization.AllowGroup = false;
            this.gridViewProperties.OptionsNavigation.AutoFocusNewRow = true;
            this.gridViewProperties.OptionsNavigation.EnterMoveNextColumn = true;
            this.gridViewProperties.OptionsNavigation.UseTabKey = false;
            this.gridViewProperties.OptionsSelection.MultiSelect = true;
            this.gridViewProperties.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Top;
            this.gridViewProperties.OptionsView.ShowGroupPanel = false;
            this.gridViewProperties.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.colPropertyValue, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.gridViewProperties.ValidatingEditor += new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler(this.gridViewProperties_ValidatingEditor);
            this.gridViewProperties.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.gridViewProperties_ShowingEditor);
            this.gridViewProperties.ShownEditor += new System.EventHandler(this.gridViewProperties_ShownEditor);
            // 
            // colPropertyValue
            // 
            this.colPropertyValue.Caption = "Eigenschaftswerte";
            this.colPropertyValue.FieldName = "Value";
            this.colPropertyValue.Name = "colPropertyValue";
            this.colPropertyValue.ToolTip = "Wert(e) für die aktuell links ausgewählte Eigenschaft. Manche Eigenschaften besit" +
    "zen eigene Eingabedialoge, andere werden direkt in der Tabelle verändert oder e" +
    "ingefügt.";
            this.colPropertyValue.Visible = true;
            this.colPropertyValue.VisibleIndex = 0;
            // 
            // defaultToolTipController1
            // 
            this.defaultToolTipController1.DefaultController.Rounded = true;
            this.defaultToolTipController1.DefaultController.ShowBeak = true;
            this.defaultToolTipController1.DefaultController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.defaultToolTipController1_DefaultController_GetActiveObjectInfo);
            // 
            // bindingSourceActionFiltered
            // 
            this.bindingSourceActionFiltered.DataMember = "Action";
            this.bindingSourceActionFiltered.DataSource = this.dataSetScheduleData1;
            this.bindingSourceActionFiltered.Filter = "";
            // 
            // pdfHelpProvider1
            // 
            this.pdfHelpProvider1.DefaultHelpString = "HID_SOFTWARE_FERNST_INDEX";
            this.pdfHelpProvider1.HelpNamespaceXml = "C:\\EWL\\Bin\\Hilfe\\NorsaRia.xml";
            // 
            // barStaticItemDatabase
            // 
            this.barStaticItemDatabase.Caption = "Datenbank:";
            this.barStaticItemDatabase.Id = 11;
            this.barStaticItemDatabase.Name = "barStaticItemDatabase";
            // 
            // SchedulerControl
            // 
            this.defaultToolTipController1.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "SchedulerControl";
            this.Size = new System.Drawing.Size(1224, 574);
            ((System.ComponentModel.ISupportInitialize)this.barManager1).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.resourceImageCollection1).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetScheduleData1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboBoxStatus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeEditFirst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceAction)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemLookUpModule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceModule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemImageComboRecurringType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPopupContainerDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupContainerControl1)).EndInit();
            this.popupContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.weekDaysCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scheduleItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel1)).EndInit();
            this.splitContainerControl1.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1.Panel2)).EndInit();
            this.splitContainerControl1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel1)).EndInit();
            this.splitContainerControl2.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2.Panel2)).EndInit();
            this.splitContainerControl2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl2)).EndInit();
            this.splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridPropertyNames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewPropertyNames)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridControlPropertyValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridViewProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceActionFiltered)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}

/*
 * Shows the license rows of one chosen database in an editable grid and saves changed status
 * values. BuildUp fills the database combo box, and selecting an entry opens that database and
 * loads its rows. Cell edits are range-checked and recorded by row index, and the store button or
 * the close prompt writes the recorded rows back through the business object. TearDown closes the
 * connection.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Dorrinex.EnterpriseManager.Foundation.Plugin;


namespace Dorrinex.EnterpriseManager.Plugin.LicenseMgmt
{
    public partial class PluginLicenseMgmtCtrl : XtraUserControl, IPluginControlNotification
    {
        BindingList<InternalLicenseMgmtItem> _bindingList;
        OnlineLicenseMgmtBO _bo;
        private bool _valuesChanged;
        /// <summary>
        /// Data-source indexes of edited rows; the sorted set collapses repeated edits of one row
        /// into a single write.
        /// </summary>
        private SortedSet<int> _changedIndizes;
        /// <summary>
        /// Set while a rejected value is being put back, so the CellValueChanged raised by that
        /// reset is ignored.
        /// </summary>
        private bool _reverting;


        public PluginLicenseMgmtCtrl()
        {
            this.InitializeComponent();

            this._bindingList = new BindingList<InternalLicenseMgmtItem>();
            this._bo = new OnlineLicenseMgmtBO();
            this._valuesChanged = false;
            this._changedIndizes = new SortedSet<int>();
        }

        /// <summary>
        /// Bound by name through the DataMember of bindingSource1 in the designer.
        /// </summary>
        public BindingList<InternalLicenseMgmtItem> LicenseList
        {
            get { return this._bindingList; }
            private set { this._bindingList = value; }
        }


        // IPluginControlNotification interface ==============================================
        public void BuildUp()
        {
            foreach(var item in this._bo.LoadDatabaseItems())
                this.cboDatabases.Properties.Items.Add(item.Name);

            // Selecting the first entry raises SelectedIndexChanged, which opens that database and
            // loads its rows.
            this.cboDatabases.SelectedIndex = 0;
        }

        /// <summary>
        /// Yes stores the changes and allows closing only if storing returned 0; No discards them
        /// and allows closing; Cancel keeps the control open.
        /// </summary>
        public bool CanClose()
        {
            if(this._valuesChanged)
            {
                var result = XtraMessageBox.Show("Es wurden Änderungen vorgenommen. Möchten Sie die Änderungen speichern?"
                    , "Änderungen speichern", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);

                if (result == DialogResult.Yes)
                {
                    if (this._bo.StoreLicenseData(this._bindingList, this._changedIndizes) != 0)
                        return false;
                }
                else if (result == DialogResult.Cancel)
                    return false;

            }

            return true;
        }

        public void TearDown()
        {
            this._bo.CloseDB();
        }
        // IPluginControlNotification interface ==============================================        

        private void cboDatabases_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.cboDatabases.SelectedIndex >= 0)
            {
                var dbName = this.cboDatabases.Properties.Items[this.cboDatabases.SelectedIndex].ToString();
                // Reads the ini file again to find the server for the chosen name;
                // LoadDatabaseItems throws when the program is not running from the installation
                // folder.
                var item = this._bo.LoadDatabaseItems().FirstOrDefault(x => x.Name == dbName);
                if (item != null)
                {
                    var server = item.Servername;
                    if (this._bo.OpenDB(dbName, server))
                    {
                        this._bindingList = this._bo.LoadLicenseData();
                        if (this._bindingList == null)
                        {
                            XtraMessageBox.Show("Die Lizenzdaten konnten nicht geladen werden.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            return;
                        }
                        // Binds the grid directly to the new list, replacing the designer's
                        // binding source, and resets change tracking, so edits made on the
                        // previous database are dropped.
                        this.gridControl1.DataSource = this._bindingList;
                        this._changedIndizes.Clear();
                        this._valuesChanged = this.btnStore.Enabled = false;
                    }
                }
            }
        }

        private void gridView1_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            var view = sender as GridView;
            if (view != null && !this._reverting)
            {
                view.GetRow(e.RowHandle);
                // The row handle is mapped to the data-source index so the index stays valid for
                // _bindingList even when the grid is sorted or filtered.
                var ix = view.GetDataSourceRowIndex(e.RowHandle);
                if (ix >= 0 && ix < this._bindingList.Count)
                {
                    // Ist der neue Wert im erlaubten Wertebereich?
                    var objItem = this._bindingList[ix];
                    var value = (int)e.Value;
                    // A ValidArea of 0-1 allows 0 and 1, and 0-3 allows 0 through 3. For example,
                    // 2 in a 0-1 row is rejected and the old value restored; any other ValidArea
                    // text is accepted without a check.
                    if (objItem.ValidArea == "0-1")
                    {
                        if (value < 0 || value > 1)
                        {
                            XtraMessageBox.Show("Es sind nur Werte zwischen 0 und 1 zulässig.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            this._reverting = true;
                            view.SetRowCellValue(e.RowHandle, e.Column, e.OldValue);
                            this._reverting = false;
                            return;
                        }

                    }
                    else if(objItem.ValidArea == "0-3")
                    {
                        if (value < 0 || value > 3)
                        {
                            XtraMessageBox.Show("Es sind nur Werte zwischen 0 und 3 zulässig.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            this._reverting = true;
                            view.SetRowCellValue(e.RowHandle, e.Column, e.OldValue);
                            this._reverting = false;
                            return;
                        }

                    }

                    this._changedIndizes.Add(ix);
                    this._valuesChanged = true;
                    this.btnStore.Enabled = true;
                }

            }
        }

        private void btnStore_Click(object sender, EventArgs e)
        {
            var ok = this._bo.StoreLicenseData(this._bindingList, this._changedIndizes);
            if (ok == 0)
                this._changedIndizes.Clear();
            // The set is kept after a failed store, so the button stays enabled and a retry writes
            // the same rows again.
            this._valuesChanged = ok != 0;
            this.btnStore.Enabled = this._valuesChanged;
        }
    }
}

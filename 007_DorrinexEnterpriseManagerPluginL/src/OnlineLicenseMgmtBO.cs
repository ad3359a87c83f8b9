/*
 * Reads the list of databases from the installation's ini file and manages one database
 * connection, through which license rows are loaded and status changes are written back. Callers
 * pick a database from LoadDatabaseItems, call OpenDB, then LoadLicenseData and StoreLicenseData,
 * and finally CloseDB. While no connection is open, loading returns an empty list and storing
 * returns -1.
 */
using Dorrinex.EnterpriseManager.CLI.MoveCMS;
using Dorrinex.EnterpriseManager.Foundation.Framework;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Dorrinex.EnterpriseManager.Plugin.LicenseMgmt
{
    internal class DatabaseItem
    {
        public string Name { get; set; }

        public string Path { get; set; }

        public string Servername { get; set; }
    }

    internal class OnlineLicenseMgmtBO
    {
        /// <summary>
        /// The single open connection; null whenever no database is open or opening failed.
        /// </summary>
        private CLIDBMdtServices _dbConn = null;

        /// <summary>
        /// Throws if the entry assembly is not running from an Dorrinex installation folder.
        /// Otherwise it reads the databases from that folder.
        /// </summary>
        public IEnumerable<DatabaseItem> LoadDatabaseItems()
        {
            var executingPath = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetEntryAssembly().Location);
            if (!Foundation.Framework.Tools.DorrinexInstallation.IsCorrectDorrinexPath(executingPath))
                throw new System.Exception("Der Enterprisemanager ist nicht im Pfad der Dorrinex-Anwendung installiert. Operation wird abgebrochen.");

            return LoadDatabaseItems(executingPath);   
        }

        /// <summary>
        /// Returns an empty list when tomain.ini is missing from the folder. Each caption under
        /// LogicalPath becomes one item, and its server and data path come from the section named
        /// after it with an ldb_ prefix; for example, caption Sales reads section ldb_Sales. Keys
        /// missing from that section leave Servername or Path null.
        /// </summary>
        public IEnumerable<DatabaseItem> LoadDatabaseItems(string executingPath)
        {
            var result = new List<DatabaseItem>();

            // Über Inifile die Datenbanknamen und die zugehörigen Servernamen laden
            var pathNorm = AppTools.NormalizePathLower(executingPath, false);
            var iniFilePath = System.IO.Path.Combine(pathNorm, "tomain.ini");
            if (System.IO.File.Exists(iniFilePath))
            {
                var reader = new IniFileReader(iniFilePath);
                var captions = reader.getCaption("LogicalPath");
               
                foreach (string section in captions)
                {
                    var dbName = section;
                    var item = new DatabaseItem();
                    item.Name = dbName;

                    dbName = "ldb_" + dbName;
                    var kvps = reader.getCaptionSorted(dbName);
                    foreach(var kvp in kvps)
                    {
                        if (kvp.Key == "Server")
                            item.Servername = kvp.Value;
                        else if (kvp.Key == "ZMISData")
                            item.Path = kvp.Value;
                    }

                    result.Add(item);
                }
            }

            return result;
        }

        /// <summary>
        /// Closes any earlier connection first, so only one is held. An Open result of 0 means
        /// success; on any other result the new connection is discarded, an error box is shown and
        /// false is returned.
        /// </summary>
        public bool OpenDB(string dbname, string servername)
        {
            var result = false;
            this.CloseDB();

            // DB Öffnen
            this._dbConn = new CLIDBMdtServices();
            if (this._dbConn.Open(servername, dbname , "dbkanz") == 0)
                result = true;
            else
            {
                this._dbConn.Dispose();
                this._dbConn = null;
                XtraMessageBox.Show("Fehler beim Öffnen der Datenbank: "+dbname+ " auf Server: " + servername, "Datenbankfehler");
            }

            return result;
        }

        public void CloseDB()
        {
            if (this._dbConn != null)
            {
                this._dbConn.Close();
                this._dbConn.Dispose();
                this._dbConn = null;
            }
        }

        /// <summary>
        /// Returns an empty list when no connection is open and null when the database read fails,
        /// so callers must tell these two cases apart.
        /// </summary>
        public BindingList<InternalLicenseMgmtItem> LoadLicenseData()
        {
            BindingList<InternalLicenseMgmtItem> _bindingListLocal = new BindingList<InternalLicenseMgmtItem>();
            List<LicenseMgmtItem> dbList = new List<LicenseMgmtItem>();

            if (this._dbConn != null)
            {
                if (this._dbConn.GetLicenseMgmtItems(ref dbList) == 0)
                {
                    // _bindingListLocal laden
                    foreach (var item in dbList)
                    {
                        var lizItem = new InternalLicenseMgmtItem(item.LicenseName, item.ProductName, item.LicenseId, item.ValidArea, item.ActivePlanName);
                        lizItem.Status = item.Status;
                        _bindingListLocal.Add(lizItem);
                    }
                }
                else
                    _bindingListLocal = null;
            }

            return _bindingListLocal;
        }

        /// <summary>
        /// Writes the Status of each changed row, identified by its index in list, in ascending
        /// index order, and skips indices outside the list. It stops at the first non-zero result
        /// and returns it, returns 0 when every write succeeded, and returns -1 when no connection
        /// is open or no index lies in range.
        /// </summary>
        public int StoreLicenseData(BindingList<InternalLicenseMgmtItem> list, SortedSet<int> changedEntries)
        {
            int ok = -1;

            if (this._dbConn != null)
            {
                foreach (var changedIndex in changedEntries)
                {
                    if (changedIndex >= 0 && changedIndex < list.Count)
                    {
                        ok = this._dbConn.SetLicenseMgmtItem(list[changedIndex].LicenseName, list[changedIndex].Status);
                        if (ok != 0)
                            break;
                    }
                }
            }

            return ok;
        }
    }
}

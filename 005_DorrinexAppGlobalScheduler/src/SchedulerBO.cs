using System;
using System.Collections.Generic;
using System.Threading;
using System.ServiceModel;
using Dorrinex.Framework.Base;
using Dorrinex.Services.RemoteControl;

namespace Dorrinex.App.Global.Scheduler
{
    /// <summary>
    /// Provides business layer to connect with the scheduler service
    /// </summary>
    class SchedulerBO : IDisposable
    {
        private IScheduler _schedulerService;
        private Timer _aliveTimer;
        /// <summary>
        /// 120000 ms, which is 2 minutes.
        /// </summary>
        private const int AliveTimerInterval = 1000 * 120; // Tell scheduler service that we're still alive every 2 minutes
        private bool _locked;

        private ScheduleDatabase _database;
        private List<ScheduleItem> _scheduleItems;
        private DataSetScheduleData _lookupData = new DataSetScheduleData();
        private LoginData _loginData;

        /// <summary>
        /// A new identity per instance. Lock, ImAlive and Unlock must all use the same id, so the
        /// lock belongs to this object only.
        /// </summary>
        private readonly Guid _clientId = Guid.NewGuid();
        #region Public Properties

        public ScheduleDatabase Database
        {
            get
            {
                return this._database;
            }
        }

        /// <summary>
        /// Lookup-Data for Modules, Actions, PropertyNames
        /// </summary>
        public DataSetScheduleData LookupData
        {
            get
            {
                return _lookupData;
            }
            set
            {
                _lookupData = value;
            }
        }

        /// <summary>
        /// Items to schedule
        /// </summary>
        public List<ScheduleItem> ScheduleItems
        {
            // The first access loads from the service, which requires ConnectToScheduler to have
            // been called already.
            get
            {
                // Read from server if not yet done
                if (this._scheduleItems == null)
                    ReadSchedule();

                return this._scheduleItems;
                
            }
            set
            {
                this._scheduleItems = value;
            }
        }

        public LoginData LoginData
        {
            get
            {
                // Read from server if not yet done
                if (this._loginData == null)
                    ReadSchedule();

                return this._loginData;
            }
            set
            {
                this._loginData = value;
            }
        }
        #endregion Public Properties

        #region Public Methods

        public SchedulerBO()
        {
            this._database = new ScheduleDatabase( 
                ApplicationFactory.Application.DatabaseConfiguration, 
                ApplicationFactory.Application.DatabaseFolderName);
        }

        /// <summary>
        /// Return identifier for Module name
        /// </summary>
        /// <param name="moduleName"></param>
        /// <returns></returns>
        public int GetModuleKey(string moduleName)
        {
            // The name is inserted into a DataTable filter expression, so a quote in moduleName
            // breaks the expression. Zero or several matches throw ArgumentException.
            DataSetScheduleData.ModuleRow[] rows = 
                _lookupData.Module.Select(String.Format("Name = '{0}'", moduleName)) as DataSetScheduleData.ModuleRow[];

            if (rows != null && rows.Length == 1)
                return rows[0].i_Module;
            throw new ArgumentException(String.Format("{0} is not a valid module name", moduleName), moduleName);
        }

        /// <summary>
        /// Return identifiers for Actions of given module
        /// </summary>
        /// <param name="module"></param>
        /// <returns></returns>
        public string[] GetActions(string module)
        {
            // "Parent" follows the single relation from Action to Module. An unknown module yields
            // an empty array.
            DataSetScheduleData.ActionRow[] foundRows =
                _lookupData.Action.Select(String.Format("Parent.Name = '{0}'", module)) as DataSetScheduleData.ActionRow[];

            List<string> actions = new List<string>();
            foreach (DataSetScheduleData.ActionRow row in foundRows)
            {
                actions.Add(row.Name);
            }
            return actions.ToArray();
        }

        /// <summary>
        /// Return identifiers for Enabled Property Names for a given Module and Action
        /// </summary>
        /// <param name="module"></param>
        /// <param name="action"></param>
        /// <returns></returns>
        public string[] GetPropertyNames(string module, string action)
        {
            List<string> propertyNames = new List<string>();

            // Exactly one matching action is required. Otherwise an empty array is returned.
            DataSetScheduleData.ActionRow[] actionRows =
                _lookupData.Action.Select(String.Format("Parent(Module_Action).Name = '{0}' and Name = '{1}'",
                module, action)) as DataSetScheduleData.ActionRow[];

            if (actionRows.Length == 1)
            {
                // Find Enabled PropertyNames for ActionKey
                DataSetScheduleData.ActionPropertyRow[] propertyRows =
                    _lookupData.ActionProperty.Select(String.Format("i_Action = {0}",
                    actionRows[0].i_Action)) as DataSetScheduleData.ActionPropertyRow[];

                foreach (DataSetScheduleData.ActionPropertyRow propertyRow in propertyRows)
                {
                    // Read the Property Name Row for the ID
                    DataSetScheduleData.PropertyNameRow theName =
                        _lookupData.PropertyName.FindByi_PropertyName(propertyRow.i_PropertyName);
                    // Add the Name to the collection
                    if (theName != null)
                        propertyNames.Add(theName.Name);
                }
            }
            return propertyNames.ToArray();
        }

        public DataSetScheduleData.PropertyNameRow GetProperty(string propertyName)
        {
            DataSetScheduleData.PropertyNameRow[] rows = _lookupData.PropertyName.Select(
                    String.Format("Name = '{0}'", propertyName)) as DataSetScheduleData.PropertyNameRow[];

            if (rows.Length == 1)
                return rows[0];

            return null;
        }

        public bool PropertyHasTypeEditor(string propertyName)
        {
            DataSetScheduleData.PropertyNameRow row = GetProperty(propertyName);
            if (row != null && !row.IsEditorDllNull() && row.EditorDll != null && row.EditorDll.Length > 0
                && !row.IsEditorTypeNull() && row.EditorType != null && row.EditorType.Length > 0)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Wait for lock to schedule database. 
        /// </summary>
        /// <returns>Returns false if the lock could not be achieved</returns>
        public bool Lock()
        {
            // Calling Lock again is harmless: while the lock is held it returns true without a
            // second server call or timer.
            if (_locked)
                return true;

            _locked = _schedulerService.Lock(_clientId);
            if (_locked)
            {
                // Start timer that tells the server that we're still alive.
                _aliveTimer = new Timer(AliveTimer_Tick, null, 0, AliveTimerInterval);
            }
            return this._locked;
        }

        private void AliveTimer_Tick(object o)
        {
            try
            {
                _schedulerService.ImAlive(_clientId);
            }
            catch (CommunicationException)
            {
                // The service is unreachable; the next tick tries again.
            }
            catch (TimeoutException)
            {
                // The service did not answer in time; the next tick tries again.
            }
        }
        #endregion Public Methods

        #region internal Methods
        /// <summary>
        /// Make a connection to the scheduler service and obtain lookup data
        /// </summary>
        internal void ConnectToScheduler()
        {
            // This must run before any other member that calls the service, since
            // _schedulerService is null until then.
            _schedulerService = new ChannelFactory<IScheduler>("SchedulerEndpoint").CreateChannel();
            _lookupData.Merge(_schedulerService.GetLookupdata());
        }

        /// <summary>
        /// Read the current schedule from the service
        /// </summary>
        public void ReadSchedule()
        {
            _scheduleItems = _schedulerService.GetScheduledItems(this._database);
            _loginData = _schedulerService.GetLoginData(this._database);
        }

        /// <summary>
        /// Save the Schedule Items if item is locked
        /// </summary>
        internal void Save()
        {
            // Without the lock nothing is written and the call does nothing. The items and login
            // data are written before unlocking so no other client sees a half-saved state.
            if (_locked)
            {
                _schedulerService.SetScheduledItems(_scheduleItems, this._database);
                _schedulerService.SetLoginData(this._loginData, this._database);
                // The timer is stopped before Unlock, so no ImAlive is sent for a lock that is
                // already released.
                _aliveTimer.Dispose();
                _schedulerService.Unlock(_clientId, this._database);
                _locked = false;
            }
        }

        internal void StartItem(ScheduleItem item)
        {
            _schedulerService.StartItem(item, this._database);
        }

        internal bool Locked
        {
            get { return _locked; }
        }
        #endregion internal methods

        #region Implement IDisposable
        private bool disposed = false;

        /// <summary>
        /// Releases a lock still held at disposal so other clients are not blocked until the server
        /// notices the missing ImAlive calls.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    if (_locked)
                    {
                        _schedulerService.Unlock(_clientId, this._database);
                    }
                    if (_aliveTimer != null)
                    {
                        _aliveTimer.Dispose();
                    }
                }
            }
            this.disposed = true;
        }

        public void Dispose()
        {
            // Do not change this code. Put cleanup code in Dispose(bool)
            Dispose(true);
            // Prevent GC to call the finalizer
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}

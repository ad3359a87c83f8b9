// Stand-in for the scheduler service, which this tree does not hold: serves IScheduler on the
// address of its .config (127.0.0.1). It keeps the jobs and login data of each database in the
// file "schedule-<database>.xml" of its folder, lets one client at a time hold the edit lock, and
// records a started job's run in a log file. Lookup data come from lookupdata.xml.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.ServiceModel;
using Dorrinex.Services.RemoteControl;

namespace Dorrinex.Services.SchedulerService
{
    [DataContract]
    public class ScheduleState
    {
        [DataMember]
        public List<ScheduleItem> Items = new List<ScheduleItem>();
        [DataMember]
        public LoginData LoginData = new LoginData();
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
    public class SchedulerService : IScheduler
    {
        private static readonly TimeSpan LockTimeout = TimeSpan.FromMinutes(5);
        private readonly string _folder;
        private Guid _lockHolder;
        private DateTime _lastAlive;

        public SchedulerService(string folder)
        {
            _folder = folder;
        }

        public DataSet GetLookupdata()
        {
            var lookup = new DataSetScheduleData();
            lookup.ReadXml(Path.Combine(_folder, "lookupdata.xml"));
            var data = new DataSet(lookup.DataSetName);
            data.Merge(lookup);
            return data;
        }

        public List<ScheduleItem> GetScheduledItems(ScheduleDatabase database)
        {
            return Load(database).Items;
        }

        public void SetScheduledItems(List<ScheduleItem> items, ScheduleDatabase database)
        {
            ScheduleState state = Load(database);
            state.Items = items ?? new List<ScheduleItem>();
            Store(database, state);
        }

        public LoginData GetLoginData(ScheduleDatabase database)
        {
            return Load(database).LoginData;
        }

        public void SetLoginData(LoginData loginData, ScheduleDatabase database)
        {
            ScheduleState state = Load(database);
            state.LoginData = loginData ?? new LoginData();
            Store(database, state);
        }

        public bool Lock(Guid clientId)
        {
            if (_lockHolder != Guid.Empty && _lockHolder != clientId && DateTime.Now - _lastAlive < LockTimeout)
                return false;
            _lockHolder = clientId;
            _lastAlive = DateTime.Now;
            return true;
        }

        public void ImAlive(Guid clientId)
        {
            if (_lockHolder == clientId)
                _lastAlive = DateTime.Now;
        }

        public void Unlock(Guid clientId, ScheduleDatabase database)
        {
            if (_lockHolder == clientId)
                _lockHolder = Guid.Empty;
        }

        /// <summary>
        /// Runs the stored job: its run is written to its log file, and the job gets its last run,
        /// its outcome and its next run.
        /// </summary>
        public void StartItem(ScheduleItem item, ScheduleDatabase database)
        {
            ScheduleState state = Load(database);
            ScheduleItem stored = state.Items.FirstOrDefault(i => i.ItemId == item.ItemId);
            if (stored == null)
                throw new FaultException("Die Aktion ist nicht gespeichert.");
            string log = Path.Combine(_folder, "log-" + stored.ItemId + ".txt");
            DateTime now = DateTime.Now;
            File.WriteAllLines(log, new[] { string.Format("{0:G} Start {1} / {2}", now, stored.Module, stored.Action) }
                .Concat(stored.Properties.Select(p => string.Format("  {0} = {1}", p.Key, string.Join("; ", p.Value.Select(v => v.Value)))))
                .Concat(new[] { string.Format("{0:G} Ende", DateTime.Now) }));
            stored.LastExecution = now;
            stored.SuccessLastExecution = true;
            stored.ItemState = ScheduleItem.State.Completed;
            stored.LogFile = new Uri(log).AbsoluteUri;
            Scheduler.CalcNextExecution(stored);
            Store(database, state);
        }

        private string StateFile(ScheduleDatabase database)
        {
            string name = database == null ? "default" : database.DatabaseConfiguration + "-" + database.DatabaseFolderName;
            return Path.Combine(_folder, "schedule-" + string.Concat(name.Select(c => char.IsLetterOrDigit(c) ? c : '_')) + ".xml");
        }

        private ScheduleState Load(ScheduleDatabase database)
        {
            string file = StateFile(database);
            if (!File.Exists(file))
                return new ScheduleState();
            using (FileStream stream = File.OpenRead(file))
                return (ScheduleState)new DataContractSerializer(typeof(ScheduleState)).ReadObject(stream);
        }

        private void Store(ScheduleDatabase database, ScheduleState state)
        {
            using (FileStream stream = File.Create(StateFile(database)))
                new DataContractSerializer(typeof(ScheduleState)).WriteObject(stream, state);
        }
    }

    static class Program
    {
        static void Main(string[] args)
        {
            string folder = args.Length > 0 ? args[0] : AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(folder);
            if (!File.Exists(Path.Combine(folder, "lookupdata.xml")))
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "lookupdata.xml"), Path.Combine(folder, "lookupdata.xml"));
            using (var host = new ServiceHost(new SchedulerService(folder)))
            {
                host.Open();
                Console.WriteLine("Scheduler service: " + string.Join(", ", host.Description.Endpoints.Select(e => e.Address)));
                // It serves until it is ended (a signal or kill), whatever its input.
                System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
            }
        }
    }
}

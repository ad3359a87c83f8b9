using System;
using System.Collections.Generic;
using System.Data;
using System.ServiceModel;

namespace Dorrinex.Services.RemoteControl
{
    /// <summary>
    /// The scheduler service: keeps the jobs and the login data of each database, lets one client
    /// at a time edit them under a lock, and starts jobs.
    /// </summary>
    [ServiceContract]
    public interface IScheduler
    {
        /// <summary>
        /// Modules, actions and property names of the actions (tables of DataSetScheduleData).
        /// </summary>
        [OperationContract]
        DataSet GetLookupdata();

        [OperationContract]
        List<ScheduleItem> GetScheduledItems(ScheduleDatabase database);

        [OperationContract]
        void SetScheduledItems(List<ScheduleItem> items, ScheduleDatabase database);

        [OperationContract]
        LoginData GetLoginData(ScheduleDatabase database);

        [OperationContract]
        void SetLoginData(LoginData loginData, ScheduleDatabase database);

        /// <summary>
        /// True when the client holds the edit lock; a lock whose client stopped calling ImAlive
        /// for five minutes is given up.
        /// </summary>
        [OperationContract]
        bool Lock(Guid clientId);

        [OperationContract]
        void ImAlive(Guid clientId);

        [OperationContract]
        void Unlock(Guid clientId, ScheduleDatabase database);

        [OperationContract]
        void StartItem(ScheduleItem item, ScheduleDatabase database);
    }

    public class ScheduleDatabase
    {
        public ScheduleDatabase()
        {
        }

        public ScheduleDatabase(string databaseConfiguration, string databaseFolderName)
        {
            DatabaseConfiguration = databaseConfiguration;
            DatabaseFolderName = databaseFolderName;
        }

        public string DatabaseConfiguration { get; set; }
        public string DatabaseFolderName { get; set; }

        public override string ToString()
        {
            return "Datenbank: " + DatabaseFolderName;
        }
    }

    public class LoginData
    {
        public string UserName { get; set; }
        public string PassWord { get; set; }
    }

    public class PropertyValue
    {
        public string Value { get; set; }
    }
}

// Stand-in for the administration program's database services (Dorrinex.EnterpriseManager.CLI.MoveCMS),
// which reach the product's database server. Here a server is a folder (relative to the program's
// folder), and a database is the file "<name>.lic" in it, one licence row per line:
// LicenseName;ProductName;LicenseId;ValidArea;Status;ActivePlanName
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Dorrinex.EnterpriseManager.CLI.MoveCMS
{
    public class LicenseMgmtItem
    {
        public string LicenseName { get; set; }
        public string ProductName { get; set; }
        public int LicenseId { get; set; }
        public string ValidArea { get; set; }
        public int Status { get; set; }
        public string ActivePlanName { get; set; }
    }

    public class CLIDBMdtServices : IDisposable
    {
        private string _file;

        /// <summary>
        /// 0 when the database exists on that server, 1 otherwise.
        /// </summary>
        public int Open(string server, string database, string user)
        {
            string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, server ?? string.Empty, database + ".lic");
            if (!File.Exists(file))
                return 1;
            _file = file;
            return 0;
        }

        public void Close()
        {
            _file = null;
        }

        public void Dispose()
        {
            Close();
        }

        public int GetLicenseMgmtItems(ref List<LicenseMgmtItem> items)
        {
            if (_file == null)
                return 1;
            try
            {
                items = File.ReadAllLines(_file).Where(l => l.Trim().Length > 0).Select(Parse).ToList();
                return 0;
            }
            catch (Exception)
            {
                return 2;
            }
        }

        /// <summary>
        /// 0 when the licence's row was found and written.
        /// </summary>
        public int SetLicenseMgmtItem(string licenseName, int status)
        {
            if (_file == null)
                return 1;
            string[] lines = File.ReadAllLines(_file);
            for (int i = 0; i < lines.Length; i++)
            {
                string[] fields = lines[i].Split(';');
                if (fields.Length == 6 && fields[0] == licenseName)
                {
                    fields[4] = status.ToString();
                    lines[i] = string.Join(";", fields);
                    File.WriteAllLines(_file, lines);
                    return 0;
                }
            }
            return 3;
        }

        private static LicenseMgmtItem Parse(string line)
        {
            string[] fields = line.Split(';');
            return new LicenseMgmtItem
            {
                LicenseName = fields[0],
                ProductName = fields[1],
                LicenseId = int.Parse(fields[2]),
                ValidArea = fields[3],
                Status = int.Parse(fields[4]),
                ActivePlanName = fields[5],
            };
        }
    }
}

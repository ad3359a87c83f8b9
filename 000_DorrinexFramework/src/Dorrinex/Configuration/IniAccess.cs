using System.Configuration;
using System.IO;

namespace Dorrinex.Configuration
{
    /// <summary>
    /// Reads the suite's ini files, which lie in the data folder that the program's settings name
    /// (appSettings "DataFolder", relative to the program's folder).
    /// </summary>
    public static class IniAccess
    {
        public static string DataFolder
        {
            get { return Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["DataFolder"] ?? "."); }
        }

        /// <summary>
        /// The whole number under [section] key=..., or the default when the file, the key or a
        /// number is missing.
        /// </summary>
        public static int GetKonfigurationsWert(string section, string key, int defaultValue, string iniFile)
        {
            string file = Path.Combine(DataFolder, iniFile);
            if (!File.Exists(file))
                return defaultValue;
            string current = null;
            foreach (string rawLine in File.ReadAllLines(file))
            {
                string line = rawLine.Trim();
                int equals = line.IndexOf('=');
                int value;
                if (line.StartsWith("[") && line.EndsWith("]"))
                    current = line.Substring(1, line.Length - 2);
                else if (equals > 0 && string.Equals(current, section, System.StringComparison.OrdinalIgnoreCase)
                    && string.Equals(line.Substring(0, equals).Trim(), key, System.StringComparison.OrdinalIgnoreCase))
                    return int.TryParse(line.Substring(equals + 1).Trim(), out value) ? value : defaultValue;
            }
            return defaultValue;
        }
    }
}

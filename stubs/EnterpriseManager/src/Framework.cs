// Stand-in for the administration program's helpers (Dorrinex.EnterpriseManager.Foundation.Framework).
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Dorrinex.EnterpriseManager.Foundation.Framework
{
    public static class AppTools
    {
        /// <summary>
        /// The full path in lower case, with a trailing separator when asked for.
        /// </summary>
        public static string NormalizePathLower(string path, bool withSeparator)
        {
            string normalized = Path.GetFullPath(path).TrimEnd(Path.DirectorySeparatorChar).ToLowerInvariant();
            return withSeparator ? normalized + Path.DirectorySeparatorChar : normalized;
        }
    }

    /// <summary>
    /// Reads an ini file: [section] lines, then key=value lines; ';' starts a comment line.
    /// </summary>
    public class IniFileReader
    {
        private readonly List<KeyValuePair<string, List<KeyValuePair<string, string>>>> _sections =
            new List<KeyValuePair<string, List<KeyValuePair<string, string>>>>();

        public IniFileReader(string file)
        {
            List<KeyValuePair<string, string>> entries = null;
            foreach (string rawLine in File.ReadAllLines(file))
            {
                string line = rawLine.Trim();
                if (line.Length == 0 || line.StartsWith(";"))
                    continue;
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    entries = new List<KeyValuePair<string, string>>();
                    _sections.Add(new KeyValuePair<string, List<KeyValuePair<string, string>>>(line.Substring(1, line.Length - 2).Trim(), entries));
                }
                else if (entries != null)
                {
                    int equals = line.IndexOf('=');
                    entries.Add(equals < 0
                        ? new KeyValuePair<string, string>(line, string.Empty)
                        : new KeyValuePair<string, string>(line.Substring(0, equals).Trim(), line.Substring(equals + 1).Trim()));
                }
            }
        }

        private IEnumerable<KeyValuePair<string, string>> Entries(string section)
        {
            return _sections.Where(s => string.Equals(s.Key, section, System.StringComparison.OrdinalIgnoreCase)).SelectMany(s => s.Value);
        }

        /// <summary>
        /// The keys of the section, in the file's order.
        /// </summary>
        public IEnumerable<string> getCaption(string section)
        {
            return Entries(section).Select(e => e.Key).ToList();
        }

        /// <summary>
        /// The entries of the section, sorted by key.
        /// </summary>
        public IEnumerable<KeyValuePair<string, string>> getCaptionSorted(string section)
        {
            return Entries(section).OrderBy(e => e.Key, System.StringComparer.OrdinalIgnoreCase).ToList();
        }
    }
}

namespace Dorrinex.EnterpriseManager.Foundation.Framework.Tools
{
    public static class DorrinexInstallation
    {
        /// <summary>
        /// A Dorrinex installation folder holds the installation's database list, tomain.ini.
        /// </summary>
        public static bool IsCorrectDorrinexPath(string path)
        {
            return !string.IsNullOrEmpty(path) && Directory.Exists(path)
                && Directory.GetFiles(path).Any(f => string.Equals(Path.GetFileName(f), "tomain.ini", System.StringComparison.OrdinalIgnoreCase));
        }
    }
}

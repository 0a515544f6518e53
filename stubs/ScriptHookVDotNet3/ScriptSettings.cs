// Stand-in for the game script host's ScriptSettings (ScriptHookVDotNet v3): an ini file under the
// game folder, sections and keys read case-insensitively, Save writes the file.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;

namespace GTA
{
    public sealed class ScriptSettings
    {
        readonly string path;
        readonly List<KeyValuePair<string, Dictionary<string, string>>> sections = new List<KeyValuePair<string, Dictionary<string, string>>>();

        ScriptSettings(string path) { this.path = path; }

        public static ScriptSettings Load(string filename)
        {
            var settings = new ScriptSettings(Host.Path(filename));
            if (!File.Exists(settings.path)) { return settings; }
            Dictionary<string, string> section = settings.Section("");
            foreach (string raw in File.ReadAllLines(settings.path))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line.StartsWith(";") || line.StartsWith("//")) { continue; }
                if (line.StartsWith("[") && line.EndsWith("]")) { section = settings.Section(line.Substring(1, line.Length - 2).Trim()); continue; }
                int eq = line.IndexOf('=');
                if (eq > 0) { section[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim(); }
            }
            return settings;
        }

        Dictionary<string, string> Section(string name)
        {
            foreach (var s in sections) { if (string.Equals(s.Key, name, StringComparison.OrdinalIgnoreCase)) { return s.Value; } }
            var created = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            sections.Add(new KeyValuePair<string, Dictionary<string, string>>(name, created));
            return created;
        }

        public T GetValue<T>(string section, string name, T defaultvalue)
        {
            if (!Section(section).TryGetValue(name, out string value)) { return defaultvalue; }
            try { return (T)TypeDescriptor.GetConverter(typeof(T)).ConvertFromString(null, CultureInfo.InvariantCulture, value); }
            catch (Exception) { return defaultvalue; }
        }

        public void SetValue<T>(string section, string name, T value)
        {
            Section(section)[name] = Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        public bool Save()
        {
            var lines = new List<string>();
            foreach (var s in sections.Where(s => s.Value.Count > 0))
            {
                if (s.Key.Length > 0) { lines.Add("[" + s.Key + "]"); }
                lines.AddRange(s.Value.Select(kv => kv.Key + "=" + kv.Value));
                lines.Add("");
            }
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(path)));
            File.WriteAllLines(path, lines);
            // Reports true whenever it returns, since a failed write throws instead; the script
            // host's Save returns false when the file cannot be written.
            return true;
        }
    }
}

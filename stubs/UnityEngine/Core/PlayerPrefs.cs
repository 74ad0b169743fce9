// Stand-in for Unity's PlayerPrefs: strings kept in the file PlayerPrefs.txt under Application.persistentDataPath (key<TAB>value lines, escaped).
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
    /// <summary>
    /// Strings only: Unity's GetInt, GetFloat, HasKey and DeleteKey are absent.
    /// </summary>
    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;

        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); } }

        static Dictionary<string, string> Values
        {
            get
            {
                if (values != null) return values;
                values = new Dictionary<string, string>();
                if (File.Exists(FilePath))
                    foreach (string line in File.ReadAllLines(FilePath, Encoding.UTF8))
                    {
                        int tab = line.IndexOf('\t');
                        if (tab > 0) values[Unescape(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
                    }
                return values;
            }
        }

        public static string GetString(string key)
        {
            string value;
            return Values.TryGetValue(key, out value) ? value : "";
        }

        public static void SetString(string key, string value) { Values[key] = value; }

        /// <summary>
        /// Unlike Unity, which also writes the prefs when the application quits, values reach the
        /// file only through this call.
        /// </summary>
        public static void Save()
        {
            if (values == null) return;
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, string> pair in values)
                text.Append(Escape(pair.Key)).Append('\t').Append(Escape(pair.Value)).Append('\n');
            File.WriteAllText(FilePath, text.ToString(), new UTF8Encoding(false));
        }

        // Drops the cache: the next read loads the file again.
        internal static void Forget() { values = null; }

        static string Escape(string s)
        {
            return s.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\n", "\\n").Replace("\r", "\\r");
        }

        static string Unescape(string s)
        {
            StringBuilder b = new StringBuilder();
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                if (c == '\\' && i + 1 < s.Length)
                {
                    char n = s[++i];
                    c = n == 't' ? '\t' : n == 'n' ? '\n' : n == 'r' ? '\r' : n;
                }
                b.Append(c);
            }
            return b.ToString();
        }
    }
}

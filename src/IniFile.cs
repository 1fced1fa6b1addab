/*
 * Reads and writes Key=Value entries under [Section] headers in a text file, matching section and
 * key names without regard to case. Both public methods load every line and find the entry through
 * FindKey. WriteIni then edits that line list and rewrites the whole file. ReadIni returns the
 * trimmed text after the first '=', or the caller's default.
 */
using System.Collections.Generic;
using System.IO;

namespace RegTable
{
    /// <summary>
    /// INI 文件读写：[Section] 下的 Key=Value，节名和键名不分大小写
    /// </summary>
    public class IniFile
    {
        private string path;
        public IniFile(string path)
        {
            this.path = path;
        }
        /// <summary>
        /// 写入键值，按需创建文件、节或键，其余行不变
        /// </summary>
        public void WriteIni(string section, string key, string value)
        {
            List<string> lines = new List<string>();
            if (File.Exists(path)) lines.AddRange(File.ReadAllLines(path));
            int sectionEnd;
            // sectionEnd lets a new key go inside its section, just after the last nonblank line;
            // with "[A]","x=1","","[B]" it is 2, so the entry lands before the blank line.
            int at = FindKey(lines, section, key, out sectionEnd);
            string entry = key + "=" + value;
            if (at >= 0)
            {
                // The whole line is replaced, so the caller's spelling of the key wins, as in
                // "x=1" becoming "X=4".
                lines[at] = entry;
            }
            else if (sectionEnd >= 0)
            {
                lines.Insert(sectionEnd, entry);
            }
            else
            {
                // No matching section exists, so a new one is appended at the end of the file.
                lines.Add("[" + section + "]");
                lines.Add(entry);
            }
            File.WriteAllLines(path, lines.ToArray());
        }
        /// <summary>
        /// 读取键值，文件、节或键不存在时返回默认值
        /// </summary>
        public string ReadIni(string section, string key, string defaultValue)
        {
            if (!File.Exists(path)) return defaultValue;
            List<string> lines = new List<string>(File.ReadAllLines(path));
            int sectionEnd;
            int at = FindKey(lines, section, key, out sectionEnd);
            if (at < 0) return defaultValue;
            // Only the first '=' splits the line, so a value that itself contains '=' is returned
            // whole.
            return lines[at].Substring(lines[at].IndexOf('=') + 1).Trim();
        }
        /// <summary>
        /// 返回节中键所在的行，没有时返回 -1；sectionEnd 为节中最后一个非空行之后，没有该节时为 -1
        /// </summary>
        private static int FindKey(List<string> lines, string section, string key, out int sectionEnd)
        {
            sectionEnd = -1;
            bool inSection = false;
            for (int i = 0; i < lines.Count; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Every header resets inSection, so only lines under a matching header are
                    // checked for the key.
                    inSection = string.Compare(line.Substring(1, line.Length - 2).Trim(), section, true) == 0;
                    if (inSection) sectionEnd = i + 1;
                }
                else if (inSection && line.Length > 0)
                {
                    sectionEnd = i + 1;
                    int eq = line.IndexOf('=');
                    // eq > 0 skips lines that start with '='; the first matching key in the
                    // section wins.
                    if (eq > 0 && string.Compare(line.Substring(0, eq).Trim(), key, true) == 0) return i;
                }
            }
            return -1;
        }
    }
}

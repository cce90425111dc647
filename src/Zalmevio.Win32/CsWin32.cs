/*
 * Reads and writes INI-style key=value files in managed code, plus small helpers for beeping,
 * modifier key state and C-style string length. Each profile read rescans the file through
 * _ReadValue, and each write reads all lines, edits the list and writes the whole file back as
 * UTF-8, so nothing is kept between calls. Section and key names are trimmed and matched without
 * regard to case. The typed overloads go through the string forms, using the invariant culture for
 * integers and "1"/"0" for booleans.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Media;
using System.Text;
using System.Windows.Forms;

namespace Zalmevio.Win32
{
    /// <summary>
    /// Win32 API 相当の機能（プロファイル(INI)の読み書き、ビープ音、キー状態、文字列長）。
    /// Get/WritePrivateProfileString の無い環境でも動くようにマネージコードで INI を扱います。
    /// </summary>
    public static class CsWin32
    {
        #region プロファイル(INI)

        public static string CsGetProfile(string section, string key, string def, string inifile)
        {
            // A missing file, section or key all give def; an existing empty value gives "".
            string val = _ReadValue(section, key, inifile);
            return (val == null) ? def : val;
        }

        public static int CsGetProfile(string section, string key, int def, string inifile)
        {
            int n;
            string val = _ReadValue(section, key, inifile);
            // Leading and trailing spaces and a sign are allowed; "12abc" or a value outside int
            // range gives def.
            if (val != null && int.TryParse(val, NumberStyles.Integer, CultureInfo.InvariantCulture, out n)) return n;
            return def;
        }

        public static bool CsGetProfile(string section, string key, bool def, string inifile)
        {
            string val = _ReadValue(section, key, inifile);
            if (val == null) return def;
            // Only exactly "1" or "0" count; "true" or "yes" give def.
            if (val == "1") return true;
            if (val == "0") return false;
            return def;
        }

        public static void CsWriteProfile(string section, string key, string value, string inifile)
        {
            // A missing file starts as an empty list, so the section is appended and the file
            // created.
            List<string> lines = File.Exists(inifile) ? new List<string>(File.ReadAllLines(inifile, Encoding.UTF8)) : new List<string>();
            // A null value is written as an empty one.
            string entry = key + "=" + (value ?? "");
            bool insection = false;
            int insert = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string name;
                if (_IsSection(lines[i], out name))
                {
                    // Reaching the next header after the target section ends the search, so only
                    // the first section with that name is edited.
                    if (insection) break;
                    insection = string.Equals(name, section, StringComparison.OrdinalIgnoreCase);
                    // An empty section gets the entry right after its header.
                    if (insection) insert = i + 1;
                    continue;
                }
                if (!insection) continue;
                // Following the last non-blank line keeps blank separators after the new entry: in
                // "[A]", "x=1", "", "[B]" the entry goes in at index 2.
                if (lines[i].Trim().Length > 0) insert = i + 1;
                string k, v;
                if (_IsEntry(lines[i], out k, out v) && string.Equals(k, key, StringComparison.OrdinalIgnoreCase))
                {
                    // The whole line is replaced, and only the first matching key in the section
                    // changes.
                    lines[i] = entry;
                    File.WriteAllLines(inifile, lines.ToArray(), Encoding.UTF8);
                    return;
                }
            }
            if (insert < 0)
            {
                // A section not found is appended at the end, with the entry after it.
                lines.Add("[" + section + "]");
                insert = lines.Count;
            }
            lines.Insert(insert, entry);
            File.WriteAllLines(inifile, lines.ToArray(), Encoding.UTF8);
        }

        public static void CsWriteProfile(string section, string key, int value, string inifile)
        {
            CsWriteProfile(section, key, value.ToString(CultureInfo.InvariantCulture), inifile);
        }

        public static void CsWriteProfile(string section, string key, bool value, string inifile)
        {
            CsWriteProfile(section, key, value ? "1" : "0", inifile);
        }

        /// <summary>
        /// section/key の値。ファイル、セクション、キーのどれかが無ければ null
        /// </summary>
        private static string _ReadValue(string section, string key, string inifile)
        {
            if (!File.Exists(inifile)) return null;
            bool insection = false;
            foreach (string line in File.ReadAllLines(inifile, Encoding.UTF8))
            {
                string name, k, v;
                // Each header resets insection, so a later section with the same name is searched
                // too, and the first match in file order wins.
                if (_IsSection(line, out name))
                    insection = string.Equals(name, section, StringComparison.OrdinalIgnoreCase);
                else if (insection && _IsEntry(line, out k, out v) && string.Equals(k, key, StringComparison.OrdinalIgnoreCase))
                    return v;
            }
            return null;
        }

        private static bool _IsSection(string line, out string name)
        {
            string s = line.Trim();
            // "[ Main ]" gives "Main"; a lone "[" is not a section.
            name = (s.Length >= 2 && s[0] == '[' && s[s.Length - 1] == ']') ? s.Substring(1, s.Length - 2).Trim() : null;
            return name != null;
        }

        private static bool _IsEntry(string line, out string key, out string value)
        {
            // The split is at the first '=', so values may contain '='; a line starting with '='
            // has no key and is not an entry.
            int pos = line.IndexOf('=');
            key = (pos > 0) ? line.Substring(0, pos).Trim() : null;
            value = (pos > 0) ? line.Substring(pos + 1).Trim() : null;
            return key != null;
        }

        #endregion

        /// <summary>
        /// MessageBeep 相当：システムサウンドを鳴らします（例外は出しません）
        /// </summary>
        public static void CsBeep(MbSounds sound)
        {
            try
            {
                // Mono の再生スレッドは音声デバイスが無いと終わらないので、その時は端末のベルにする
                if (Environment.OSVersion.Platform != PlatformID.Win32NT && !Directory.Exists("/dev/snd"))
                {
                    Console.Beep();
                    return;
                }
                switch (sound)
                {
                    // MB_ICONWARNING has the same value, so it plays Exclamation too; every other
                    // value plays Beep.
                    case MbSounds.MB_ICONEXCLAMATION: SystemSounds.Exclamation.Play(); break;
                    default: SystemSounds.Beep.Play(); break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// GetAsyncKeyState 相当：キーが押されていれば true（Alt, Shift, Ctrl）
        /// </summary>
        public static bool CsGetAsyncKeyState(Keys key)
        {
            // The state comes from Control.ModifierKeys, and any key other than these three gives
            // false.
            switch (key)
            {
                case Keys.Menu: return (Control.ModifierKeys & Keys.Alt) != 0;
                case Keys.ShiftKey: return (Control.ModifierKeys & Keys.Shift) != 0;
                case Keys.ControlKey: return (Control.ModifierKeys & Keys.Control) != 0;
            }
            return false;
        }

        /// <summary>
        /// lstrlen 相当：最初の '\0' までの文字数（null は 0）
        /// </summary>
        public static int CsStrlen(string s)
        {
            if (s == null) return 0;
            int pos = s.IndexOf('\0');
            // "ab\0cd" gives 2; a string without '\0' gives its full length.
            return (pos < 0) ? s.Length : pos;
        }
    }
}

/*
 * Reads and writes key=value lines of an INI file by scanning its text directly, and holds the
 * filter list and auto-delete flag that the forms share through static fields. ReadString and
 * WriteString each reread the whole file and ask FindKey for the key line and the section header.
 * WriteString then rewrites the file: it replaces the key line, inserts under the first matching
 * header, or appends a new section at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace 手机游戏音乐提取精灵
{
    //INI文件的读写（直接读写文件，不调用系统API）
    public class IniFiles
    {
        //当前的过滤扩展名（含点号）和是否自动删除临时文件，主窗体和设置窗体共用
        public static ArrayList NowFilter = new ArrayList();
        public static bool isAutoDel = false;

        public string FileName;

        public IniFiles(string AFileName)
        {
            FileName = AFileName;
        }

        //读取字符串，文件、节或键不存在时返回默认值
        public string ReadString(string Section, string Ident, string Default)
        {
            if (!File.Exists(FileName))
            {
                return Default;
            }
            string[] lines = File.ReadAllLines(FileName);
            int sectionline;
            int index = FindKey(lines, Section, Ident, out sectionline);
            if (index < 0)
            {
                return Default;
            }
            // Returns everything after the first '=', trimmed, so a line "a=b=c" reads as "b=c".
            return lines[index].Substring(lines[index].IndexOf('=') + 1).Trim();
        }

        //写入字符串，节或键不存在时添加
        public void WriteString(string Section, string Ident, string Value)
        {
            List<string> lines = new List<string>();
            if (File.Exists(FileName))
            {
                lines.AddRange(File.ReadAllLines(FileName));
            }
            int sectionline;
            int index = FindKey(lines.ToArray(), Section, Ident, out sectionline);
            if (index >= 0)
            {
                lines[index] = Ident + "=" + Value;
            }
            else if (sectionline >= 0)
            {
                // Inserting right after the header puts the new key first in its section.
                lines.Insert(sectionline + 1, Ident + "=" + Value);
            }
            else
            {
                lines.Add("[" + Section + "]");
                lines.Add(Ident + "=" + Value);
            }
            // Rewrites every line, so a missing file is created here.
            File.WriteAllLines(FileName, lines.ToArray());
        }

        //返回键所在的行，没有时返回-1；sectionline是节所在的行，没有时为-1
        private int FindKey(string[] lines, string Section, string Ident, out int sectionline)
        {
            sectionline = -1;
            bool insection = false;
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    // Section names match without regard to case; a repeated section is searched
                    // again, but only its first header is kept for inserts.
                    insection = string.Equals(line.Substring(1, line.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase);
                    if (insection && sectionline < 0)
                    {
                        sectionline = i;
                    }
                }
                else if (insection)
                {
                    int eq = line.IndexOf('=');
                    // eq > 0 skips lines with no '=' or an empty key; lines before the first
                    // header never match.
                    if (eq > 0 && string.Equals(line.Substring(0, eq).Trim(), Ident, StringComparison.OrdinalIgnoreCase))
                    {
                        return i;
                    }
                }
            }
            return -1;
        }
    }
}

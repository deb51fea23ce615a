/*
 * Reads and writes key=value entries under [Section] headers in a UTF-16 text file, optionally
 * passing each line through a reversible character shift keyed by an integer. An instance holds
 * the path and the key, and its Write and Read choose the plain or the keyed BaseWrite/BaseRead by
 * whether the key is 0 or more. The typed overloads convert values through DORVIRENConvert's
 * string forms. BaseWrite loads all non-blank lines, edits or adds one entry and rewrites the
 * whole file, while BaseRead streams lines and stops at the first match. The shared Default
 * instance uses Setting.ldt with key 0, so it is keyed.
 */
using System;
using System.Collections.Generic;

using System.Text;
using System.IO;
using System.Drawing;

namespace DORVIREN.Common
{
    public class IniCtl
    {
        /// <summary>
        /// Each character is shifted by an amount built from its index, the text length N and the
        /// key, with the key added at even positions and subtracted at odd ones, modulo 65535. With
        /// key 0, "ab" has N=2, so 'a' (97) becomes 97+0+4+0=101 and 'b' (98) becomes 98+2+1-0=101,
        /// giving "ee".
        /// </summary>
        public static string Encrypt(string str, int key)
        {
            int M = 65535;
            int N = str.Length;
            string res = "";
            for (int i = 0; i < N; i++)
            {
                long a = str[i];
                if (i % 2 == 0)
                    a = a + i / 2 + 2 * N + key;
                else
                    a = a + 2 * i + N / 2 - key;
                a = a % M;
                res = res + (char)a;
            }
            // A CR or LF in the result would split its line in the file, so the text is padded
            // with LFs, which Decrypt drops, until the result has none.
            if (res.IndexOfAny(new char[] { '\r', '\n' }) >= 0)
                return Encrypt(str + "\n", key);
            return res;
        }

        /// <summary>
        /// Subtracts the shifts Encrypt added. N is the same as at encryption because Encrypt maps
        /// each character to one character. With key 0, "ee" gives 101-0-4=97 and 101-2-1=98, which
        /// is "ab" again.
        /// </summary>
        public static string Decrypt(string str, int key)
        {
            int M = 65535;
            int N = str.Length;
            string res = "";
            for (int i = 0; i < N; i++)
            {
                long a = str[i];
                if (i % 2 == 0)
                    a = a - i / 2 - N * 2 - key;
                else
                    a = a - i * 2 - N / 2 + key;
                // Adding M back undoes the modulo for shifts that went below zero.
                while (a < 0)
                    a = a + M;
                res = res + (char)a;
            }
            return res.TrimEnd('\n');

        }

        /// <summary>
        /// Non-blank lines are kept in file order in strLs. Each line starting with '[' is also
        /// recorded in strSec, with its index in strPos, so the section is found without
        /// rescanning.
        /// </summary>
        private static void BaseWrite(string Section, string Key, string Value, string File)
        {
            List<string> strLs = new List<string>();
            List<string> strSec = new List<string>();
            List<int> strPos = new List<int>();
            if (System.IO.File.Exists(File))
            {
                StreamReader sr = new StreamReader(File,  Encoding.Unicode);

                while (!sr.EndOfStream)
                {
                    string Line = sr.ReadLine();
                    // Blank and whitespace-only lines are skipped, so every kept line has a first
                    // character to test, and blank lines disappear when the file is rewritten.
                    if (Line.Trim() == "") continue;
                    strLs.Add(Line);
                    if (Line[0] == '[')
                    {
                        strSec.Add(Line);
                        strPos.Add(strLs.Count - 1);
                    }

                }
                sr.Close();
                sr.Dispose();
            }

            // Only the first header equal to "[Section]", matched exactly including case and
            // spaces, is used.
            int t = -1;
            for (int i = 0; i < strSec.Count; i++)
            {

                if (strSec[i] == "[" + Section + "]")
                {
                    t = strPos[i];
                    break;
                }
            }

            if (t > -1)
            {
                int t2 = -1;
                // Reaching the next header inserts the key as the section's last entry; a line
                // whose text before its first '=' equals Key is replaced. For "[A]","x=1","[B]",
                // writing A/y=2 gives "[A]","x=1","y=2","[B]".
                for (int i = t + 1; i < strLs.Count; i++)
                {
                    if (strLs[i][0] == '[')
                    {
                        strLs.Insert(i, Key + "=" + Value);
                        t2 = i;
                        break;
                    }
                    int pos = strLs[i].IndexOf("=");
                    // Requiring pos > 0 means a line starting with '=' never matches. The key is
                    // not trimmed, so "x =1" does not match key "x".
                    if (pos > 0 && strLs[i].Substring(0, pos) == Key)
                    {
                        strLs[i] = Key + "=" + Value;
                        t2 = i;
                        break;
                    }

                }
                // With no later header and no match, the section runs to the end of the file, so
                // appending keeps the entry inside it.
                if (t2 == -1)
                    strLs.Add(Key + "=" + Value);


            }
            else
            {

                // A missing section, or a missing file, gets its header and entry appended at the
                // end.
                strLs.Add("[" + Section + "]");
                strLs.Add(Key + "=" + Value);

            }

            // The file is overwritten, or created, in UTF-16.
            StreamWriter sw = new StreamWriter(File, false, Encoding.Unicode);
            for (int i = 0; i < strLs.Count; i++)
            {
                if (strLs[i].Trim() == "") continue;
                sw.WriteLine(strLs[i]);
            }
            sw.Close();
            sw.Dispose();
        }

        /// <summary>
        /// Makes the same edit as the plain BaseWrite, but decrypts each line as it is read and
        /// encrypts it again as it is written. The file must have been written with the same EKey,
        /// or its headers are not recognised.
        /// </summary>
        private static void BaseWrite(string Section, string Key, string Value, string File, int EKey)
        {
            List<string> strLs = new List<string>();
            List<string> strSec = new List<string>();
            List<int> strPos = new List<int>();
            if (System.IO.File.Exists(File))
            {
                System.IO.StreamReader sr = new System.IO.StreamReader(File, Encoding.Unicode);
                while (!sr.EndOfStream)
                {
                    string Line = Decrypt(sr.ReadLine(), EKey);
                    if (Line.Trim() == "") continue;
                    strLs.Add(Line);
                    if (Line[0] == '[')
                    {
                        strSec.Add(Line);
                        strPos.Add(strLs.Count - 1);
                    }

                }
                sr.Close();
                sr.Dispose();
            }

            int t = -1;
            for (int i = 0; i < strSec.Count; i++)
                if (strSec[i] == "[" + Section + "]")
                {
                    t = strPos[i];
                    break;
                }
            if (t > -1)
            {
                int t2 = -1;
                for (int i = t + 1; i < strLs.Count; i++)
                {
                    if (strLs[i][0] == '[')
                    {
                        strLs.Insert(i, Key + "=" + Value);
                        t2 = i;
                        break;
                    }
                    int pos = strLs[i].IndexOf("=");
                    if (pos > 0 && strLs[i].Substring(0, pos) == Key)
                    {
                        strLs[i] = Key + "=" + Value;
                        t2 = i;
                        break;
                    }

                }
                if (t2 == -1)
                    strLs.Add(Key + "=" + Value);


            }
            else
            {
                strLs.Add("[" + Section + "]");
                strLs.Add(Key + "=" + Value);
            }


            StreamWriter sw = new StreamWriter(File, false,  Encoding.Unicode);
            for (int i = 0; i < strLs.Count; i++)
            {
                if (strLs[i].Trim() == "") continue;
                // Each line is encrypted separately, with shifts that depend on that line's
                // length.
                sw.WriteLine(Encrypt(strLs[i], EKey));
            }
            sw.Close();
            sw.Dispose();
        }

        /// <summary>
        /// Streams the file until the value is found; a missing file, section or key gives "".
        /// </summary>
        private static string BaseRead(string Section, string Key, string File)
        {
            string res = "";
            if (System.IO.File.Exists(File))
            {
                using StreamReader sr = new StreamReader(File,  Encoding.Unicode);

                bool next = true;

                while (!sr.EndOfStream)
                {
                    string Line = sr.ReadLine();
                    if (Line.Trim() == "") continue;

                    // Inside the section, reaching the next header ends the search with "". A
                    // later header with the same name is never looked at, which matches
                    // BaseWrite's use of the first one.
                    if (Line[0] == '[' && Line == "[" + Section + "]")
                    {
                        while (!sr.EndOfStream)
                        {
                            Line = sr.ReadLine();
                            if (Line.Trim() == "") continue;
                            if (Line[0] == '[')
                            {
                                next = false;
                                break;
                            }
                            if (Line.IndexOf("=") >= 0 && Line.Substring(0, Line.IndexOf("=")) == Key)
                            {
                                // Everything after the first '=' is the value, so a value may
                                // itself contain '='.
                                res = Line.Substring(Line.IndexOf("=") + 1);
                                next = false;
                                break;
                            }
                        }
                    }
                    if (!next)
                        break;
                }
                sr.Close();
                sr.Dispose();
            }
            return res;

        }

        /// <summary>
        /// Runs the same search as the plain BaseRead on decrypted lines; with a wrong EKey the
        /// headers do not match and the result is "".
        /// </summary>
        private static string BaseRead(string Section, string Key, string File, int EKey)
        {
            string res = "";
            if (System.IO.File.Exists(File))
            {
                using System.IO.StreamReader sr = new System.IO.StreamReader(File, Encoding.Unicode);
                bool next = true;
                while (!sr.EndOfStream)
                {
                    string Line = Decrypt(sr.ReadLine(), EKey);
                    if (Line.Trim() == "") continue;

                    if (Line[0] == '[' && Line == "[" + Section + "]")
                    {
                        while (!sr.EndOfStream)
                        {
                            Line = Decrypt(sr.ReadLine(), EKey);
                            if (Line.Trim() == "") continue;
                            if (Line[0] == '[')
                            {
                                next = false;
                                break;
                            }
                            if (Line.IndexOf("=") >= 0 && Line.Substring(0, Line.IndexOf("=")) == Key)
                            {
                                res = Line.Substring(Line.IndexOf("=") + 1);
                                next = false;
                                break;
                            }
                        }
                    }

                    if (!next)
                        break;


                }
                sr.Close();
                sr.Dispose();
            }
            return res;

        }
        
        /// <summary>
        /// Rebuilt from the current directory at each get; _Default captures it once, when the
        /// class is initialized.
        /// </summary>
        public static string DefaultFile
        {
            get
            {
                return Environment.CurrentDirectory + "\\Setting.ldt";
            }
        }

        /// <summary>
        /// Key 0 is not negative, so the default file is written and read encrypted.
        /// </summary>
        private static IniCtl _Default = new IniCtl(DefaultFile, 0);
        public static IniCtl Default
        {
            get
            {
                return _Default;
            }
        }

        private string _iniFile;

        /// <summary>
        /// Ini文件
        /// </summary>
        public string iniFile
        {
            get { return _iniFile; }
            set { _iniFile = value; }
        }


        /// <summary>
        /// -1 means plain text, and any value of 0 or above turns on encryption in Write and Read.
        /// </summary>
        private int _encriptKey = -1;
        public int encriptKey
        {
            get { return _encriptKey; }
            set { _encriptKey = value; }
        }

        /// <summary>
        /// Leaves encriptKey at -1, so this file is handled as plain text.
        /// </summary>
        public IniCtl(string File)
        {
            this.iniFile = File;
        }
        public IniCtl(string File, int eKey)
        {
            this.iniFile = File;
            this.encriptKey = eKey;
        }
        /// <summary>
        /// Each call rereads and rewrites the whole file, so writing many keys costs one full
        /// rewrite per key.
        /// </summary>
        public void Write(string Section, string Key, string Value)
        {
            if (this.encriptKey >= 0)
                 IniCtl.BaseWrite(Section, Key, Value, this.iniFile,encriptKey);
                else 
                IniCtl.BaseWrite(Section, Key, Value, this.iniFile);   
        }
        /// <summary>
        /// Returns "" for anything missing, which the typed readers below turn into their default
        /// values.
        /// </summary>
        public string Read(string Section, string Key)
        {
            if (this.encriptKey >= 0)
                return IniCtl.BaseRead(Section, Key, this.iniFile, encriptKey);
            else
                return IniCtl.BaseRead(Section, Key, this.iniFile);
        }

        public void Write(string Section, string Key, DateTime Value)
        {
            this.Write(Section, Key, DORVIRENConvert.ToString(Value));
        }
        public DateTime ReadDate(string Section, string Key)
        {
            // An empty or unparsable value gives DateTime.MinValue.
            return DORVIRENConvert.ToDateTime(this.Read(Section, Key));
        }
        public void Write(string Section, string Key, bool Value)
        {
            this.Write(Section, Key, DORVIRENConvert.ToString(Value));
        }
        public bool ReadBool(string Section, string Key)
        {
            // A missing value or any text other than "true", in any case, gives false.
            return DORVIRENConvert.ToBool(this.Read(Section, Key));
        }
        public void Write(string Section, string Key, int value)
        {
            this.Write(Section, Key, DORVIRENConvert.ToString(value));
        }
        public int ReadInt(string Section, string Key)
        {
            return DORVIRENConvert.ToInt(this.Read(Section, Key));
        }
        public void Write(string Section, string Key, short value)
        {
            this.Write(Section, Key, DORVIRENConvert.ToString(value));
        }
        public short ReadShort(string Section, string Key)
        {
            return DORVIRENConvert.ToShort(this.Read(Section, Key));
        }
        public void Write(string section, string key, double value)
        {
            this.Write(section, key, DORVIRENConvert.ToString(value));
        }
        public double ReadDouble(string section, string key)
        {
            return DORVIRENConvert.ToDouble(this.Read(section, key));
        }

        public void Write(string section, string key, Color value)
        {
            // Stores the colour's Name, which ReadColor turns back through
            // DORVIRENConvert.ToColor.
            this.Write(section, key, DORVIRENConvert.ToString(value));
        }

        public Color ReadColor(string section , string key)
        {
            return DORVIRENConvert.ToColor(this.Read(section, key));
        }

        public void Write(string section, string key, object value)
        {
            // Stores the hex of the value's BinaryFormatter bytes. ReadObject gives null for a
            // missing key and throws for a type outside ValueBinder's list.
            this.Write(section, key, DORVIRENConvert.ToString(value));
        }

        public object ReadObject(string section, string key)
        {
            return DORVIRENConvert.ToObject(this.Read(section, key));
        }
    }
}

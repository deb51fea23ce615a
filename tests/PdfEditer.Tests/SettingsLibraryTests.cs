/*
 * Checks IniCtl and DORVIRENConvert. IniCtl keeps keys under section headers in a UTF-16 file,
 * optionally encoded with a numeric key, and reads them back as strings or typed values.
 * DORVIRENConvert turns values into strings and parses them back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using DORVIREN.Common;
using Xunit;

namespace PdfEditer.Tests
{
    /// <summary>
    /// IniCtl and DORVIRENConvert, which keep the program's settings.
    /// </summary>
    public class SettingsLibraryTests
    {
        private static string NewFile(string name)
        {
            // Each test starts from a missing file in the test folder.
            Directory.CreateDirectory(Pdf.Dir);
            string file = Path.Combine(Pdf.Dir, name);
            File.Delete(file);
            return file;
        }

        [Fact]
        public void KeysAreWrittenIntoTheirSectionsAndRead()
        {
            var ini = new IniCtl(NewFile("plain.ini"));
            ini.Write("Create", "Author", "Ann");
            ini.Write("Main", "SkinFile", "a.skin");
            ini.Write("Create", "Title", "T=1");
            // Writing a key that already exists replaces its value in place.
            ini.Write("Create", "Author", "Bob");

            Assert.Equal("Bob", ini.Read("Create", "Author"));
            // Only the first '=' separates key from value, so a value may contain '='.
            Assert.Equal("T=1", ini.Read("Create", "Title"));
            Assert.Equal("a.skin", ini.Read("Main", "SkinFile"));
            // A key missing from its section, or a missing section, reads as an empty string.
            Assert.Equal("", ini.Read("Main", "Author"));
            Assert.Equal("", ini.Read("Other", "Author"));
            // Keys stay grouped under their section in the order first written, and the file is
            // read back as UTF-16.
            Assert.Equal(new[] { "[Create]", "Author=Bob", "Title=T=1", "[Main]", "SkinFile=a.skin" },
                File.ReadAllLines(ini.iniFile, Encoding.Unicode));
        }

        [Fact]
        public void KeyEncodedFilesHideTheirTextAndReadBack()
        {
            var ini = new IniCtl(NewFile("encoded.ini"), 7);
            ini.Write("Create", "Author", "Ann");
            ini.Write("Create", "Title", "Report");

            Assert.Equal("Ann", ini.Read("Create", "Author"));
            Assert.Equal("Report", ini.Read("Create", "Title"));
            // The encoded file does not show the key names.
            Assert.DoesNotContain("Author", File.ReadAllText(ini.iniFile, Encoding.Unicode));
            // Read with a different key, the lines cannot be matched, so the value comes back
            // empty.
            Assert.Equal("", new IniCtl(ini.iniFile, 8).Read("Create", "Author"));
            Assert.Equal("[Create]", IniCtl.Decrypt(IniCtl.Encrypt("[Create]", 7), 7));

            // With key 100 the line "Title=Report" encodes to a CR, which must not split the line.
            var ini100 = new IniCtl(NewFile("encoded100.ini"), 100);
            ini100.Write("Create", "Title", "Report");
            Assert.Equal("Report", ini100.Read("Create", "Title"));
        }

        [Fact]
        public void TypedValuesKeepTheirValue()
        {
            var ini = new IniCtl(NewFile("typed.ini"));
            var date = new DateTime(2026, 12, 14, 17, 30, 5);
            ini.Write("V", "Int", -42);
            ini.Write("V", "Short", (short)7);
            ini.Write("V", "Double", 2.5);
            ini.Write("V", "Bool", true);
            ini.Write("V", "Date", date);
            ini.Write("V", "Color", Color.FromArgb(255, 10, 20, 30));
            ini.Write("V", "Object", (object)new List<string> { "a", "b" });

            Assert.Equal(-42, ini.ReadInt("V", "Int"));
            Assert.Equal((short)7, ini.ReadShort("V", "Short"));
            Assert.Equal(2.5, ini.ReadDouble("V", "Double"));
            Assert.True(ini.ReadBool("V", "Bool"));
            Assert.Equal(date, ini.ReadDate("V", "Date"));
            Assert.Equal(Color.FromArgb(255, 10, 20, 30).ToArgb(), ini.ReadColor("V", "Color").ToArgb());
            Assert.Equal(new List<string> { "a", "b" }, (List<string>)ini.ReadObject("V", "Object"));
            // Missing keys read as the type's default: 0, false or null.
            Assert.Equal(0, ini.ReadInt("V", "Missing"));
            Assert.False(ini.ReadBool("V", "Missing"));
            Assert.Null(ini.ReadObject("V", "Missing"));

            // A settings file can be edited, so objects of other types are not made from it.
            ini.Write("V", "Version", (object)new Version(1, 2));
            Assert.Throws<SerializationException>(() => ini.ReadObject("V", "Version"));
        }

        [Fact]
        public void ConvertReadsTheStringFormsOfValues()
        {
            // A byte becomes two upper-case hex digits, and a byte array survives the trip through
            // its string form.
            Assert.Equal("0A", DORVIRENConvert.ToString((byte)10));
            Assert.Equal(new byte[] { 1, 171, 255 }, DORVIRENConvert.ToByteArray(DORVIRENConvert.ToString(new byte[] { 1, 171, 255 })));
            Assert.Equal(Color.Red.ToArgb(), DORVIRENConvert.ToColor("Red").ToArgb());
            // Colours are read from a name, from "a,r,g,b" or "r,g,b" in decimal, or from eight or
            // six hex digits; alpha is 255 when it is left out.
            Assert.Equal(Color.FromArgb(128, 1, 2, 3), DORVIRENConvert.ToColor("128,1,2,3"));
            Assert.Equal(Color.FromArgb(255, 1, 2, 3), DORVIRENConvert.ToColor("1,2,3"));
            Assert.Equal(Color.FromArgb(16, 32, 48, 64), DORVIRENConvert.ToColor("10203040"));
            Assert.Equal(Color.FromArgb(255, 0x10, 0x20, 0x30), DORVIRENConvert.ToColor("102030"));
            // A string that cannot be read gives the empty colour, ARGB 0, just as ToInt gives 0.
            Assert.Equal(0, DORVIRENConvert.ToColor("zz,1").ToArgb());
            Assert.Equal(0, DORVIRENConvert.ToInt("x"));
            Assert.True(DORVIRENConvert.ToBool("TRUE"));
            // Dates are written as year-month-day followed by 24-hour time.
            Assert.Equal("2026-01-02 03:04:05", DORVIRENConvert.ToString(new DateTime(2026, 1, 2, 3, 4, 5)));

            var table = new List<List<string>> { new List<string> { "a", "b" }, new List<string> { "c" } };
            // A table is written with '$' before each row and '|' between its cells, and ToStrList
            // reads it back.
            Assert.Equal("$a|b$c", DORVIRENConvert.ToString(table));
            Assert.Equal(table, DORVIRENConvert.ToStrList("$a|b$c"));
        }
    }
}

/*
 * Holds process-wide paths built from the application's start folder and the system temp folder,
 * and exposes user settings as static properties. Each property get or set reads or writes one key
 * of Settings.ini through the shared ini object, so every access goes to the file and no value is
 * cached in memory.
 */
using System.IO;
using System.Windows.Forms;
using DORVIREN.Common;

namespace PdfEditer
{
    public class IOs
    {
        public static string AppPath = Application.StartupPath;
        /// <summary>
        /// Path.GetTempPath returns a path that ends in a separator, so the folder name is appended
        /// directly; the folder itself is not created here.
        /// </summary>
        public static string TempPath = Path.GetTempPath() + "TempRotate\\";
        /// <summary>
        /// Application.StartupPath has no trailing separator, which is why a backslash is added
        /// before the folder name here and before Settings.ini below.
        /// </summary>
        public static string SkinPath = AppPath + "\\Skin";
        public static IniCtl ini = new IniCtl(AppPath + "\\Settings.ini", -1);

        public static string SkinFile
        {
            get { return ini.Read("Main", "SkinFile"); }
            set { ini.Write("Main", "SkinFile", value); }
        }
        /// <summary>
        /// The Create properties keep document metadata in the Create section of the settings file.
        /// </summary>
        public static string CreateTitle
        {
            get { return ini.Read("Create", "Title"); }
            set { ini.Write("Create", "Title", value); }
        }
        public static string CreateAuthor
        {
            get { return ini.Read("Create", "Author"); }
            set { ini.Write("Create", "Author", value); }
        }
        public static string CreateSubject
        {
            get { return ini.Read("Create", "Subject"); }
            set { ini.Write("Create", "Subject", value); }
        }
        public static string CreateKeywords
        {
            get { return ini.Read("Create", "Keywords"); }
            set { ini.Write("Create", "Keywords", value); }
        }
        public static string CreateCreator
        {
            get { return ini.Read("Create", "Creator"); }
            set { ini.Write("Create", "Creator", value); }
        }

        private static string[] ImgTypes = new string[] { "GIF", "gif", "PNG", "png", "BMP", "bmp", "JPG", "jpg", "JPEG", "jpeg" };
    }
}

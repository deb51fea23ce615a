using System.Drawing;
using System.IO;

namespace PdfEditer
{
    /// <summary>
    /// The open PDF, through PDFtoX: its page count and its pages as images.
    /// </summary>
    public static class PDFs
    {
        /// <summary>
        /// 144 dpi makes one image pixel half a PDF point, as iTexts.SaveFile and the editor assume.
        /// </summary>
        private const int Dpi = 144;
        private static readonly object Sync = new object();
        private static int hPDF;

        public static void OpenFile(string file)
        {
            lock (Sync)
            {
                CloseFile();
                hPDF = PDFtoX.OpenPDF(file, "");
            }
        }

        public static int GetPageCount()
        {
            lock (Sync)
                return PDFtoX.GetPageNum(hPDF);
        }

        /// <summary>
        /// Page idx (0-based) as a new bitmap that the caller owns. The page list's thread calls
        /// this too, so one call runs at a time.
        /// </summary>
        public static Bitmap GetPageImg(int idx)
        {
            lock (Sync)
            {
                PDFtoX.ExportJPG(hPDF, IOs.TempPath, "", Dpi, 0, idx + 1, idx + 1, null, 90);
                byte[] jpg = File.ReadAllBytes(IOs.TempPath + "Page_" + (idx + 1) + ".jpg");
                using (MemoryStream ms = new MemoryStream(jpg))
                using (Image img = Image.FromStream(ms))
                    return new Bitmap(img);
            }
        }

        public static void CloseFile()
        {
            lock (Sync)
            {
                if (hPDF > 0)
                    PDFtoX.ClosePDF(hPDF);
                hPDF = 0;
            }
        }
    }
}

/*
 * Checks PDFs, which opens a file and renders its pages over the PDFtoX libraries at two pixels a
 * point. The temporary folder is created before the file is opened, and the file is closed in a
 * finally block even when a check fails.
 */
using System.Drawing;
using System.IO;
using Xunit;

namespace PdfEditer.Tests
{
    /// <summary>
    /// PDFs over the PDFtoX libraries, as the editor and the page list use them.
    /// </summary>
    public class PDFsTests
    {
        [Fact]
        public void PageImageHasTwoPixelsAPoint()
        {
            string file = Pdf.Make("image.pdf", Pdf.Page(612, 792), Pdf.Page(300, 200));
            Directory.CreateDirectory(IOs.TempPath.Replace('\\', '/'));
            PDFs.OpenFile(file);
            try
            {
                Assert.Equal(2, PDFs.GetPageCount());
                using (Bitmap page = PDFs.GetPageImg(0))
                {
                    // 612 x 792 points give 1224 x 1584 pixels, with the blue mark 50 pixels in
                    // from the bottom-left corner.
                    Assert.Equal(new Size(1224, 1584), page.Size);
                    Assert.True(Pdf.IsBlue(page.GetPixel(50, 1584 - 50)));
                    Assert.False(Pdf.IsBlue(page.GetPixel(600, 800)));
                }
                using (Bitmap page = PDFs.GetPageImg(1))
                    Assert.Equal(new Size(600, 400), page.Size);
            }
            finally
            {
                PDFs.CloseFile();
            }
        }

        [Fact]
        public void OpenRefusesAFileThatIsNoPdf()
        {
            string file = Path.Combine(Pdf.Dir, "not.pdf");
            Directory.CreateDirectory(Pdf.Dir);
            File.WriteAllText(file, "plain text");
            // OpenPDF returns 0 for a file that is not a PDF.
            Assert.Equal(0, PDFtoXPD.OpenPDF(file, null));
        }
    }
}

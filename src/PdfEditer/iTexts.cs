/*
 * Writes an edited copy of a PDF with iTextSharp. Each source page is imported as a template and
 * drawn onto a new page, rotated about its centre, moved by the editor's offset and centred in a
 * page size chosen from the PageAuto setting or the page's EditPage. Edits arrive as EditPage
 * records numbered from 0, which GetEditPage looks up per page, while the reader numbers pages
 * from 1. The output is built in memory and written to the destination file only after the
 * document is closed. CheckRotate reads the rotation stored for a page.
 */
using System;
using System.Collections.Generic;
using iTextSharp.text.pdf;
using System.IO;
using System.Drawing;

namespace PdfEditer
{
    public class iTexts
    {
        /// <summary>
        /// Editor image pixels per PDF point: PDFs draws pages at 144 dpi.
        /// </summary>
        private static float PixelsPerPoint = 2f;

        /// <summary>
        /// Returns the first record whose PageNum matches; otherwise it returns a new record, not
        /// added to the list.
        /// </summary>
        public static EditPage GetEditPage(List<EditPage> ls, int num)
        {
            for (int i = 0; i < ls.Count; i++)
                if (ls[i].PageNum == num)
                    return ls[i];
            return new EditPage() { PageNum = num };
        }
        
        public static bool SaveFile(string srcFile,string DesFile,List<EditPage> pageLs)
        {
            using PdfReader pdfReader = new PdfReader(srcFile);

            iTextSharp.text.Document doc = new iTextSharp.text.Document();
            MemoryStream ms = new MemoryStream();
            PdfWriter pdfWriter = PdfWriter.GetInstance(doc, ms);
            doc.AddAuthor(IOs.CreateAuthor);
            doc.AddCreator(IOs.CreateCreator);
            doc.AddKeywords(IOs.CreateKeywords);
            doc.AddSubject(IOs.CreateSubject);
            doc.AddTitle(IOs.CreateTitle);
            doc.Open();
            PdfContentByte cb = pdfWriter.DirectContent;
            for (int i = 1; i <= pdfReader.NumberOfPages; i++)
            {
                iTextSharp.text.Rectangle rt = pdfReader.GetPageSize(i);
                
                PdfImportedPage page = pdfWriter.GetImportedPage(pdfReader, i);
                // Reader pages start at 1 and edit records at 0, hence i-1.
                EditPage ep = GetEditPage(pageLs, i-1);
                float xFixed = 0, yFixed = 0;
                if (Pool.PageAuto)
                {
                    // The page takes the size that Tools.RotateSize gives for the rotated page,
                    // and the fixed shifts are half of the growth, so the content is centred.
                    SizeF sz = Tools.RotateSize(new SizeF(rt.Width, rt.Height), ep.Rotate);
                    iTextSharp.text.Rectangle rt2 =new iTextSharp.text.Rectangle(0,0,sz.Width, sz.Height); 
                    doc.SetPageSize(rt2);
                    xFixed = (rt2.Width - rt.Width) / 2f;
                    yFixed = (rt2.Height - rt.Height) / 2f;
                }
                else
                {
                    if (ep.IsUserSize)
                    {
                        // PageScale enlarges each side by its own factor; a factor of 1.5 on a
                        // width of 600 points gives 900 and an xFixed of 150, which centres the
                        // original width.
                        doc.SetPageSize(new iTextSharp.text.Rectangle(0, 0, rt.Width * ep.PageScale.X, rt.Height * ep.PageScale.Y));
                        xFixed = (rt.Width * ep.PageScale.X - rt.Width) / 2f;
                        yFixed = (rt.Height * ep.PageScale.Y - rt.Height) / 2f;
                    }
                    else if (ep.Transpose)
                    {
                        // A transposed page swaps width and height, so a 600x800 page becomes
                        // 800x600, with an xFixed of 100 and a yFixed of -100.
                        doc.SetPageSize(new iTextSharp.text.Rectangle(0, 0, rt.Height, rt.Width));
                        xFixed = (rt.Height - rt.Width) / 2f;
                        yFixed = (rt.Width - rt.Height) / 2f;
                    }
                    else
                    {
                        doc.SetPageSize(new iTextSharp.text.Rectangle(0, 0, rt.Width, rt.Height));
                    }
                }
                // SetPageSize applies from the next NewPage, so the size is set before it.
                doc.NewPage();

                double angle = ep.Rotate / 180f * Math.PI;//角度转弧度
                float sa = (float)Math.Sin(angle),
                    ca = (float)Math.Cos(angle);
                float w = rt.Width / 2, h = rt.Height / 2;
                // These offsets rotate the page about its centre (w, h): the matrix moves the
                // centre to (w*ca - h*sa, w*sa + h*ca), and the offsets move it back. At 90
                // degrees on a 600x800 page, xOff = 300 + 400 = 700 and yOff = 400 - 300 = 100.
                float xOff = w - w * ca + h * sa;
                float yOff = h - w * sa - h * ca;
                
                // Editor offsets are image pixels, converted to points by PixelsPerPoint, and Y is
                // negated because screen Y grows downward while PDF Y grows upward. On the
                // transposed 800x600 page, the fixed shifts make xOff 800 and yOff 0, so (0,0)
                // maps to (800,0) and (600,800) maps to (0,600).
                xOff += ep.OffSet.X / PixelsPerPoint + xFixed;
                yOff += -ep.OffSet.Y / PixelsPerPoint + yFixed;

                // The values a=ca, b=sa, c=-sa and d=ca make a counter-clockwise rotation by
                // Rotate degrees in PDF coordinates, followed by the offset.
                cb.AddTemplate(page, ca, sa, -sa, ca, xOff, yOff);//调整页面
            }
            // Close completes the PDF in the memory stream, so the bytes are written only after
            // it.
            doc.Close();

            File.WriteAllBytes(DesFile, ms.ToArray());
            ms.Close();
            pdfReader.Close();
            return true;
        }

        /// <summary>
        /// Writes the same metadata as SaveFile into a document to which no page is added.
        /// </summary>
        public static void savePDFTest(string srcFile, string DesFile)
        {
            using PdfReader pdfReader = new PdfReader(srcFile);

            iTextSharp.text.Document doc = new iTextSharp.text.Document();
            MemoryStream ms = new MemoryStream();
            PdfWriter pdfWriter = PdfWriter.GetInstance(doc, ms);
            doc.AddAuthor(IOs.CreateAuthor);
            doc.AddCreator(IOs.CreateCreator);
            doc.AddKeywords(IOs.CreateKeywords);
            doc.AddSubject(IOs.CreateSubject);
            doc.AddTitle(IOs.CreateTitle);
            doc.Open();
            PdfContentByte cb = pdfWriter.DirectContent;
            doc.Close();

            File.WriteAllBytes(DesFile, ms.ToArray());
            ms.Close();
            pdfReader.Close();
        }

        public static int CheckRotate(string srcFile, int ipage)
        {
            PdfReader pdfReader = new PdfReader(srcFile);
            // ipage counts from 0, as the edit records do, while reader pages start at 1; the
            // result is the page's stored rotation in degrees.
            int res = pdfReader.GetPageRotation(ipage + 1);
            pdfReader.Close();
            return res;
        }
    }
}

using System.Runtime.InteropServices;
using System.Security;

namespace PdfEditer
{
    /// <summary>
    /// Open and close only, from PDFtoXPD.dll; the handle OpenPDF returns is what ClosePDF takes.
    /// </summary>
    public class PDFtoXPD
    {
        /// <summary>
        /// 功能：打开P DF 。
        /// 参数：
        /// szPDFFileName[in] 全路径的PDF 文件名。
        /// szPWD [in] PDF 的解锁密码，不含密码传空字符串""。
        /// 返回值：非0 表示成功。
        /// 注释：由于将PDF 作转换，需打开和关闭PDF ，故使用PDF 句柄来对应PDF。
        /// </summary>
        [DllImport("PDFtoXPD.dll")]
        public static extern int OpenPDF(string szPDFFileName, string szPWD);

        /// <summary>
        /// 关闭打开的PDF。
        /// </summary>
        [DllImport("PDFtoXPD.dll")]
        public static extern int ClosePDF(int hPDF);
    }
}

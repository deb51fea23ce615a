using System.Runtime.InteropServices;
using System.Security;

namespace PdfEditer
{
    /// <summary>
    /// P/Invoke into PDFtoX.dll. With default marshalling, strings go as ANSI and calls use the
    /// platform's default convention. The handle from OpenPDF is what the other calls take as hPDF.
    /// </summary>
    public class PDFtoX
    {
        /// <summary>
        /// Progress callback from native code. A delegate passed in must stay referenced while the
        /// export runs, or the garbage collector may free it while native code still calls it.
        /// </summary>
        public delegate int CB_PROGRESS(int nMin, int nMax, int nCur);

        /// <summary>
        /// 打开PDF
        /// </summary>
        /// <param name="szPDFFileName">PDF文件名，szPWD为密码，无时传空字符串</param>
        /// <returns>返回值大于0平台， 0版本限制，&lt;0 参数指针非法，==-1意外</returns>
        [DllImport("PDFtoX.dll")]
        public static extern int OpenPDF(string szPDFFileName, string szPWD);

        /// <summary>
        ///    关闭PDF
        /// </summary>
        /// <param name="hPDF">PDF句柄</param>
        [DllImport("PDFtoX.dll")]
        public static extern int ClosePDF(int hPDF);

        /// <summary>
        /// 获得PDF页数
        /// </summary>
        /// <param name="hPDF">PDF句柄</param>
        [DllImport("PDFtoX.dll")]
        public static extern int GetPageNum(int hPDF);

        /// <summary>
        ///  获得指定PDF页面的宽
        /// </summary>
        /// <param name="hPDF">PDF句柄</param>
        /// <param name="lPage">PDF页码（从1开始）</param>
        [DllImport("PDFtoX.dll")]
        public static extern int GetPageWidth(int hPDF, int lPage);

        /// <summary>
        /// 获得指定PDF页面的高
        /// </summary>
        /// <param name="hPDF">PDF句柄</param>
        /// <param name="lPage">PDF页码（从1开始）</param>
        [DllImport("PDFtoX.dll")]
        public static extern int GetPageHeight(int hPDF, int lPage);

        /// <summary>
        /// 导出JPG图片
        /// </summary>
        /// <param name="hPDF">PDF句柄</param>
        /// <param name="szDir">JPG图片导出目录</param>
        /// <param name="szPrefix">生成JPG的前缀字符，如果传空字符串，生成的JPG格式为" Page_"+页码+"提供.jpg"</param>
        /// <param name="dpi">dpi精度</param>
        /// <param name="nBit">旋转，如传90, 180, 270分別为向左90度，180，和向右90度,0，不旋转 </param>
        /// <param name="nFrom">页码开始</param>
        /// <param name="nTo">页面结束</param>
        /// <param name="ProgressFun">进度回调函数，若为NULL不响应</param>
        /// <param name="nJPEGLevel">图片的质量级别，取值是【1，100】</param>
        [DllImport("PDFtoX.dll")]
        public static extern int ExportJPG(
                                            int hPDF, string szDir, string szPrefix, int dpi, int nBit,
                                            int nFrom, int nTo, CB_PROGRESS ProgressFun, int nJPEGLevel
                                          );

        /// <summary>
        /// 导出IMG图片
        /// </summary>
        /// <param name="hPDF">PDF句柄</param>
        /// <param name="szDir">JPG图片导出目录</param>
        /// <param name="szPrefix">生成JPG的前缀字符，如果传空字符串，生成的JPG格式为" Page_"+页码+"提供.jpg"</param>
        /// <param name="nFormat">转换图片格式，参见枚举 PDF_TO_IMG_TYPE</param>
        /// <param name="dpi">dpi精度</param>
        /// <param name="nBit">旋转，如传90, 180, 270分別为向左90度，180，和向右90度,0，不旋转 </param>
        /// <param name="nFrom">页码开始</param>
        /// <param name="nTo">页面结束</param>
        /// <param name="ProgressFun">进度回调函数，若为NULL不响应</param>
        [DllImport("PDFtoX.dll")]
        public static extern int ExportIMG(
                                            int hPDF, string szDir, string szPrefix, int nFormat, int dpi,
                                            int nBit, int nFrom, int nTo, CB_PROGRESS ProgressFun
                                          );
    }
}

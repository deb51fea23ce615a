/*
 * Holds one page's edit settings (size, scale, rotation, transpose flag and offset). PageEditCtl
 * reads them in UpdPage and writes them from its setters and mouse handlers.
 */
using System.Windows.Forms;
using System.Drawing;

namespace PdfEditer
{
    public class EditPage
    {
        #region 变量

        /// <summary>
        /// 文件
        /// </summary>
        public string File;

        /// <summary>
        /// 页码
        /// </summary>
        public int PageNum = -1;

        /// <summary>
        /// 页面大小
        /// </summary>
        public Size PageSize = new Size(0, 0);
        /// <summary>
        /// A PageSize of zero in both dimensions means no user size, so the original or transposed
        /// image size applies.
        /// </summary>
        public bool IsUserSize
        {
            get { return PageSize.Width != 0 || PageSize.Height != 0; }
        }
        public PointF PageScale = new PointF(1, 1);

        /// <summary>
        /// 旋转
        /// </summary>
        public float Rotate;

        public bool Transpose = false;

        /// <summary>
        /// 页面偏移
        /// </summary>
        public Point OffSet = new Point(0, 0);

        #endregion
    }
}

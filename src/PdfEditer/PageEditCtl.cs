/*
 * Shows one PDF page image in a picture box and lets the user move or rotate it with the mouse,
 * storing the changes in the page's EditPage. LoadPage fetches the EditPage and bitmap. UpdPage
 * then rotates the image, sizes the control, places the picture box, records rotation and size in
 * Pool, and sends a thumbnail to the page list. Pool.CtlType decides whether a drag moves or
 * rotates the image, and the mouse handlers share PntSv and pntDrag from press to release.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PdfEditer
{
    public class PageEditCtl: UserControl
    {
        #region 变量

        /// <summary>
        /// 当前编辑的页码
        /// </summary>
        public EditPage Page;

        /// <summary>
        /// 页码
        /// </summary>
        public int PageIndex = -1;

        /// <summary>
        /// 原始图片
        /// </summary>
        private Bitmap _OriImg;

        /// <summary>
        /// 背面图片
        /// </summary>
        private Bitmap _BackImg;
        /// <summary>
        /// Assigning disposes the previous bitmap before storing and showing the new one, so a
        /// bitmap handed to this setter is owned here and must not be reused by the caller.
        /// </summary>
        public Bitmap BackImg
        {
            get { return _BackImg; }
            set
            {
                if (_BackImg != null)
                    _BackImg.Dispose();

                _BackImg = value;
                pbMap.Image = value;
            }
        }

        /// <summary>
        /// 按下点
        /// </summary>
        private Point PntSv = new Point(-1, -1);

        /// <summary>
        /// 根据当前绘图区域，更新列表区域对应页面图像
        /// </summary>
        public void UpdPageImage()
        {
            if (Pool.PageLsCtl == null)
                return;

            // Renders the whole control, including the offset picture box, so the thumbnail
            // matches what the user sees.
            Bitmap bmp = new Bitmap(Width, Height);
            this.DrawToBitmap(bmp, new Rectangle(0, 0, Width, Height));

            //自动尺寸
            Bitmap smallbmp = new Bitmap(PageListCtl.imgSize.Width, PageListCtl.imgSize.Height);
            Rectangle rcSmall = Tools.GenRectangle(smallbmp.Size, bmp.Size);
            Graphics g = Graphics.FromImage(smallbmp);
            g.DrawImage(bmp, rcSmall);
            g.Save();
            g.Dispose();
            bmp.Dispose();

            Pool.PageLsCtl.SetPageImage(PageIndex, smallbmp);
        }

        /// <summary>
        /// 更新光标
        /// </summary>
        public void UpdCursor()
        {
            switch (Pool.CtlType)
            {
                case UserCtlType.Move:
                    pbMap.Cursor = Cursors.Hand;
                    break;
                case UserCtlType.Rotate:
                    pbMap.Cursor = Cursors.NoMove2D;
                    break;
            }
        }

        /// <summary>
        /// 更新显示
        /// </summary>
        public void UpdPage()
        {
            if (_OriImg == null)
            {
                BackImg = null;
                return;
            }

            //1.旋转图片
            BackImg = Tools.Rotate(_OriImg, Page.Rotate);

            //2.根据自动尺寸选项及图像到绘图区域标准形状
            if (Pool.PageAuto)
            {
                // In auto mode the control takes the rotated image's size and the picture box sits
                // at the origin, so any stored offset is ignored.
                Size = BackImg.Size;
                pbMap.Location = new Point(0, 0);
            }
            else
            {
                //1) 大小修改
                if (Page.IsUserSize)
                    Size = Page.PageSize;
                else if (Page.Transpose)
                    Size = new Size(_OriImg.Height, _OriImg.Width);
                else
                    Size = _OriImg.Size;

                //2) 图像所在位置修改
                Point pnt = Tools.GetPivotLT(Size, pbMap.Size);
                // The stored OffSet is added to the base position from Tools.GetPivotLT, so drag
                // offsets survive rebuilding the page.
                pbMap.Location = new Point(pnt.X + Page.OffSet.X, pnt.Y + Page.OffSet.Y);
            }

            //3.纪录
            Pool.CurRotate = Page.Rotate;
            Pool.CurPageSize = new SizeF(this.Width, this.Height);

            //4.显示
            UpdPageImage();
        }

        /// <summary>
        /// 设置当前页尺寸
        /// </summary>
        public void SetPageSize(Size sz)
        {
            if (Page == null)
                return;

            //1.更新
            Page.PageSize = sz;
            // PageScale is the new size relative to the original image, e.g. 1200x800 over a
            // 600x800 image gives (2, 1); the offset is reset so the image returns to its base
            // position.
            Page.PageScale = new PointF(1.0f * sz.Width / _OriImg.Width, 1.0f * sz.Height / _OriImg.Height);
            Page.OffSet = new Point(0, 0);

            //2.更新
            UpdPage();
        }

        /// <summary>
        /// 设置当前旋转度数
        /// </summary>
        public void SetRotate(bool trans, float val)
        {
            if (Page == null)
                return;

            //1.更新
            Page.PageSize = new Size(0, 0);
            Page.PageScale = new PointF(1.0f, 1.0f);
            Page.Transpose = trans;
            Page.OffSet = new Point(0, 0);
            Page.Rotate = val;

            //2.更新
            UpdPage();
        }

        /// <summary>
        /// 加载页码
        /// </summary>
        public void LoadPage(int idx)
        {
            // A negative index clears the page and image but leaves the displayed picture and
            // PageIndex unchanged.
            if (idx < 0)
            {
                Page = null;
                _OriImg = null;
                return;
            }

            Dock = DockStyle.None;
            PageIndex = idx;
            Page = Pool.GetEditPage(idx);
            _OriImg = PDFs.GetPageImg(idx);
            pbMap.Dock = DockStyle.None;
            pbMap.SizeMode = PictureBoxSizeMode.AutoSize;

            UpdPage();
        }

        /// <summary>
        /// 显示欢迎画面
        /// </summary>
        public void LoadWelcome()
        {
            Dock = DockStyle.Fill;
            PageIndex = -1;
            Page = null;
            pbMap.Dock = DockStyle.Fill;
            pbMap.SizeMode = PictureBoxSizeMode.StretchImage;
            pbMap.Image = PdfEditer.Properties.Resources.Welcome;
        }

        #endregion

        #region 常用

        public PageEditCtl()
        {
            InitializeComponent();
        }

        #endregion

        #region 鼠标事件

        /// <summary>
        /// 按下
        /// </summary>
        Point pntDrag;
        private void pbMap_MouseDown(object sender, MouseEventArgs e)
        {
            if (Page == null)
                return;

            // PntSv keeps the press point until MouseUp, while pntDrag follows the pointer for the
            // rotate guide.
            pntDrag = PntSv = e.Location;
        }

        /// <summary>
        /// 按下
        /// </summary>
        public bool IsPress
        {
            get { return PntSv.X != -1 || PntSv.Y != -1; }
        }

        /// <summary>
        /// 移动
        /// </summary>
        private void pbMap_MouseMove(object sender, MouseEventArgs e)
        {
            if (Page == null || !IsPress)
                return;

            switch (Pool.CtlType)
            {
                case UserCtlType.Move: //移动
                    //1.当前页码修改
                    Page.OffSet.X += e.X - PntSv.X;
                    Page.OffSet.Y += e.Y - PntSv.Y;

                    //2.从新定位
                    pbMap.Location = new Point(pbMap.Left + e.X - PntSv.X, pbMap.Top + e.Y - PntSv.Y);
                    break;

                case UserCtlType.Rotate:
                    // In rotate mode nothing changes until release; the repaint only redraws the
                    // guide line and angle label at the new pointer point.
                    pntDrag = e.Location;
                    pbMap.Invalidate();
                    break;
            }
        }

        /// <summary>
        /// 弹起
        /// </summary>
        private void pbMap_MouseUp(object sender, MouseEventArgs e)
        {
            if (Page == null)
                return;

            switch (Pool.CtlType)
            {
                case UserCtlType.Move:
                    UpdPageImage();
                    break;

                case UserCtlType.Rotate:
                    pntDrag = e.Location;
                    // Horizontal drag maps to degrees, a full picture-box width being 90. E.g.
                    // dragging 50 pixels left on a 200-pixel-wide box adds 50*90/200 = 22.5, and
                    // dragging right subtracts.
                    Page.Rotate += (PntSv.X - pntDrag.X) * 90.0f / pbMap.Width;
                    // Brings a negative angle into range, e.g. -30 becomes 330; the modulo then
                    // folds values of 360 or more, e.g. 370 to 10.
                    if (Page.Rotate < 0)
                        Page.Rotate += 360;
                    Page.Rotate %= 360;
                    UpdPage();
                    break;
            }

            PntSv = new Point(-1, -1);
        }

        #endregion

        #region 绘图

        private void pbMap_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;

            if (IsPress)
            {
                // The label sits just below-right of the pointer and uses the same degree formula
                // as MouseUp, so it previews the rotation release will apply.
                Rectangle rt = new Rectangle(pntDrag.X + 5, pntDrag.Y + 5, 100, 20);
                g.FillRectangle(Brushes.White, rt);
                float deg = (PntSv.X - pntDrag.X) * 90.0f / pbMap.Width;
                string strMsg = deg >= 0 ? "Left" : "Right";
                strMsg += Math.Abs(deg).ToString("0.##");
                g.DrawString(strMsg, this.Font, Brushes.Blue, rt);

                g.DrawLine(Pens.Red, PntSv, pntDrag);
            }
        }

        #endregion

        #region 控件自动生成

        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.pbMap = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbMap)).BeginInit();
            this.SuspendLayout();
            // 
            // pbMap
            // 
            this.pbMap.Location = new System.Drawing.Point(0, 0);
            this.pbMap.Name = "pbMap";
            this.pbMap.Size = new System.Drawing.Size(213, 204);
            this.pbMap.TabIndex = 0;
            this.pbMap.TabStop = false;
            this.pbMap.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pbMap_MouseMove);
            this.pbMap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pbMap_MouseDown);
            this.pbMap.Paint += new System.Windows.Forms.PaintEventHandler(this.pbMap_Paint);
            this.pbMap.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pbMap_MouseUp);
            // 
            // PageEditCtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbMap);
            this.Name = "PageEditCtl";
            this.Size = new System.Drawing.Size(282, 361);
            ((System.ComponentModel.ISupportInitialize)(this.pbMap)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.PictureBox pbMap;
        #endregion
    }
}

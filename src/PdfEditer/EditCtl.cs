/*
 * Shows a page control inside a panel with its own scroll bars, scrolling by setting the page
 * control's Left and Top to zero or below. Each bar step is ScrollDis pixels, which UpdLayout
 * recomputes as two thirds of the panel's smaller side. UpdLayout also sets the bar ranges, resets
 * the page to the top-left corner and syncs the bars through UpdScroll. It runs on load, when the
 * panel or the page changes size, and after a page or the welcome view loads; the welcome view
 * hides both bars.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace PdfEditer
{
    public partial class EditCtl : UserControl
    {
        private bool IsWelcome = false;

        public int ScrollDis = 100;//滚动条 滚动间隔像素

        private bool UserCtl = false;//是否是用户操作滚动条

        public Point PntSv = new Point(-1, -1);//记录鼠标在空白地方按下时的坐标
        /// <summary>
        /// (-1,-1) means no press, so any other saved point counts as pressed.
        /// </summary>
        public bool IsMouseDown { get { return PntSv.X != -1 || PntSv.Y != -1; } }


        public void UpdPage()
        {
            pcCur.UpdPage();
        }

        public void UpdCursor()
        {
            pcCur.UpdCursor();

        }

        /// <summary>
        /// 刷新滚动条 值 = 0 - top/ 滚动条每次滚动时 top坐标位移
        /// </summary>
        public void UpdScroll()
        {
            UserCtl = false;
            // Rounds -Top/ScrollDis up, so a Top of -250 with ScrollDis 100 shows as step 3; a
            // page clamped by the scroll handlers therefore shows at the bar's last step.
            vsBar.Value = (0 - pcCur.Top) / ScrollDis + ((0 - pcCur.Top) % ScrollDis > 0 ? 1 : 0);
            hsBar.Value = (0 - pcCur.Left) / ScrollDis + ((0 - pcCur.Left) % ScrollDis > 0 ? 1 : 0);
            UserCtl = true;
            
        }

        /// <summary>
        /// 调整布局
        /// </summary>
        public void UpdLayout()
        {
            if (IsWelcome)
            {
                vsBar.Visible = hsBar.Visible = false;
                return;
            }
            int ah = (pnMap.Height * 2 / 3);
            int lw = (pnMap.Width * 2 / 3);
            ScrollDis = ah > lw ? lw : ah;
            // A panel too small to give a step leaves the bars unchanged, which also keeps the
            // divisions below from dividing by zero.
            if (ScrollDis <= 0)
                return;
            if (pcCur.Height > pnMap.Height)
            {
                vsBar.Maximum = pcCur.Height - pnMap.Height;
                // Converts the overflow in pixels into steps, rounded up. A 600x600 panel gives
                // ScrollDis 400, and a 1500-pixel page overflows by 900, giving Maximum 3;
                // LargeChange 1 lets the bar reach that value.
                vsBar.Maximum = vsBar.Maximum / ScrollDis + (vsBar.Maximum % ScrollDis == 0 ? 0 : 1);
                vsBar.Visible = true;
            }
            else
            {
                vsBar.Maximum = 0;
                vsBar.Visible = false;
            }
            if (pcCur.Width > pnMap.Width)
            {
                hsBar.Maximum = pcCur.Width - pnMap.Width;
                hsBar.Maximum = hsBar.Maximum / ScrollDis + (hsBar.Maximum % ScrollDis == 0 ? 0 : 1);
                hsBar.Visible = true;
            }
            else
            {
                hsBar.Maximum = 0;
                hsBar.Visible = false;
            }
            // The bar values are computed for a page at the top-left corner, so every layout
            // change scrolls the page back there.
            pcCur.Left =pcCur.Top = 0;
            UpdScroll();
        }


        public void SetRotate(bool trans, int val)
        {
            pcCur.SetRotate(trans, val);
        }

        public void SetPageSize(Size sz)
        {
            pcCur.SetPageSize(sz);
        }
        #region 加载View
        public void LoadPage(int page)
        {
            pcCur.LoadPage(page);
            // Cleared before UpdLayout so that the bars are recomputed for the page instead of
            // hidden.
            IsWelcome = false;
            UpdLayout();

        }

        public void LoadWelcome()
        {
            IsWelcome = true;
            pcCur.LoadWelcome();
            UpdLayout();
        }

        public void LoadFile(string file)
        {

        }


        #endregion

        public EditCtl()
        {
            InitializeComponent();
        }

        private void EditCtl_Load(object sender, EventArgs e)
        {
            UpdLayout();
        }

        private void pnMap_SizeChanged(object sender, EventArgs e)
        {
            UpdLayout();
        }

        private void pcCur_SizeChanged(object sender, EventArgs e)
        {
            UpdLayout();
        }

        private void vsBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (!UserCtl)
                return;
            // Step n moves the page up n*ScrollDis pixels, and the last step is clamped so that
            // the page bottom meets the panel bottom. With the numbers above, step 3 gives -1200,
            // which is clamped to -900.
            int top =  0 - e.NewValue * ScrollDis;
            if (0-top > pcCur.Height - pnMap.Height)
                top = pnMap.Height - pcCur.Height;
            pcCur.Top = top;
        }

        private void hsBar_Scroll(object sender, ScrollEventArgs e)
        {
            if (!UserCtl)
                return;
            
            // Works like the vertical handler, using widths.
            int left = 0 - e.NewValue * ScrollDis;
            if (0 - left > pcCur.Width - pnMap.Width)
                left = pnMap.Width - pcCur.Width;
            pcCur.Left = left;
        }


        private void pcCur_MouseDown(object sender, MouseEventArgs e)
        {
            
        }

        private void pcCur_MouseMove(object sender, MouseEventArgs e)
        {
            
        }

        private void pcCur_MouseUp(object sender, MouseEventArgs e)
        {
           
        }
    }
}

using System.Windows.Forms;

namespace PdfEditer
{
    /// <summary>
    /// Shown while the pages of a file are straightened at open.
    /// </summary>
    public partial class frmRotating : Form
    {
        public frmRotating()
        {
            InitializeComponent();
            Text = MainForm.lan[21];
        }

        /// <summary>
        /// Shows the page being turned and repaints at once, since the turning runs on this
        /// window's thread.
        /// </summary>
        public void FixInfo(string page)
        {
            lbInfo.Text = MainForm.lan[19] + " " + page;
            Refresh();
        }
    }
}

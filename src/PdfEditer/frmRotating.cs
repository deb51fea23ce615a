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
        /// Shows the page being turned. The turning runs on this window's thread and holds its
        /// messages, and under Mono a newly shown window is mapped and painted only when they are
        /// handled, so the pending messages are let through after the text is set.
        /// </summary>
        public void FixInfo(string page)
        {
            lbInfo.Text = MainForm.lan[19] + " " + page;
            Refresh();
            Application.DoEvents();
        }
    }
}

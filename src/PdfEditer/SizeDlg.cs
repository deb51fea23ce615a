/*
 * A dialog that starts at the given size and hands back the entered width and height through
 * ResultSize.
 */
using System.Drawing;
using System.Windows.Forms;

namespace PdfEditer
{
    /// <summary>
    /// Asks for the page area's width and height in image pixels.
    /// </summary>
    public partial class SizeDlg : Form
    {
        public Size ResultSize
        {
            // Both boxes only allow 1 to 100000, so the int casts cannot overflow.
            get { return new Size((int)nudWidth.Value, (int)nudHeight.Value); }
        }

        public SizeDlg(Size current)
        {
            InitializeComponent();
            Text = MainForm.lan[3];
            lbWidth.Text = MainForm.lan[25];
            lbHeight.Text = MainForm.lan[26];
            btOK.Text = MainForm.lan[27];
            btCancel.Text = MainForm.lan[28];
            // A width or height outside 1 to 100000, such as zero, makes setting Value throw.
            nudWidth.Value = current.Width;
            nudHeight.Value = current.Height;
        }
    }
}

/*
 * A dialog for five metadata values: the constructor takes its labels from MainForm.lan and fills
 * the boxes from IOs, and OK copies the boxes back into IOs.
 */
using System;
using System.Windows.Forms;

namespace PdfEditer
{
    /// <summary>
    /// The metadata that iTexts.SaveFile writes into saved PDFs, kept in Settings.ini by IOs.
    /// </summary>
    public partial class SettingFrm : Form
    {
        public SettingFrm()
        {
            InitializeComponent();
            Text = MainForm.lan[14];
            lbTitle.Text = MainForm.lan[29];
            lbAuthor.Text = MainForm.lan[30];
            lbSubject.Text = MainForm.lan[31];
            lbKeywords.Text = MainForm.lan[32];
            lbCreator.Text = MainForm.lan[33];
            btOK.Text = MainForm.lan[27];
            btCancel.Text = MainForm.lan[28];

            // Each box starts from what IOs holds now; Cancel has no handler, so IOs keeps these
            // values.
            tbTitle.Text = IOs.CreateTitle;
            tbAuthor.Text = IOs.CreateAuthor;
            tbSubject.Text = IOs.CreateSubject;
            tbKeywords.Text = IOs.CreateKeywords;
            tbCreator.Text = IOs.CreateCreator;
        }

        /// <summary>
        /// Pressing Enter also runs this, since btOK is the AcceptButton; the text is copied as
        /// typed, and empty boxes store empty strings.
        /// </summary>
        private void btOK_Click(object sender, EventArgs e)
        {
            IOs.CreateTitle = tbTitle.Text;
            IOs.CreateAuthor = tbAuthor.Text;
            IOs.CreateSubject = tbSubject.Text;
            IOs.CreateKeywords = tbKeywords.Text;
            IOs.CreateCreator = tbCreator.Text;
        }
    }
}

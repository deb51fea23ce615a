/*
 * Extends the list view so that its owner can react to scrolling. The window procedure checks each
 * message for the horizontal and vertical scroll message numbers, raises HScroll or VScroll to
 * match, and then hands every message to the base list view.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;


namespace PdfEditer
{
    public class ListViewEx : ListView
    {
        /// <summary>
        /// These are the Win32 scroll message numbers, compared against Message.Msg in WndProc.
        /// </summary>
        private const int WM_HSCROLL = 276;
        private const int WM_VSCROLL = 277;
        public event EventHandler HScroll;
        public event EventHandler VScroll; 

        private System.ComponentModel.IContainer components;

        public ListViewEx()
        {
            InitializeComponent();
        }

        protected override void WndProc(ref Message m)
        {

            // The event is raised before base.WndProc handles the message, so handlers run while
            // the control still shows its old scroll position.
            if (m.Msg == WM_HSCROLL)
            {
                this.OnHScroll(this, new EventArgs());
            }
            else if (m.Msg == WM_VSCROLL)
            {
                this.OnVScroll(this, new EventArgs());
            }
            base.WndProc(ref m);
        }
        /// <summary>
        /// The sender argument is ignored, and the event always reports this control as its source.
        /// </summary>
        protected virtual void OnHScroll(object sender, EventArgs e)
        {
            if (HScroll != null)
                HScroll(this, e);
        }
        protected virtual void OnVScroll(object sender, EventArgs e)
        {
            if (VScroll != null)
                VScroll(this, e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}

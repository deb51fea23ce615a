/*
 * Shows the open document's pages in a list view and draws thumbnails on a background thread, only
 * for the items that are on screen. Slot 0 of the image list holds a placeholder, and slots 1 to
 * 99 form a ring: BuffUseAry records the page each slot shows, and BuffUseCur is the next slot to
 * reuse. LoadFile and UpdAllImage reset this cache and then call UpdImgs, which either starts the
 * worker or sets HaveWork so that a running worker scans again. Selection is kept in step with
 * Pool.CurPageIdx in both directions, and UsrCtl stops feedback loops while the control selects an
 * item itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;


namespace PdfEditer
{
    public class PageListCtl : UserControl
    {
        /// <summary>
        /// Static, so one thumbnail size is shared by every instance; it sizes both the rendered
        /// thumbnails and the image list.
        /// </summary>
        public static Size imgSize = new Size(80, 80);
        /// <summary>
        /// This count includes the reserved placeholder slot 0, so at most 99 thumbnails are cached
        /// at once.
        /// </summary>
        private readonly int ImgBuffSize = 100;
        private int[] BuffUseAry;
        private int BuffUseCur = 1;
        /// <summary>
        /// Set to false while UpdSlt selects an item, so that the selection handler does not write
        /// the same page back into Pool.
        /// </summary>
        private bool UsrCtl = true;
        private Thread TrdUpd;
        /// <summary>
        /// Set by UpdImgs while the worker is running; the worker stops its current pass and starts
        /// a new scan.
        /// </summary>
        private bool HaveWork;

        private IContainer components;
        private ImageList imgList;
        private ListViewEx lvList;
        private ColumnHeader columnHeader1;
        private Panel pnTitle;
        private Label lbTitle;
        private RadioButton rb2;
        private RadioButton rb1;

        /// <summary>
        /// Selects the item for Pool.CurPageIdx and scrolls it into view, or clears the selection
        /// when the index is negative. An index past the last item makes the indexer throw, and
        /// that exception is swallowed here.
        /// </summary>
        public void UpdSlt()
        {
            try
            {
                UsrCtl = false;
                if (Pool.CurPageIdx < 0) lvList.SelectedItems.Clear();
                else
                {
                    lvList.Items[Pool.CurPageIdx].EnsureVisible();
                    lvList.Items[Pool.CurPageIdx].Selected = true;
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                UsrCtl = true;
            }
        }

        /// <summary>
        /// Draws the full page render into the rectangle from Tools.GenRectangle on a new imgSize
        /// bitmap and then disposes the render. The caller owns the thumbnail that is returned.
        /// </summary>
        public Bitmap GetPageImage(int pageIdx)
        {
            Bitmap pageImg = PDFs.GetPageImg(pageIdx);
            Bitmap thumb = new Bitmap(imgSize.Width, imgSize.Height);
            Rectangle rect = Tools.GenRectangle(imgSize, pageImg.Size);
            Graphics graph = Graphics.FromImage(thumb);
            graph.DrawImage(pageImg, rect);
            graph.Save();
            graph.Dispose();
            pageImg.Dispose();
            return thumb;
        }

        public void updatelan()
        {
            rb1.Text = MainForm.lan[22];
            rb2.Text = MainForm.lan[23];
            lbTitle.Text = MainForm.lan[13];
        }
        public void LoadFile(string filename)
        {
           Pool.Info = MainForm.lan[18] + filename;
           Pool.PbValue = 0;

            lvList.Items.Clear();
            imgList.Images.Clear();
            imgList.ImageSize = imgSize;

            // A value of -1 marks a slot that holds no page yet.
            BuffUseAry = new int[ImgBuffSize];
            for (int j = 0; j < BuffUseAry.Length; j++)
            {
                BuffUseAry[j] = -1;
            }
            BuffUseCur = 1;

            // Slot 0 becomes the placeholder, scaled to imgSize, or a 1x1 blank bitmap when the
            // resource is missing.
            Bitmap placeholder = PdfEditer.Properties.Resources.Page;
            if (placeholder == null) imgList.Images.Add(new Bitmap(1, 1));
            else
            {
                imgList.Images.Add(new Bitmap(placeholder, imgSize));
                placeholder.Dispose();
            }

            // The list is hidden while the items are added, so it is not repainted once for every
            // item.
            lvList.Visible = false;
            for (int i = 0; i < Pool.CurPageCount; i++)
            {
                ListViewItem item = new ListViewItem(MainForm.lan[24] + (i + 1).ToString());
                item.ImageIndex = 0;
                lvList.Items.Add(item);

                // Progress is given as a percentage of items added; for example, item 50 of 200
                // gives 25.
                Pool.PbValue = i * 100 / Pool.CurPageCount;
            }
			lvList.Visible = true;

            // When UsrCtl is true, selecting item 0 raises SelectedIndexChanged, which sets
            // Pool.CurPageIdx to 0 and calls UpdImgs. The call below then either starts the worker
            // or sets HaveWork on it.
            if (lvList.Items.Count > 0) lvList.Items[0].Selected = true;
            UpdImgs();

          Pool.PbValue = 100;
          Pool.Info = "";
        }

        private void UpdImgsHandle()
        {
            // HaveWork is cleared first, so any request that arrives after this point causes
            // another pass.
            HaveWork = false;
            try
            {
                // The list is probed on a 10-pixel grid to find the items on screen; a 256x365
                // list gives 26x37 probes. Only distinct items that still show the placeholder are
                // collected.
                int lvItHeight = 10;
                List<ListViewItem> itemList = new List<ListViewItem>();
                // This runs on its own thread: the list and the image list are read and set on the
                // window's thread, and only the pages are drawn here.
                this.Invoke((MethodInvoker)delegate
                {
                    for (int x = 0; x < this.lvList.Width; x += lvItHeight)
                    {
                        if (HaveWork) break;

                        for (int y = 0; y < this.lvList.Height; y += lvItHeight)
                        {
                            ListViewItem item = this.lvList.GetItemAt(x, y);
                            if (item != null && !itemList.Contains(item) && item.ImageIndex == 0)
                                itemList.Add(item);
                        }
                    }
                });

                for (int i = 0; i < itemList.Count; i++)
                {
                    if (HaveWork) break;

                    // Pages are rendered on this worker thread, outside Invoke, so the window
                    // thread does not wait for the rendering.
                    Bitmap bitmap = GetPageImage(itemList[i].Index);

                    this.Invoke((MethodInvoker)delegate
                    {
                        // LoadFile may have filled the list anew while the page was drawn; an item
                        // it removed gets no slot, and the new items get the next pass.
                        if (itemList[i].ListView != this.lvList)
                        {
                            bitmap.Dispose();
                            return;
                        }

                        // When the slot already holds a page, that page's item goes back to the
                        // placeholder before its image is replaced. For example, after 99
                        // thumbnails the ring wraps and the 100th page takes over slot 1.
                        if (BuffUseAry[BuffUseCur] >= 0)
                        {
                            this.lvList.Items[BuffUseAry[BuffUseCur]].ImageIndex = 0;
                            this.imgList.Images[BuffUseCur] = bitmap;
                        }
                        else this.imgList.Images.Add(bitmap);
                        BuffUseAry[BuffUseCur] = itemList[i].Index;
                        itemList[i].ImageIndex = BuffUseCur;

                        BuffUseCur++;
                        // The ring wraps to 1 so that the placeholder in slot 0 is never
                        // overwritten.
                        if (BuffUseCur >= BuffUseAry.Length) BuffUseCur = 1;
                    });
                }

                // A request that arrived during this pass runs another full pass on the same
                // thread.
                if (HaveWork) UpdImgsHandle();
            }
            catch (Exception)
            {
            }
        }
        public void UpdImgs()
        {
            // The Details view shows no large images, so no thumbnails are rendered in that view.
            if (lvList.View == View.Details) return;

            // Only one worker runs at a time; while it is alive, a new request only sets HaveWork.
            if (TrdUpd == null || !TrdUpd.IsAlive)
            {
                TrdUpd = new Thread(UpdImgsHandle);
                TrdUpd.Start();
            }
            else HaveWork = true;
        }

        /// <summary>
        /// Drops every cached thumbnail and puts every item back to the placeholder, resizing the
        /// image list to the current imgSize, and then renders the visible pages again.
        /// </summary>
        public void UpdAllImage()
        {
            imgList.Images.Clear();
            imgList.ImageSize = imgSize;

            BuffUseAry = new int[ImgBuffSize];
            for (int j = 0; j < BuffUseAry.Length; j++)
            {
                BuffUseAry[j] = -1;
            }
            BuffUseCur = 1;

            Bitmap placeholder = PdfEditer.Properties.Resources.Page;
            if (placeholder == null) imgList.Images.Add(new Bitmap(1, 1));
            else
            {
                imgList.Images.Add(new Bitmap(placeholder, imgSize));
                placeholder.Dispose();
            }

            for (int i = 0; i < lvList.Items.Count; i++)
            {
                lvList.Items[i].ImageIndex = 0;
            }
            UpdImgs();
        }

        /// <summary>
        /// Renders the page again, synchronously on the calling thread, but only when it has a
        /// cached slot. Pages that show the placeholder are drawn later, when the worker reaches
        /// them.
        /// </summary>
        public void UpdPageImage(int num)
        {
            for (int i = 0; i < BuffUseAry.Length; i++)
            {
                if (BuffUseAry[i] == num && imgList.Images.Count > i)
                {
                    imgList.Images[i] = GetPageImage(num);
                    this.lvList.Invalidate();
                }
            }
        }
        public void UpdCurPageImage()
        {
            UpdPageImage(Pool.CurPageIdx);
        }

        /// <summary>
        /// Puts the caller's bitmap into whichever slot caches the page; a page without a slot is
        /// left unchanged.
        /// </summary>
        public void SetPageImage(int num, Bitmap map)
        {
            for (int i = 0; i < BuffUseAry.Length; i++)
            {
                if (BuffUseAry[i] == num && imgList.Images.Count > i)
                {
                    imgList.Images[i] = map;
                    this.lvList.Invalidate();
                }
            }
        }

        public PageListCtl()
        {
            InitializeComponent();
            // Mouse wheel scrolling is hooked separately, because ListViewEx raises its scroll
            // events only for the two scroll messages.
            lvList.MouseWheel += new MouseEventHandler(lvList_MouseWheel);
        }

        private void lvList_MouseWheel(object sender, MouseEventArgs e)
        {
            UpdImgs();
        }

        private void lvList_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selections made by UpdSlt are ignored here.
            if (!UsrCtl) return;

            if (lvList.SelectedItems.Count > 0) Pool.CurPageIdx = lvList.SelectedIndices[0];
            else Pool.CurPageIdx = -1;

            UpdImgs();
        }

        private void lvList_Click(object sender, EventArgs e)
        {
            // This also handles a click on the item that is already selected, which does not
            // change the selection.
            if (lvList.SelectedItems.Count > 0) Pool.CurPageIdx = lvList.SelectedIndices[0];
            UpdImgs();
        }

        private void lvList_Scrolled(object sender, EventArgs e)
        {
            UpdImgs();
        }

        private void lvList_SizeChanged(object sender, EventArgs e)
        {
            // The column is sized to the list width minus 30, with a minimum of 30; a width of 256
            // gives 226, and a width of 50 gives 30.
            int wid = lvList.Width - 30;
            if (wid < 30) wid = 30;
            lvList.Columns[0].Width = wid;

            UpdImgs();
        }

        private void rb1_CheckedChanged(object sender, EventArgs e)
        {
            // Only rb1 has a handler, and this event fires when either radio button is chosen,
            // because they share a panel.
            lvList.View = rb1.Checked ? View.LargeIcon : View.Details;
            if (lvList.View == View.Details)
            {
                // The Details view needs its column sized; UpdImgs, which is called inside
                // lvList_SizeChanged, returns at once in this view.
                lvList_SizeChanged(sender, e);
            }
            else UpdImgs();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) components.Dispose();
            base.Dispose(disposing);
        }


        /// <summary>
        /// Designer layout; the 200x200 image list size set here is replaced by imgSize in LoadFile
        /// and UpdAllImage.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imgList = new System.Windows.Forms.ImageList(this.components);
            this.pnTitle = new System.Windows.Forms.Panel();
            this.rb2 = new System.Windows.Forms.RadioButton();
            this.rb1 = new System.Windows.Forms.RadioButton();
            this.lbTitle = new System.Windows.Forms.Label();
            this.lvList = new PdfEditer.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.pnTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // imgList
            // 
            this.imgList.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.imgList.ImageSize = new System.Drawing.Size(200, 200);
            this.imgList.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // pnTitle
            // 
            this.pnTitle.BackColor = System.Drawing.Color.DimGray;
            this.pnTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnTitle.Controls.Add(this.rb2);
            this.pnTitle.Controls.Add(this.rb1);
            this.pnTitle.Controls.Add(this.lbTitle);
            this.pnTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnTitle.Location = new System.Drawing.Point(0, 0);
            this.pnTitle.Name = "pnTitle";
            this.pnTitle.Size = new System.Drawing.Size(256, 30);
            this.pnTitle.TabIndex = 3;
            // 
            // rb2
            // 
            this.rb2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rb2.AutoSize = true;
            this.rb2.ForeColor = System.Drawing.Color.White;
            this.rb2.Location = new System.Drawing.Point(204, 7);
            this.rb2.Name = "rb2";
            this.rb2.Size = new System.Drawing.Size(47, 16);
            this.rb2.TabIndex = 2;
            this.rb2.Text = "List";
            this.rb2.UseVisualStyleBackColor = true;
            // 
            // rb1
            // 
            this.rb1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.rb1.AutoSize = true;
            this.rb1.Checked = true;
            this.rb1.ForeColor = System.Drawing.Color.White;
            this.rb1.Location = new System.Drawing.Point(139, 7);
            this.rb1.Name = "rb1";
            this.rb1.Size = new System.Drawing.Size(59, 16);
            this.rb1.TabIndex = 1;
            this.rb1.TabStop = true;
            this.rb1.Text = "Thumbnails";
            this.rb1.UseVisualStyleBackColor = true;
            this.rb1.CheckedChanged += new System.EventHandler(this.rb1_CheckedChanged);
            // 
            // lbTitle
            // 
            this.lbTitle.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbTitle.AutoSize = true;
            this.lbTitle.BackColor = System.Drawing.Color.Transparent;
            this.lbTitle.Font = new System.Drawing.Font("Verdana", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbTitle.ForeColor = System.Drawing.Color.White;
            this.lbTitle.Location = new System.Drawing.Point(4, 7);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(37, 14);
            this.lbTitle.TabIndex = 0;
            this.lbTitle.Text = "Page";
            // 
            // lvList
            // 
            this.lvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1});
            this.lvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvList.FullRowSelect = true;
            this.lvList.GridLines = true;
            this.lvList.HideSelection = false;
            this.lvList.LargeImageList = this.imgList;
            this.lvList.Location = new System.Drawing.Point(0, 30);
            this.lvList.MultiSelect = false;
            this.lvList.Name = "lvList";
            this.lvList.Size = new System.Drawing.Size(256, 365);
            this.lvList.TabIndex = 0;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.HScroll += new System.EventHandler(this.lvList_Scrolled);
            this.lvList.SelectedIndexChanged += new System.EventHandler(this.lvList_SelectedIndexChanged);
            this.lvList.SizeChanged += new System.EventHandler(this.lvList_SizeChanged);
            this.lvList.VScroll += new System.EventHandler(this.lvList_Scrolled);
            this.lvList.Click += new System.EventHandler(this.lvList_Click);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Page Number";
            // 
            // PageListCtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lvList);
            this.Controls.Add(this.pnTitle);
            this.Name = "PageListCtl";
            this.Size = new System.Drawing.Size(256, 395);
            this.pnTitle.ResumeLayout(false);
            this.pnTitle.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}

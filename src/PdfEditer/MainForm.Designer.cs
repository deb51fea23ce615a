using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PdfEditer
{
	partial class MainForm
	{
		/// <summary>
		/// Designer variable used to keep track of non-visual components.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Disposes resources used by the form.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private System.Windows.Forms.MenuStrip msMain;
		private System.Windows.Forms.ToolStripMenuItem tsmmFile;
		private System.Windows.Forms.ToolStripMenuItem tsmiOpenFile;
		private System.Windows.Forms.ToolStripMenuItem tsmiSaveFile;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem tsmiExit;
		private System.Windows.Forms.ToolStripMenuItem tsmmEdit;
		private System.Windows.Forms.ToolStripMenuItem tsmiReset;
		private System.Windows.Forms.ToolStripMenuItem tsmiAround0;
		private System.Windows.Forms.ToolStripMenuItem tsmiAround90;
		private System.Windows.Forms.ToolStripMenuItem tsmiAround180;
		private System.Windows.Forms.ToolStripMenuItem tsmiAround270;
		private System.Windows.Forms.ToolStripMenuItem tsmmView;
		private System.Windows.Forms.ToolStripMenuItem tsmiViewTool;
		private System.Windows.Forms.ToolStripMenuItem tsmiViewPage;
		private System.Windows.Forms.ToolStrip tsMain;
		private System.Windows.Forms.ToolStripButton tsbtOpen;
		private System.Windows.Forms.ToolStripButton tsbtSave;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator;
		private System.Windows.Forms.ToolStripMenuItem tsmmTool;
		private System.Windows.Forms.ToolStripMenuItem tsmiSetting;
		private System.Windows.Forms.StatusStrip ssMain;
		public System.Windows.Forms.ToolStripStatusLabel tslbInfo;
		public System.Windows.Forms.ToolStripStatusLabel tslbPage;
		private System.Windows.Forms.Panel pnLeft;
		private System.Windows.Forms.SplitContainer scMain;
		private System.Windows.Forms.Panel pnEditer;
		public System.Windows.Forms.ToolStripStatusLabel tslbRotate;
		private System.Windows.Forms.ToolStripButton tsbtMove;
		private System.Windows.Forms.ToolStripButton tsbtRotate;
		private System.Windows.Forms.ToolStripDropDownButton tsbtReset;
		private System.Windows.Forms.ToolStripMenuItem tsmiMove;
		private System.Windows.Forms.ToolStripMenuItem tsmiRotate;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
		private System.Windows.Forms.Panel pnPages;
		private System.ComponentModel.BackgroundWorker bgWork;
		public ToolStripProgressBar tspbMain;
		public  ToolStripStatusLabel tslbPageSize;
		private ToolStripSeparator tssp1;
		private ToolStripButton tsbtPageAuto;
		private ToolStripButton tsbtPageSize;
		private ToolStripMenuItem tsmiPageAuto;
		private ToolStripMenuItem tsmiPageSize;
		private ToolStripSeparator toolStripSeparator3;
		private ToolStripMenuItem aboutToolStripMenuItem;
		private ToolStripMenuItem aboutItem;
		private ToolStripMenuItem languagesToolStripMenuItem;
		private ToolStripButton buttonHomepage;
		private ToolStripMenuItem homepageToolStripMenuItem;

		/// <summary>
		/// This method is required for Windows Forms designer support.
		/// Do not change the method contents inside the source code editor. The Forms designer might
		/// not be able to load this method if it was changed manually.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(MainForm));
			msMain = new MenuStrip();
			tsmmFile = new ToolStripMenuItem();
			tsmiOpenFile = new ToolStripMenuItem();
			tsmiSaveFile = new ToolStripMenuItem();
			toolStripSeparator1 = new ToolStripSeparator();
			tsmiExit = new ToolStripMenuItem();
			tsmmEdit = new ToolStripMenuItem();
			tsmiReset = new ToolStripMenuItem();
			tsmiAround0 = new ToolStripMenuItem();
			tsmiAround90 = new ToolStripMenuItem();
			tsmiAround180 = new ToolStripMenuItem();
			tsmiAround270 = new ToolStripMenuItem();
			tsmiPageSize = new ToolStripMenuItem();
			tsmiPageAuto = new ToolStripMenuItem();
			toolStripSeparator2 = new ToolStripSeparator();
			tsmiMove = new ToolStripMenuItem();
			tsmiRotate = new ToolStripMenuItem();
			tsmmView = new ToolStripMenuItem();
			tsmiViewTool = new ToolStripMenuItem();
			tsmiViewPage = new ToolStripMenuItem();
			tsmmTool = new ToolStripMenuItem();
			tsmiSetting = new ToolStripMenuItem();
			tsMain = new ToolStrip();
			tsbtOpen = new ToolStripButton();
			tsbtSave = new ToolStripButton();
			toolStripSeparator = new ToolStripSeparator();
			tsbtReset = new ToolStripDropDownButton();
			toolStripMenuItem3 = new ToolStripMenuItem();
			toolStripMenuItem4 = new ToolStripMenuItem();
			toolStripMenuItem5 = new ToolStripMenuItem();
			toolStripMenuItem6 = new ToolStripMenuItem();
			tsbtPageSize = new ToolStripButton();
			tsbtPageAuto = new ToolStripButton();
			tssp1 = new ToolStripSeparator();
			tsbtMove = new ToolStripButton();
			tsbtRotate = new ToolStripButton();
			ssMain = new StatusStrip();
			tslbInfo = new ToolStripStatusLabel();
			tspbMain = new ToolStripProgressBar();
			tslbRotate = new ToolStripStatusLabel();
			tslbPageSize = new ToolStripStatusLabel();
			tslbPage = new ToolStripStatusLabel();
			pnLeft = new Panel();
			scMain = new SplitContainer();
			pnPages = new Panel();
			pnEditer = new Panel();
			bgWork = new System.ComponentModel.BackgroundWorker();
			aboutToolStripMenuItem = new ToolStripMenuItem();
			aboutItem = new ToolStripMenuItem();
			languagesToolStripMenuItem = new ToolStripMenuItem();
			toolStripSeparator3 = new ToolStripSeparator();
			buttonHomepage = new ToolStripButton();
			homepageToolStripMenuItem = new ToolStripMenuItem();
			msMain.SuspendLayout();
			tsMain.SuspendLayout();
			ssMain.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(scMain)).BeginInit();
			scMain.Panel1.SuspendLayout();
			scMain.Panel2.SuspendLayout();
			scMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// msMain
			// 
			msMain.Items.AddRange(new ToolStripItem[] {
									tsmmFile,
									tsmmEdit,
									tsmmView,
									tsmmTool,
									languagesToolStripMenuItem,
									aboutToolStripMenuItem});
			msMain.Location = new Point(0, 0);
			msMain.Name = "msMain";
			msMain.Size = new Size(892, 25);
			msMain.TabIndex = 0;
			msMain.Text = "menuStrip1";
			// 
			// tsmmFile
			// 
			tsmmFile.DropDownItems.AddRange(new ToolStripItem[] {
									tsmiOpenFile,
									tsmiSaveFile,
									toolStripSeparator1,
									tsmiExit});
			tsmmFile.Name = "tsmmFile";
			tsmmFile.Size = new Size(39, 21);
			tsmmFile.Text = "File";
			// 
			// tsmiOpenFile
			// 
			tsmiOpenFile.Name = "tsmiOpenFile";
			tsmiOpenFile.Size = new Size(180, 22);
			tsmiOpenFile.Text = "Open";
			tsmiOpenFile.Click += tsbtOpen_Click;
			// 
			// tsmiSaveFile
			// 
			tsmiSaveFile.Name = "tsmiSaveFile";
			tsmiSaveFile.Size = new Size(180, 22);
			tsmiSaveFile.Text = "Save";
			tsmiSaveFile.Click += tsbtSave_Click;
			// 
			// toolStripSeparator1
			// 
			toolStripSeparator1.Name = "toolStripSeparator1";
			toolStripSeparator1.Size = new Size(177, 6);
			// 
			// tsmiExit
			// 
			tsmiExit.Name = "tsmiExit";
			tsmiExit.Size = new Size(180, 22);
			tsmiExit.Text = "Exit";
			tsmiExit.Click += tsmiExit_Click;
			// 
			// tsmmEdit
			// 
			tsmmEdit.DropDownItems.AddRange(new ToolStripItem[] {
									tsmiReset,
									tsmiPageSize,
									tsmiPageAuto,
									toolStripSeparator2,
									tsmiMove,
									tsmiRotate});
			tsmmEdit.Name = "tsmmEdit";
			tsmmEdit.Size = new Size(42, 21);
			tsmmEdit.Text = "Edit";
			// 
			// tsmiReset
			// 
			tsmiReset.DropDownItems.AddRange(new ToolStripItem[] {
									tsmiAround0,
									tsmiAround90,
									tsmiAround180,
									tsmiAround270});
			tsmiReset.Name = "tsmiReset";
			tsmiReset.Size = new Size(180, 22);
			tsmiReset.Text = "Reset Page";
			// 
			// tsmiAround0
			// 
			tsmiAround0.Name = "tsmiAround0";
			tsmiAround0.Size = new Size(180, 22);
			tsmiAround0.Text = "0°";
			tsmiAround0.Click += tsmiAround0_Click;
			// 
			// tsmiAround90
			// 
			tsmiAround90.Name = "tsmiAround90";
			tsmiAround90.Size = new Size(180, 22);
			tsmiAround90.Text = "90°";
			tsmiAround90.Click += tsmiAround90_Click;
			// 
			// tsmiAround180
			// 
			tsmiAround180.Name = "tsmiAround180";
			tsmiAround180.Size = new Size(180, 22);
			tsmiAround180.Text = "180°";
			tsmiAround180.Click += tsmiAround180_Click;
			// 
			// tsmiAround270
			// 
			tsmiAround270.Name = "tsmiAround270";
			tsmiAround270.Size = new Size(180, 22);
			tsmiAround270.Text = "270°";
			tsmiAround270.Click += tsmiAround270_Click;
			// 
			// tsmiPageSize
			// 
			tsmiPageSize.Name = "tsmiPageSize";
			tsmiPageSize.Size = new Size(180, 22);
			tsmiPageSize.Text = "Page Size";
			tsmiPageSize.Click += tsbtPageSize_Click;
			// 
			// tsmiPageAuto
			// 
			tsmiPageAuto.Name = "tsmiPageAuto";
			tsmiPageAuto.Size = new Size(180, 22);
			tsmiPageAuto.Text = "Page Auto Fit";
			tsmiPageAuto.Click += tsbtPageAuto_Click;
			// 
			// toolStripSeparator2
			// 
			toolStripSeparator2.Name = "toolStripSeparator2";
			toolStripSeparator2.Size = new Size(177, 6);
			// 
			// tsmiMove
			// 
			tsmiMove.Name = "tsmiMove";
			tsmiMove.Size = new Size(180, 22);
			tsmiMove.Text = "Move";
			tsmiMove.Click += tsmiMove_Click;
			// 
			// tsmiRotate
			// 
			tsmiRotate.Name = "tsmiRotate";
			tsmiRotate.Size = new Size(180, 22);
			tsmiRotate.Text = "Free Rotate";
			tsmiRotate.Click += tsmiRotate_Click;
			// 
			// tsmmView
			// 
			tsmmView.DropDownItems.AddRange(new ToolStripItem[] {
									tsmiViewTool,
									tsmiViewPage});
			tsmmView.Name = "tsmmView";
			tsmmView.Size = new Size(47, 21);
			tsmmView.Text = "View";
			// 
			// tsmiViewTool
			// 
			tsmiViewTool.Checked = true;
			tsmiViewTool.CheckState = CheckState.Checked;
			tsmiViewTool.Name = "tsmiViewTool";
			tsmiViewTool.Size = new Size(180, 22);
			tsmiViewTool.Text = "Tools";
			tsmiViewTool.Click += tsmiViewTool_Click;
			// 
			// tsmiViewPage
			// 
			tsmiViewPage.Checked = true;
			tsmiViewPage.CheckState = CheckState.Checked;
			tsmiViewPage.Name = "tsmiViewPage";
			tsmiViewPage.Size = new Size(180, 22);
			tsmiViewPage.Text = "Page List";
			tsmiViewPage.Click += tsmiViewPage_Click;
			// 
			// tsmmTool
			// 
			tsmmTool.DropDownItems.AddRange(new ToolStripItem[] {
									tsmiSetting});
			tsmmTool.Name = "tsmmTool";
			tsmmTool.Size = new Size(52, 21);
			tsmmTool.Text = "Tools";
			// 
			// tsmiSetting
			// 
			tsmiSetting.Name = "tsmiSetting";
			tsmiSetting.Size = new Size(180, 22);
			tsmiSetting.Text = "Settings";
			tsmiSetting.Click += tsmiSetting_Click;
			// 
			// tsMain
			// 
			tsMain.BackgroundImage = ((Image)(resources.GetObject("tsMain.BackgroundImage")));
			tsMain.Font = new Font("Verdana", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			tsMain.ImageScalingSize = new Size(32, 32);
			tsMain.Items.AddRange(new ToolStripItem[] {
									tsbtOpen,
									tsbtSave,
									toolStripSeparator,
									tsbtReset,
									tsbtPageSize,
									tsbtPageAuto,
									tssp1,
									tsbtMove,
									tsbtRotate,
									toolStripSeparator3,
									buttonHomepage});
			tsMain.Location = new Point(0, 25);
			tsMain.Name = "tsMain";
			tsMain.Size = new Size(892, 39);
			tsMain.TabIndex = 1;
			tsMain.Text = "toolStrip1";
			// 
			// tsbtOpen
			// 
			tsbtOpen.Image = ((Image)(resources.GetObject("tsbtOpen.Image")));
			tsbtOpen.ImageTransparentColor = Color.Magenta;
			tsbtOpen.Name = "tsbtOpen";
			tsbtOpen.Size = new Size(77, 36);
			tsbtOpen.Text = "Open";
			tsbtOpen.Click += tsbtOpen_Click;
			// 
			// tsbtSave
			// 
			tsbtSave.Image = ((Image)(resources.GetObject("tsbtSave.Image")));
			tsbtSave.ImageTransparentColor = Color.Magenta;
			tsbtSave.Name = "tsbtSave";
			tsbtSave.Size = new Size(74, 36);
			tsbtSave.Text = "Save";
			tsbtSave.Click += tsbtSave_Click;
			// 
			// toolStripSeparator
			// 
			toolStripSeparator.Name = "toolStripSeparator";
			toolStripSeparator.Size = new Size(6, 39);
			// 
			// tsbtReset
			// 
			tsbtReset.DropDownItems.AddRange(new ToolStripItem[] {
									toolStripMenuItem3,
									toolStripMenuItem4,
									toolStripMenuItem5,
									toolStripMenuItem6});
			tsbtReset.Image = ((Image)(resources.GetObject("tsbtReset.Image")));
			tsbtReset.ImageTransparentColor = Color.Magenta;
			tsbtReset.Name = "tsbtReset";
			tsbtReset.Size = new Size(124, 36);
			tsbtReset.Text = "Reset Page";
			// 
			// toolStripMenuItem3
			// 
			toolStripMenuItem3.Name = "toolStripMenuItem3";
			toolStripMenuItem3.Size = new Size(180, 22);
			toolStripMenuItem3.Text = "0°";
			toolStripMenuItem3.Click += tsmiAround0_Click;
			// 
			// toolStripMenuItem4
			// 
			toolStripMenuItem4.Name = "toolStripMenuItem4";
			toolStripMenuItem4.Size = new Size(180, 22);
			toolStripMenuItem4.Text = "90°";
			toolStripMenuItem4.Click += tsmiAround90_Click;
			// 
			// toolStripMenuItem5
			// 
			toolStripMenuItem5.Name = "toolStripMenuItem5";
			toolStripMenuItem5.Size = new Size(180, 22);
			toolStripMenuItem5.Text = "180°";
			toolStripMenuItem5.Click += tsmiAround180_Click;
			// 
			// toolStripMenuItem6
			// 
			toolStripMenuItem6.Name = "toolStripMenuItem6";
			toolStripMenuItem6.Size = new Size(180, 22);
			toolStripMenuItem6.Text = "270°";
			toolStripMenuItem6.Click += tsmiAround270_Click;
			// 
			// tsbtPageSize
			// 
			tsbtPageSize.Image = ((Image)(resources.GetObject("tsbtPageSize.Image")));
			tsbtPageSize.ImageTransparentColor = Color.Magenta;
			tsbtPageSize.Name = "tsbtPageSize";
			tsbtPageSize.Size = new Size(105, 36);
			tsbtPageSize.Text = "Page Size";
			tsbtPageSize.Click += tsbtPageSize_Click;
			// 
			// tsbtPageAuto
			// 
			tsbtPageAuto.Image = ((Image)(resources.GetObject("tsbtPageAuto.Image")));
			tsbtPageAuto.ImageTransparentColor = Color.Magenta;
			tsbtPageAuto.Name = "tsbtPageAuto";
			tsbtPageAuto.Size = new Size(91, 36);
			tsbtPageAuto.Text = "Auto Fit";
			tsbtPageAuto.Click += tsbtPageAuto_Click;
			// 
			// tssp1
			// 
			tssp1.Name = "tssp1";
			tssp1.Size = new Size(6, 39);
			// 
			// tsbtMove
			// 
			tsbtMove.Image = ((Image)(resources.GetObject("tsbtMove.Image")));
			tsbtMove.ImageTransparentColor = Color.Magenta;
			tsbtMove.Name = "tsbtMove";
			tsbtMove.Size = new Size(76, 36);
			tsbtMove.Text = "Move";
			tsbtMove.Click += tsmiMove_Click;
			// 
			// tsbtRotate
			// 
			tsbtRotate.Image = ((Image)(resources.GetObject("tsbtRotate.Image")));
			tsbtRotate.ImageTransparentColor = Color.Magenta;
			tsbtRotate.Name = "tsbtRotate";
			tsbtRotate.Size = new Size(117, 36);
			tsbtRotate.Text = "Free Rotate";
			tsbtRotate.Click += tsmiRotate_Click;
			// 
			// ssMain
			// 
			ssMain.Items.AddRange(new ToolStripItem[] {
									tslbInfo,
									tspbMain,
									tslbRotate,
									tslbPageSize,
									tslbPage});
			ssMain.Location = new Point(0, 363);
			ssMain.Name = "ssMain";
			ssMain.Size = new Size(892, 35);
			ssMain.TabIndex = 2;
			ssMain.Text = "statusStrip1";
			// 
			// tslbInfo
			// 
			tslbInfo.Name = "tslbInfo";
			tslbInfo.Size = new Size(475, 30);
			tslbInfo.Spring = true;
			tslbInfo.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// tspbMain
			// 
			tspbMain.Name = "tspbMain";
			tspbMain.Size = new Size(100, 29);
			// 
			// tslbRotate
			// 
			tslbRotate.AutoSize = false;
			tslbRotate.BorderSides = ToolStripStatusLabelBorderSides.Left;
			tslbRotate.Name = "tslbRotate";
			tslbRotate.Size = new Size(100, 30);
			// 
			// tslbPageSize
			// 
			tslbPageSize.AutoSize = false;
			tslbPageSize.BorderSides = ToolStripStatusLabelBorderSides.Left;
			tslbPageSize.Name = "tslbPageSize";
			tslbPageSize.Size = new Size(100, 30);
			// 
			// tslbPage
			// 
			tslbPage.AutoSize = false;
			tslbPage.BorderSides = ToolStripStatusLabelBorderSides.Left;
			tslbPage.Name = "tslbPage";
			tslbPage.Size = new Size(100, 30);
			// 
			// pnLeft
			// 
			pnLeft.BackColor = Color.DimGray;
			pnLeft.BorderStyle = BorderStyle.FixedSingle;
			pnLeft.Dock = DockStyle.Left;
			pnLeft.Location = new Point(0, 64);
			pnLeft.Name = "pnLeft";
			pnLeft.Size = new Size(5, 299);
			pnLeft.TabIndex = 3;
			// 
			// scMain
			// 
			scMain.BackColor = Color.DimGray;
			scMain.Dock = DockStyle.Fill;
			scMain.FixedPanel = FixedPanel.Panel1;
			scMain.Location = new Point(5, 64);
			scMain.Name = "scMain";
			// 
			// scMain.Panel1
			// 
			scMain.Panel1.Controls.Add(pnPages);
			// 
			// scMain.Panel2
			// 
			scMain.Panel2.Controls.Add(pnEditer);
			scMain.Size = new Size(887, 299);
			scMain.SplitterDistance = 275;
			scMain.TabIndex = 4;
			// 
			// pnPages
			// 
			pnPages.Dock = DockStyle.Fill;
			pnPages.Location = new Point(0, 0);
			pnPages.Name = "pnPages";
			pnPages.Size = new Size(275, 299);
			pnPages.TabIndex = 1;
			// 
			// pnEditer
			// 
			pnEditer.BorderStyle = BorderStyle.Fixed3D;
			pnEditer.Dock = DockStyle.Fill;
			pnEditer.Location = new Point(0, 0);
			pnEditer.Name = "pnEditer";
			pnEditer.Size = new Size(608, 299);
			pnEditer.TabIndex = 1;
			// 
			// bgWork
			// 
			bgWork.DoWork += bgWork_DoWork;
			bgWork.RunWorkerCompleted += bgWork_RunWorkerCompleted;
			// 
			// aboutToolStripMenuItem
			// 
			aboutToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
									homepageToolStripMenuItem,
									aboutItem});
			aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
			aboutToolStripMenuItem.Size = new Size(55, 21);
			aboutToolStripMenuItem.Text = "About";
			// 
			// aboutItem
			// 
			aboutItem.Name = "aboutItem";
			aboutItem.Size = new Size(180, 22);
			aboutItem.Text = "About";
			aboutItem.Click += aboutItem_Click;
			// 
			// languagesToolStripMenuItem
			// 
			languagesToolStripMenuItem.Name = "languagesToolStripMenuItem";
			languagesToolStripMenuItem.Size = new Size(83, 21);
			languagesToolStripMenuItem.Text = "Languages";
			// 
			// toolStripSeparator3
			// 
			toolStripSeparator3.Name = "toolStripSeparator3";
			toolStripSeparator3.Size = new Size(6, 39);
			// 
			// buttonHomepage
			// 
			buttonHomepage.Image = ((Image)(resources.GetObject("buttonHomepage.Image")));
			buttonHomepage.ImageTransparentColor = Color.Magenta;
			buttonHomepage.Name = "buttonHomepage";
			buttonHomepage.Size = new Size(111, 36);
			buttonHomepage.Text = "Homepage";
			buttonHomepage.Click += buttonHomepage_Click;
			// 
			// homepageToolStripMenuItem
			// 
			homepageToolStripMenuItem.Name = "homepageToolStripMenuItem";
			homepageToolStripMenuItem.Size = new Size(180, 22);
			homepageToolStripMenuItem.Text = "Homepage";
			homepageToolStripMenuItem.Click += homepageToolStripMenuItem_Click;
			// 
			// MainForm
			// 
			this.AutoScaleDimensions = new SizeF(6F, 12F);
			this.AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(892, 398);
			this.Controls.Add(scMain);
			this.Controls.Add(pnLeft);
			this.Controls.Add(ssMain);
			this.Controls.Add(tsMain);
			this.Controls.Add(msMain);
			this.DoubleBuffered = true;
			Icon = ((Icon)(resources.GetObject("$this.Icon")));
			MainMenuStrip = msMain;
			this.Name = "MainForm";
			this.Text = "PDF 360 Rotator";
			WindowState = FormWindowState.Maximized;
			FormClosing += MainForm_FormClosing;
			Load += MainForm_Load;
			msMain.ResumeLayout(false);
			msMain.PerformLayout();
			tsMain.ResumeLayout(false);
			tsMain.PerformLayout();
			ssMain.ResumeLayout(false);
			ssMain.PerformLayout();
			scMain.Panel1.ResumeLayout(false);
			scMain.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(scMain)).EndInit();
			scMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}

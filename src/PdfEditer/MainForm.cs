/*
 * Runs the main window. It shares state through Pool, registering itself and its editor and
 * page-list controls there. Opening and saving go through one BackgroundWorker, and the branch it
 * takes is picked by bgWorkFlag, which must be set before each RunWorkerAsync call. A PDF that
 * won't open directly is copied into globalTemp and opened from there. When the worker finishes,
 * pages reporting 90° or 270° rotation are turned back and the document is re-saved to a temp
 * file. Interface text comes from one-string-per-line language ini files loaded into lan.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
namespace PdfEditer
{
	/// <summary>
	/// Description of MainForm.
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>
		/// File name of the time-stamped copy inside globalTemp, used when a chosen or saved PDF
		/// can't be opened in place.
		/// </summary>
		private static string nowTmpFile;
		private static string nowPWDFile;
		/// <summary>
		/// Entry i holds line i of the active language file; this form reads indices 0 to 20.
		/// MainForm_Load allocates 35 slots before anything is read.
		/// </summary>
		public static string[] lan;
		/// <summary>
		/// Scratch folder for temp copies and save results. It is emptied and recreated on load and
		/// deleted on close.
		/// </summary>
		public static string globalTemp = Path.GetTempPath() + "TempRotate\\";
		/// <summary>
		/// Selects the worker branch: 0 only disables and re-enables the UI (used at load), 1 opens
		/// a file, 2 saves one. Handlers change it only when the worker is idle.
		/// </summary>
		private int bgWorkFlag;

		/// <summary>
		/// Clears both mode checks, then checks the button and menu item matching Pool.CtlType. Any
		/// other mode leaves both unchecked.
		/// </summary>
		public void UpdCtlType()
		{
			tsbtMove.Checked = tsbtRotate.Checked = false;
			tsmiMove.Checked = tsmiRotate.Checked = false;
			switch(Pool.CtlType)
			{
				case UserCtlType.Move:
					tsbtMove.Checked = true;
					tsmiMove.Checked = true;
					break;
				case UserCtlType.Rotate:
					tsbtRotate.Checked = true;
					tsmiRotate.Checked = true;
					break;
			}
			tsmiPageAuto.Checked = tsbtPageAuto.Checked = Pool.PageAuto;
		}

		/// <summary>
		/// Editing and saving commands, and two toolbar separators, are enabled or shown only while
		/// Pool.CurFile is non-null.
		/// </summary>
		public void UpdCtl()
		{
			tsbtMove.Enabled = tsbtRotate.Enabled = Pool.CurFile != null;
			tssp1.Visible = toolStripSeparator3.Visible = tsbtPageAuto.Enabled = tsbtPageSize.Enabled = tsbtReset.Enabled = Pool.CurFile != null;
			tsmmEdit.Enabled = Pool.CurFile != null;
			tsbtSave.Enabled = Pool.CurFile != null;
			tsmiSaveFile.Enabled = Pool.CurFile != null;
		}

		/// <summary>
		/// Assigns the form and both docked controls into Pool before calling Pool.Init, then shows
		/// the welcome view.
		/// </summary>
		public void Init()
		{
			Pool.MainFrm = this;
			Pool.EditerCtl = new EditCtl();
			Pool.EditerCtl.Dock = DockStyle.Fill;
			pnEditer.Controls.Add(Pool.EditerCtl);

			Pool.PageLsCtl = new PageListCtl();
			Pool.PageLsCtl.Dock = DockStyle.Fill;
			pnPages.Controls.Clear();
			pnPages.Controls.Add(Pool.PageLsCtl);

			Pool.Init();
			Pool.EditerCtl.LoadWelcome();
		}

		private void bgWork_DoWork(object sender, DoWorkEventArgs e)
		{
			// This runs on the worker's thread, so the window's controls are set on their own thread.
			Invoke((MethodInvoker)delegate { tsMain.Enabled = scMain.Enabled = false; });
			switch(bgWorkFlag)
			{
				// The path arrives as e.Argument; the progress bar is reset and shown through
				// Invoke before it is handed to Pool.CurFile.
				case 1: //打开PDF
					Invoke((MethodInvoker)delegate
					{
						tspbMain.Value = 0;
						tspbMain.Visible = true;
					});
					Pool.CurFile = e.Argument.ToString();
					Pool.Info = "";
					break;
			    case 2: //保存PDF
					string nowFile = e.Argument.ToString();
					string oriFile = Pool.CurFile;
					int nowIdx = Pool.CurPageIdx;
					// Saving over the file that is currently open: the result is written to a temp
					// file first, since the original is the source. CurFile is cleared before the
					// original is deleted and the temp file is moved into its place.
					if(oriFile.Equals(nowFile))
					{
						string tmpRlt = globalTemp + "lic_rlt_temp.tmp";
						Pool.SavePDF(tmpRlt);
						Pool.CurFile = null;
						File.Delete(oriFile);
						File.Move(tmpRlt,nowFile);
					}
					else
					    Pool.SavePDF(nowFile);
					// Probes the saved file. A positive handle means it opened, so it becomes
					// current and the page index is restored. Otherwise a time-stamped copy in
					// globalTemp becomes current instead.
					int h = PDFtoXPD.OpenPDF(nowFile,null);
					if(h>0)
					{
						PDFtoXPD.ClosePDF(h);
						Pool.CurFile = nowFile;
						Pool.CurPageIdx = nowIdx;
					}
					else
					{
						Pool.Info = lan[18];
						// Parts are joined without zero padding, e.g. 9:05:07 contributes "957".
						nowTmpFile = "tmpPDF" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString()
						             + DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + ".tmp";
						File.Copy(nowFile,(globalTemp + nowTmpFile),true);
						Pool.CurFile = globalTemp + nowTmpFile;
						Pool.CurPageIdx = nowIdx;
					}
					break;
			}
		}

		/// <summary>
		/// Runs on the UI thread. Rotation is checked only when page 0 reports 90 or 270. Each page
		/// at 90 gets 270 applied and each page at 270 gets 90. If any page changed, a flag-2 save
		/// to rotated.tmp runs, and this handler runs again when it completes.
		/// </summary>
		private void bgWork_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			tsMain.Enabled = scMain.Enabled = true;
			tspbMain.Visible = false;
			//for PDF with "Rotate" feature
			bool stillRotate = false;
			if(Pool.CurFile != null)
			{
				if(iTexts.CheckRotate(Pool.CurFile,0)==90 || iTexts.CheckRotate(Pool.CurFile,0)==270)
				{
					frmRotating fm = new frmRotating();  //showing Changing-states form
					fm.Show();
					for(int i=0;i<PDFs.GetPageCount();i++)
					{
						fm.FixInfo(i.ToString());
						if(iTexts.CheckRotate(Pool.CurFile,i)==90)
						{
							Pool.MainFrm.RotateSave(i,270);
							stillRotate = true;
						}
						else if(iTexts.CheckRotate(Pool.CurFile,i)==270)
						{
							Pool.MainFrm.RotateSave(i,90);
							stillRotate = true;
						}
					}
					if(stillRotate)  //check if should resave the PDF
					{
						if(bgWork.IsBusy) return;
						bgWorkFlag = 2;
						bgWork.RunWorkerAsync(globalTemp + "rotated.tmp");
					}
					fm.Dispose();
				}
			}
		}

		/// <summary>
		/// Loads the page into the editor and applies the angle; the status text shows lan[19] with
		/// the zero-based page index.
		/// </summary>
		public void RotateSave(int iPage, int iRotate)
		{
			Pool.EditerCtl.LoadPage(iPage);
			Pool.EditerCtl.SetRotate(false, iRotate);
			Pool.Info = lan[19] + " " + iPage.ToString();
		}

		public MainForm()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		/// <summary>
		/// English is loaded first as the default. Then the temp folder is reset, and delete errors
		/// are ignored so a leftover folder doesn't block startup. A flag-0 worker run follows. A
		/// saved language choice, if any, is applied last and overrides the default.
		/// </summary>
		void MainForm_Load(object sender, EventArgs e)
		{
			lan = new string[35];
			updateLan("English");
			Init();
			try
			{
				if(Directory.Exists(globalTemp))
					Directory.Delete(globalTemp, true);
			}
			catch
			{}
			Directory.CreateDirectory(globalTemp);
			bgWorkFlag = 0;
			bgWork.RunWorkerAsync();
			PopulateLanguageMenuItems();

			// The saved choice is the first line of this AppData file, which saveLan writes.
			if(File.Exists(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\pdf360rotatorlan.ini"))
			{
				StreamReader objreader = File.OpenText(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\pdf360rotatorlan.ini");
				string l = objreader.ReadLine();
				objreader.Close();
				updateLan(l);
			}
			Pool.Info = lan[17];
		}

		/// <summary>
		/// Each cleanup step has its own try so one failure doesn't skip the rest. The current file
		/// is cleared and PDFs closed before the temp folders are deleted.
		/// </summary>
		void MainForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			try
			{
				Pool.CurFile = null;
				PDFs.CloseFile();
			}
			catch{}
			try
			{
				if (Directory.Exists(IOs.TempPath))
					Directory.Delete(IOs.TempPath, true);
				try
				{
					if(Directory.Exists(globalTemp))
						Directory.Delete(globalTemp, true);
				}
				catch{}
			}
			catch{}
			try
			{
				Dispose();
			}
			catch
			{}
		}

		/// <summary>
		/// Ignored while the worker runs. A positive OpenPDF handle means the file is readable; the
		/// handle is closed at once and the worker reopens the file by path. Otherwise a temp copy
		/// is tried, and lan[20] is shown if that also fails.
		/// </summary>
		void tsbtOpen_Click(object sender, EventArgs e)
		{
			if(bgWork.IsBusy) return;
			var fileDlg = new OpenFileDialog();
			fileDlg.Filter = "PDF(*.pdf;*.PDF)|*.pdf;*.PDF";
			if(fileDlg.ShowDialog() == DialogResult.OK)
			{
				int h = PDFtoXPD.OpenPDF(fileDlg.FileName,null);
				nowTmpFile = "tmpPDF" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString()
					+ DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + ".tmp";
				nowPWDFile = "tmpPWDPDF" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString()
					+ DateTime.Now.Hour.ToString() + DateTime.Now.Minute.ToString() + DateTime.Now.Second.ToString() + ".tmp";
				if(h>0)
				{
					PDFtoXPD.ClosePDF(h);
					bgWorkFlag = 1;
					bgWork.RunWorkerAsync(fileDlg.FileName);
				}
				else
				{
					Pool.Info = lan[18];
					// A file that can't be read can't be copied either; the open below then fails
					// and shows the message.
					try
					{
						File.Copy(fileDlg.FileName,(globalTemp + nowTmpFile),true);
					}
					catch
					{}
					h = PDFtoXPD.OpenPDF((globalTemp + nowTmpFile),null);
					if(h>0)
					{
						PDFtoXPD.ClosePDF(h);
						bgWorkFlag = 1;
						bgWork.RunWorkerAsync(globalTemp + nowTmpFile);
					}
					else
					    MessageBox.Show(lan[20],"PDF");
				}
			}
			fileDlg.Dispose();
		}

		/// <summary>
		/// Starts a flag-2 save with the chosen path; the dialog suggests a default file name.
		/// </summary>
		void tsbtSave_Click(object sender, EventArgs e)
		{
			if(bgWork.IsBusy) return;
			var fileDlg = new SaveFileDialog();
			fileDlg.Filter = "PDF(*.pdf;*.PDF)|*.pdf;*.PDF";
			fileDlg.FileName = @"Rotated_PDF.pdf";
			if(fileDlg.ShowDialog() == DialogResult.OK)
			{
				bgWorkFlag = 2;
				bgWork.RunWorkerAsync(fileDlg.FileName);
			}
		}

		void tsmiExit_Click(object sender, EventArgs e)
		{
			Application.Exit();
		}

		/// <summary>
		/// These four handlers serve both the Edit menu and the toolbar drop-down. Each passes a
		/// fixed angle to SetRotate, with true as the first argument only for 90 and 270.
		/// </summary>
		void tsmiAround0_Click(object sender, EventArgs e)
		{
			if(Pool.EditerCtl != null)
			    Pool.EditerCtl.SetRotate(false, 0);
		}
		
		void tsmiAround90_Click(object sender, EventArgs e)
		{
			if(Pool.EditerCtl != null)
			    Pool.EditerCtl.SetRotate(true, 90);
		}
		
		void tsmiAround180_Click(object sender, EventArgs e)
		{
			if(Pool.EditerCtl != null)
			    Pool.EditerCtl.SetRotate(false, 180);
		}
		
		void tsmiAround270_Click(object sender, EventArgs e)
		{
			if(Pool.EditerCtl != null)
			    Pool.EditerCtl.SetRotate(true, 270);
		}

		void tsmiMove_Click(object sender, EventArgs e)
		{
			Pool.CtlType = UserCtlType.Move;
		}
		
		void tsmiRotate_Click(object sender, EventArgs e)
		{
			Pool.CtlType = UserCtlType.Rotate;
		}

		void tsbtPageAuto_Click(object sender, EventArgs e)
		{
			Pool.PageAuto = !Pool.PageAuto;
		}

		void tsbtPageSize_Click(object sender, EventArgs e)
		{
			if(Pool.EditerCtl == null)	return;
			// The dialog is seeded with the current page size, truncated to whole units.
			var setDlg = new SizeDlg(new Size((int)Pool.CurPageSize.Width, (int)Pool.CurPageSize.Height));
			if(setDlg.ShowDialog() == DialogResult.OK)
			{
				Pool.EditerCtl.SetPageSize(setDlg.ResultSize);
			}
		}

		void tsmiViewTool_Click(object sender, EventArgs e)
		{
			tsMain.Visible = !tsMain.Visible;
			tsmiViewTool.Checked = tsMain.Visible;
		}
		
		void tsmiViewPage_Click(object sender, EventArgs e)
		{
			tsmiViewPage.Checked = !tsmiViewPage.Checked;
			// Unchecking collapses the page-list side of the splitter; checking restores it.
			if(!tsmiViewPage.Checked)
				scMain.Panel1Collapsed = true;
			else
				scMain.Panel1Collapsed = false;
		}

		void tsmiSetting_Click(object sender, EventArgs e)
		{
			SettingFrm stg = new SettingFrm();
			stg.ShowDialog();
		}


		void aboutItem_Click(object sender, EventArgs e)
		{
			MessageBox.Show(this,"PDF 360 Rotator @ Copyrights reserved.\nEllaNix.com");
		}



		//动态生成语言切换子菜单

		private void PopulateLanguageMenuItems()
		{
			// Builds one menu item per *.ini file in the Languages folder beside the executable.
			// Its text is the file name without extension, which updateLan turns back into a path.
			// If the folder is missing, a message is shown and no items are added.
			string languagesFolder = Path.Combine(Application.StartupPath, "Languages");
			if(!Directory.Exists(languagesFolder))
			{
				MessageBox.Show("Languages Folder Doesn't Exist！");
				return;
			}
			//每一种语言的ini文件名作为语言键名 languages1  languages 2

			string[] languageFiles = Directory.GetFiles(languagesFolder, "*.ini", SearchOption.TopDirectoryOnly);
			foreach(string languageFile in languageFiles)
			{
				var languageMenu = new ToolStripMenuItem(Path.GetFileNameWithoutExtension(languageFile));  //dynamic

				// Clearing all checks first leaves exactly the clicked language checked; the
				// choice is applied and then persisted.
				languageMenu.Click += (object s, EventArgs e) =>
				{
					var item = s as ToolStripMenuItem;
					allUnchecked();//sut all item's check to false
					item.Checked = true;
					updateLan(item.Text); //10月20日 增加切换语言的时候就保存新的语言设定
					saveLan(item.Text);
				};
				//加入到languages_item中

				languagesToolStripMenuItem.DropDownItems.Add(languageMenu);
			}
		}
		/// <summary>
		/// Non-menu items in the drop-down, if any, are skipped.
		/// </summary>
		public void allUnchecked()
		{
			foreach(object o in languagesToolStripMenuItem.DropDownItems)
			{
				var item = o as ToolStripItem ;
				if(item != null)
				{
					var itemToMenu = item as ToolStripMenuItem;
					if(itemToMenu != null)
					{
						//属于主菜单
						itemToMenu.Checked = false;
					}
				}
			}
		}

		/// <summary>
		/// Hands the address to the shell to open; any failure is ignored.
		/// </summary>
		void homepageToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			string homepageUrl = @"https://www.ellanix.com/pdf360rotator.html";
			try
			{
				System.Diagnostics.Process.Start(homepageUrl);
			}
			catch
			{}
		}

		//old version to update new language without close MainForm
		public void updateLan(string l)
		{
			// Reads the file line by line into lan, then copies strings onto the controls. Several
			// controls share one index, such as lan[0] for both Open entries. Any exception, such
			// as a missing file, stops the remaining updates silently, and strings already read
			// stay in lan.
			try
			{
				using StreamReader objreader = File.OpenText(Application.StartupPath + @"\Languages\" + l + ".ini");
				string lsTemp = objreader.ReadLine();
				int i =0;
				while(lsTemp != null)
				{
					lan[i] = lsTemp;
					lsTemp = objreader.ReadLine();
					++i;
				}
				objreader.Close();

				tsbtOpen.Text = lan[0];
				tsbtSave.Text = lan[1];
				tsbtReset.Text = lan[2];
				tsbtPageSize.Text = lan[3];
				tsbtPageAuto.Text = lan[4];
				tsbtMove.Text = lan[5];
				tsbtRotate.Text = lan[6];
				buttonHomepage.Text = lan[7];

				tsmmFile.Text = lan[8];
				tsmiOpenFile.Text = lan[0];
				tsmiSaveFile.Text = lan[1];
				tsmiExit.Text = lan[9];

				tsmmEdit.Text = lan[10];
				tsmiReset.Text = lan[2];
				tsmiPageSize.Text = lan[3];
				tsmiPageAuto.Text = lan[4];
				tsmiMove.Text = lan[5];
				tsmiRotate.Text = lan[6];

				tsmmView.Text = lan[11];
				tsmiViewTool.Text = lan[12];
				tsmiViewPage.Text = lan[13];

				tsmmTool.Text = lan[12];
				tsmiSetting.Text = lan[14];

				languagesToolStripMenuItem.Text = lan[15];
				aboutToolStripMenuItem.Text = lan[16];
				aboutItem.Text = lan[16];
				homepageToolStripMenuItem.Text = lan[7];

				Pool.PageLsCtl.updatelan();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Overwrites the AppData ini with a single line holding the language name; errors are
		/// ignored.
		/// </summary>
		public void saveLan(string l)
		{
			try
			{
				StreamWriter objwriter = new StreamWriter(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\pdf360rotatorlan.ini");
				objwriter.WriteLine(l);
				objwriter.Close();
			}
			catch
			{}
		}
		
		/// <summary>
		/// Forwards to the Homepage menu handler so both entries behave the same.
		/// </summary>
		void buttonHomepage_Click(object sender, System.EventArgs e)
		{
			homepageToolStripMenuItem_Click(this,null);
		}
	}
}

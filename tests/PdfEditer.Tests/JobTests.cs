/*
 * Drives the running program through its main window the way a user would. Each test starts the
 * form with App.Start inside Ui.Run and queues the answer for a modal dialog with App.Answer
 * before the click that opens it. It clicks menu items and buttons by name, then checks the
 * window, the shared Pool state and the PDF written to disk. Test PDFs come from Pdf.Make, whose
 * pages carry a blue mark near the bottom-left corner, so a page image shows which way the page
 * was turned. Pages are given in points and shown at two pixels a point, so a 612 x 792 page
 * appears as 1224 x 1584.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using iTextSharp.text.pdf;
using Xunit;

namespace PdfEditer.Tests
{
    /// <summary>
    /// The jobs of the program, each run from the main window as its users run it.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Page size in points, width then height; it is shown as a 1224 x 1584 pixel image.
        /// </summary>
        private static readonly int[] Letter = { 612, 792 };
        /// <summary>
        /// Read once for the class; the tests compare control texts with entries of this file by
        /// index, so they depend on its line order.
        /// </summary>
        private static readonly string[] English = File.ReadAllLines(Path.Combine(Application.StartupPath, "Languages", "English.ini"));

        /// <summary>
        /// The list inside the page-list control, whose items, selection and view are what the user
        /// works with.
        /// </summary>
        private static ListView PageList()
        {
            return App.Get<ListView>(Pool.PageLsCtl, "lvList");
        }

        private static void Select(int page)
        {
            // Setting Selected raises the list's selection events, and DoEvents lets the window
            // handle them, so the shown page and the status bar are updated before the caller
            // asserts.
            PageList().Items[page].Selected = true;
            Application.DoEvents();
        }

        private static Size SizeOf(PdfReader reader, int page)
        {
            iTextSharp.text.Rectangle rt = reader.GetPageSize(page);
            // iTextSharp gives page sizes as floats; rounding to whole points lets them be
            // compared with a Size.
            return new Size((int)Math.Round(rt.Width), (int)Math.Round(rt.Height));
        }

        private static string SaveThroughMenu(MainForm form, string name)
        {
            string file = Path.Combine(Pdf.Dir, name);
            // Removed first, so a file left over from an earlier run cannot make the checks pass.
            File.Delete(file);
            // The save dialog is modal and the click below does not return until it closes, so its
            // answer has to be queued before the click.
            App.Answer(dlg => App.ChooseFile(dlg, file));
            App.Click(form, "tsmiSaveFile");
            // Lets the window finish the save before the caller reads the file.
            App.Idle(form);
            return file;
        }

        [Fact]
        public void StartShowsTheTextsOfTheLanguageFileAndTheWelcomePage()
        {
            Ui.Run(() =>
            {
                MainForm form = App.Start();
                Assert.Equal(English[0], App.Get<ToolStripButton>(form, "tsbtOpen").Text);
                Assert.Equal(English[10], App.Get<ToolStripMenuItem>(form, "tsmmEdit").Text);
                Assert.Equal(English[17], form.tslbInfo.Text);
                var languages = App.Get<ToolStripMenuItem>(form, "languagesToolStripMenuItem");
                Assert.Contains("English", languages.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                // The welcome page is drawn into the editor before any file is open, and with
                // nothing to save, Save starts disabled.
                Assert.NotNull(App.Get<PictureBox>(App.Editor(), "pbMap").Image);
                Assert.False(App.Get<ToolStripButton>(form, "tsbtSave").Enabled);
                form.Close();
            });
        }

        [Fact]
        public void OpenFillsThePageListAndShowsPageOne()
        {
            string file = Pdf.Make("three.pdf", Letter, Letter, Letter);
            Ui.Run(() =>
            {
                MainForm form = App.Start();
                App.Answer(dlg => App.ChooseFile(dlg, file));
                App.Click(form, "tsbtOpen");
                App.Idle(form);

                Assert.Equal(file, Pool.CurFile);
                Assert.Equal(new[] { "Page 1", "Page 2", "Page 3" }, PageList().Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("1/3", form.tslbPage.Text);
                // The status bar gives the page image in pixels: 612 x 792 points at two pixels a
                // point.
                Assert.Equal("1224 x 1584", form.tslbPageSize.Text);
                Assert.Equal(new Size(1224, 1584), App.Editor().BackImg.Size);
                Assert.True(App.Get<ToolStripButton>(form, "tsbtSave").Enabled);
                form.Close();
            });
        }

        [Fact]
        public void OpenOfAFileThatIsNoPdfShowsTheMessage()
        {
            string file = Path.Combine(Pdf.Dir, "text.pdf");
            Directory.CreateDirectory(Pdf.Dir);
            File.WriteAllText(file, "no PDF here");
            Ui.Run(() =>
            {
                MainForm form = App.Start();
                string caption = null;
                // The message box appears only after the file dialog has closed, so its answer is
                // queued from inside the file dialog's answer; it records the caption and closes
                // the box.
                App.Answer(dlg =>
                {
                    App.Answer(msg => { caption = msg.Text; msg.Close(); });
                    App.ChooseFile(dlg, file);
                });
                App.Click(form, "tsbtOpen");
                App.Idle(form);

                Assert.Equal("PDF", caption);
                // A file that fails to open leaves no current file.
                Assert.Null(Pool.CurFile);
                form.Close();
            });
        }

        [Fact]
        public void PagesWithRotateAreStraightenedAtOpen()
        {
            string file = Pdf.Make("rotate.pdf", Pdf.Page(612, 792, 90), Pdf.Page(612, 792, 270));
            Ui.Run(() =>
            {
                MainForm form = App.Start();
                App.Work(form, 1, file);

                // The straightened pages are written to a copy in the program's temporary folder,
                // and that copy becomes the current file.
                Assert.Equal(MainForm.globalTemp + "rotated.tmp", Pool.CurFile);
                // The path is built with backslashes, which are turned into slashes before the
                // bytes are read.
                var reader = new PdfReader(File.ReadAllBytes(Pool.CurFile.Replace('\\', '/')));
                for (int i = 1; i <= 2; i++)
                {
                    Assert.Equal(0, reader.GetPageRotation(i));
                    // The turn is built into the page itself, so width and height swap: 612 x 792
                    // becomes 792 x 612, with no rotation left on the page.
                    Assert.Equal(new Size(792, 612), SizeOf(reader, i));
                }
                // The blue corner stands where the original showed it: /Rotate 90 turned it
                // clockwise to the top left, /Rotate 270 to the bottom right.
                using (Bitmap page1 = PDFs.GetPageImg(0))
                    Assert.True(Pdf.IsBlue(page1.GetPixel(50, 50)));
                using (Bitmap page2 = PDFs.GetPageImg(1))
                    Assert.True(Pdf.IsBlue(page2.GetPixel(page2.Width - 50, page2.Height - 50)));
                form.Close();
            });
        }

        [Fact]
        public void ChoosingAPageShowsItAndTheViewsSwitch()
        {
            string file = Pdf.Make("choose.pdf", Letter, Pdf.Page(792, 612), Letter);
            Ui.Run(() =>
            {
                MainForm form = App.Start();
                // Setting the current file opens it directly, without the file dialog.
                Pool.CurFile = file;
                Select(1);
                Assert.Equal(1, Pool.CurPageIdx);
                Assert.Equal("2/3", form.tslbPage.Text);
                // Page two is 792 x 612 points, so its image is 1584 x 1224.
                Assert.Equal(new Size(1584, 1224), App.Editor().BackImg.Size);

                // Thumbnails are drawn for the items in sight.
                Ui.Pump(() => PageList().Items[2].ImageIndex > 0);

                // rb2 switches the list to details and rb1 back to large icons.
                App.Get<RadioButton>(Pool.PageLsCtl, "rb2").Checked = true;
                Assert.Equal(View.Details, PageList().View);
                App.Get<RadioButton>(Pool.PageLsCtl, "rb1").Checked = true;
                Assert.Equal(View.LargeIcon, PageList().View);
                form.Close();
            });
        }

        [Fact]
        public void TurnedPageIsSavedAndWorkGoesOnWithTheSavedFile()
        {
            string file = Pdf.Make("turn.pdf", Letter, Letter, Letter);
            Ui.Run(() =>
            {
                MainForm form = App.Start();
                Pool.CurFile = file;
                Select(1);
                App.Click(form, "tsmiAround90");
                // The status bar shows the turn of the selected page.
                Assert.Equal("90°", form.tslbRotate.Text);
                Select(0);
                string saved = SaveThroughMenu(form, "turned.pdf");

                var reader = new PdfReader(saved);
                Assert.Equal(new Size(612, 792), SizeOf(reader, 1));
                Assert.Equal(new Size(792, 612), SizeOf(reader, 2));
                // After the save the saved file is the current file; the turn now lives in its
                // page size, so the edit state of the second page reads 0 again.
                Assert.Equal(saved, Pool.CurFile);
                Assert.Equal(0, Pool.CurPageIdx);
                Assert.Equal(0f, Pool.GetEditPage(1).Rotate);
                // Turned counter-clockwise, the bottom-left corner goes to the bottom right.
                using (Bitmap page2 = PDFs.GetPageImg(1))
                    Assert.True(Pdf.IsBlue(page2.GetPixel(page2.Width - 50, page2.Height - 50)));
                form.Close();
            });
        }

        [Fact]
        public void SavingOntoTheOpenFileReplacesIt()
        {
            string file = Pdf.Make("same.pdf", Letter, Letter);
            Ui.Run(() =>
            {
                MainForm form = App.Start();
                App.Work(form, 1, file);
                App.Click(form, "tsmiAround180");
                // The second job saves onto the same path that is open.
                App.Work(form, 2, file);

                Assert.Equal(file, Pool.CurFile);
                // The temporary file used while replacing the open file is gone afterwards.
                Assert.False(File.Exists(MainForm.globalTemp.Replace('\\', '/') + "lic_rlt_temp.tmp"));
                using (Bitmap page1 = PDFs.GetPageImg(0))
                    Assert.True(Pdf.IsBlue(page1.GetPixel(page1.Width - 50, 50)));
                form.Close();
            });
        }

        [Fact]
        public void DragTurnsOrMovesThePage()
        {
            string file = Pdf.Make("drag.pdf", Letter);
            Ui.Run(() =>
            {
                MainForm form = App.Start();
                Pool.CurFile = file;
                PageEditCtl editor = App.Editor();
                PictureBox pb = App.Get<PictureBox>(editor, "pbMap");
                // Calls the picture box's mouse handlers directly with a left-button event at the
                // given pixel.
                Action<string, int, int> mouse = (what, x, y) =>
                    App.Call(editor, "pbMap_Mouse" + what, pb, new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));

                App.Click(form, "tsbtRotate");
                Assert.True(App.Get<ToolStripMenuItem>(form, "tsmiRotate").Checked);
                // Rotate mode checks both its toolbar button and its menu item, and it gives the
                // picture box its own cursor.
                Assert.Equal(Cursors.NoMove2D, pb.Cursor);
                // A drag to the left over a quarter of the page's width turns it 22.5 degrees left.
                mouse("Down", 600, 300);
                mouse("Move", 600 - 306, 300);
                mouse("Up", 600 - 306, 300);
                Assert.Equal(22.5f, editor.Page.Rotate, 3);
                Assert.Equal("22.5°", form.tslbRotate.Text);
                // The editor takes the bounds of the turned page image, computed the same way as
                // in Tools and then rounded.
                SizeF turned = Tools.RotateSize(new SizeF(1224, 1584), 22.5f);
                Assert.Equal(new Size((int)Math.Round(turned.Width), (int)Math.Round(turned.Height)), editor.Size);

                // Choosing move mode turns rotate mode off and changes the cursor.
                App.Click(form, "tsmiMove");
                Assert.False(App.Get<ToolStripButton>(form, "tsbtRotate").Checked);
                Assert.Equal(Cursors.Hand, pb.Cursor);
                mouse("Down", 100, 100);
                mouse("Move", 130, 80);
                mouse("Up", 130, 80);
                // The offset is the drag distance: 130 - 100 = 30 across and 80 - 100 = -20 down.
                Assert.Equal(new Point(30, -20), editor.Page.OffSet);
                form.Close();
            });
        }

        [Fact]
        public void PageSizeAndAutoFitReachTheSavedPdf()
        {
            string file = Pdf.Make("size.pdf", Letter, Letter, Letter);
            Ui.Run(() =>
            {
                MainForm form = App.Start();
                Pool.CurFile = file;
                // The toolbar button switches automatic page size off, and its menu item follows.
                App.Click(form, "tsbtPageAuto");
                Assert.False(Pool.PageAuto);
                Assert.False(App.Get<ToolStripMenuItem>(form, "tsmiPageAuto").Checked);

                App.Answer(dlg =>
                {
                    App.Find<NumericUpDown>(dlg, "nudWidth").Value = 1600;
                    App.Find<NumericUpDown>(dlg, "nudHeight").Value = 1000;
                    App.Find<Button>(dlg, "btOK").PerformClick();
                });
                App.Click(form, "tsmiPageSize");
                // The size from the dialog applies to the editor in pixels.
                Assert.Equal(new Size(1600, 1000), App.Editor().Size);
                Select(1);
                App.Click(form, "tsmiAround90");
                // Page two keeps its own size: turned by 90 degrees, its 1224 x 1584 image becomes
                // 1584 x 1224.
                Assert.Equal(new Size(1584, 1224), App.Editor().Size);
                string saved = SaveThroughMenu(form, "sized.pdf");

                var reader = new PdfReader(saved);
                // The pixel size from the dialog is halved into points, so 1600 x 1000 becomes 800
                // x 500; the untouched third page keeps its letter size.
                Assert.Equal(new Size(800, 500), SizeOf(reader, 1));
                Assert.Equal(new Size(792, 612), SizeOf(reader, 2));
                Assert.Equal(new Size(612, 792), SizeOf(reader, 3));
                form.Close();
            });
        }

        [Fact]
        public void SettingsGiveTheMetadataOfSavedPdfs()
        {
            string file = Pdf.Make("meta.pdf", Letter);
            // Removing the settings file before and after gives this test, and the tests that run
            // later, the default settings.
            File.Delete(Path.Combine(Application.StartupPath, "Settings.ini"));
            Ui.Run(() =>
            {
                MainForm form = App.Start();
                App.Answer(dlg =>
                {
                    App.Find<TextBox>(dlg, "tbAuthor").Text = "Ann Author";
                    App.Find<Button>(dlg, "btOK").PerformClick();
                });
                App.Click(form, "tsmiSetting");
                App.Answer(dlg =>
                {
                    Assert.Equal("Ann Author", App.Find<TextBox>(dlg, "tbAuthor").Text);
                    App.Find<TextBox>(dlg, "tbAuthor").Text = "Someone Else";
                    App.Find<Button>(dlg, "btCancel").PerformClick();
                });
                // Cancel throws the edit away, so IOs.CreateAuthor keeps the author entered first.
                App.Click(form, "tsmiSetting");
                Assert.Equal("Ann Author", IOs.CreateAuthor);

                Pool.CurFile = file;
                string saved = SaveThroughMenu(form, "meta-saved.pdf");
                // The author setting is written into the Info dictionary of the saved PDF.
                Assert.Equal("Ann Author", new PdfReader(saved).Info["Author"]);
                form.Close();
            });
            File.Delete(Path.Combine(Application.StartupPath, "Settings.ini"));
        }

        [Fact]
        public void ChosenLanguageAppliesAtOnceAndIsRemembered()
        {
            string test = Path.Combine(Application.StartupPath, "Languages", "Test.ini");
            // A copy of the English file with only its first entry changed; the language menu
            // lists it under its file name, Test.
            File.WriteAllLines(test, new[] { "Öffnen" }.Concat(English.Skip(1)));
            try
            {
                Ui.Run(() =>
                {
                    MainForm form = App.Start();
                    var languages = App.Get<ToolStripMenuItem>(form, "languagesToolStripMenuItem");
                    var item = (ToolStripMenuItem)languages.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Test");
                    item.PerformClick();
                    Assert.True(item.Checked);
                    // The new texts apply without a restart.
                    Assert.Equal("Öffnen", App.Get<ToolStripButton>(form, "tsbtOpen").Text);
                    form.Close();

                    // A second start reads back the remembered language.
                    form = App.Start();
                    Assert.Equal("Öffnen", App.Get<ToolStripButton>(form, "tsbtOpen").Text);
                    languages = App.Get<ToolStripMenuItem>(form, "languagesToolStripMenuItem");
                    // Switching back to English leaves the other tests the texts they expect.
                    languages.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "English").PerformClick();
                    form.Close();
                });
            }
            finally
            {
                // Deleted even when a check fails.
                File.Delete(test);
            }
        }

        [Fact]
        public void ViewMenuHidesTheToolbarAndThePageList()
        {
            Ui.Run(() =>
            {
                MainForm form = App.Start();
                App.Click(form, "tsmiViewTool");
                Assert.False(App.Get<ToolStrip>(form, "tsMain").Visible);
                App.Click(form, "tsmiViewPage");
                // Hiding the page list collapses the split container's first panel, and a second
                // click brings it back.
                Assert.True(App.Get<SplitContainer>(form, "scMain").Panel1Collapsed);
                App.Click(form, "tsmiViewPage");
                Assert.False(App.Get<SplitContainer>(form, "scMain").Panel1Collapsed);
                form.Close();
            });
        }

        [Fact]
        public void AboutShowsTheAboutBoxAndHomepageNeedsNoBrowser()
        {
            Ui.Run(() =>
            {
                MainForm form = App.Start();
                bool shown = false;
                // Closing the dialog from its answer lets the click return.
                App.Answer(dlg => { shown = true; dlg.Close(); });
                App.Click(form, "aboutItem");
                Assert.True(shown);
                // The test only needs this click to return without an error.
                App.Click(form, "buttonHomepage");
                form.Close();
            });
        }

        [Fact]
        public void ClosingReleasesTheFileAndDeletesTheTemporaryFolder()
        {
            string file = Pdf.Make("close.pdf", Letter);
            Ui.Run(() =>
            {
                MainForm form = App.Start();
                Pool.CurFile = file;
                // The temporary folder exists while a file is open.
                Assert.True(Directory.Exists(MainForm.globalTemp.Replace('\\', '/')));
                form.Close();
                Assert.Null(Pool.CurFile);
                // Closing the form clears the current file and removes the folder.
                Assert.False(Directory.Exists(MainForm.globalTemp.Replace('\\', '/')));
            });
        }
    }
}

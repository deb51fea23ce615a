using System;
using System.Collections.Generic;
using System.Drawing;

namespace PdfEditer
{
    /// <summary>
    /// What a drag on the page does.
    /// </summary>
    public enum UserCtlType
    {
        Move,
        Rotate
    }

    /// <summary>
    /// The shared state that joins the main window, the editor and the page list: setting a value
    /// here refreshes every part that shows it.
    /// </summary>
    public static class Pool
    {
        public static MainForm MainFrm;
        public static EditCtl EditerCtl;
        public static PageListCtl PageLsCtl;

        /// <summary>
        /// The edit state of each page that has been shown, kept until another file is opened.
        /// </summary>
        private static readonly List<EditPage> EditPages = new List<EditPage>();

        /// <summary>
        /// The first mode, auto fit and no file.
        /// </summary>
        public static void Init()
        {
            CtlType = UserCtlType.Move;
            PageAuto = true;
            CurFile = null;
        }

        /// <summary>
        /// Runs set on the window's thread when it is called from another one: the open and save
        /// work set CurFile, CurPageIdx and Info on the worker's thread, where a control may not be
        /// touched, and where Mono's Windows Forms applies a new control size only later, so the
        /// editor would read back its old size.
        /// </summary>
        private static bool OnWindowThread(Action set)
        {
            if (!MainFrm.InvokeRequired)
                return false;
            MainFrm.Invoke(set);
            return true;
        }

        private static UserCtlType _CtlType;
        public static UserCtlType CtlType
        {
            get { return _CtlType; }
            set
            {
                _CtlType = value;
                MainFrm.UpdCtlType();
                EditerCtl.UpdCursor();
            }
        }

        private static bool _PageAuto;
        public static bool PageAuto
        {
            get { return _PageAuto; }
            set
            {
                _PageAuto = value;
                MainFrm.UpdCtlType();
                EditerCtl.UpdPage();
            }
        }

        private static string _CurFile;
        /// <summary>
        /// A file opens it and loads the page list; null releases the file.
        /// </summary>
        public static string CurFile
        {
            get { return _CurFile; }
            set
            {
                if (OnWindowThread(() => CurFile = value))
                    return;
                _CurFile = value;
                lock (EditPages)
                    EditPages.Clear();
                if (value == null)
                    PDFs.CloseFile();
                else
                {
                    PDFs.OpenFile(value);
                    PageLsCtl.LoadFile(value);
                }
                MainFrm.UpdCtl();
            }
        }

        private static int _CurPageIdx = -1;
        /// <summary>
        /// The page in the editor, 0-based; -1 means no page.
        /// </summary>
        public static int CurPageIdx
        {
            get { return _CurPageIdx; }
            set
            {
                if (OnWindowThread(() => CurPageIdx = value))
                    return;
                _CurPageIdx = value;
                EditerCtl.LoadPage(value);
                PageLsCtl.UpdSlt();
                MainFrm.tslbPage.Text = value < 0 ? "" : (value + 1) + "/" + CurPageCount;
            }
        }

        public static int CurPageCount
        {
            get { return CurFile == null ? 0 : PDFs.GetPageCount(); }
        }

        /// <summary>
        /// The page's edit state, made on first use and kept, so that it reaches SavePDF.
        /// </summary>
        public static EditPage GetEditPage(int idx)
        {
            lock (EditPages)
            {
                EditPage ep = iTexts.GetEditPage(EditPages, idx);
                if (!EditPages.Contains(ep))
                    EditPages.Add(ep);
                return ep;
            }
        }

        public static void SavePDF(string file)
        {
            lock (EditPages)
                iTexts.SaveFile(CurFile, file, EditPages);
        }

        public static string Info
        {
            get { return MainFrm.tslbInfo.Text; }
            set
            {
                if (OnWindowThread(() => Info = value))
                    return;
                MainFrm.tslbInfo.Text = value;
            }
        }

        /// <summary>
        /// The progress bar's value, 0 to 100.
        /// </summary>
        public static int PbValue
        {
            get { return MainFrm.tspbMain.Value; }
            set { MainFrm.tspbMain.Value = value; }
        }

        private static float _CurRotate;
        public static float CurRotate
        {
            get { return _CurRotate; }
            set
            {
                _CurRotate = value;
                MainFrm.tslbRotate.Text = value.ToString("0.##") + "°";
            }
        }

        private static SizeF _CurPageSize;
        public static SizeF CurPageSize
        {
            get { return _CurPageSize; }
            set
            {
                _CurPageSize = value;
                MainFrm.tslbPageSize.Text = value.Width + " x " + value.Height;
            }
        }
    }
}

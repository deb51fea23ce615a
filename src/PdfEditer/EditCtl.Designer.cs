namespace PdfEditer
{
    partial class EditCtl
    {
     
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.vsBar = new System.Windows.Forms.VScrollBar();
            this.hsBar = new System.Windows.Forms.HScrollBar();
            this.pnMap = new System.Windows.Forms.Panel();
            this.pcCur = new PdfEditer.PageEditCtl();
            this.pnMap.SuspendLayout();
            this.SuspendLayout();
            // 
            // vsBar
            // 
            this.vsBar.Dock = System.Windows.Forms.DockStyle.Right;
            this.vsBar.LargeChange = 1;
            this.vsBar.Location = new System.Drawing.Point(546, 0);
            this.vsBar.Name = "vsBar";
            this.vsBar.Size = new System.Drawing.Size(17, 425);
            this.vsBar.TabIndex = 1;
            this.vsBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vsBar_Scroll);
            // 
            // hsBar
            // 
            this.hsBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.hsBar.LargeChange = 1;
            this.hsBar.Location = new System.Drawing.Point(0, 408);
            this.hsBar.Name = "hsBar";
            this.hsBar.Size = new System.Drawing.Size(546, 17);
            this.hsBar.TabIndex = 2;
            this.hsBar.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hsBar_Scroll);
            // 
            // pnMap
            // 
            this.pnMap.BackColor = System.Drawing.Color.DimGray;
            this.pnMap.Controls.Add(this.pcCur);
            this.pnMap.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnMap.Location = new System.Drawing.Point(0, 0);
            this.pnMap.Name = "pnMap";
            this.pnMap.Size = new System.Drawing.Size(546, 408);
            this.pnMap.TabIndex = 3;
            this.pnMap.SizeChanged += new System.EventHandler(this.pnMap_SizeChanged);
            // 
            // pcCur
            // 
            this.pcCur.BackColor = System.Drawing.Color.LightGray;
            this.pcCur.BackImg = null;
            this.pcCur.Location = new System.Drawing.Point(0, 0);
            this.pcCur.Name = "pcCur";
            this.pcCur.Size = new System.Drawing.Size(282, 361);
            this.pcCur.TabIndex = 0;
            this.pcCur.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pcCur_MouseMove);
            this.pcCur.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pcCur_MouseDown);
            this.pcCur.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pcCur_MouseUp);
            this.pcCur.SizeChanged += new System.EventHandler(this.pcCur_SizeChanged);
            // 
            // EditCtl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnMap);
            this.Controls.Add(this.hsBar);
            this.Controls.Add(this.vsBar);
            this.Name = "EditCtl";
            this.Size = new System.Drawing.Size(563, 425);
            this.Load += new System.EventHandler(this.EditCtl_Load);
            this.pnMap.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.VScrollBar vsBar;
        private System.Windows.Forms.HScrollBar hsBar;
        private System.Windows.Forms.Panel pnMap;
        private PageEditCtl pcCur;
    }
}

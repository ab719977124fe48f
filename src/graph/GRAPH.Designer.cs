namespace graph
{
    partial class GRAPH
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

        private void InitializeComponent()
        {
            this.TblPanel = new System.Windows.Forms.TableLayoutPanel();
            this.levelbar1 = new LEVELBAR();
            this.picBase = new PICTURE_BASE();
            this.TblPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // TblPanel
            // 
            this.TblPanel.ColumnCount = 2;
            this.TblPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TblPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.TblPanel.Controls.Add(this.levelbar1, 1, 0);
            this.TblPanel.Controls.Add(this.picBase, 0, 0);
            this.TblPanel.Location = new System.Drawing.Point(18, 29);
            this.TblPanel.Name = "TblPanel";
            this.TblPanel.RowCount = 1;
            this.TblPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.TblPanel.Size = new System.Drawing.Size(717, 357);
            this.TblPanel.TabIndex = 1;
            // 
            // levelbar1
            // 
            this.levelbar1.Location = new System.Drawing.Point(361, 3);
            this.levelbar1.Name = "levelbar1";
            this.levelbar1.Size = new System.Drawing.Size(150, 150);
            this.levelbar1.TabIndex = 1;
            // 
            // picBase
            // 
            this.picBase.Location = new System.Drawing.Point(3, 3);
            this.picBase.Name = "picBase";
            this.picBase.Size = new System.Drawing.Size(137, 90);
            this.picBase.TabIndex = 2;
            // 
            // GRAPH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.TblPanel);
            this.Name = "GRAPH";
            this.Size = new System.Drawing.Size(2000, 1000);
            this.Load += new System.EventHandler(this.GRAPH_Load);
            this.TblPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TableLayoutPanel TblPanel;
        private LEVELBAR levelbar1;
        private PICTURE_BASE picBase;
    }
}

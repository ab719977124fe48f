namespace MU1N
{
    partial class ERR_FORM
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
            this.tbMess = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // tbMess
            // 
            this.tbMess.Location = new System.Drawing.Point(12, 12);
            this.tbMess.Multiline = true;
            this.tbMess.Name = "tbMess";
            this.tbMess.ReadOnly = true;
            this.tbMess.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbMess.Size = new System.Drawing.Size(560, 230);
            this.tbMess.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(472, 252);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 32);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ERR_FORM
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(584, 296);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tbMess);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ERR_FORM";
            this.Text = "エラー";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox tbMess;
        private System.Windows.Forms.Button btnOK;
    }
}

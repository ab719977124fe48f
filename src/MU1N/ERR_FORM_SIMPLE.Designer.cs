namespace MU1N
{
    partial class ERR_FORM_SIMPLE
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
            this.lblMess = new System.Windows.Forms.Label();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblMess
            // 
            this.lblMess.Location = new System.Drawing.Point(12, 12);
            this.lblMess.Name = "lblMess";
            this.lblMess.Size = new System.Drawing.Size(400, 80);
            this.lblMess.TabIndex = 0;
            this.lblMess.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(162, 100);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 32);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // ERR_FORM_SIMPLE
            // 
            this.AcceptButton = this.btnOK;
            this.ClientSize = new System.Drawing.Size(424, 144);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblMess);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ERR_FORM_SIMPLE";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "エラー";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblMess;
        private System.Windows.Forms.Button btnOK;
    }
}

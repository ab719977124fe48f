namespace MU1N
{
    partial class SERIAL_UCTRL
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
            this.components = new System.ComponentModel.Container();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.timerLoopBk = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Panel1 = new System.Windows.Forms.Panel();
            this.btn_ESC = new System.Windows.Forms.Button();
            this.gBoxPIN = new System.Windows.Forms.GroupBox();
            this.lbl_RTS = new System.Windows.Forms.Label();
            this.lbl_MODE = new System.Windows.Forms.Label();
            this.btnDTR = new System.Windows.Forms.Button();
            this.lbl_DSR = new System.Windows.Forms.Label();
            this.lbl_CD = new System.Windows.Forms.Label();
            this.lbl_CTS = new System.Windows.Forms.Label();
            this.lbl_DTR = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.timerCloseCheck = new System.Windows.Forms.Timer(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.Panel1.SuspendLayout();
            this.gBoxPIN.SuspendLayout();
            this.SuspendLayout();
            // 
            // serialPort1
            // 
            this.serialPort1.DiscardNull = true;
            this.serialPort1.WriteTimeout = 100;
            this.serialPort1.ErrorReceived += new System.IO.Ports.SerialErrorReceivedEventHandler(this.SerialPort1_ErrorReceived);
            this.serialPort1.PinChanged += new System.IO.Ports.SerialPinChangedEventHandler(this.SerialPort1_PinChanged);
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.SerialPort1_DataReceived);
            // 
            // timerLoopBk
            // 
            this.timerLoopBk.Tick += new System.EventHandler(this.timerLoopBk_Tick);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 333F));
            this.tableLayoutPanel1.Controls.Add(this.Panel1, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.textBox1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(775, 369);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // Panel1
            // 
            this.Panel1.Controls.Add(this.btn_ESC);
            this.Panel1.Controls.Add(this.gBoxPIN);
            this.Panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Panel1.Location = new System.Drawing.Point(447, 4);
            this.Panel1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.Panel1.Name = "Panel1";
            this.Panel1.Size = new System.Drawing.Size(323, 361);
            this.Panel1.TabIndex = 1;
            // 
            // btn_ESC
            // 
            this.btn_ESC.Location = new System.Drawing.Point(198, 20);
            this.btn_ESC.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btn_ESC.Name = "btn_ESC";
            this.btn_ESC.Size = new System.Drawing.Size(120, 51);
            this.btn_ESC.TabIndex = 5;
            this.btn_ESC.Text = "ESC code";
            this.btn_ESC.UseVisualStyleBackColor = true;
            this.btn_ESC.Click += new System.EventHandler(this.btn_ESC_Click);
            // 
            // gBoxPIN
            // 
            this.gBoxPIN.Controls.Add(this.lbl_RTS);
            this.gBoxPIN.Controls.Add(this.lbl_MODE);
            this.gBoxPIN.Controls.Add(this.btnDTR);
            this.gBoxPIN.Controls.Add(this.lbl_DSR);
            this.gBoxPIN.Controls.Add(this.lbl_CD);
            this.gBoxPIN.Controls.Add(this.lbl_CTS);
            this.gBoxPIN.Controls.Add(this.lbl_DTR);
            this.gBoxPIN.Location = new System.Drawing.Point(8, 4);
            this.gBoxPIN.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.gBoxPIN.Name = "gBoxPIN";
            this.gBoxPIN.Padding = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.gBoxPIN.Size = new System.Drawing.Size(187, 172);
            this.gBoxPIN.TabIndex = 4;
            this.gBoxPIN.TabStop = false;
            this.gBoxPIN.Text = "PIN";
            // 
            // lbl_RTS
            // 
            this.lbl_RTS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_RTS.Location = new System.Drawing.Point(10, 98);
            this.lbl_RTS.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_RTS.Name = "lbl_RTS";
            this.lbl_RTS.Size = new System.Drawing.Size(77, 28);
            this.lbl_RTS.TabIndex = 6;
            this.lbl_RTS.Text = "RTS";
            this.lbl_RTS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_MODE
            // 
            this.lbl_MODE.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_MODE.Location = new System.Drawing.Point(98, 77);
            this.lbl_MODE.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_MODE.Name = "lbl_MODE";
            this.lbl_MODE.Size = new System.Drawing.Size(77, 54);
            this.lbl_MODE.TabIndex = 5;
            this.lbl_MODE.Text = "MODE端子";
            this.lbl_MODE.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnDTR
            // 
            this.btnDTR.Location = new System.Drawing.Point(97, 22);
            this.btnDTR.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.btnDTR.Name = "btnDTR";
            this.btnDTR.Size = new System.Drawing.Size(78, 28);
            this.btnDTR.TabIndex = 4;
            this.btnDTR.Text = "DTR";
            this.btnDTR.UseVisualStyleBackColor = true;
            this.btnDTR.Click += new System.EventHandler(this.btnDTR_Click);
            // 
            // lbl_DSR
            // 
            this.lbl_DSR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_DSR.Location = new System.Drawing.Point(10, 22);
            this.lbl_DSR.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_DSR.Name = "lbl_DSR";
            this.lbl_DSR.Size = new System.Drawing.Size(77, 28);
            this.lbl_DSR.TabIndex = 0;
            this.lbl_DSR.Text = "DSR";
            this.lbl_DSR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CD
            // 
            this.lbl_CD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CD.Location = new System.Drawing.Point(10, 135);
            this.lbl_CD.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_CD.Name = "lbl_CD";
            this.lbl_CD.Size = new System.Drawing.Size(77, 28);
            this.lbl_CD.TabIndex = 3;
            this.lbl_CD.Text = "CD";
            this.lbl_CD.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_CTS
            // 
            this.lbl_CTS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_CTS.Location = new System.Drawing.Point(10, 60);
            this.lbl_CTS.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_CTS.Name = "lbl_CTS";
            this.lbl_CTS.Size = new System.Drawing.Size(77, 28);
            this.lbl_CTS.TabIndex = 1;
            this.lbl_CTS.Text = "CTS";
            this.lbl_CTS.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_DTR
            // 
            this.lbl_DTR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl_DTR.Location = new System.Drawing.Point(98, 60);
            this.lbl_DTR.Margin = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this.lbl_DTR.Name = "lbl_DTR";
            this.lbl_DTR.Size = new System.Drawing.Size(77, 28);
            this.lbl_DTR.TabIndex = 2;
            this.lbl_DTR.Text = "DTR";
            this.lbl_DTR.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl_DTR.Visible = false;
            // 
            // textBox1
            // 
            this.textBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox1.Location = new System.Drawing.Point(5, 4);
            this.textBox1.Margin = new System.Windows.Forms.Padding(5, 4, 5, 4);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox1.Size = new System.Drawing.Size(432, 361);
            this.textBox1.TabIndex = 2;
            // 
            // timerCloseCheck
            // 
            this.timerCloseCheck.Tick += new System.EventHandler(this.timerCloseCheck_Tick);
            // 
            // SERIAL_UCTRL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "SERIAL_UCTRL";
            this.Size = new System.Drawing.Size(775, 369);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.Panel1.ResumeLayout(false);
            this.gBoxPIN.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer timerLoopBk;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel Panel1;
        private System.Windows.Forms.Label lbl_DSR;
        private System.Windows.Forms.Label lbl_CTS;
        private System.Windows.Forms.Label lbl_DTR;
        private System.Windows.Forms.Label lbl_CD;
        public System.Windows.Forms.GroupBox gBoxPIN;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Button btn_ESC;
        private System.Windows.Forms.Button btnDTR;
        private System.Windows.Forms.Label lbl_MODE;
        private System.Windows.Forms.Label lbl_RTS;
        private System.Windows.Forms.Timer timerCloseCheck;
    }
}

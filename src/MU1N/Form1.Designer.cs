namespace MU1N
{
    partial class Form1
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            this.pnlTop = new System.Windows.Forms.Panel();
            this.grpPort = new System.Windows.Forms.GroupBox();
            this.cmbPort = new System.Windows.Forms.ComboBox();
            this.btnOpen = new System.Windows.Forms.Button();
            this.btnClose = new System.Windows.Forms.Button();
            this.grpModem = new System.Windows.Forms.GroupBox();
            this.cmbModem = new System.Windows.Forms.ComboBox();
            this.grpScreen = new System.Windows.Forms.GroupBox();
            this.rbText = new System.Windows.Forms.RadioButton();
            this.rbHex = new System.Windows.Forms.RadioButton();
            this.grpCmd = new System.Windows.Forms.GroupBox();
            this.txtCmd = new System.Windows.Forms.TextBox();
            this.btnSend = new System.Windows.Forms.Button();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnBinary = new System.Windows.Forms.Button();
            this.grpSet = new System.Windows.Forms.GroupBox();
            this.lblCHt = new System.Windows.Forms.Label();
            this.lblGIt = new System.Windows.Forms.Label();
            this.lblEIt = new System.Windows.Forms.Label();
            this.lblDIt = new System.Windows.Forms.Label();
            this.lblRTt = new System.Windows.Forms.Label();
            this.txtCH = new System.Windows.Forms.TextBox();
            this.txtGI = new System.Windows.Forms.TextBox();
            this.txtEI = new System.Windows.Forms.TextBox();
            this.txtDI = new System.Windows.Forms.TextBox();
            this.txtRoute = new System.Windows.Forms.TextBox();
            this.btnWrite = new System.Windows.Forms.Button();
            this.lblCH = new System.Windows.Forms.Label();
            this.grpBatch = new System.Windows.Forms.GroupBox();
            this.btnReadLocal = new System.Windows.Forms.Button();
            this.btnReadOther = new System.Windows.Forms.Button();
            this.btnBatchClear = new System.Windows.Forms.Button();
            this.grpAir = new System.Windows.Forms.GroupBox();
            this.chkAir = new System.Windows.Forms.CheckBox();
            this.chkAirOther = new System.Windows.Forms.CheckBox();
            this.grpLoop = new System.Windows.Forms.GroupBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.numInterval = new System.Windows.Forms.NumericUpDown();
            this.lblCnt = new System.Windows.Forms.Label();
            this.numCnt = new System.Windows.Forms.NumericUpDown();
            this.chkLoop = new System.Windows.Forms.CheckBox();
            this.tabMain = new System.Windows.Forms.TabControl();
            this.tabComm = new System.Windows.Forms.TabPage();
            this.tblComm = new System.Windows.Forms.TableLayoutPanel();
            this.seriaL_UCTRL1 = new MU1N.SERIAL_UCTRL();
            this.batcH_UCTRL1 = new MU1N.BATCH_UCTRL();
            this.tabAir = new System.Windows.Forms.TabPage();
            this.graph1 = new graph.GRAPH();
            this.tabLoop = new System.Windows.Forms.TabPage();
            this.loopback1 = new MU1N.LOOPBACK();
            this.pnlTop.SuspendLayout();
            this.grpPort.SuspendLayout();
            this.grpModem.SuspendLayout();
            this.grpScreen.SuspendLayout();
            this.grpCmd.SuspendLayout();
            this.grpSet.SuspendLayout();
            this.grpBatch.SuspendLayout();
            this.grpAir.SuspendLayout();
            this.grpLoop.SuspendLayout();
            this.tabMain.SuspendLayout();
            this.tabComm.SuspendLayout();
            this.tblComm.SuspendLayout();
            this.tabAir.SuspendLayout();
            this.tabLoop.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCnt)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlTop
            // 
            this.pnlTop.Controls.Add(this.grpPort);
            this.pnlTop.Controls.Add(this.grpModem);
            this.pnlTop.Controls.Add(this.grpScreen);
            this.pnlTop.Controls.Add(this.grpCmd);
            this.pnlTop.Controls.Add(this.grpSet);
            this.pnlTop.Controls.Add(this.grpBatch);
            this.pnlTop.Controls.Add(this.grpAir);
            this.pnlTop.Controls.Add(this.grpLoop);
            this.pnlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlTop.Location = new System.Drawing.Point(0, 0);
            this.pnlTop.Name = "pnlTop";
            this.pnlTop.Size = new System.Drawing.Size(1450, 142);
            this.pnlTop.TabIndex = 0;
            // 
            // grpPort
            // 
            this.grpPort.Controls.Add(this.cmbPort);
            this.grpPort.Controls.Add(this.btnOpen);
            this.grpPort.Controls.Add(this.btnClose);
            this.grpPort.Location = new System.Drawing.Point(6, 4);
            this.grpPort.Name = "grpPort";
            this.grpPort.Size = new System.Drawing.Size(300, 64);
            this.grpPort.TabIndex = 1;
            this.grpPort.TabStop = false;
            this.grpPort.Text = "ポート";
            // 
            // cmbPort
            // 
            this.cmbPort.Location = new System.Drawing.Point(10, 26);
            this.cmbPort.Name = "cmbPort";
            this.cmbPort.Size = new System.Drawing.Size(150, 26);
            this.cmbPort.TabIndex = 2;
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(166, 24);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(60, 28);
            this.btnOpen.TabIndex = 3;
            this.btnOpen.Text = "Open";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(232, 24);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(60, 28);
            this.btnClose.TabIndex = 4;
            this.btnClose.Text = "Close";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // grpModem
            // 
            this.grpModem.Controls.Add(this.cmbModem);
            this.grpModem.Location = new System.Drawing.Point(312, 4);
            this.grpModem.Name = "grpModem";
            this.grpModem.Size = new System.Drawing.Size(170, 64);
            this.grpModem.TabIndex = 5;
            this.grpModem.TabStop = false;
            this.grpModem.Text = "モデム種別";
            // 
            // cmbModem
            // 
            this.cmbModem.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbModem.Location = new System.Drawing.Point(10, 26);
            this.cmbModem.Name = "cmbModem";
            this.cmbModem.Size = new System.Drawing.Size(150, 26);
            this.cmbModem.TabIndex = 6;
            this.cmbModem.SelectedIndexChanged += new System.EventHandler(this.cmbModem_SelectedIndexChanged);
            // 
            // grpScreen
            // 
            this.grpScreen.Controls.Add(this.rbText);
            this.grpScreen.Controls.Add(this.rbHex);
            this.grpScreen.Location = new System.Drawing.Point(488, 4);
            this.grpScreen.Name = "grpScreen";
            this.grpScreen.Size = new System.Drawing.Size(170, 64);
            this.grpScreen.TabIndex = 7;
            this.grpScreen.TabStop = false;
            this.grpScreen.Text = "表示";
            // 
            // rbText
            // 
            this.rbText.Location = new System.Drawing.Point(10, 26);
            this.rbText.Name = "rbText";
            this.rbText.Size = new System.Drawing.Size(70, 24);
            this.rbText.TabIndex = 8;
            this.rbText.TabStop = true;
            this.rbText.Text = "Text";
            this.rbText.UseVisualStyleBackColor = true;
            // 
            // rbHex
            // 
            this.rbHex.Location = new System.Drawing.Point(90, 26);
            this.rbHex.Name = "rbHex";
            this.rbHex.Size = new System.Drawing.Size(70, 24);
            this.rbHex.TabIndex = 9;
            this.rbHex.TabStop = true;
            this.rbHex.Text = "Hex";
            this.rbHex.UseVisualStyleBackColor = true;
            this.rbHex.CheckedChanged += new System.EventHandler(this.rbHex_CheckedChanged);
            // 
            // grpCmd
            // 
            this.grpCmd.Controls.Add(this.txtCmd);
            this.grpCmd.Controls.Add(this.btnSend);
            this.grpCmd.Controls.Add(this.btnClear);
            this.grpCmd.Controls.Add(this.btnBinary);
            this.grpCmd.Location = new System.Drawing.Point(664, 4);
            this.grpCmd.Name = "grpCmd";
            this.grpCmd.Size = new System.Drawing.Size(620, 64);
            this.grpCmd.TabIndex = 10;
            this.grpCmd.TabStop = false;
            this.grpCmd.Text = "コマンド";
            // 
            // txtCmd
            // 
            this.txtCmd.Location = new System.Drawing.Point(10, 26);
            this.txtCmd.Name = "txtCmd";
            this.txtCmd.Size = new System.Drawing.Size(270, 25);
            this.txtCmd.TabIndex = 11;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(286, 24);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(100, 28);
            this.btnSend.TabIndex = 12;
            this.btnSend.Text = "送信";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(392, 24);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(100, 28);
            this.btnClear.TabIndex = 13;
            this.btnClear.Text = "クリア";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnBinary
            // 
            this.btnBinary.Location = new System.Drawing.Point(498, 24);
            this.btnBinary.Name = "btnBinary";
            this.btnBinary.Size = new System.Drawing.Size(100, 28);
            this.btnBinary.TabIndex = 14;
            this.btnBinary.Text = "Binary";
            this.btnBinary.UseVisualStyleBackColor = true;
            this.btnBinary.Click += new System.EventHandler(this.btnBinary_Click);
            // 
            // grpSet
            // 
            this.grpSet.Controls.Add(this.lblCHt);
            this.grpSet.Controls.Add(this.txtCH);
            this.grpSet.Controls.Add(this.lblGIt);
            this.grpSet.Controls.Add(this.txtGI);
            this.grpSet.Controls.Add(this.lblEIt);
            this.grpSet.Controls.Add(this.txtEI);
            this.grpSet.Controls.Add(this.lblDIt);
            this.grpSet.Controls.Add(this.txtDI);
            this.grpSet.Controls.Add(this.lblRTt);
            this.grpSet.Controls.Add(this.txtRoute);
            this.grpSet.Controls.Add(this.btnWrite);
            this.grpSet.Controls.Add(this.lblCH);
            this.grpSet.Location = new System.Drawing.Point(6, 72);
            this.grpSet.Name = "grpSet";
            this.grpSet.Size = new System.Drawing.Size(640, 64);
            this.grpSet.TabIndex = 15;
            this.grpSet.TabStop = false;
            this.grpSet.Text = "設定";
            // 
            // lblCHt
            // 
            this.lblCHt.AutoSize = true;
            this.lblCHt.Location = new System.Drawing.Point(10, 30);
            this.lblCHt.Name = "lblCHt";
            this.lblCHt.TabIndex = 16;
            this.lblCHt.Text = "CH";
            // 
            // txtCH
            // 
            this.txtCH.Location = new System.Drawing.Point(36, 26);
            this.txtCH.MaxLength = 2;
            this.txtCH.Name = "txtCH";
            this.txtCH.Size = new System.Drawing.Size(34, 25);
            this.txtCH.TabIndex = 17;
            // 
            // lblGIt
            // 
            this.lblGIt.AutoSize = true;
            this.lblGIt.Location = new System.Drawing.Point(78, 30);
            this.lblGIt.Name = "lblGIt";
            this.lblGIt.TabIndex = 18;
            this.lblGIt.Text = "GI";
            // 
            // txtGI
            // 
            this.txtGI.Location = new System.Drawing.Point(104, 26);
            this.txtGI.MaxLength = 2;
            this.txtGI.Name = "txtGI";
            this.txtGI.Size = new System.Drawing.Size(34, 25);
            this.txtGI.TabIndex = 19;
            // 
            // lblEIt
            // 
            this.lblEIt.AutoSize = true;
            this.lblEIt.Location = new System.Drawing.Point(146, 30);
            this.lblEIt.Name = "lblEIt";
            this.lblEIt.TabIndex = 20;
            this.lblEIt.Text = "EI";
            // 
            // txtEI
            // 
            this.txtEI.Location = new System.Drawing.Point(172, 26);
            this.txtEI.MaxLength = 2;
            this.txtEI.Name = "txtEI";
            this.txtEI.Size = new System.Drawing.Size(34, 25);
            this.txtEI.TabIndex = 21;
            // 
            // lblDIt
            // 
            this.lblDIt.AutoSize = true;
            this.lblDIt.Location = new System.Drawing.Point(214, 30);
            this.lblDIt.Name = "lblDIt";
            this.lblDIt.TabIndex = 22;
            this.lblDIt.Text = "DI";
            // 
            // txtDI
            // 
            this.txtDI.Location = new System.Drawing.Point(240, 26);
            this.txtDI.MaxLength = 2;
            this.txtDI.Name = "txtDI";
            this.txtDI.Size = new System.Drawing.Size(34, 25);
            this.txtDI.TabIndex = 23;
            // 
            // lblRTt
            // 
            this.lblRTt.AutoSize = true;
            this.lblRTt.Location = new System.Drawing.Point(282, 30);
            this.lblRTt.Name = "lblRTt";
            this.lblRTt.TabIndex = 24;
            this.lblRTt.Text = "RT";
            // 
            // txtRoute
            // 
            this.txtRoute.Location = new System.Drawing.Point(308, 26);
            this.txtRoute.Name = "txtRoute";
            this.txtRoute.Size = new System.Drawing.Size(190, 25);
            this.txtRoute.TabIndex = 25;
            // 
            // btnWrite
            // 
            this.btnWrite.Location = new System.Drawing.Point(504, 24);
            this.btnWrite.Name = "btnWrite";
            this.btnWrite.Size = new System.Drawing.Size(70, 28);
            this.btnWrite.TabIndex = 26;
            this.btnWrite.Text = "書込み";
            this.btnWrite.UseVisualStyleBackColor = true;
            this.btnWrite.Click += new System.EventHandler(this.btnWrite_Click);
            // 
            // lblCH
            // 
            this.lblCH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCH.Location = new System.Drawing.Point(580, 26);
            this.lblCH.Name = "lblCH";
            this.lblCH.Size = new System.Drawing.Size(46, 26);
            this.lblCH.TabIndex = 27;
            this.lblCH.Text = "";
            this.lblCH.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // grpBatch
            // 
            this.grpBatch.Controls.Add(this.btnReadLocal);
            this.grpBatch.Controls.Add(this.btnReadOther);
            this.grpBatch.Controls.Add(this.btnBatchClear);
            this.grpBatch.Location = new System.Drawing.Point(652, 72);
            this.grpBatch.Name = "grpBatch";
            this.grpBatch.Size = new System.Drawing.Size(244, 64);
            this.grpBatch.TabIndex = 28;
            this.grpBatch.TabStop = false;
            this.grpBatch.Text = "一括読出し";
            // 
            // btnReadLocal
            // 
            this.btnReadLocal.Location = new System.Drawing.Point(10, 24);
            this.btnReadLocal.Name = "btnReadLocal";
            this.btnReadLocal.Size = new System.Drawing.Size(72, 28);
            this.btnReadLocal.TabIndex = 29;
            this.btnReadLocal.Text = "自局";
            this.btnReadLocal.UseVisualStyleBackColor = true;
            this.btnReadLocal.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnReadOther
            // 
            this.btnReadOther.Location = new System.Drawing.Point(86, 24);
            this.btnReadOther.Name = "btnReadOther";
            this.btnReadOther.Size = new System.Drawing.Size(72, 28);
            this.btnReadOther.TabIndex = 30;
            this.btnReadOther.Text = "目的局";
            this.btnReadOther.UseVisualStyleBackColor = true;
            this.btnReadOther.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnBatchClear
            // 
            this.btnBatchClear.Location = new System.Drawing.Point(162, 24);
            this.btnBatchClear.Name = "btnBatchClear";
            this.btnBatchClear.Size = new System.Drawing.Size(72, 28);
            this.btnBatchClear.TabIndex = 31;
            this.btnBatchClear.Text = "全クリア";
            this.btnBatchClear.UseVisualStyleBackColor = true;
            this.btnBatchClear.Click += new System.EventHandler(this.btnBatchClear_Click);
            // 
            // grpAir
            // 
            this.grpAir.Controls.Add(this.chkAir);
            this.grpAir.Controls.Add(this.chkAirOther);
            this.grpAir.Location = new System.Drawing.Point(902, 72);
            this.grpAir.Name = "grpAir";
            this.grpAir.Size = new System.Drawing.Size(200, 64);
            this.grpAir.TabIndex = 32;
            this.grpAir.TabStop = false;
            this.grpAir.Text = "Air";
            // 
            // chkAir
            // 
            this.chkAir.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkAir.Location = new System.Drawing.Point(10, 24);
            this.chkAir.Name = "chkAir";
            this.chkAir.Size = new System.Drawing.Size(88, 28);
            this.chkAir.TabIndex = 33;
            this.chkAir.Text = "自局";
            this.chkAir.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkAir.UseVisualStyleBackColor = true;
            this.chkAir.Click += new System.EventHandler(this.chkTask_Click);
            // 
            // chkAirOther
            // 
            this.chkAirOther.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkAirOther.Location = new System.Drawing.Point(102, 24);
            this.chkAirOther.Name = "chkAirOther";
            this.chkAirOther.Size = new System.Drawing.Size(88, 28);
            this.chkAirOther.TabIndex = 34;
            this.chkAirOther.Text = "目的局";
            this.chkAirOther.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkAirOther.UseVisualStyleBackColor = true;
            this.chkAirOther.Click += new System.EventHandler(this.chkTask_Click);
            // 
            // grpLoop
            // 
            this.grpLoop.Controls.Add(this.lblInterval);
            this.grpLoop.Controls.Add(this.numInterval);
            this.grpLoop.Controls.Add(this.lblCnt);
            this.grpLoop.Controls.Add(this.numCnt);
            this.grpLoop.Controls.Add(this.chkLoop);
            this.grpLoop.Location = new System.Drawing.Point(1108, 72);
            this.grpLoop.Name = "grpLoop";
            this.grpLoop.Size = new System.Drawing.Size(336, 64);
            this.grpLoop.TabIndex = 35;
            this.grpLoop.TabStop = false;
            this.grpLoop.Text = "ループバック";
            // 
            // lblInterval
            // 
            this.lblInterval.AutoSize = true;
            this.lblInterval.Location = new System.Drawing.Point(8, 30);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.TabIndex = 36;
            this.lblInterval.Text = "間隔(ms)";
            // 
            // numInterval
            // 
            this.numInterval.Location = new System.Drawing.Point(74, 26);
            this.numInterval.Maximum = new decimal(new int[] { 60000, 0, 0, 0});
            this.numInterval.Minimum = new decimal(new int[] { 100, 0, 0, 0});
            this.numInterval.Name = "numInterval";
            this.numInterval.Size = new System.Drawing.Size(70, 25);
            this.numInterval.TabIndex = 37;
            this.numInterval.Value = new decimal(new int[] { 100, 0, 0, 0});
            // 
            // lblCnt
            // 
            this.lblCnt.AutoSize = true;
            this.lblCnt.Location = new System.Drawing.Point(150, 30);
            this.lblCnt.Name = "lblCnt";
            this.lblCnt.TabIndex = 38;
            this.lblCnt.Text = "回数";
            // 
            // numCnt
            // 
            this.numCnt.Location = new System.Drawing.Point(190, 26);
            this.numCnt.Maximum = new decimal(new int[] { 99999, 0, 0, 0});
            this.numCnt.Minimum = new decimal(new int[] { 1, 0, 0, 0});
            this.numCnt.Name = "numCnt";
            this.numCnt.Size = new System.Drawing.Size(70, 25);
            this.numCnt.TabIndex = 39;
            this.numCnt.Value = new decimal(new int[] { 1, 0, 0, 0});
            // 
            // chkLoop
            // 
            this.chkLoop.Appearance = System.Windows.Forms.Appearance.Button;
            this.chkLoop.Location = new System.Drawing.Point(264, 24);
            this.chkLoop.Name = "chkLoop";
            this.chkLoop.Size = new System.Drawing.Size(60, 28);
            this.chkLoop.TabIndex = 40;
            this.chkLoop.Text = "開始";
            this.chkLoop.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.chkLoop.UseVisualStyleBackColor = true;
            this.chkLoop.Click += new System.EventHandler(this.chkTask_Click);
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.tabComm);
            this.tabMain.Controls.Add(this.tabAir);
            this.tabMain.Controls.Add(this.tabLoop);
            this.tabMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabMain.Location = new System.Drawing.Point(0, 142);
            this.tabMain.Name = "tabMain";
            this.tabMain.SelectedIndex = 0;
            this.tabMain.Size = new System.Drawing.Size(1450, 718);
            this.tabMain.TabIndex = 41;
            // 
            // tabComm
            // 
            this.tabComm.Controls.Add(this.tblComm);
            this.tabComm.Location = new System.Drawing.Point(4, 27);
            this.tabComm.Name = "tabComm";
            this.tabComm.Size = new System.Drawing.Size(1442, 687);
            this.tabComm.TabIndex = 42;
            this.tabComm.Text = "通信";
            this.tabComm.UseVisualStyleBackColor = true;
            // 
            // tblComm
            // 
            this.tblComm.ColumnCount = 2;
            this.tblComm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblComm.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 600F));
            this.tblComm.Controls.Add(this.seriaL_UCTRL1, 0, 0);
            this.tblComm.Controls.Add(this.batcH_UCTRL1, 1, 0);
            this.tblComm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tblComm.Location = new System.Drawing.Point(0, 0);
            this.tblComm.Name = "tblComm";
            this.tblComm.RowCount = 1;
            this.tblComm.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tblComm.Size = new System.Drawing.Size(1442, 687);
            this.tblComm.TabIndex = 43;
            // 
            // seriaL_UCTRL1
            // 
            this.seriaL_UCTRL1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.seriaL_UCTRL1.Location = new System.Drawing.Point(3, 3);
            this.seriaL_UCTRL1.Name = "seriaL_UCTRL1";
            this.seriaL_UCTRL1.Size = new System.Drawing.Size(806, 681);
            this.seriaL_UCTRL1.TabIndex = 44;
            // 
            // batcH_UCTRL1
            // 
            this.batcH_UCTRL1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.batcH_UCTRL1.Location = new System.Drawing.Point(815, 3);
            this.batcH_UCTRL1.Name = "batcH_UCTRL1";
            this.batcH_UCTRL1.Size = new System.Drawing.Size(594, 681);
            this.batcH_UCTRL1.TabIndex = 45;
            // 
            // tabAir
            // 
            this.tabAir.Controls.Add(this.graph1);
            this.tabAir.Location = new System.Drawing.Point(4, 27);
            this.tabAir.Name = "tabAir";
            this.tabAir.Size = new System.Drawing.Size(1442, 687);
            this.tabAir.TabIndex = 46;
            this.tabAir.Text = "Air";
            this.tabAir.UseVisualStyleBackColor = true;
            // 
            // tabLoop
            // 
            this.tabLoop.Controls.Add(this.loopback1);
            this.tabLoop.Location = new System.Drawing.Point(4, 27);
            this.tabLoop.Name = "tabLoop";
            this.tabLoop.Size = new System.Drawing.Size(1442, 687);
            this.tabLoop.TabIndex = 47;
            this.tabLoop.Text = "ループバック";
            this.tabLoop.UseVisualStyleBackColor = true;
            // 
            // graph1
            // 
            this.graph1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graph1.Location = new System.Drawing.Point(0, 0);
            this.graph1.Name = "graph1";
            this.graph1.Size = new System.Drawing.Size(1442, 687);
            this.graph1.TabIndex = 48;
            // 
            // loopback1
            // 
            this.loopback1.AutoScroll = true;
            this.loopback1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.loopback1.Location = new System.Drawing.Point(0, 0);
            this.loopback1.Name = "loopback1";
            this.loopback1.Size = new System.Drawing.Size(1442, 687);
            this.loopback1.TabIndex = 49;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1450, 860);
            this.Controls.Add(this.tabMain);
            this.Controls.Add(this.pnlTop);
            this.Name = "Form1";
            this.Text = "MU1N";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCnt)).EndInit();
            this.pnlTop.ResumeLayout(false);
            this.grpPort.ResumeLayout(false);
            this.grpPort.PerformLayout();
            this.grpModem.ResumeLayout(false);
            this.grpModem.PerformLayout();
            this.grpScreen.ResumeLayout(false);
            this.grpScreen.PerformLayout();
            this.grpCmd.ResumeLayout(false);
            this.grpCmd.PerformLayout();
            this.grpSet.ResumeLayout(false);
            this.grpSet.PerformLayout();
            this.grpBatch.ResumeLayout(false);
            this.grpBatch.PerformLayout();
            this.grpAir.ResumeLayout(false);
            this.grpAir.PerformLayout();
            this.grpLoop.ResumeLayout(false);
            this.grpLoop.PerformLayout();
            this.tabMain.ResumeLayout(false);
            this.tabComm.ResumeLayout(false);
            this.tblComm.ResumeLayout(false);
            this.tabAir.ResumeLayout(false);
            this.tabLoop.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel pnlTop;
        private System.Windows.Forms.GroupBox grpPort;
        internal System.Windows.Forms.ComboBox cmbPort;
        internal System.Windows.Forms.Button btnOpen;
        internal System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox grpModem;
        internal System.Windows.Forms.ComboBox cmbModem;
        private System.Windows.Forms.GroupBox grpScreen;
        private System.Windows.Forms.RadioButton rbText;
        private System.Windows.Forms.RadioButton rbHex;
        private System.Windows.Forms.GroupBox grpCmd;
        private System.Windows.Forms.TextBox txtCmd;
        internal System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Button btnClear;
        internal System.Windows.Forms.Button btnBinary;
        private System.Windows.Forms.GroupBox grpSet;
        private System.Windows.Forms.Label lblCHt;
        private System.Windows.Forms.Label lblGIt;
        private System.Windows.Forms.Label lblEIt;
        private System.Windows.Forms.Label lblDIt;
        private System.Windows.Forms.Label lblRTt;
        private System.Windows.Forms.TextBox txtCH;
        private System.Windows.Forms.TextBox txtGI;
        private System.Windows.Forms.TextBox txtEI;
        private System.Windows.Forms.TextBox txtDI;
        private System.Windows.Forms.TextBox txtRoute;
        internal System.Windows.Forms.Button btnWrite;
        public System.Windows.Forms.Label lblCH;
        private System.Windows.Forms.GroupBox grpBatch;
        internal System.Windows.Forms.Button btnReadLocal;
        internal System.Windows.Forms.Button btnReadOther;
        private System.Windows.Forms.Button btnBatchClear;
        private System.Windows.Forms.GroupBox grpAir;
        internal System.Windows.Forms.CheckBox chkAir;
        internal System.Windows.Forms.CheckBox chkAirOther;
        private System.Windows.Forms.GroupBox grpLoop;
        private System.Windows.Forms.Label lblInterval;
        private System.Windows.Forms.NumericUpDown numInterval;
        private System.Windows.Forms.Label lblCnt;
        private System.Windows.Forms.NumericUpDown numCnt;
        internal System.Windows.Forms.CheckBox chkLoop;
        private System.Windows.Forms.TabControl tabMain;
        private System.Windows.Forms.TabPage tabComm;
        private System.Windows.Forms.TableLayoutPanel tblComm;
        public MU1N.SERIAL_UCTRL seriaL_UCTRL1;
        private MU1N.BATCH_UCTRL batcH_UCTRL1;
        private System.Windows.Forms.TabPage tabAir;
        public graph.GRAPH graph1;
        private System.Windows.Forms.TabPage tabLoop;
        public MU1N.LOOPBACK loopback1;
    }
}

namespace MU1N
{
    partial class LOOPBACK
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージド リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.graphLocal = new graphlb.GRAPHLB();
            this.graphOther = new graphlb.GRAPHLB();
            this.gBoxLocal = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblEqRecvRssi = new System.Windows.Forms.Label();
            this.lblEqRecvRssiAve = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblEqNoiseRssi = new System.Windows.Forms.Label();
            this.lblEqNoiseRssiAve = new System.Windows.Forms.Label();
            this.gBoxOther = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.lblDeRecvRssi = new System.Windows.Forms.Label();
            this.lblDeRecvRssiAve = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.lblDeNoiseRssi = new System.Windows.Forms.Label();
            this.lblDeNoiseRssiAve = new System.Windows.Forms.Label();
            this.gBoxCnt = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lblCnt = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lblNormalCnt = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.lblErrCnt = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.lblNormalCntRA = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lblErrCntRA = new System.Windows.Forms.Label();
            this.gBoxLocal.SuspendLayout();
            this.gBoxOther.SuspendLayout();
            this.gBoxCnt.SuspendLayout();
            this.SuspendLayout();
            // 
            // graphLocal
            // 
            this.graphLocal.Location = new System.Drawing.Point(0, 0);
            this.graphLocal.Margin = new System.Windows.Forms.Padding(2);
            this.graphLocal.Name = "graphLocal";
            this.graphLocal.Size = new System.Drawing.Size(605, 287);
            this.graphLocal.TabIndex = 0;
            // 
            // graphOther
            // 
            this.graphOther.Location = new System.Drawing.Point(610, 0);
            this.graphOther.Margin = new System.Windows.Forms.Padding(2);
            this.graphOther.Name = "graphOther";
            this.graphOther.Size = new System.Drawing.Size(605, 287);
            this.graphOther.TabIndex = 1;
            // 
            // gBoxLocal
            // 
            this.gBoxLocal.Controls.Add(this.label1);
            this.gBoxLocal.Controls.Add(this.lblEqRecvRssi);
            this.gBoxLocal.Controls.Add(this.lblEqRecvRssiAve);
            this.gBoxLocal.Controls.Add(this.label2);
            this.gBoxLocal.Controls.Add(this.lblEqNoiseRssi);
            this.gBoxLocal.Controls.Add(this.lblEqNoiseRssiAve);
            this.gBoxLocal.Location = new System.Drawing.Point(0, 290);
            this.gBoxLocal.Name = "gBoxLocal";
            this.gBoxLocal.Size = new System.Drawing.Size(605, 48);
            this.gBoxLocal.TabIndex = 2;
            this.gBoxLocal.TabStop = false;
            this.gBoxLocal.Text = "自局 RSSI [dBm]";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Green;
            this.label1.Location = new System.Drawing.Point(10, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "受信 / 平均";
            // 
            // lblEqRecvRssi
            // 
            this.lblEqRecvRssi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEqRecvRssi.Location = new System.Drawing.Point(100, 17);
            this.lblEqRecvRssi.Name = "lblEqRecvRssi";
            this.lblEqRecvRssi.Size = new System.Drawing.Size(60, 22);
            this.lblEqRecvRssi.TabIndex = 1;
            this.lblEqRecvRssi.Text = "---";
            this.lblEqRecvRssi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEqRecvRssiAve
            // 
            this.lblEqRecvRssiAve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEqRecvRssiAve.Location = new System.Drawing.Point(166, 17);
            this.lblEqRecvRssiAve.Name = "lblEqRecvRssiAve";
            this.lblEqRecvRssiAve.Size = new System.Drawing.Size(60, 22);
            this.lblEqRecvRssiAve.TabIndex = 2;
            this.lblEqRecvRssiAve.Text = "---";
            this.lblEqRecvRssiAve.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(260, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(107, 12);
            this.label2.TabIndex = 3;
            this.label2.Text = "ノイズ(@RA) / 平均";
            // 
            // lblEqNoiseRssi
            // 
            this.lblEqNoiseRssi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEqNoiseRssi.Location = new System.Drawing.Point(380, 17);
            this.lblEqNoiseRssi.Name = "lblEqNoiseRssi";
            this.lblEqNoiseRssi.Size = new System.Drawing.Size(60, 22);
            this.lblEqNoiseRssi.TabIndex = 4;
            this.lblEqNoiseRssi.Text = "---";
            this.lblEqNoiseRssi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblEqNoiseRssiAve
            // 
            this.lblEqNoiseRssiAve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblEqNoiseRssiAve.Location = new System.Drawing.Point(446, 17);
            this.lblEqNoiseRssiAve.Name = "lblEqNoiseRssiAve";
            this.lblEqNoiseRssiAve.Size = new System.Drawing.Size(60, 22);
            this.lblEqNoiseRssiAve.TabIndex = 5;
            this.lblEqNoiseRssiAve.Text = "---";
            this.lblEqNoiseRssiAve.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gBoxOther
            // 
            this.gBoxOther.Controls.Add(this.label3);
            this.gBoxOther.Controls.Add(this.lblDeRecvRssi);
            this.gBoxOther.Controls.Add(this.lblDeRecvRssiAve);
            this.gBoxOther.Controls.Add(this.label4);
            this.gBoxOther.Controls.Add(this.lblDeNoiseRssi);
            this.gBoxOther.Controls.Add(this.lblDeNoiseRssiAve);
            this.gBoxOther.Location = new System.Drawing.Point(610, 290);
            this.gBoxOther.Name = "gBoxOther";
            this.gBoxOther.Size = new System.Drawing.Size(605, 48);
            this.gBoxOther.TabIndex = 3;
            this.gBoxOther.TabStop = false;
            this.gBoxOther.Text = "目的局 RSSI [dBm]";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Green;
            this.label3.Location = new System.Drawing.Point(10, 22);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "受信 / 平均";
            // 
            // lblDeRecvRssi
            // 
            this.lblDeRecvRssi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeRecvRssi.Location = new System.Drawing.Point(100, 17);
            this.lblDeRecvRssi.Name = "lblDeRecvRssi";
            this.lblDeRecvRssi.Size = new System.Drawing.Size(60, 22);
            this.lblDeRecvRssi.TabIndex = 1;
            this.lblDeRecvRssi.Text = "---";
            this.lblDeRecvRssi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDeRecvRssiAve
            // 
            this.lblDeRecvRssiAve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeRecvRssiAve.Location = new System.Drawing.Point(166, 17);
            this.lblDeRecvRssiAve.Name = "lblDeRecvRssiAve";
            this.lblDeRecvRssiAve.Size = new System.Drawing.Size(60, 22);
            this.lblDeRecvRssiAve.TabIndex = 2;
            this.lblDeRecvRssiAve.Text = "---";
            this.lblDeRecvRssiAve.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(260, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(71, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "ノイズ / 平均";
            // 
            // lblDeNoiseRssi
            // 
            this.lblDeNoiseRssi.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeNoiseRssi.Location = new System.Drawing.Point(380, 17);
            this.lblDeNoiseRssi.Name = "lblDeNoiseRssi";
            this.lblDeNoiseRssi.Size = new System.Drawing.Size(60, 22);
            this.lblDeNoiseRssi.TabIndex = 4;
            this.lblDeNoiseRssi.Text = "---";
            this.lblDeNoiseRssi.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDeNoiseRssiAve
            // 
            this.lblDeNoiseRssiAve.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDeNoiseRssiAve.Location = new System.Drawing.Point(446, 17);
            this.lblDeNoiseRssiAve.Name = "lblDeNoiseRssiAve";
            this.lblDeNoiseRssiAve.Size = new System.Drawing.Size(60, 22);
            this.lblDeNoiseRssiAve.TabIndex = 5;
            this.lblDeNoiseRssiAve.Text = "---";
            this.lblDeNoiseRssiAve.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // gBoxCnt
            // 
            this.gBoxCnt.Controls.Add(this.label5);
            this.gBoxCnt.Controls.Add(this.lblCnt);
            this.gBoxCnt.Controls.Add(this.label6);
            this.gBoxCnt.Controls.Add(this.lblNormalCnt);
            this.gBoxCnt.Controls.Add(this.label7);
            this.gBoxCnt.Controls.Add(this.lblErrCnt);
            this.gBoxCnt.Controls.Add(this.label8);
            this.gBoxCnt.Controls.Add(this.lblNormalCntRA);
            this.gBoxCnt.Controls.Add(this.label9);
            this.gBoxCnt.Controls.Add(this.lblErrCntRA);
            this.gBoxCnt.Location = new System.Drawing.Point(1220, 0);
            this.gBoxCnt.Name = "gBoxCnt";
            this.gBoxCnt.Size = new System.Drawing.Size(80, 338);
            this.gBoxCnt.TabIndex = 4;
            this.gBoxCnt.TabStop = false;
            this.gBoxCnt.Text = "回数";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 20);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "試行回数";
            // 
            // lblCnt
            // 
            this.lblCnt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblCnt.Location = new System.Drawing.Point(6, 36);
            this.lblCnt.Name = "lblCnt";
            this.lblCnt.Size = new System.Drawing.Size(66, 22);
            this.lblCnt.TabIndex = 1;
            this.lblCnt.Text = "0";
            this.lblCnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 66);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(29, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "正常";
            // 
            // lblNormalCnt
            // 
            this.lblNormalCnt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNormalCnt.Location = new System.Drawing.Point(6, 82);
            this.lblNormalCnt.Name = "lblNormalCnt";
            this.lblNormalCnt.Size = new System.Drawing.Size(66, 22);
            this.lblNormalCnt.TabIndex = 3;
            this.lblNormalCnt.Text = "0";
            this.lblNormalCnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 112);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 12);
            this.label7.TabIndex = 4;
            this.label7.Text = "エラー";
            // 
            // lblErrCnt
            // 
            this.lblErrCnt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblErrCnt.Location = new System.Drawing.Point(6, 128);
            this.lblErrCnt.Name = "lblErrCnt";
            this.lblErrCnt.Size = new System.Drawing.Size(66, 22);
            this.lblErrCnt.TabIndex = 5;
            this.lblErrCnt.Text = "0";
            this.lblErrCnt.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 158);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(41, 12);
            this.label8.TabIndex = 6;
            this.label8.Text = "RA正常";
            // 
            // lblNormalCntRA
            // 
            this.lblNormalCntRA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblNormalCntRA.Location = new System.Drawing.Point(6, 174);
            this.lblNormalCntRA.Name = "lblNormalCntRA";
            this.lblNormalCntRA.Size = new System.Drawing.Size(66, 22);
            this.lblNormalCntRA.TabIndex = 7;
            this.lblNormalCntRA.Text = "0";
            this.lblNormalCntRA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 204);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(47, 12);
            this.label9.TabIndex = 8;
            this.label9.Text = "RAエラー";
            // 
            // lblErrCntRA
            // 
            this.lblErrCntRA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblErrCntRA.Location = new System.Drawing.Point(6, 220);
            this.lblErrCntRA.Name = "lblErrCntRA";
            this.lblErrCntRA.Size = new System.Drawing.Size(66, 22);
            this.lblErrCntRA.TabIndex = 9;
            this.lblErrCntRA.Text = "0";
            this.lblErrCntRA.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // LOOPBACK
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gBoxLocal);
            this.Controls.Add(this.gBoxOther);
            this.Controls.Add(this.gBoxCnt);
            this.Controls.Add(this.graphLocal);
            this.Controls.Add(this.graphOther);
            this.Name = "LOOPBACK";
            this.Size = new System.Drawing.Size(1300, 340);
            this.gBoxLocal.ResumeLayout(false);
            this.gBoxLocal.PerformLayout();
            this.gBoxOther.ResumeLayout(false);
            this.gBoxOther.PerformLayout();
            this.gBoxCnt.ResumeLayout(false);
            this.gBoxCnt.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public graphlb.GRAPHLB graphLocal;
        public graphlb.GRAPHLB graphOther;
        private System.Windows.Forms.GroupBox gBoxLocal;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblEqRecvRssi;
        private System.Windows.Forms.Label lblEqRecvRssiAve;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblEqNoiseRssi;
        private System.Windows.Forms.Label lblEqNoiseRssiAve;
        private System.Windows.Forms.GroupBox gBoxOther;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lblDeRecvRssi;
        private System.Windows.Forms.Label lblDeRecvRssiAve;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblDeNoiseRssi;
        private System.Windows.Forms.Label lblDeNoiseRssiAve;
        private System.Windows.Forms.GroupBox gBoxCnt;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblCnt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblNormalCnt;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblErrCnt;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblNormalCntRA;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lblErrCntRA;
    }
}

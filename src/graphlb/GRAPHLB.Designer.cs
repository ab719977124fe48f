namespace graphlb {
	partial class GRAPHLB {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.pictureBoxGraph = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).BeginInit();
			this.SuspendLayout();
			//
			// pictureBoxGraph
			//
			this.pictureBoxGraph.Location = new System.Drawing.Point(30, 29);
			this.pictureBoxGraph.Margin = new System.Windows.Forms.Padding(2);
			this.pictureBoxGraph.Name = "pictureBoxGraph";
			this.pictureBoxGraph.Size = new System.Drawing.Size(139, 127);
			this.pictureBoxGraph.TabIndex = 0;
			this.pictureBoxGraph.TabStop = false;
			this.pictureBoxGraph.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxGraph_Paint);
			//
			// label1
			//
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(28, 15);
			this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(35, 12);
			this.label1.TabIndex = 1;
			this.label1.Text = "label1";
			//
			// GRAPHLB
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBoxGraph);
			this.Margin = new System.Windows.Forms.Padding(2);
			this.Name = "GRAPHLB";
			this.Size = new System.Drawing.Size(266, 287);
			this.Load += new System.EventHandler(this.GRAPHLB_Load);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxGraph)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.PictureBox pictureBoxGraph;
		private System.Windows.Forms.Label label1;
	}
}

/*
 * Plots two signal-level series, rs as green dots and noise as red, against a -140 to -50 dBm grid
 * inside a PictureBox. Callers open a slot per sample with pInc, fill it with rsSet and noiseSet,
 * and advance the X-axis labels with lblXset. The history keeps at most 43 slots, dropping the
 * oldest once full. Each repaint clears the box, draws the grid, then redraws every stored point.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ITEMS;

namespace graphlb {
	public partial class GRAPHLB : UserControl {
		/// <summary>
		/// Sample history where p indexes the newest slot and is -1 while empty; the list has no
		/// limit of its own, and pInc keeps it to NUM.
		/// </summary>
		public class STRENGTH {
			public const int	NUM			 = 43;
			public int			p;
			List<CONTENT>		content;

			public class RS {
				public bool valid;
				public short rssi;

				public RS(bool flg, short rssi) {
					valid = flg;
					this.rssi = rssi;
				}
			}

			public class CONTENT {
				public RS rs;
				public RS noise;

				public CONTENT() {
					rs = null;
					noise = null;
				}
			}

			public STRENGTH() {
				content = new List<CONTENT>();
				p = -1;
			}

			public CONTENT this[int i] {
				get { return content[i]; }
				set { content[i] = value; }
			}

			public int Count() {
				return content.Count;
			}

			public void shift() {
				content.RemoveAt(0);
			}

			public void add(CONTENT rsdt) {
				content.Add(rsdt);
			}
		}

		/// <summary>
		/// グラフの表示に関する定数
		/// </summary>
		private const int	X_NUM				   = 21;						// X軸の線の数
		private const int	Y_NUM				   = 9;						// Y軸の線の数
		private const int	X_INTERVAL			   = 24;						// X軸の線の間隔
		private const int	Y_INTERVAL			   = 24;						// Y軸の線の間隔
		/// <summary>
		/// The grid is 21 x 24 = 504 px wide and 9 x 24 = 216 px high; margins for labels and ticks
		/// make the box 605 x 287.
		/// </summary>
		private const int	GRAPH_WIDTH			   = (X_NUM * X_INTERVAL);		// グラフ部分のサイズ
		private const int	GRAPH_HEIGHT		   = (Y_NUM * Y_INTERVAL);
		private const int	PICTUREBOX_WIDTH	   = (GRAPH_WIDTH + 101);		// PictureBoxのサイズ
		private const int	PICTUREBOX_HEIGHT	   = (GRAPH_HEIGHT + 71);
		private const int	X_PADDING_LEFT		   = 60;						// グラフ領域位置
		private const int	X_PADDING_RIGHT		   = 40;
		private const int	Y_PADDING			   = 70;

		private const int	X_SCALE_LABEL_X_HOSEI  = 12;	// X軸ラベル位置補正
		private const int	Y_SCALE_LABEL_X_HOSEI  = -48;	// Y軸ラベル位置補正(X位置)
		private const int	Y_SCALE_LABEL_Y_HOSEI  = 5;		//          (文字の高さ補正)
		private const int	Y_SCALE_LINE_LONG	   = 15;
		private const int	Y_SCALE_LINE_SHORT	   = 5;
		private const int	LINE_WIDTH			   = 1;

		private STRENGTH	strength;

		Label[]				lbl_x;					// X軸ラベル(スケール)
		Label[]				lbl_y;					// Y軸ラベル(スケール)

		/// <summary>
		/// xCnt counts lblXset calls modulo 100, xArray maps it to label values 0 to 99, and
		/// xScroll turns on once the labels must start moving.
		/// </summary>
		byte[]				xArray = new byte[100];
		byte				xCnt				   = 0;
		bool				xScroll				   = false;

		/// <summary>
		/// グラフの描画
		/// </summary>
		public GRAPHLB() {
			InitializeComponent();

			// 22 labels reading 0, 2, ..., 42, since two data slots fall in each grid interval.
			lbl_x = new Label[X_NUM + 1];					// X軸ラベル

			{
				int lblX;
				for (int i = 0; i < lbl_x.Length; i++) {	// lbl_x[i]の設定
					lbl_x[i]			= new Label();
					lbl_x[i].AutoSize	= true;
					lbl_x[i].Width		= 30;

					pictureBoxGraph.Controls.Add(lbl_x[i]);

					lbl_x[i].Text		= string.Format("{0:#0}", i * 2);
					int xHosei			= lbl_x[i].Width / 2;

					lblX				= i * X_INTERVAL - xHosei;

					lbl_x[i].Location	= new Point(cvX(lblX), cvY(-15));		// ２重足しこみ防止
					lbl_x[i].TextAlign	= ContentAlignment.MiddleCenter;
					lbl_x[i].BackColor	= Color.Ivory;
					lbl_x[i].Font		= new Font(lbl_x[i].Font.FontFamily, 10);
				}
			}

			lbl_y = new Label[Y_NUM + 1];					// Y軸ラベル
			for (int i = 0; i < lbl_y.Length; i++) {		// lbl_y[i]の設定
				lbl_y[i]			= new Label();
				lbl_y[i].AutoSize	= true;
				// 10 dBm per grid line: -140 at the bottom edge, -50 at the top.
				lbl_y[i].Text		= string.Format("{0,4:####}", -140 + i * 10);

				lbl_y[i].Location	=
					new Point(cvX(Y_SCALE_LABEL_X_HOSEI), cvY(i * Y_INTERVAL + Y_SCALE_LABEL_Y_HOSEI));

				lbl_y[i].BackColor	= Color.Ivory;
				lbl_y[i].ForeColor	= Color.Blue;
				lbl_y[i].Font		= new Font(lbl_y[i].Font.FontFamily, 10);

				pictureBoxGraph.Controls.Add(lbl_y[i]);
			}

			// Must come after the labels exist, since reset rewrites the lbl_x texts.
			reset();

			for (byte i = 0; i < xArray.Length; i++) {
				xArray[i] = i;
			}
		}

		// Y値を座標変換(ピクチャーボックス -> Windows座標)
		private int cvY(int	picBoxY) {
			// Flips Y so 0 is the graph's bottom edge: cvY(0) = 251 and cvY(216) = 35.
			return GRAPH_HEIGHT - picBoxY + Y_PADDING / 2;
		}

		// X値を座標変換(ピクチャーボックス -> Windows座標)
		private int cvX(int	picBoxX) {
			return picBoxX + X_PADDING_LEFT;
		}

		private void GRAPHLB_Load(object sender, EventArgs e) {
			pictureBoxGraph.Dock = DockStyle.Fill;
			ClientSize = new Size(PICTUREBOX_WIDTH, PICTUREBOX_HEIGHT);
		}

		private void pictureBoxGraph_Paint(object sender, PaintEventArgs e) {
			Graphics g = e.Graphics;

			void DrawGridLines()
			{
				Pen pen = new Pen(Color.Black, LINE_WIDTH);

				//---------- Vertical line.		// 縦の線(22)(両端は実線、あとは点線)
				for (int i = 0; i < X_NUM + 1; i++) {
					if (i == 0 || i == X_NUM) {
						pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
					}
					else {
						pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
					}

					int x = cvX(i * X_INTERVAL);
					g.DrawLine(pen, x, cvY(0), x, cvY(GRAPH_HEIGHT + LINE_WIDTH));
				}
				//--------------------Horizontal line.		// 横の線(10)(両端は実線、あとは点線)
				for (int i = 0; i < Y_NUM + 1; i++) {
					if (i == 0 || i == Y_NUM) {
						pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;
					}
					else {
						pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
					}

					int y = cvY(i * Y_INTERVAL);
					g.DrawLine(pen, cvX(0), y, cvX(GRAPH_WIDTH + LINE_WIDTH), y);
				}
				pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

				//--------------------Ticks of the vertical lines.	// 縦の線(22)(下のみに目盛り線)
				for (int i = 0; i < X_NUM + 1; i++) {
					int x = cvX(i * X_INTERVAL);
					g.DrawLine(pen, x, cvY(0), x, cvY(-Y_SCALE_LINE_LONG));
				}
				//--------------------Ticks of the horizontal lines.	// 横の線(46)(左のみに目盛り線)
				for (int i = 0; i < 46; i++) {
					int y = cvY(i * Y_INTERVAL / 5);
					if (i % 5 == 0) {
						g.DrawLine(pen, cvX(0), y, cvX(-Y_SCALE_LINE_LONG), y);
					}
					else {
						g.DrawLine(pen, cvX(0), y, cvX(-Y_SCALE_LINE_SHORT), y);
					}
				}
				pen.Dispose();
			}

			void DrawDot()
			{
				int		x;
				int		y;

				int		oldXG = 0;
				int		oldYG = 0;

				int		oldXR = 0;
				int		oldYR = 0;

				int		w = 4;
				int		offset = w / 2;

				Pen		penG	= new Pen(Color.Green, LINE_WIDTH);
				Brush	brushG	= new SolidBrush(Color.Green);

				Pen		penR	= new Pen(Color.Red, LINE_WIDTH);
				Brush	brushR	= new SolidBrush(Color.Red);

				for (int i = 0; i < strength.Count(); i++) {
					if (strength[i] != null) {
						if (strength[i].rs != null && strength[i].rs.valid
							&& strength[i].rs.rssi < -50
							&& strength[i].rs.rssi > -140) {
							// Slots sit half an interval apart, so slot 42 lands on the right edge
							// at 504; subtracting w/2 centers the dot.
							x = cvX(i * X_INTERVAL / 2 - w / 2);			// グラフに値を当てはめる
							// 90 dBm over 216 px is 2.4 px per dBm: rssi -95 gives 45 x 216 / 90 =
							// 108, plus offset 110, so cvY gives 141.
							y = cvY((strength[i].rs.rssi + 140) * GRAPH_HEIGHT / 90 + offset);
							g.FillEllipse(brushG, x, y, w, w);
							// Joins to the previous slot only if that slot's rs passed the same
							// range check, so a gap breaks the line instead of bridging it.
							if (i > 0 && strength[i - 1].rs != null && strength[i - 1].rs.valid
								&& strength[i - 1].rs.rssi < -50
								&& strength[i - 1].rs.rssi > -140) {
								g.DrawLine(penG, oldXG, oldYG + offset, x, y + offset);
							}
							oldXG			= x;
							oldYG			= y;
						}

						if (strength[i].noise != null && strength[i].noise.valid
							&& strength[i].noise.rssi < -50
							&& strength[i].noise.rssi > -140) {
							x = cvX(i * X_INTERVAL / 2 - w / 2);			// グラフに値を当てはめる
							y = cvY((strength[i].noise.rssi + 140) * GRAPH_HEIGHT / 90 + offset);
							g.FillEllipse(brushR, x, y, w, w);
							if (i > 0 && strength[i - 1].noise != null && strength[i - 1].noise.valid
								&& strength[i - 1].noise.rssi < -50
								&& strength[i - 1].noise.rssi > -140) {
								g.DrawLine(penR, oldXR, oldYR + offset, x, y + offset);
							}
							oldXR			= x;
							oldYR			= y;
						}
					}
				}
				penG.Dispose();
				brushG.Dispose();
				penR.Dispose();
				brushR.Dispose();
			}

			g.Clear(Color.Ivory);

			DrawGridLines();

			DrawDot();					// 点をグラフに点打ち

		}	// private void pictureBoxGraph_Paint(object sender, PaintEventArgs e) {

		public void init(string name) {
			label1.Text = name;
		}

		public void reset() {
			strength					= new STRENGTH();

			xCnt						= 0;
			xScroll						= false;
			for (int i = 0; i < lbl_x.Length; i++) {
				lbl_x[i].Text			= string.Format("{0:#0}", i * 2);
			}
		}

		public void lblXset() {
			Invoke(new MethodInvoker(() => {

				int len					= lbl_x.Length - 1;

				// Rebuilds labels right to left, the label j places from the right showing xCnt -
				// 2j wrapped into 0..99: xCnt 43 gives 43 down to 1; xCnt 5 with j = 3 gives -1 +
				// 100 = 99.
				if (xScroll) {
					byte j				= 0;
					for (int i = len; i >= 0; i--) {
						int y			= xCnt - j * 2;
						if (y < 0) {
							y			+= 100;
						}
						lbl_x[i].Text	= string.Format("{0:#0}", xArray[y]);
						j++;
					}
				}

				xCnt++;
				if (xCnt > 99) {
					xCnt				= 0;
				}
				// len * 2 is 42, so scrolling starts from the 44th call after reset and stays on
				// until reset, even after xCnt wraps to 0.
				if (xCnt > len * 2 && xScroll == false) {
					xScroll				= true;
				}

			}));
		}

		/// <summary>
		/// Adds slots until there are 43 with p at 42; after that it drops the oldest and appends,
		/// so p stays 42 and still names the newest slot.
		/// </summary>
		public void pInc() {
			if (strength.p < STRENGTH.NUM - 1) {
				strength.add(new STRENGTH.CONTENT());
				strength.p++;
			}
			else {
				strength.shift();
				strength.add(new STRENGTH.CONTENT());
			}
		}

		/// <summary>
		/// Before the first pInc, p is -1; the indexer's exception is caught here and printed to
		/// the console.
		/// </summary>
		public void rsSet(STRENGTH.RS rs) {
			try {
				strength[strength.p].rs	= rs;
			}
			catch (Exception e) {
				System.Console.WriteLine(e.Message);
			}
		}

		public void noiseSet(STRENGTH.RS noise) {
			// Needs a prior pInc; with p at -1 the indexer throws to the caller.
			strength[strength.p].noise	= noise;
		}
	}
}

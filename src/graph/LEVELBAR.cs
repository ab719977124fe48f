/*
 * Draws the dBm scale beside the bar graph and supplies cvY, the dBm-to-pixel mapping the bar
 * graph also uses, so lines and labels line up. Nothing is drawn until start is called. scaleSet
 * only stores the lower bound, which takes effect at the next paint.
 */
using System.Drawing;
using System.Windows.Forms;

namespace graph
{
    /// <summary>
    /// RSSIの目盛り(dBm)。GRAPHでPICTURE_UCTRLの右に同じ高さで並ぶ。
    /// </summary>
    public partial class LEVELBAR : UserControl
    {
        /// <summary>
        /// 目盛りの定数。PICTURE_UCTRLの棒もcvYで描くので、棒と目盛りはここだけで揃う。
        /// </summary>
        public const int    SCALE_TOP          = -40;  // 目盛りの上端[dBm]
        public const int    SCALE_STEP         = 10;   // 目盛りラベルの間隔[dB]
        public const int    MARGIN_TOP         = 40;   // 上の余白(RSSI表示欄)
        public const int    MARGIN_BOTTOM      = 30;   // 下の余白(チャンネル番号欄)

        private const int   SCALE_LINE_LONG    = 15;
        private const int   SCALE_LINE_SHORT   = 5;

        private int         scaleBottom        = -140;
        /// <summary>
        /// Until start sets this, paint only clears the background.
        /// </summary>
        private bool        started            = false;
        private Font        fnt;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LEVELBAR()
        {
            InitializeComponent();
            fnt = new Font(Font.FontFamily, 9);
        }

        /// <summary>
        /// dBm を PictureBox のクライアント座標Yに変換する。height は picBox.ClientSize.Height;
        /// LEVELBAR と PICTURE_BASE は同じ行で同じ枠付き PictureBox なので同じ値になる。
        /// 例: -140..-40, height 600 で -90 は 40 + 50 * 530 / 100 = 305。
        /// </summary>
        public static int cvY(int dbm, int scaleBottom, int height)
        {
            // Multiplying before dividing keeps integer precision. The top of the scale maps to
            // MARGIN_TOP and the bottom maps to height - MARGIN_BOTTOM; values below the bottom
            // fall into the lower margin.
            return MARGIN_TOP + (SCALE_TOP - dbm) * (height - MARGIN_TOP - MARGIN_BOTTOM) / (SCALE_TOP - scaleBottom);
        }

        /// <summary>
        /// 目盛りの下端[dBm] (-140, 434MHz型は-150)
        /// </summary>
        public void scaleSet(int scaleBottom)
        {
            this.scaleBottom = scaleBottom;
        }

        /// <summary>
        /// 描画開始
        /// </summary>
        public void start()
        {
            started = true;
            // Invalidate queues a repaint, so the scale appears once the message loop paints.
            picBox.Invalidate();
        }

        private void picBox_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            int      h = picBox.ClientSize.Height;

            g.Clear(Color.Ivory);
            if (!started)
                return;

            using (Pen pen = new Pen(Color.Black, 1))
            {
                // 縦の線(左端、棒グラフ側)
                g.DrawLine(pen, 0, cvY(SCALE_TOP, scaleBottom, h), 0, cvY(scaleBottom, scaleBottom, h));

                // 目盛り線: 2dBごと、10dBごとに長い線とラベル
                for (int dbm = scaleBottom; dbm <= SCALE_TOP; dbm += 2)
                {
                    int y = cvY(dbm, scaleBottom, h);
                    // Long lines and labels fall every SCALE_STEP counted from the bottom. With
                    // -140 that is -140, -130 … -40, and with -150 it is -150 … -40, matching the
                    // bar graph's horizontal lines.
                    if ((dbm - scaleBottom) % SCALE_STEP == 0)
                    {
                        g.DrawLine(pen, 0, y, SCALE_LINE_LONG, y);
                        // Lifting the label by half a font height centres it vertically on its
                        // tick.
                        g.DrawString(dbm.ToString(), fnt, Brushes.Blue, SCALE_LINE_LONG + 3, y - fnt.Height / 2);
                    }
                    else
                    {
                        g.DrawLine(pen, 0, y, SCALE_LINE_SHORT, y);
                    }
                }
            }
            // Placed in the top margin, with its bottom edge at MARGIN_TOP / 2, which is 20 px.
            g.DrawString("dBm", fnt, Brushes.Blue, SCALE_LINE_LONG + 3, MARGIN_TOP / 2 - fnt.Height);
        }
    }
}

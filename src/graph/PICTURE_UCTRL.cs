/*
 * Draws one green bar per channel from the scale bottom up to its RSSI, a red mark at its peak,
 * and the value written sideways above it. The data comes from the table GRAPH shares through
 * chdtSet. graphTypeSet must come first to set the channel count and size the text array. The
 * Invoke methods let a worker thread update the text and trigger a repaint. The vertical mapping
 * is LEVELBAR.cvY, so the bars match the separate scale control.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using static MU1N.MODEM;

namespace graph
{
    /// <summary>
    /// チャンネル毎のRSSIの棒グラフ。目盛り-140dBm、chNumチャンネル。
    /// </summary>
    public partial class PICTURE_UCTRL : PICTURE_BASE
    {
        private const int   X_PADDING          = 10;   // グラフ領域の左右の余白
        private const int   X_SCALE_LINE_LONG  = 6;    // X軸の目盛り線(番号あり)
        private const int   X_SCALE_LINE_SHORT = 3;    //            (番号なし)

        private ITEM        item;
        private GRAPH.CHDT  chdt;                      // GRAPH と共有する表(chdtInit まで null)
        private int         chNum;
        /// <summary>
        /// graphTypeSet keeps this the same length as chNum, since paint indexes it for every
        /// channel.
        /// </summary>
        private string[]    rssiText           = new string[0];    // チャンネル毎のRSSI表示
        private Font        fntCh;
        private Font        fntRssi;

        /// <summary>
        /// 目盛りの下端[dBm]。GRAPH が LEVELBAR.scaleSet に渡す値と同じ。
        /// </summary>
        protected virtual int scaleBottom => -140;

        /// <summary>
        /// X軸にチャンネル番号を書く間隔
        /// </summary>
        protected virtual int chLabelStep => 1;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PICTURE_UCTRL(ITEM item)
        {
            InitializeComponent();
            this.item = item;
            fntCh     = new Font(Font.FontFamily, 8);
            fntRssi   = new Font(Font.FontFamily, 6);
        }

        public override void chdtSet(ref GRAPH.CHDT chdt)
        {
            this.chdt = chdt;
        }

        public override void graphTypeSet(int chNum)
        {
            this.chNum = chNum;
            // Fresh empty strings, so paint can compare each entry with "" without null checks.
            rssiText   = new string[chNum];
            for (int i = 0; i < chNum; i++)
                rssiText[i] = "";
            picBox.Invalidate();
        }

        public override void LblRssiClearInvoke()
        {
            Invoke(new MethodInvoker(() =>
            {
                for (int i = 0; i < rssiText.Length; i++)
                    rssiText[i] = "";
                picBox.Invalidate();
            }));
        }

        /// <summary>
        /// startArrayNo..endArrayNo (両端を含む) のRSSIを表示する。ワーカースレッドから呼ばれる。
        /// GRAPH.Invalidate は子の picBox を再描画しないので、ここで棒も描き直す。
        /// </summary>
        public override void LblRssiPrintInvoke(int startArrayNo, int endArrayNo)
        {
            Invoke(new MethodInvoker(() =>
            {
                // Indices must lie within both rssiText and chdt. A channel that is not valid
                // clears its text rather than keeping an old value.
                for (int i = startArrayNo; i <= endArrayNo; i++)
                    rssiText[i] = chdt[i].valid ? chdt[i].rssi.ToString() : "";
                picBox.Invalidate();
            }));
        }

        //************************************************************************
        // グラフの描画
        //************************************************************************
        protected override void picBox_Paint(object sender, PaintEventArgs e)
        {
            Graphics g       = e.Graphics;
            int      h       = picBox.ClientSize.Height;
            // Example: a client width of 660 and 64 channels give pitch (660 - 20) / 64 = 10 px
            // and a bar width of 6; the first channel's centre is at 10 + 5 = 15.
            float    pitch   = (float)(picBox.ClientSize.Width - X_PADDING * 2) / chNum;   // 1チャンネルの幅
            int      barW    = Math.Max(1, (int)(pitch * 0.6f));
            // cvY of the bottom value works out to h - MARGIN_BOTTOM, for example 570 for a 600 px
            // picture.
            int      yBottom = LEVELBAR.cvY(scaleBottom, scaleBottom, h);

            g.Clear(Color.Ivory);

            using (Pen pen = new Pen(Color.Black, 1))
            using (Pen penPeak = new Pen(Color.Red, 2))
            using (StringFormat sfCenter = new StringFormat { Alignment = StringAlignment.Center })
            {
                // 横の線: LEVELBAR のラベルと同じ位置(両端は実線、あとは点線)
                for (int dbm = scaleBottom; dbm <= LEVELBAR.SCALE_TOP; dbm += LEVELBAR.SCALE_STEP)
                {
                    pen.DashStyle = (dbm == scaleBottom || dbm == LEVELBAR.SCALE_TOP)
                        ? System.Drawing.Drawing2D.DashStyle.Solid
                        : System.Drawing.Drawing2D.DashStyle.Dot;
                    int y = LEVELBAR.cvY(dbm, scaleBottom, h);
                    g.DrawLine(pen, X_PADDING, y, picBox.ClientSize.Width - X_PADDING, y);
                }
                // Reset because the same pen draws the channel ticks below.
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Solid;

                for (int i = 0; i < chNum; i++)
                {
                    int x = X_PADDING + (int)(pitch * i + pitch / 2);      // チャンネルの中心
                    // Labels show item.chLow + i rather than the array index.
                    int ch = item.chLow + i;

                    // X軸の目盛りとチャンネル番号
                    if (i == 0 || ch % chLabelStep == 0)
                    {
                        g.DrawLine(pen, x, yBottom, x, yBottom + X_SCALE_LINE_LONG);
                        g.DrawString(ch.ToString(), fntCh, Brushes.Black, x, yBottom + X_SCALE_LINE_LONG, sfCenter);
                    }
                    else
                    {
                        g.DrawLine(pen, x, yBottom, x, yBottom + X_SCALE_LINE_SHORT);
                    }

                    // Without a table only the grid and ticks are drawn; bars, peaks and text are
                    // skipped.
                    if (chdt == null)
                        continue;

                    // 棒: 目盛りの下端からRSSIまで(上端を超えたら上端まで)
                    GRAPH.CHDT.CONTENT c = chdt[i];
                    // A value at or below the bottom draws no bar.
                    if (c.valid && c.rssi > scaleBottom)
                    {
                        // Example: an rssi of -30 is clipped to -40, so the bar stops at the top
                        // line instead of running into the text margin.
                        int y = LEVELBAR.cvY(Math.Min((int)c.rssi, LEVELBAR.SCALE_TOP), scaleBottom, h);
                        g.FillRectangle(Brushes.Green, x - barW / 2, y, barW, yBottom - y);
                    }

                    // ピーク: 目盛りの範囲内のときだけ短い線
                    if (c.peak > scaleBottom && c.peak <= LEVELBAR.SCALE_TOP)
                    {
                        // peak is nullable. A null peak fails both lifted comparisons, so .Value
                        // is read only when a value exists.
                        int y = LEVELBAR.cvY(c.peak.Value, scaleBottom, h);
                        g.DrawLine(penPeak, x - barW / 2 - 1, y, x + barW / 2 + 1, y);
                    }

                    // RSSI表示: 上の余白に縦書き
                    if (rssiText[i] != "")
                    {
                        // Save and Restore keep the rotation from affecting the next channel.
                        var st = g.Save();
                        // The origin moves to 3 px above the plot top. After the -90 degree turn
                        // the text runs upward from there, centred on the bar by the half-height
                        // offset.
                        g.TranslateTransform(x, LEVELBAR.MARGIN_TOP - 3);
                        g.RotateTransform(-90);
                        g.DrawString(rssiText[i], fntRssi, Brushes.Blue, 0, -fntRssi.Height / 2);
                        g.Restore(st);
                    }
                }
            }
        }
    }
}

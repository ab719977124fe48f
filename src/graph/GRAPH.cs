/*
 * Shows a swappable plot control in the left cell of a one-row, two-column table and a level bar
 * in the right cell. graphTypeSet must run before chdtInit, because it stores the item whose chNum
 * sizes the channel table; graphTypeSet replaces the plot with one of two subclasses and sets the
 * column widths and level-bar scale. chdtInit then builds a fresh CHDT and hands it to the current
 * plot, and the other public methods forward to that plot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static MU1N.MODEM;

namespace graph
{
    public partial class GRAPH : UserControl
    {
        public CHDT chdt;

        ITEM modemItem;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public GRAPH()
        {
            InitializeComponent();
        }
        public void LblRssiClearInvoke()
        {
            picBase.LblRssiClearInvoke();
        }
        public void LblRssiPrintInvoke(int startArrayNo, int endArrayNo)
        {
            picBase.LblRssiPrintInvoke(startArrayNo, endArrayNo);
        }
        public void graphTypeSet(ITEM modemItem)
        {
            this.modemItem = modemItem;

            // The designer creates an initial plot, so the first call also removes and disposes
            // it, leaving one plot in cell (0,0).
            if (picBase != null)
            {
                TblPanel.Controls.Remove(picBase);
                picBase.Dispose();
            }
            // graphTypeNo 0 selects PICTURE_UCTRL with scale -140; any other value selects
            // PICTURE434_UCTRL with scale -150.
            if (modemItem.graphTypeNo == 0)
            {
                picBase = new PICTURE_UCTRL(modemItem);
                // The column styles are Percent, so these widths act as weights: 1057 and 120 give
                // the plot about 90% of the width, and they sum to the 1177 client width set
                // below.
                TblPanel.ColumnStyles[0].Width = 1057;
                TblPanel.ColumnStyles[1].Width = 120;
                levelbar1.scaleSet(-140);
            }
            else
            {
                picBase = new PICTURE434_UCTRL(modemItem);
                TblPanel.ColumnStyles[0].Width = 1105;
                TblPanel.ColumnStyles[1].Width = 120;
                levelbar1.scaleSet(-150);
            }
            levelbar1.start();

            // GRAPH_Load docked only the designer's plot, so each replacement needs Fill here.
            picBase.Dock = DockStyle.Fill;
            TblPanel.Controls.Add(picBase, 0, 0);
            picBase.Invalidate();

            picBase.graphTypeSet(modemItem.chNum);

            ClientSize = new Size(1177, 619);

        }

        private void GRAPH_Load(object sender, EventArgs e)
        {

            TblPanel.Dock = DockStyle.Fill;
            picBase.Dock = DockStyle.Fill;
            levelbar1.Dock = DockStyle.Fill;

        }

        public void chdtInit()
        {
            // Each call discards earlier readings and peaks and starts all channels as invalid,
            // with rssi 0 and no peak.
            chdt = new CHDT(modemItem.chNum);
            picBase.chdtSet(ref chdt);
        }
        public void cleanup()
        {
            picBase.cleanup();
        }
        /// <summary>
        /// Holds one CONTENT per channel, in channel order, for the plot to update and draw.
        /// </summary>
        public class CHDT
        {
            public class CONTENT
            {
                public bool valid;
                public short rssi;
                public int? peak;
                public CONTENT(bool valid, short rssi, int? peak)
                {
                    this.valid = valid;
                    this.rssi = rssi;
                    this.peak = peak;
                }
                public void rssiSet(short rssi, bool valid)
                {
                    this.rssi = rssi;
                    this.valid = valid;
                    // peak is the highest rssi since creation, invalid readings included; for
                    // example -90, -70, -80 leaves -70.
                    if (this.peak == null || this.peak < rssi)
                        this.peak = rssi;
                }
            }
            public CHDT(int chNum)
            {
                this.content = new List<CONTENT>();
                for (int i = 0; i < chNum; i++)
                    this.content.Add(new CONTENT(false, 0, null));
            }
            /// <summary>
            /// Valid indexes run from 0 to Count() - 1, and List throws outside that range.
            /// </summary>
            public CONTENT this[int i]
            {
                get{ return this.content[i];}
                set{this.content[i] = value;}
            }
            public int Count()
            {
                return this.content.Count;
            }

            private List<CONTENT> content;
        }
    }
}

/*
 * A base plot control holding a bordered PictureBox that fills it. Its virtual methods do nothing,
 * and GRAPH calls them on whichever subclass it installed.
 */
using System;
using System.Windows.Forms;

namespace graph
{
    public partial class PICTURE_BASE : UserControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PICTURE_BASE()
        {
            InitializeComponent();
        }
        public virtual void cleanup()
        {
        }

        /// <summary>
        /// Because the base ignores the table, a plain PICTURE_BASE never shows channel data.
        /// </summary>
        public virtual void chdtSet(ref GRAPH.CHDT chdt)
        {
        }

        public virtual void graphTypeSet(int chNum)
        {
        }
        public virtual void LblRssiClearInvoke()
        {

        }
        public virtual void LblRssiPrintInvoke(int startArrayNo, int endArrayNo)
        {

        }
        protected virtual void PICTURE_BASE_Load(object sender, EventArgs e)
        {
            picBox.Dock = DockStyle.Fill;
        }

        protected virtual void picBox_Paint(object sender, PaintEventArgs e)
        {
        }

        protected virtual void picBox_MouseClick(object sender, MouseEventArgs e)
        {
        }
    }
}

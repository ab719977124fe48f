/*
 * Reuses the bar graph with a -150 dBm bottom, and puts channel numbers on every fifth channel
 * plus the first.
 */
using static MU1N.MODEM;

namespace graph
{
    /// <summary>
    /// 434MHz型(127チャンネル)の棒グラフ。描画は PICTURE_UCTRL、違うのは目盛りの下端と番号の間隔だけ。
    /// </summary>
    public partial class PICTURE434_UCTRL : PICTURE_UCTRL
    {
        protected override int scaleBottom => -150;
        protected override int chLabelStep => 5;      // 127チャンネルでは1チャンネル約8px

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PICTURE434_UCTRL(ITEM item) : base(item)
        {
            InitializeComponent();
        }
    }
}

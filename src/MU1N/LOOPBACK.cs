/*
 * Shows a loopback test between this modem and a destination station. A worker thread hands an
 * LBDT to LBdtSet after each @CR round and to LBdtEqNoiseSet after each @RA round. Both methods
 * marshal onto the UI thread to refresh the count labels, the RSSI labels and the two level
 * graphs. save then appends the same numbers as one CSV row. RssiStr is the single rule for
 * blanking values, so the screen and the file show "---" in the same cases.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using graphlb;

namespace MU1N
{
    /// <summary>
    /// 通信テスト(ループバック)のuserコントロールクラス
    /// </summary>
    public partial class LOOPBACK : UserControl
    {
        /// <summary>
        /// 結果の保存ファイル。Relative, like systemFile0.xml, so it lands in the current directory.
        /// </summary>
        private const string FILE_NAME = "LOOPBACK.csv";

        //************************************************************************
        //通信テストデータ
        //************************************************************************
        /// <summary>
        /// One round and the running totals, filled by LoopBackTask.
        /// Eq_ = this modem (自局), De_ = the other station (目的局).
        /// </summary>
        public class LBDT
        {
            public Int16 Eq_recvRssi;                   //自局受信RSSI(DS)
            public Int16 De_recvRssi;                   //目的局受信RSSI(@CR)
            public Int16 De_noiseRssi;                  //目的局ノイズRSSI(@CR)
            public Int16 Eq_noiseRssi;                  //自局ノイズRSSI(@RA)

            public int cnt;                             //試行回数
            public int normalCnt;                       //正常回数(@CR)
            public int errCnt;                          //エラー回数(@CR)
            public int normalCntRA;                     //正常回数(@RA)
            public int errCntRA;                        //エラー回数(@RA)

            /// <summary>
            /// Each RSSI has a sum and an average. The averages are shown and saved only once the
            /// matching normal count is above zero.
            /// </summary>
            public int Eq_recvRssiSUM;
            public int Eq_recvRssiAve;
            public int De_recvRssiSUM;
            public int De_recvRssiAve;
            public int De_noiseRssiSUM;
            public int De_noiseRssiAve;
            public int Eq_noiseRssiSUM;
            public int Eq_noiseRssiAve;

            public bool Eq_recvRssi_Flg;                //false = @CR timed out
            public bool Eq_noiseRssi_Flg;               //false = @RA timed out

            public string recvTime;
            public string dtStr;                        //DS reply (muStr)
            public string dtStrRA;                      //RA reply (muStr)
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LOOPBACK()
        {
            InitializeComponent();
            // graphLocal takes this station's values (Eq_) and graphOther takes the destination's
            // values (De_), as the captions say.
            graphLocal.init("自局");
            graphOther.init("目的局");
        }

        /// <summary>
        /// "---" for a value that is not valid (timed-out round, or an average with no good round yet).
        /// </summary>
        private static string RssiStr(bool valid, int rssi)
        {
            // Example: valid false with rssi 0 gives "---" rather than "0", so a timed-out round
            // is not mistaken for a reading of zero.
            return valid ? rssi.ToString() : "---";
        }

        //************************************************************************
        //@CR の結果表示 (called from the worker task)
        //************************************************************************
        public void LBdtSet(LBDT dt)
        {
            // Control.Invoke runs the delegate on the UI thread and blocks the worker until it
            // finishes, so the labels read dt before the worker continues.
            Invoke((MethodInvoker)delegate ()
            {
                lblCnt.Text                 = dt.cnt.ToString();
                lblNormalCnt.Text           = dt.normalCnt.ToString();
                lblErrCnt.Text              = dt.errCnt.ToString();

                lblEqRecvRssi.Text          = RssiStr(dt.Eq_recvRssi_Flg, dt.Eq_recvRssi);
                // The average is gated on normalCnt rather than on the round flag. After one good
                // round and one timed-out round, the current value shows "---" while the average
                // still shows a number.
                lblEqRecvRssiAve.Text       = RssiStr(dt.normalCnt > 0, dt.Eq_recvRssiAve);
                lblDeRecvRssi.Text          = RssiStr(dt.Eq_recvRssi_Flg, dt.De_recvRssi);
                lblDeRecvRssiAve.Text       = RssiStr(dt.normalCnt > 0, dt.De_recvRssiAve);
                lblDeNoiseRssi.Text         = RssiStr(dt.Eq_recvRssi_Flg, dt.De_noiseRssi);
                lblDeNoiseRssiAve.Text      = RssiStr(dt.normalCnt > 0, dt.De_noiseRssiAve);

                // The other station's values come in the same DS reply, so they share its flag.
                graphLocal.rsSet(new GRAPHLB.STRENGTH.RS(dt.Eq_recvRssi_Flg, dt.Eq_recvRssi));
                graphOther.rsSet(new GRAPHLB.STRENGTH.RS(dt.Eq_recvRssi_Flg, dt.De_recvRssi));
                graphOther.noiseSet(new GRAPHLB.STRENGTH.RS(dt.Eq_recvRssi_Flg, dt.De_noiseRssi));

                // Refresh repaints the graphs at once instead of waiting for the message loop.
                graphLocal.Refresh();
                graphOther.Refresh();
            });
        }

        //************************************************************************
        //@RA の結果表示 (called from the worker task)
        //************************************************************************
        public void LBdtEqNoiseSet(LBDT dt)
        {
            Invoke((MethodInvoker)delegate ()
            {
                // Only the @RA counters are updated here; the try count lblCnt belongs to the @CR
                // path.
                lblNormalCntRA.Text         = dt.normalCntRA.ToString();
                lblErrCntRA.Text            = dt.errCntRA.ToString();

                lblEqNoiseRssi.Text         = RssiStr(dt.Eq_noiseRssi_Flg, dt.Eq_noiseRssi);
                // Gated on normalCntRA, the @RA success count, not on normalCnt.
                lblEqNoiseRssiAve.Text      = RssiStr(dt.normalCntRA > 0, dt.Eq_noiseRssiAve);

                graphLocal.noiseSet(new GRAPHLB.STRENGTH.RS(dt.Eq_noiseRssi_Flg, dt.Eq_noiseRssi));

                // Only graphLocal changes in the @RA step, so graphOther is not repainted.
                graphLocal.Refresh();
            });
        }

        //************************************************************************
        //1ラウンド分を CSV に追記
        //************************************************************************
        public void save(LBDT dt, string ch)
        {
            if (!File.Exists(FILE_NAME))
            {
                // The header uses UTF-8 without a byte order mark, the same encoding as the data
                // rows, so the first column name has no leading bytes.
                File.AppendAllText(FILE_NAME,
                    "time,ch,cnt,normalCnt,errCnt,normalCntRA,errCntRA,"
                    + "Eq_recvRssi,Eq_recvRssiAve,Eq_noiseRssi,Eq_noiseRssiAve,"
                    + "De_recvRssi,De_recvRssiAve,De_noiseRssi,De_noiseRssiAve,dtStr,dtStrRA\r\n",
                    new UTF8Encoding(false));
            }

            // These are seventeen fields in the header's order; changing one list without the
            // other shifts every later column.
            string[] item =
            {
                DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss.fff"),
                ch,
                dt.cnt.ToString(),
                dt.normalCnt.ToString(),
                dt.errCnt.ToString(),
                dt.normalCntRA.ToString(),
                dt.errCntRA.ToString(),
                RssiStr(dt.Eq_recvRssi_Flg, dt.Eq_recvRssi),
                RssiStr(dt.normalCnt > 0, dt.Eq_recvRssiAve),
                RssiStr(dt.Eq_noiseRssi_Flg, dt.Eq_noiseRssi),
                RssiStr(dt.normalCntRA > 0, dt.Eq_noiseRssiAve),
                RssiStr(dt.Eq_recvRssi_Flg, dt.De_recvRssi),
                RssiStr(dt.normalCnt > 0, dt.De_recvRssiAve),
                RssiStr(dt.Eq_recvRssi_Flg, dt.De_noiseRssi),
                RssiStr(dt.normalCnt > 0, dt.De_noiseRssiAve),
                dt.dtStr,
                dt.dtStrRA
            };

            // Each call opens, appends to and closes the file, so a row is on disk after every
            // round even if the program stops later.
            File.AppendAllText(FILE_NAME, string.Join(",", item) + "\r\n", new UTF8Encoding(false));
        }
    }
}

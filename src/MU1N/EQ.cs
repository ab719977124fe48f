/*
 * Keeps the port state and turns it into the enabled flags of Form1's controls. A caller records
 * the new state with StSet and then calls StChange. Setting the state changes nothing on screen
 * until StChange runs on the UI thread.
 */
using System.Windows.Forms;

namespace MU1N
{
    /// <summary>
    /// 装置(ポート)の状態と、それに合わせたボタンの有効/無効
    /// </summary>
    public class EQ
    {
        public enum ST
        {
            COMM_CLOSE,     //ポートクローズ
            COMM_IDLE,      //オープン中、待機
            COMM_BUSY       //オープン中、実行中
        };

        private ST st = ST.COMM_CLOSE;
        private readonly Form1 form1;

        public EQ(Form1 form1)
        {
            this.form1 = form1;
        }

        public void StSet(ST st)
        {
            this.st = st;
        }

        //************************************************************************
        //状態をボタンに反映 (作業タスクからも呼ばれるため UI スレッドで実行)
        //************************************************************************
        public void StChange()
        {
            // Invoke makes the calling task wait until the UI thread has applied the flags. The
            // delegate reads st only when it runs.
            form1.Invoke((MethodInvoker)delegate ()
            {
                form1.cmbPort.Enabled       = st == ST.COMM_CLOSE;
                form1.btnOpen.Enabled       = st == ST.COMM_CLOSE;
                form1.btnClose.Enabled      = st != ST.COMM_CLOSE;
                // The modem choice stays selectable while the port is closed or idle and is locked
                // during a run.
                form1.cmbModem.Enabled      = st != ST.COMM_BUSY;
                foreach (Control c in new Control[] { form1.btnSend, form1.btnBinary, form1.btnWrite, form1.btnReadLocal, form1.btnReadOther })
                {
                    c.Enabled               = st == ST.COMM_IDLE;
                }
                // 実行中は動いているトグルボタンだけが押せる
                foreach (CheckBox c in new CheckBox[] { form1.chkAir, form1.chkAirOther, form1.chkLoop })
                {
                    // For example, in COMM_BUSY with only chkLoop checked, chkLoop stays enabled
                    // while both Air buttons are disabled.
                    c.Enabled               = st == ST.COMM_IDLE || (st == ST.COMM_BUSY && c.Checked);
                }
            });
        }
    }
}

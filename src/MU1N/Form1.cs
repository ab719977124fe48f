/*
 * Main window for one serial resource (0 or 1): it loads saved settings into the controls, opens
 * and closes the port through seriaL_UCTRL1, and sends modem commands. Each port action sets a
 * state with eq.StSet and then calls eq.StChange to refresh the screen, and StChange also runs on
 * its own when the state is unchanged. Settings typed in the window are copied back into
 * systemFile and serialParaFile, which are saved when the form closes. Batch reads, air scans and
 * loopback runs are started here, and seriaL_UCTRL1 carries them out.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;

using MU1N.Properties;

namespace MU1N
{
    /// <summary>
    /// メイン画面
    /// </summary>
    public partial class Form1 : Form
    {
        /// <summary>
        /// Points to the most recently constructed Form1, because the constructor assigns it first.
        /// </summary>
        public static Form1 I;
        /// <summary>
        /// Static, so all Form1 instances share it, and each constructor replaces it with the file
        /// for its own resource number.
        /// </summary>
        public static SYSTEMFILE systemFile;

        /// <summary>
        /// Set only by cmbModem_SelectedIndexChanged; chkTask_Click reads chNum from it, so a modem
        /// type must be selected before an air scan starts.
        /// </summary>
        public MODEM.ITEM modemItem;
        public EQ eq;

        private readonly int resourceNo;                               //リソース番号(0,1)
        private SERIAL_PARA_FILE serialParaFile = new SERIAL_PARA_FILE();
        /// <summary>
        /// Passed into each BINARY_FORM and replaced by the array that the dialog hands back when
        /// it closes, so the next dialog opens with the last input.
        /// </summary>
        private byte[] binaryDt = new byte[255];                       //バイナリー入力の保持

        //************************************************************************
        //コンストラクタ
        //************************************************************************
        public Form1(int resourceNo)
        {
            I               = this;
            this.resourceNo = resourceNo;
            systemFile      = new SYSTEMFILE(resourceNo);
            // LOAD takes the object by ref, so it may put in a different instance than the one
            // created just above.
            SYSTEMFILE.LOAD(resourceNo, ref systemFile);
            SERIAL_PARA_FILE.LOAD(ref serialParaFile);

            // The controls exist only after this call, so every control assignment below must stay
            // after it.
            InitializeComponent();
            this.Text       = "MU1N  リソース" + resourceNo.ToString();
            eq              = new EQ(this);

            seriaL_UCTRL1.setup(this);
            seriaL_UCTRL1.EvSerialPortCloseEx   += SerialPortClosed;
            // Invoke runs the unchecking on the UI thread, so these handlers still work when
            // seriaL_UCTRL1 raises the events from another thread.
            seriaL_UCTRL1.EvBtnAirReset         += () => this.Invoke((MethodInvoker)delegate () { chkAir.Checked = false; chkAirOther.Checked = false; });
            seriaL_UCTRL1.EvBtnLoopReset        += () => this.Invoke((MethodInvoker)delegate () { chkLoop.Checked = false; });

            //ポート
            string portName = (resourceNo == 0) ? Settings.Default.SERIAL_PORT_NAME1 : Settings.Default.SERIAL_PORT_NAME2;
            cmbPort.Items.AddRange(SerialPort.GetPortNames());
            // A saved port that is not present now is still added, so it shows as selected; an
            // empty saved name is skipped.
            if (portName.Length > 0 && !cmbPort.Items.Contains(portName))
            {
                cmbPort.Items.Add(portName);
            }
            cmbPort.Text    = portName;

            //モデム種別 (選択でグラフも切り替わる)
            foreach (string key in MODEM.TYPES.Keys)
            {
                cmbModem.Items.Add(key);
            }
            // Setting SelectedItem raises cmbModem_SelectedIndexChanged, which fills modemItem and
            // sets the graph type.
            cmbModem.SelectedItem = systemFile.modem_key;

            // Setting Checked raises rbHex_CheckedChanged, which writes the same value back to
            // screenMode.
            rbHex.Checked   = systemFile.screenMode == "Hex";
            rbText.Checked  = !rbHex.Checked;

            txtCH.Text      = systemFile.CH;
            txtGI.Text      = systemFile.GI;
            txtEI.Text      = systemFile.EI;
            txtDI.Text      = systemFile.DI;
            txtRoute.Text   = systemFile.route;
            numInterval.Value   = systemFile.LBInterval;
            numCnt.Value        = systemFile.LBCnt;
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            eq.StSet(EQ.ST.COMM_CLOSE);
            eq.StChange();
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The port is closed before the settings are saved.
            seriaL_UCTRL1.Close();
            systemFile.save();
            serialParaFile.save();
        }

        //************************************************************************
        //ポート
        //************************************************************************
        private void btnOpen_Click(object sender, EventArgs e)
        {
            // portInit must come before Open. The port name is saved and the state is set to idle
            // only when Open succeeds, but the display is refreshed either way.
            seriaL_UCTRL1.portInit(cmbPort.Text, serialParaFile);
            if (seriaL_UCTRL1.Open())
            {
                if (resourceNo == 0)
                {
                    Settings.Default.SERIAL_PORT_NAME1 = cmbPort.Text;
                }
                else
                {
                    Settings.Default.SERIAL_PORT_NAME2 = cmbPort.Text;
                }
                Settings.Default.Save();
                eq.StSet(EQ.ST.COMM_IDLE);
            }
            eq.StChange();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            seriaL_UCTRL1.Close();
            // Uses the same path as the close event from seriaL_UCTRL1, so the display ends in the
            // closed state.
            SerialPortClosed();
        }

        private void SerialPortClosed()
        {
            eq.StSet(EQ.ST.COMM_CLOSE);
            eq.StChange();
        }

        //************************************************************************
        //モデム種別、表示モード
        //************************************************************************
        private void cmbModem_SelectedIndexChanged(object sender, EventArgs e)
        {
            systemFile.modem_key    = (string)cmbModem.SelectedItem;
            modemItem               = MODEM.TYPES[systemFile.modem_key];
            graph1.graphTypeSet(modemItem);
        }

        private void rbHex_CheckedChanged(object sender, EventArgs e)
        {
            // Only "Hex" is tested in the constructor, so any other stored value opens in text
            // mode.
            systemFile.screenMode   = rbHex.Checked ? "Hex" : "Text";
        }

        //************************************************************************
        //コマンド送信、ログクリア、バイナリー入力
        //************************************************************************
        private void btnSend_Click(object sender, EventArgs e)
        {
            seriaL_UCTRL1.Send(txtCmd.Text);
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            seriaL_UCTRL1.Clear();
        }

        private void btnBinary_Click(object sender, EventArgs e)
        {
            BINARY_FORM f = new BINARY_FORM(binaryDt);
            f.EvBtnClose += dt => binaryDt = dt;
            f.ShowDialog(this);
        }

        //************************************************************************
        //設定書込み
        //************************************************************************
        private void btnWrite_Click(object sender, EventArgs e)
        {
            systemFile.CH       = txtCH.Text;
            systemFile.GI       = txtGI.Text;
            systemFile.EI       = txtEI.Text;
            systemFile.DI       = txtDI.Text;
            systemFile.route    = txtRoute.Text;

            // Busy is shown before the commands are sent. Because of the && chain, the first
            // command that fails stops the rest, and lblCH changes only when all five succeed.
            eq.StSet(EQ.ST.COMM_BUSY);
            eq.StChange();
            if (seriaL_UCTRL1.cmdComm("@CH" + systemFile.CH) &&
                seriaL_UCTRL1.cmdComm("@GI" + systemFile.GI) &&
                seriaL_UCTRL1.cmdComm("@EI" + systemFile.EI) &&
                seriaL_UCTRL1.cmdComm("@DI" + systemFile.DI) &&
                seriaL_UCTRL1.cmdComm("@RT" + systemFile.route))
            {
                lblCH.Text      = systemFile.CH;
            }
            // Idle is set only if the port is still open after the commands; StChange runs in both
            // cases.
            if (seriaL_UCTRL1.IsOpen())
            {
                eq.StSet(EQ.ST.COMM_IDLE);
            }
            eq.StChange();
        }

        //************************************************************************
        //一括読出し (自局 @PR / 目的局 @CK/Q)
        //************************************************************************
        private async void btnRead_Click(object sender, EventArgs e)
        {
            // Any sender other than btnReadLocal is treated as the other station.
            BATCH_UCTRL.TARGET target = (sender == btnReadLocal) ? BATCH_UCTRL.TARGET.LOCAL : BATCH_UCTRL.TARGET.OTHER;

            eq.StSet(EQ.ST.COMM_BUSY);
            eq.StChange();
            // The await keeps the UI thread free while the read runs.
            bool ok = (target == BATCH_UCTRL.TARGET.LOCAL) ? await seriaL_UCTRL1.PrTaskAsync() : await seriaL_UCTRL1.CkTaskAsync();
            if (ok)
            {
                if (target == BATCH_UCTRL.TARGET.LOCAL)
                {
                    // 1行目の機種名でモデム種別を選択
                    string key = MODEM.GET_TYPE_NAME(seriaL_UCTRL1.contents[0]);
                    // An empty key means the model name was not recognised, and the current modem
                    // selection is kept.
                    if (key.Length > 0)
                    {
                        cmbModem.SelectedItem = key;
                    }
                }
                batcH_UCTRL1.dtSet(seriaL_UCTRL1.contents, target);
            }
            else
            {
                // Only the part for the chosen target is cleared, indexed by the enum's int value.
                batcH_UCTRL1.clear((int)target);
            }
            eq.StChange();
        }

        private void btnBatchClear_Click(object sender, EventArgs e)
        {
            batcH_UCTRL1.clear();
        }

        //************************************************************************
        //Air(自局 @RC / 目的局 @CA)、ループバック : もう一度押すと中止
        //************************************************************************
        private void chkTask_Click(object sender, EventArgs e)
        {
            CheckBox chk = (CheckBox)sender;
            // Click fires after Checked has toggled, so an unchecked box means a second press
            // while a task runs: the task is cancelled through TaskCts and no state change is
            // made.
            if (!chk.Checked)
            {
                seriaL_UCTRL1.TaskCts.Cancel();
                return;
            }

            eq.StSet(EQ.ST.COMM_BUSY);
            eq.StChange();
            if (chk == chkAir)
            {
                tabMain.SelectedTab = tabAir;
                // Scans channels 0 to chNum-1; for example, chNum 40 gives 0 to 39.
                seriaL_UCTRL1.AirTask(0, modemItem.chNum - 1);
            }
            else if (chk == chkAirOther)
            {
                tabMain.SelectedTab = tabAir;
                seriaL_UCTRL1.AirTaskOther(0, modemItem.chNum - 1);
            }
            else
            {
                tabMain.SelectedTab     = tabLoop;
                // The loop settings are stored before the start, so they are saved when the form
                // closes.
                systemFile.LBInterval   = (int)numInterval.Value;
                systemFile.LBCnt        = (int)numCnt.Value;
                seriaL_UCTRL1.LoopBackTask(systemFile.LBInterval, systemFile.LBCnt);
            }
        }
    }
}

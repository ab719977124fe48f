// 説明
// ------------------------------------------------------------
// 作成日 : 2017年12月08日
// 更新日 : 2017年12月08日
// ------------------------------------------------------------

using System;
using System.Threading.Tasks;
using System.IO.Ports;
using System.Diagnostics;
using System.Text;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using System.Threading;        //CancellationTokenSource,CancellationToken

using PROCESJOB;
using BIN;
using LOG4;

namespace MU1N
{
    public partial class SERIAL_UCTRL : System.Windows.Forms.UserControl
    {
        //受信タイムアウト
        private const int LB_TIMEOUT = 1000;
        /// <summary>
        /// Used in two places: the longest wait for the RA reply in each loop-back round, and the
        /// settle delay after the port is opened in Open.
        /// </summary>
        private const int LB_RA_TIMEOUT = 100;

        /// <summary>
        /// Longest wait in milliseconds for one RC or DS reply in the air-monitoring loops; when it
        /// runs out, the same command is sent again.
        /// </summary>
        private const int AIR_TIMEOUT = 2000;
        /// <summary>
        /// Time budget in milliseconds for the CK and PR queries; the polling loop ends once the
        /// stopwatch passes it.
        /// </summary>
        private const int CMD_TIMEOUT = 500;


        //ユーザ定義型
        public enum RECEIVING : int { OFF, ON };                //受信状態
        public enum E_RECV_TYPE : int { NUL, DR, DS, DC, DRDS };//受信状態

        //関数
        public ERR err = null;                                           //エラーライブラリ
        /// <summary>
        /// Set to the local time each time an RC reply is parsed in SerialPort1_DataReceived.
        /// </summary>
        DateTime rcRecvDate = new DateTime();                         //日時確認用

        //変数
        public event System.Action EvSerialPortCloseEx;
        /// <summary>
        /// Raised once AirTask or AirTaskOther finishes, however the loop ended.
        /// </summary>
        public event System.Action EvBtnAirReset;
        /// <summary>
        /// Raised once LoopBackTask finishes, whether it completed every round, was cancelled or a
        /// setup command failed.
        /// </summary>
        public event System.Action EvBtnLoopReset;

        //ポート通信用
        private byte[] recvBuff = new byte[0];                           //受信データ

        //受信データ保存用
        private byte[] stock = new byte[0];
        /// <summary>
        /// Lines of the payload from the last CK or PR reply, split on CR LF. The query methods set
        /// it to null when they start, so null means no reply has been accepted yet.
        /// </summary>
        public string[] contents;
        public volatile bool commExecuteFlg;
        public byte id_exe;

        /// <summary>
        /// Most recent parsed reply job. SerialPort1_DataReceived writes it on the serial port's
        /// event thread, and the task loops poll it, so readers copy it to a local before they
        /// check and cast it.
        /// </summary>
        private PROCESJOB.PJ pj = null;
        internal PJ Pj { get => pj; set => pj = value; }

        //タスク
        private Task exeTask;
        /// <summary>
        /// Replaced each time a task method starts. Close cancels whichever source is stored at
        /// that moment, and every polling loop also cancels it when it sees the port closed.
        /// </summary>
        public CancellationTokenSource TaskCts;

        /// <summary>
        /// Counts every ErrorReceived event since the control was created; nothing here resets it.
        /// </summary>
        public int errorReceivedCnt = 0;
        /// <summary>
        /// Set only through setup. The error dialogs and the eq state calls use it, so setup must
        /// run before any port or task method.
        /// </summary>
        Form1 form1;

        /// <summary>
        /// Handshake between timerLoopBk_Tick and LoopBackTask: the timer sets it every interval
        /// and the task clears it after each wait, so one loop-back round starts per tick.
        /// </summary>
        private bool timerSyncFlg = false;

        private ToolTip toolTip;

        //************************************************************************
        //コンストラクタ
        //************************************************************************
        public SERIAL_UCTRL()
        {
            // The designer objects must exist before the port settings and indicator labels below
            // are used.
            InitializeComponent();

            // Default framing of 19200 baud, 8 data bits, no parity, 1 stop bit and RTS/CTS flow
            // control; portInit replaces these with values from the settings file.
            serialPort1.BaudRate = 19200;                             //ボーレート:19200bps
            serialPort1.StopBits = StopBits.One;                      //ストップビット:1bit
            serialPort1.DataBits = 8;                                 //データビット:8bit
            serialPort1.Parity = Parity.None;                         //パリティビット:なし
            serialPort1.Handshake = Handshake.RequestToSend;          //RTSフロー

            recvBuff = new byte[0];
            stock = new byte[0];

            // Only the CTS, DSR and MODE indicators stay visible, and the designer already hides
            // the DTR label.
            lbl_CD.Visible = false;
            lbl_RTS.Visible = false;


            toolTip = new ToolTip();
            toolTip.SetToolTip(this.btn_ESC, "0x1B送信");
            // All indicators start dark, then the DTR label follows the port's DtrEnable, which is
            // false on a new SerialPort.
            PinReset();
            PinDTR(serialPort1.DtrEnable);

        }


        //************************************************************************
        //ループバック テストタスク　タイムアウト
        //************************************************************************
        private void timerLoopBk_Tick(object sender, EventArgs e)
        {
            // Fires every timerLoopBk.Interval milliseconds while LoopBackTask runs and releases
            // its next round.
            timerSyncFlg = true;
        }

        //************************************************************************
        //通信端子LED色処理
        //************************************************************************
        private static void PIN_COLOR(Label lbl, bool st)
        {
            // A true state shows white text on red and a false state shows white text on black.
            Color backColor, foreColor;

            if (st)
            {
                backColor = Color.Red;
                foreColor = Color.White;
            }
            else
            {
                backColor = Color.Black;
                foreColor = Color.White;
            }
            lbl.BackColor = backColor;
            lbl.ForeColor = foreColor;

        }
        /// <summary>
        /// Turns every pin indicator dark. Open and Close use it to match the labels to a port that
        /// has just opened or closed.
        /// </summary>
        private void PinReset()
        {
            PinDSR(false);
            PinCTS(false);
            PinRTS(false);
            PinCD(false);
            PinDTR(false);
            PinMODE(false);
        }
        private void PinDSR(bool flg)
        {
            PIN_COLOR(lbl_DSR, flg);
        }
        private void PinCTS(bool flg)
        {
            PIN_COLOR(lbl_CTS, flg);
        }
        private void PinRTS(bool flg)
        {
            PIN_COLOR(lbl_RTS, flg);
        }
        private void PinCD(bool flg)
        {
            PIN_COLOR(lbl_CD, flg);
        }
        private void PinDTR(bool flg)
        {
            PIN_COLOR(lbl_DTR, flg);
        }

        private void PinMODE(bool flg)
        {
            PIN_COLOR(lbl_MODE, flg);
        }
        //************************************************************************
        //受信ccのチェック
        //************************************************************************
        bool Alignment()
        {
            // Looks for the first '*' in recvBuff, where a reply starts. Any bytes before it are
            // moved into stock and removed, so afterwards a '*' is at index 0 whenever the method
            // returns true. With "ab*DR..." the count is 2: "ab" goes to stock and the buffer
            // starts at '*'. With no '*', the whole buffer moves to stock, the buffer becomes
            // empty and the method returns false.
            var ret = false;
            var len = recvBuff.Length;
            var cnt = 0;

            for (int i = 0; i < len; i++)
            {
                if (recvBuff[i] != '*')
                {
                    cnt++;
                }
                else
                {
                    ret = true;
                    break;
                }
            }

            // * 以外のコードが存在した場合、
            if (cnt != 0)
            {
                //recvbuffの先頭のcnt数stock にコピー
                RecvBuffStock(cnt);

                //recvBuffの先頭からcntの数を削除
                RecvBuffErase(cnt);
            }
            return ret;
        }

        /// <summary>
        /// Decides whether recvBuff holds a complete reply, with recvBuff[0] assumed to be '*' from
        /// Alignment. Bytes 1 and 2 hold the command. PR and DR keep a two-hex-digit payload length
        /// at bytes 4 and 5, and DS keeps it at bytes 6 and 7. CRLFpoint receives the index of the
        /// CR in the CR LF found, and the caller only uses it when the method returns true.
        /// </summary>
        bool DelimiterCK(ref int CRLFpoint)
        {
            CRLFpoint = 0;
            var ret = false;
            int payload_len=0;

            // Fewer than 4 bytes cannot hold '*', the command and a delimiter, so the method waits
            // for more data.
            if (recvBuff == null || recvBuff.Length < 4)
            {
                return false;
            }
            else if(recvBuff[1] == 'P' && recvBuff[2] == 'R')
            {
                if (recvBuff.Length >= 6)
                {
                    // The length is read as two ASCII hex digits, high digit first: "2A" gives
                    // 2*16 + 10 = 42.
                    payload_len = TOOL_NUM.ASCII_HEXBYTE(recvBuff[4]) * 16 + TOOL_NUM.ASCII_HEXBYTE(recvBuff[5]);
                    // The search runs backward from the second-to-last byte, so the CR LF it finds
                    // is the last one in the buffer.
                    for (int i = recvBuff.Length-2; i > 0; i--)
                    {
                        if (recvBuff[i] == '\r' && recvBuff[i + 1] == '\n')
                        {
                            CRLFpoint = i;
                            // A PR reply counts as complete once the buffer holds at least
                            // payload_len + 6 bytes. With length "20" (32), at least 38 bytes are
                            // needed.
                            if (recvBuff.Length < payload_len + 6 +2 - 2)
                            {
                                break;
                            }
                            // An extra CR LF is appended to the PR buffer, and CRLFpoint is moved
                            // to that appended CR LF. With a 40-byte buffer and the CR LF found
                            // at 38, the buffer grows to 42 and CRLFpoint becomes 40.
                            byte[] buf = new byte[recvBuff.Length + 2];
                            System.Array.Copy(recvBuff, buf, recvBuff.Length);
                            buf[buf.Length - 2] = (byte)'\r';
                            buf[buf.Length - 1] = (byte)'\n';
                            this.recvBuff = buf;
                            CRLFpoint = buf.Length - 2;
                            ret = true;

                            break;
                        }
                    }
                }
            }
            else if (recvBuff[1] == 'D' && recvBuff[2] == 'R')
            {
                if (recvBuff.Length >= 6)
                {
                    payload_len = TOOL_NUM.ASCII_HEXBYTE(recvBuff[4]) * 16 + TOOL_NUM.ASCII_HEXBYTE(recvBuff[5]);
                    for (int i = recvBuff.Length-2; i > 0; i--)
                    {
                        if (recvBuff[i] == '\r' && recvBuff[i + 1] == '\n')
                        {
                            CRLFpoint = i;
                            // A DR reply needs at least payload_len + 8 bytes, that is a 6-byte
                            // header, the payload and the CR LF. With length "0A" (10), 18 bytes
                            // are needed.
                            if (recvBuff.Length < payload_len + 6 +2)
                            {
                                break;
                            }
                            ret = true;
                            break;
                        }
                    }
                }
            }
            else if (recvBuff[1] == 'D' && recvBuff[2] == 'S')
            {
                if (recvBuff.Length >= 8)
                {
                    payload_len = TOOL_NUM.ASCII_HEXBYTE(recvBuff[6]) * 16 + TOOL_NUM.ASCII_HEXBYTE(recvBuff[7]);
                    for (int i = recvBuff.Length-2; i > 0; i--)
                    {
                        if (recvBuff[i] == '\r' && recvBuff[i + 1] == '\n')
                        {
                            CRLFpoint = i;
                            // A DS reply has two more header bytes before its length field, so it
                            // needs payload_len + 10 bytes. With length "10" (16), 26 bytes are
                            // needed.
                            if (recvBuff.Length < payload_len + 8 +2)
                            {
                                break;
                            }
                            ret = true;
                            break;
                        }
                    }
                }

            }
            else
            {
                // Every other command carries no length field, so any CR LF ends it.
                for (int i = recvBuff.Length - 2; i > 0; i--)
                {
                    if (recvBuff[i] == '\r' && recvBuff[i + 1] == '\n')
                    {
                        CRLFpoint = i;
                        ret = true;
                        break;
                    }
                }
            }
            return ret;
        }



        //************************************************************************
        //クリア受信データ
        //************************************************************************
        void RecvBuffErase()
        {
            // Drops all pending bytes. Open calls it so bytes left over from an earlier session
            // are not read as part of a new reply.
            recvBuff = new byte[0];
        }

        //************************************************************************
        //指定した引数分、受信データ削除
        //************************************************************************
        void RecvBuffErase(int v)
        {
            // Removes the first v bytes. v must lie between 0 and the buffer length, otherwise the
            // array size is negative and an exception is thrown.
            var remain = new byte[recvBuff.Length - v];
            Array.Copy(this.recvBuff, v, remain, 0, remain.Length);
            this.recvBuff = remain;
        }

        //************************************************************************
        //指定した引数分、受信データ1byte目から　stockにコピー
        //************************************************************************
        void RecvBuffStock(int v)
        {
            // Appends the first v bytes of recvBuff to stock and leaves recvBuff unchanged.
            // Alignment calls RecvBuffErase afterwards to remove them.
            var head = new byte[v];
            Array.Copy(this.recvBuff, 0, head, 0, v);
            this.stock = this.stock.Concat(head).ToArray();

        }

        //************************************************************************
        //データ受信イベント
        //************************************************************************
        private void SerialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                // Runs on the serial port's event thread, not the UI thread. That is why the text
                // box is updated through Invoke, and why the task loops see the result only
                // through the Pj field.
                int CRLFpoint = 0;
                var date = TOOL_TIME.GetTime(); //受信開始時刻
                // Reads exactly the bytes available now. A reply can arrive split over several
                // events, so each chunk is added to recvBuff and parsing waits until the frame is
                // complete.
                int length = this.serialPort1.BytesToRead;
                var chunk = new byte[length];

                serialPort1.Read(chunk, 0, length);
                // Every raw chunk is logged and shown before any framing is done, including bytes
                // that Alignment later moves to stock.
                TextBoxDataPrint("R:", chunk, Form1.systemFile.screenMode, date, false);

                this.recvBuff = this.recvBuff.Concat(chunk).ToArray();
                // At most one reply is parsed per event. Bytes after the parsed frame stay in
                // recvBuff until the next DataReceived event.
                if (Alignment())
                {
                    if (DelimiterCK(ref CRLFpoint))
                    {
                        // Clearing Pj first means a poller that reads it at this point sees null
                        // rather than the previous reply.
                        Pj = null;
                        // The reply string keeps its leading '*' and trailing CR LF, so the
                        // command code sits at characters 1 and 2. For "*RC..." the code is "RC".
                        var s = Encoding.ASCII.GetString(recvBuff, 0, CRLFpoint + 2);
                        var cmd = s.Substring(1, 2);
                        switch (cmd)
                        {
                            case "RA": Pj = new RA_PJ(s); break;
                            case "RC":
                                {
                                    Pj = new RC_PJ(s);
                                    // An RC reply also needs the channel count from the modem
                                    // settings before the job can be checked.
                                    Pj.parameterSet(Form1.I.modemItem.chNum);
                                    rcRecvDate = DateTime.Now;
                                    break;
                                }

                            //Received data
                            case "DR": Pj = new DR_PJ(s); break;
                            case "DS": Pj = new DS_PJ(s); break;

                            case "CR": Pj = new CR_PJ(s); break;
                            case "UI": Pj = new UI_PJ(s); break;
                            case "EI": Pj = new EI_PJ(s); break;
                            case "CH": Pj = new CH_PJ(s); break;
                            case "DI": Pj = new DI_PJ(s); break;
                            case "GI": Pj = new GI_PJ(s); break;
                            case "RT": Pj = new RT_PJ(s); break;
                            case "RM": Pj = new RM_PJ(s); break;
                            case "SI": Pj = new SI_PJ(s); break;
                            case "MD": Pj = new MD_PJ(s); break;
                            case "PR": Pj = new PR_PJ(s); break;



                            // An unknown command code is logged and Pj stays null. The frame is
                            // still removed below, so parsing can go on with the next reply.
                            default:
                                err = new SERIAL_ERR(SERIAL_ERR.NO.UNDEFINED, s);
                                err.LogErr(MESS_LEVEL.ERROR);
                                break;
                        }
                        if (Pj != null)
                        {
                            // Only a job that passes its own check gets the text-box hook and is
                            // executed. The pollers in PJ_CHECK then wait for its state to become
                            // end.
                            if (Pj.check())
                            {
                                Pj.EvTextBoxAdd += new System.Action<string, string>(TextBoxInvoke);

                                Pj.execute();
                            }
                        }


                        // Removes the parsed frame together with its CR LF. With a CR found at 20,
                        // 22 bytes are removed.
                        RecvBuffErase(CRLFpoint + 2);



                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure during reading or parsing is reported, subscribers are told the port
                // is closing, and the port is closed.
                err = new SERIAL_ERR(SERIAL_ERR.NO.EXCEPTION_ERR, "", ex);
                err.LogEx(MESS_LEVEL.ERROR);
                err.ErrFormShow(form1);

                EvSerialPortCloseEx();
                serialPort1.Close();
            }
        }

        //************************************************************************
        //ポートオープン
        //************************************************************************
        public bool Open()
        {
            var ret = false;

            try
            {
                // Opening a port that is already open does nothing and returns false.
                if (!serialPort1.IsOpen)
                {
                    serialPort1.Open();
                    // Output and input still queued in the driver are discarded, and then the port
                    // gets a short delay before it is used.
                    serialPort1.DiscardOutBuffer();
                    serialPort1.DiscardInBuffer();
                        Application.DoEvents();
                    BIN.TOOL.DELAY(LB_RA_TIMEOUT);
                    ret = true;

                    PinDSR(serialPort1.DsrHolding);
                    PinCTS(serialPort1.CtsHolding);
                    PinCD(serialPort1.CDHolding);
                    // The MODE indicator is lit while DTR is off, the reverse of the DTR state,
                    // and btnDTR_Click and DTRset keep it that way.
                    PinMODE(!serialPort1.DtrEnable);

                    // From now on timerCloseCheck_Tick watches for the port closing on its own,
                    // for example after an error event.
                    timerCloseCheck.Enabled = true;

                    RecvBuffErase();
                }
            }
            catch (Exception ex)
            {
                err = new SERIAL_ERR(SERIAL_ERR.NO.EXCEPTION_ERR, "", ex);
                err.LogEx(MESS_LEVEL.ERROR);
                err.ErrFormShow(form1);
                ret = false;
            }
            return ret;
        }

        //************************************************************************
        //ポートクローズ
        //************************************************************************
        public void Close()
        {

            try
            {
                // Only a task that is running at this moment is cancelled. Its loop notices the
                // token, finishes and raises its reset event.
                if (exeTask != null)
                {
                    if (exeTask.Status == TaskStatus.Running)
                    {
                        TaskCts.Cancel();
                    }
                }

                // Closing the port also makes any polling loop still running see IsOpen as false
                // and cancel itself.
                serialPort1.Close();
                PinReset();
                PinDTR(serialPort1.DtrEnable);
            }
            catch (Exception ex)
            {
                err = new SERIAL_ERR(SERIAL_ERR.NO.EXCEPTION_ERR, "", ex);
                err.LogEx(MESS_LEVEL.ERROR);
                err.ErrFormShow(form1);
            }

        }


        //************************************************************************
        //シリアルポートピン変化イベント
        //************************************************************************
        private void SerialPort1_PinChanged(object sender, SerialPinChangedEventArgs e)
        {
            try
            {
                // Waits 10 ms so the pin level has settled before it is read.
                BIN.TOOL.DELAY(10);
                var st = false;
                switch (e.EventType)
                {
                    case SerialPinChange.CtsChanged:
                        // The indicator is lit when CTS is not held, the reverse of the line
                        // state. DSR below works the same way.
                        st = !serialPort1.CtsHolding;
                        PinCTS(st);
                        break;
                    case SerialPinChange.DsrChanged:
                        st = !serialPort1.DsrHolding;
                        PinDSR(st);
                        break;

                    // Changes on other pins, including CD, Ring and Break, do not change any
                    // indicator.
                    default:
                        break;
                }
            }
            catch (Exception ex)
            {
                PinReset();
                err = new SERIAL_ERR(SERIAL_ERR.NO.EXCEPTION_ERR, "", ex);
                err.LogEx(MESS_LEVEL.ERROR);
                EvSerialPortCloseEx();
            }
        }





        //************************************************************************
        //エラー受信イベント
        //************************************************************************
        private void SerialPort1_ErrorReceived(object sender, SerialErrorReceivedEventArgs e)
        {
            // Every line error is counted, written to the text box and the log, and then closes
            // the port. timerCloseCheck_Tick then raises the close event.
            errorReceivedCnt++;
            String eventTypeStr = string.Empty;
            String mess = string.Empty;

            eventTypeStr = e.EventType.ToString();
            String date = TOOL_TIME.GetTime(); //受信開始時刻
                                               //以下でポートをクローズさせる
            {
                switch (e.EventType)
                {
                    case SerialError.Frame:
                        mess = "フレーミングエラーが発生しました。"; break;
                    case SerialError.Overrun:
                        mess = "オーバーランエラーが発生しました。"; break;
                    case SerialError.RXOver:
                        mess = "受信バッファオーバーフローが発生しました。"; break;
                    case SerialError.RXParity:
                        mess = "パリティエラーが発生しました。"; break;
                    case SerialError.TXFull:
                        mess = "送信バッファがいっぱいです。"; break;
                    default:
                        mess = "未定義のエラーが発生しました。"; break;
                }
                TextBoxMessage("E:", mess, date);
            }

            err = new SERIAL_ERR(SERIAL_ERR.NO.ERRORRECEIVED, mess + eventTypeStr);
            err.LogErr(MESS_LEVEL.ERROR);

            serialPort1.Close();

        }


        //************************************************************************
        //
        //************************************************************************
        void TextBoxInvoke(string byteStr, string dtTime)
        {
            // Invoke blocks the calling thread until the UI thread has applied the text, so text
            // from the serial thread and the tasks is written in the order the calls are made.
            Invoke((MethodInvoker)delegate ()
            {
                if (dtTime != null)
                {

                    // A non-empty timestamp goes in front of the text, followed by a space. A null
                    // or empty timestamp adds nothing.
                    if (dtTime.Length > 0)
                    {
                        this.textBox1.Text = this.textBox1.Text + dtTime;
                        this.textBox1.Text = this.textBox1.Text + " ";
                    }
                }

                this.textBox1.Text = this.textBox1.Text + byteStr;

                string[] lines = textBox1.Lines;
                if (lines.Length > 200)
                {
                    this.textBox1.Lines = lines.Skip(lines.Length - 100).ToArray();
                }

                /* テキストボックスの末尾にカーソルを移動 */
                this.textBox1.SelectionStart = this.textBox1.TextLength;
                /* カーソル位置までスクロール */
                this.textBox1.ScrollToCaret();

            }
            );
        }
        /// <summary>
        /// Logs the bytes twice, as hex at DEBUG level and as characters at INFO level, then shows
        /// them in the format chosen by screenMode. Sent data is shown with its timestamp and
        /// received chunks without one. A screenMode other than "Text" or "Hex" shows nothing but
        /// still writes the log.
        /// </summary>
        void TextBoxDataPrint(string header, Byte[] buff, string screenMode, String date, bool typeSend)
        {

            string str_hex = "";
            string str_text = "";


            for (int i = 0; i < buff.Length; i++)
            {
                // Each byte becomes two upper-case hex digits and a comma, so bytes 0x41 and 0x0D
                // give "41,0D,".
                str_hex = str_hex + string.Format("{0,0:X2}", buff[i]) + ',';
                str_text = str_text + System.Convert.ToChar(buff[i]);
            }

            LOG4MANA.I.LogComm(MESS_LEVEL.DEBUG, header + str_hex);
            LOG4MANA.I.LogComm(MESS_LEVEL.INFO, header + str_text);

            if (typeSend)
            {
                //送信データ表示保存
                if (screenMode == "Text")
                {
                    TextBoxInvoke(str_text, date);
                    return;
                }
                else if (screenMode == "Hex")
                {
                    // In hex mode each sent block starts on a new line, because the hex text has
                    // no line breaks of its own.
                    TextBoxInvoke("\r\n", null);
                    TextBoxInvoke(str_hex, date);
                    return;
                }
            }
            else
            {
                if (screenMode == "Text")
                {
                    TextBoxInvoke(str_text, null);
                    return;
                }
                else if (screenMode == "Hex")
                {
                    TextBoxInvoke(str_hex, null);
                    return;
                }

            }
        }

        /// <summary>
        /// Writes a status line to the communication log and to the text box with the given
        /// timestamp.
        /// </summary>
        void TextBoxMessage(string header, String str, String date)
        {
            LOG4MANA.I.LogComm(MESS_LEVEL.DEBUG, header + str);


            TextBoxInvoke(str, date);
        }

        static bool PJ_CHECK(PROCESJOB.PJ pj, string cmd)
        {
            var ret = false;

            if (pj != null)
            {
                if (pj.st == PJ.ST.end)
                {
                    if (cmd != null)
                    {
                        if (pj.cmd.Substring(1, 2) == cmd.Substring(1, 2))
                        {
                            ret = true;
                        }
                    }
                    else
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }

        public void Clear()
        {
            this.textBox1.Text = string.Empty;
        }


        //************************************************************************
        //データ送信処理
        //************************************************************************
        public bool Send(byte[] byt)
        {
            var ret = false;

            try
            {
                // Writing nothing counts as success and is not logged.
                if (byt.Length == 0)
                {
                    return true;
                }

                var date = TOOL_TIME.GetTime(); //送信開始時刻
                // With the 100 ms WriteTimeout from the designer, a blocked write throws and is
                // handled below.
                serialPort1.Write(byt, 0, byt.Length);

                TextBoxDataPrint("S:", byt, Form1.systemFile.screenMode, date, true);

                ret = true;

            }
            catch (Exception ex)
            {
                err = new SERIAL_ERR(SERIAL_ERR.NO.EXCEPTION_ERR, "", ex);
                err.LogEx(MESS_LEVEL.ERROR);
                err.ErrFormShow(form1);
                ret = false;
                // Subscribers are told the port has failed, but the port itself is left open.
                EvSerialPortCloseEx();


            }
            return ret;
        }

        //************************************************************************
        //データ送信
        //************************************************************************
        public bool Send(string str)
        {
            // An empty command sends nothing, not even a bare CR LF.
            if (str.Length == 0)
            {
                return true;
            }
            // Commands are sent as ASCII with CR LF added, so "@RC" becomes the 5 bytes 40 52 43
            // 0D 0A.
            var byt = Encoding.ASCII.GetBytes(str + "\r\n");
            return Send(byt);
        }

        public void portInit(string portName, SERIAL_PARA_FILE file)
        {

            // If the port name cannot be resolved, the current port settings are left unchanged.
            var port = TOOL.GetPortNum(portName);

            if (port.Length > 0)
            {
                serialPort1.PortName = port;
                serialPort1.BaudRate = System.Convert.ToInt32(file.Baudrate);
                serialPort1.DataBits = System.Convert.ToInt32(file.DataBits);

                // The settings file holds enum member names such as "One", "None" or
                // "RequestToSend". A name that does not match makes Enum.Parse throw.
                serialPort1.StopBits = (StopBits)System.Enum.Parse(typeof(StopBits), file.StopBits);
                serialPort1.Handshake = (Handshake)System.Enum.Parse(typeof(Handshake), file.FlowControl);
                serialPort1.Parity = (Parity)System.Enum.Parse(typeof(Parity), file.Parity);
            }
        }

        /// <summary>
        /// Sends a command and waits until a finished reply with the same code is in Pj. It returns
        /// false if the send fails, if 1000 ms pass, or if the port closes first. DoEvents keeps
        /// messages flowing while it spins.
        /// </summary>
        public bool cmdComm(string cmd)
        {
            var ret = false;
            // Clearing Pj before sending means an older reply with the same code cannot satisfy
            // the wait.
            Pj = null;
            if (Send(cmd))
            {
                Stopwatch sw = new Stopwatch();
                sw.Restart();

                while (true)
                {
                    Application.DoEvents();
                    if (PJ_CHECK(Pj, cmd))
                    {
                        ret = true;
                        break;
                    }
                    if (serialPort1.IsOpen)
                    {
                        if (sw.ElapsedMilliseconds > 1000)
                        {
                            sw.Stop();
                            break;
                        }
                    }
                    else
                        break;
                }
            }

            return ret;
        }

        /// <summary>
        /// Gives the last parsed job, which can be null or a reply that is not finished yet.
        /// </summary>
        internal PJ getPJ()
        {
            return Pj;
        }



        //*****************************************
        //CheckTask
        //*****************************************

        public async Task<bool> CkTaskAsync()
        {
            // Resets the reply state on the calling thread before the task starts, so callers
            // reading contents never see data from an earlier query.
            pj = null;
            stock = new byte[0];
            contents = null;

            TaskCts = new CancellationTokenSource();

            //Taskを使用して同期処理を行う
            return await Task.Run(() =>
            {
                var ret = false;

                Pj = null;
                if (Send("@CK/Q"))
                {
                    Stopwatch sw = new Stopwatch();
                    sw.Restart();

                    do
                    {
                        // The CK query can be answered by either a DR or a DS reply, and the
                        // payload is split into lines. Pj is read once, so a newer reply cannot
                        // replace it between the check and the cast.
                        PJ recvPj = Pj;
                        if (PJ_CHECK(recvPj, "*DR"))
                        {

                            DR_PJ drPj = (DR_PJ)recvPj;

                            var str = Encoding.UTF8.GetString(drPj.bytes);
                            // StringSplitOptions.None keeps empty entries, so a payload ending in
                            // CR LF gives one empty string as its last element.
                            contents = str.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                            ret = true;
                            break;
                        }
                        if (PJ_CHECK(recvPj, "*DS"))
                        {

                            DS_PJ dsPj = (DS_PJ)recvPj;

                            var str = Encoding.UTF8.GetString(dsPj.bytes);
                            contents = str.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                            ret = true;
                            break;
                        }
                        // If the port closes, the source is cancelled. That ends the do-while
                        // right away instead of after the full timeout.
                        if (!serialPort1.IsOpen)
                        {
                            TaskCts.Cancel();
                        }


                    } while (sw.ElapsedMilliseconds <= CMD_TIMEOUT && !TaskCts.IsCancellationRequested);

                }
                // The equipment returns to idle only while the port is still open. The same rule
                // closes AirTask, AirTaskOther and LoopBackTask.
                if (serialPort1.IsOpen)
                {
                    form1.eq.StSet(EQ.ST.COMM_IDLE);
                }

                return ret;
            }
            , TaskCts.Token);
        }

        //*****************************************
        //CheckTask
        //*****************************************

        public async Task<bool> PrTaskAsync()
        {
            // Same request and wait pattern as CkTaskAsync, but it sends "@PR" and accepts only a
            // PR reply within CMD_TIMEOUT.
            stock = new byte[0];
            contents = null;

            TaskCts = new CancellationTokenSource();

            //Taskを使用して同期処理を行う
            return await Task.Run(() =>
            {
                var ret = false;
                PR_PJ prPj = null;
                Pj = null;
                if (Send("@PR"))
                {
                    Stopwatch sw = new Stopwatch();
                    sw.Restart();

                    do
                    {
                        PJ recvPj = Pj;
                        if (PJ_CHECK(recvPj, "*PR"))
                        {
                            prPj = (PR_PJ)recvPj;

                            var str = Encoding.UTF8.GetString(prPj.bytes);
                            contents = str.Split(new string[] { "\r\n" }, StringSplitOptions.None);

                            ret = true;
                            break;
                        }

                        if (!serialPort1.IsOpen)
                        {
                            TaskCts.Cancel();
                        }


                    } while (sw.ElapsedMilliseconds <= CMD_TIMEOUT && !TaskCts.IsCancellationRequested);

                }
                if (serialPort1.IsOpen)
                {
                    form1.eq.StSet(EQ.ST.COMM_IDLE);
                }

                return ret;
            }
            , TaskCts.Token);
        }

        public void AirTask(int startArrayNo, int endArrayNo)
        {

            Form1.I.graph1.chdtInit();
            Form1.I.graph1.Invalidate();

            Form1.I.graph1.LblRssiClearInvoke();
            // Scrollbars are turned off while the loop runs and are turned back on through Invoke
            // after it ends.
            this.textBox1.ScrollBars = ScrollBars.None;
            TaskCts = new CancellationTokenSource();


            exeTask = Task.Run(() =>
            {
                while (true)
                {
                    Pj = null;
                    if (!Send("@RC"))
                    {
                        break;
                    }
                    Stopwatch sw = new Stopwatch();
                    sw.Restart();

                    do
                    {
                        PJ recvPj = Pj;
                        if (PJ_CHECK(recvPj, "*RC"))
                        {

                            RC_PJ rcPj = (RC_PJ)recvPj;

                            for (int i = startArrayNo; i <= endArrayNo; i++)
                            {
                                // A channel with no RSSI entry in the reply is drawn as 0 and
                                // marked not valid.
                                if (rcPj.rssi[i] != null)
                                {
                                    Form1.I.graph1.chdt[i].rssiSet(rcPj.rssi[i].val, rcPj.rssi[i].valid);
                                }
                                else
                                {
                                    Form1.I.graph1.chdt[i].rssiSet(0, false);

                                }
                            }

                            //無理やりグラフ更新
                            Form1.I.graph1.Invalidate();

                            Form1.I.graph1.LblRssiPrintInvoke(startArrayNo, endArrayNo);
                            break;
                        }

                        if (!serialPort1.IsOpen)
                        {
                            TaskCts.Cancel();
                        }
                        // On timeout the inner wait ends without cancelling, so the outer loop
                        // sends "@RC" again.
                        if (sw.ElapsedMilliseconds > AIR_TIMEOUT)
                        {
                            break;
                        }


                    } while (!TaskCts.IsCancellationRequested);


                    BIN.TOOL.DELAY(10);
                    if (TaskCts.IsCancellationRequested)
                    {
                        break;
                    }
                }

                // Completion is signalled and the equipment state updated before the graph is
                // cleaned up.
                this.EvBtnAirReset();


                if (serialPort1.IsOpen)
                {
                    form1.eq.StSet(EQ.ST.COMM_IDLE);
                }

                form1.eq.StChange();


                this.Invoke((MethodInvoker)delegate ()
                {
                    this.textBox1.ScrollBars = ScrollBars.Both;
                }
            );


                Form1.I.graph1.cleanup();

            }, TaskCts.Token);
        }

        public void AirTaskOther(int startArrayNo, int endArrayNo)
        {
            Form1.I.graph1.chdtInit();
            Form1.I.graph1.Invalidate();

            Form1.I.graph1.LblRssiClearInvoke();

            TaskCts = new CancellationTokenSource();

            exeTask = Task.Run(() =>
            {
                if (cmdComm("@RMCD"))
                {
                    if (cmdComm("@SION"))
                    {
                        while (true)
                        {
                            Pj = null;
                            if (!Send("@CA"))
                            {
                                break;
                            }
                            Stopwatch sw = new Stopwatch();
                            sw.Restart();

                            do
                            {
                                PJ recvPj = Pj;
                                if (PJ_CHECK(recvPj, "*DS"))
                                {

                                    DS_PJ dsPj = (DS_PJ)recvPj;

                                    for (int i = startArrayNo; i <= endArrayNo; i++)
                                    {

                                        // Channel i takes the two hex digits at offset 4 + 2*i of
                                        // the DS data, so channel 0 reads characters 4 and 5 and
                                        // channel 2 reads characters 8 and 9.
                                        byte bin = System.Convert.ToByte(dsPj.dat.Substring(4 + i * 2, 2), 16);

                                        // The byte is stored negated, so "3C" (60) becomes -60.
                                        Form1.I.graph1.chdt[i].rssiSet((Int16)(bin * -1), true);
                                    }

                                    //無理やりグラフ更新
                                    Form1.I.graph1.Invalidate();

                                    Form1.I.graph1.LblRssiPrintInvoke(startArrayNo, endArrayNo);
                                    break;
                                }

                                if (!serialPort1.IsOpen)
                                {
                                    TaskCts.Cancel();
                                }

                            } while ((sw.ElapsedMilliseconds <= AIR_TIMEOUT) && !TaskCts.IsCancellationRequested);

                            // Unlike AirTask, a timeout sends the next "@CA" right away, with no
                            // delay.
                            if (TaskCts.IsCancellationRequested)
                            {
                                break;
                            }
                        }
                    }
                }

                this.EvBtnAirReset();

                if (serialPort1.IsOpen)
                {
                    form1.eq.StSet(EQ.ST.COMM_IDLE);
                }

                form1.eq.StChange();

            }
            , TaskCts.Token);
        }


        //*****************************************
        //通信テストタスク
        //*****************************************
        public void LoopBackTask(int interval, int cnt)
        {
            // The RA job's message flag is turned off for the whole test and set back to true at
            // the end of the task.
            PROCESJOB.RA_PJ.MESSAGE_Flg = false;

            LOOPBACK.LBDT LBdt = new LOOPBACK.LBDT();
            TaskCts = new CancellationTokenSource();
            // Setting the flag first lets the first round start at once; the next rounds wait for
            // the timer tick.
            timerSyncFlg = true;
            timerLoopBk.Interval = interval;
            timerLoopBk.Enabled = true;

            Form1.I.loopback1.graphLocal.reset();
            Form1.I.loopback1.graphOther.reset();

            exeTask = Task.Run(() =>
            {
                var okFlg = false;
                bool siFlg = true;
                // Checks the "@SI" state first. If the reply data is not "ON", it is turned on
                // here, and siFlg remembers to send "@SIOF" once the rounds are over.
                if (cmdComm("@SI"))
                {

                    // Pj is the reply that cmdComm has just matched, so dat holds the "@SI" state.
                    if (Pj.dat == "ON")
                    {
                        okFlg = true;
                        siFlg = true;
                    }
                    else
                    {
                        siFlg = false;
                        if (cmdComm("@SION"))
                        {
                            okFlg = true;
                        }
                    }
                }

                if (okFlg)
                {
                    if (cmdComm("@RMCD"))
                    {
                        var sw = new Stopwatch();
                        // Each round waits for the timer, sends "@CR" and records the DS reply or
                        // a timeout, then sends "@RA" and records the noise reply or a timeout,
                        // and finally saves the round under the current channel label.
                        for (int i = 0; i < cnt; i++)
                        {
                            LBdt.dtStr = "";
                            LBdt.dtStrRA = "";

                            // This loop waits for the next timer tick. Cancelling ends the wait
                            // early, and the checks further down then leave the round loop.
                            do
                            {
                                Application.DoEvents();
                            } while (!TaskCts.IsCancellationRequested && !timerSyncFlg);


                            timerSyncFlg = false;

                            Form1.I.loopback1.graphLocal.pInc();
                            Form1.I.loopback1.graphOther.pInc();

                            Pj = null;
                            if (!Send("@CR"))
                            {
                                break;
                            }

                            sw.Restart();

                            do
                            {
                                Application.DoEvents();
                                PJ recvPj = Pj;
                                if (PJ_CHECK(recvPj, "*DS"))
                                {
                                    DS_PJ dsPj = (DS_PJ)recvPj;

                                    LBdt.Eq_recvRssi_Flg = true;
                                    LBdt.recvTime = dsPj.recvTime;
                                    LBdt.Eq_recvRssi = dsPj.Eq_recvRssi;
                                    // The far end's receive RSSI is read from data characters 4
                                    // and 5 and its noise from 6 and 7, both as hex and both
                                    // negated: "50" becomes -80.
                                    LBdt.De_recvRssi = (Int16)(-1 * Convert.ToByte(dsPj.dat.Substring(4, 2), 16));
                                    LBdt.De_noiseRssi = (Int16)(-1 * Convert.ToByte(dsPj.dat.Substring(6, 2), 16));

                                    LBdt.dtStr = dsPj.muStr;

                                    LBdt.normalCnt++;
                                    LBdt.cnt++;
                                    LBdt.Eq_recvRssiSUM += dsPj.Eq_recvRssi;
                                    // Each average is the running sum divided by the number of
                                    // good rounds. A timeout increases errCnt and cnt but leaves
                                    // the sums and normalCnt unchanged.
                                    LBdt.Eq_recvRssiAve = LBdt.Eq_recvRssiSUM / LBdt.normalCnt;
                                    LBdt.De_recvRssiSUM += LBdt.De_recvRssi;
                                    LBdt.De_recvRssiAve = LBdt.De_recvRssiSUM / LBdt.normalCnt;
                                    LBdt.De_noiseRssiSUM += LBdt.De_noiseRssi;
                                    LBdt.De_noiseRssiAve = LBdt.De_noiseRssiSUM / LBdt.normalCnt;

                                    Form1.I.loopback1.LBdtSet(LBdt);


                                    break;
                                }

                                if (!serialPort1.IsOpen)
                                {
                                    TaskCts.Cancel();
                                }
                                else
                                {
                                    // After LB_TIMEOUT the round counts as failed and the RA step
                                    // still runs.
                                    if (sw.ElapsedMilliseconds > LB_TIMEOUT)
                                    {
                                        LBdt.Eq_recvRssi_Flg = false;
                                        LBdt.errCnt++;
                                        LBdt.cnt++;
                                        Form1.I.loopback1.LBdtSet(LBdt);
                                        break;
                                    }
                                }

                            } while (!TaskCts.IsCancellationRequested);

                            if (TaskCts.IsCancellationRequested)
                            {
                                break;
                            }



                            Pj = null;
                            // The return value of this send is not checked. If it fails, the wait
                            // below runs out after LB_RA_TIMEOUT and is counted in errCntRA.
                            Send("@RA");

                            sw.Restart();

                            do
                            {
                                Application.DoEvents();
                                PJ recvPj = Pj;
                                if (PJ_CHECK(recvPj, "*RA"))
                                {
                                    RA_PJ raPj = (RA_PJ)recvPj;

                                    LBdt.normalCntRA++;
                                    LBdt.Eq_noiseRssi = raPj.rssi;

                                    LBdt.Eq_noiseRssi_Flg = true;
                                    LBdt.Eq_noiseRssiSUM += LBdt.Eq_noiseRssi;
                                    // The noise average uses its own count of good RA replies,
                                    // separate from normalCnt.
                                    LBdt.Eq_noiseRssiAve = LBdt.Eq_noiseRssiSUM / LBdt.normalCntRA;
                                    LBdt.dtStrRA = raPj.muStr;
                                    Form1.I.loopback1.LBdtEqNoiseSet(LBdt);

                                    Form1.I.loopback1.graphLocal.lblXset();
                                    Form1.I.loopback1.graphOther.lblXset();


                                    break;
                                }

                                if (!serialPort1.IsOpen)
                                {
                                    TaskCts.Cancel();
                                }
                                else
                                {
                                    if (sw.ElapsedMilliseconds > LB_RA_TIMEOUT)
                                    {

                                        LBdt.Eq_noiseRssi_Flg = false;
                                        LBdt.errCntRA++;
                                        Form1.I.loopback1.LBdtEqNoiseSet(LBdt);
                                        Form1.I.loopback1.graphLocal.lblXset();
                                        Form1.I.loopback1.graphOther.lblXset();
                                        break;
                                    }
                                }


                            } while (!TaskCts.IsCancellationRequested);

                            if (TaskCts.IsCancellationRequested)
                            {
                                break;
                            }

                            Form1.I.loopback1.save(LBdt,Form1.I.lblCH.Text);
                        }

                        // "@SIOF" is sent only if this task turned the state on itself. It waits
                        // 200 ms after the last round first.
                        if (siFlg == false)
                        {
                            BIN.TOOL.DELAY(200);
                            cmdComm("@SIOF");
                        }
                    }
                }


                EvBtnLoopReset();


                if (serialPort1.IsOpen)
                {
                    form1.eq.StSet(EQ.ST.COMM_IDLE);
                }

                form1.eq.StChange();

                // Stopping the timer and setting the RA flag back run after the reset event,
                // however the test ended.
                timerLoopBk.Enabled = false;

                PROCESJOB.RA_PJ.MESSAGE_Flg = true;


            }
        , TaskCts.Token);






        }

        //----------------
        //ユーティリティ
        //----------------
        public bool IsOpen()
        {
            return serialPort1.IsOpen;
        }


        /// <summary>
        /// Must be called before any method that shows an error dialog or changes the equipment
        /// state.
        /// </summary>
        public void setup(Form1  form1)
        {

            this.form1 = form1;
        }

        private void btn_ESC_Click(object sender, EventArgs e)
        {
            // Sends a single ESC byte, 0x1B. Like every send, it is logged and echoed in the text
            // box.
            Send(new byte[] { 0x1b });
        }

        private void btnDTR_Click(object sender, EventArgs e)
        {
            // Toggles DTR and updates both indicators: DTR shows the new level and MODE shows the
            // reverse.
            serialPort1.DtrEnable = !serialPort1.DtrEnable;
            PinDTR(serialPort1.DtrEnable);
            PinMODE(!serialPort1.DtrEnable);
        }

        public  void DTRset(bool dtr)
        {
            // Same effect as btnDTR_Click, but it sets a given level instead of toggling.
            serialPort1.DtrEnable = dtr;
            PinDTR(serialPort1.DtrEnable);
            PinMODE(!serialPort1.DtrEnable);
        }

        private void timerCloseCheck_Tick(object sender, EventArgs e)
        {
            // Notices a port closed by ErrorReceived, by a read failure or by the device going
            // away. It raises EvSerialPortCloseEx once and then stops itself until Open starts it
            // again.
            if (!serialPort1.IsOpen)
            {
                EvSerialPortCloseEx();
                timerCloseCheck.Enabled = false;
            }
        }
    }
}

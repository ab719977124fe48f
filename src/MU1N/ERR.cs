/*
 * Error objects that carry a number, the name of that number, a message and an optional exception,
 * and that can either show themselves in a dialog or write themselves to the log. Each subclass
 * takes its own enum, passes the numeric value to ERR and stores the enum member name as noString.
 */
using System;
using System.IO.Ports;
using System.Diagnostics;
using System.Globalization; //カルチャストリング
using System.Windows.Forms;
using MU1N;

namespace MU1N
{
    /// <summary>
    /// エラーメッセージ作成クラス
    /// </summary>
    public abstract class ERR
    {
        public int no;
        public string noString;
        public string mess;
        public Exception ex;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="no">エラーナンバー</param>
        /// <param name="mess">エラーメッセージ</param>
        public ERR(int no,string mess,Exception ex)
        {
            this.no             = no;
            this.mess           = mess;
            this.ex             = ex;
        }

        /// <summary>
        /// エラーを表示
        /// </summary>
        public void ErrFormShow(Form1 oya)
        {
            // The DEBUG_MODE setting picks a detailed dialog positioned against oya; otherwise a
            // simple dialog shows only the exception message.
            if (Properties.Settings.Default.DEBUG_MODE == true)
            {
                ERR_FORM f      = new ERR_FORM(this.GetType().ToString(), no, noString, mess, ex);
                BIN.TOOL.SET_LOCATION(oya, f);
                f.ShowDialog();
            }
            else
            {
                ERR_FORM_SIMPLE f = new ERR_FORM_SIMPLE(this.ex.Message);
                f.ShowDialog();
            }
        }
        /// <summary>
        /// ログを出力
        /// </summary>
        public void LogEx(LOG4.MESS_LEVEL messLevel)
        {
            string mess;
            // Builds text such as "ErrNo:2(CLOSE_EVENT),ErrMess:port". mess must be non-null,
            // since its length is read.
            mess = "ErrNo:" + no.ToString() + "(" + noString + ")";
            if (this.mess.Length > 0)
            {
                mess += ",ErrMess:" + this.mess;
            }
            // Unlike LogErr, this appends the exception's message and stack trace, so ex must be
            // set.
            mess += "," + ex.Message + "," + ex.StackTrace;
            LOG4.LOG4MANA.I.LogEx(messLevel, mess, 0);
        }
        /// <summary>
        /// ログを出力
        /// </summary>
        public void LogErr(LOG4.MESS_LEVEL messLevel)
        {
            string mess;
            mess = "ErrNo:" + no.ToString() + "(" + noString + ")";
            if (this.mess.Length > 0)
            {
                mess += ",ErrMess:" + this.mess;
            }
            LOG4.LOG4MANA.I.LogErr(messLevel, mess, 0);
        }
    }

    /// <summary>
    /// シリアル通信専用エラー
    /// </summary>
    public class SERIAL_ERR: ERR
    {
        private NO noEnum;
        public enum NO
        {
            UNDEFINED       = 1,
            CLOSE_EVENT     = 2,
            ERRORRECEIVED   = 99,
            EXCEPTION_ERR   = 100
        }

        /// <summary>
        /// ex defaults to null, so an error built without an exception suits LogErr rather than
        /// LogEx.
        /// </summary>
        public SERIAL_ERR(NO no, string mess, Exception ex = null) : base((int)no, mess, ex)
        {
            this.noEnum     = no;
            this.noString   = this.noEnum.ToString();
        }
    }
    /// <summary>
    /// その他一般のエラークラス
    /// </summary>
    public class OTHER_ERR : ERR
    {
        private NO noEnum;
        public enum NO
        {
            EXCEPTION_ERR   = 100,
            T3TIMEOUT       = 1
        }

        public OTHER_ERR(NO no, string mess,Exception ex) : base((int)no, mess, ex)
        {
            this.noEnum     = no;
            this.noString   = this.noEnum.ToString();
        }
    }
}

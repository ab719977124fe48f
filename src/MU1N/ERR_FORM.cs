/*
 * Dialog that shows an error's kind, its number with its text form, and its message in a read-only
 * box. When an exception is given, the box also shows the exception's message and stack trace. OK
 * closes it.
 */
using System;
using System.Windows.Forms;

namespace MU1N
{
    /// <summary>
    /// エラー詳細表示フォーム (DEBUG_MODE)
    /// </summary>
    public partial class ERR_FORM : Form
    {
        public ERR_FORM(string type, int no, string noString, string mess, Exception ex)
        {
            // This creates tbMess, so it has to run before the text is set.
            InitializeComponent();
            // ex is null for errors that carry no exception.
            this.tbMess.Text = "種別 : " + type + "\r\n"
                             + "番号 : " + no.ToString() + "(" + noString + ")\r\n"
                             + "内容 : " + mess + "\r\n"
                             + ((ex != null) ? "例外 : " + ex.Message + "\r\n" + ex.StackTrace : "");
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

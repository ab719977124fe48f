/*
 * Dialog showing one message centred in a label, closed by OK or Enter.
 */
using System;
using System.Windows.Forms;

namespace MU1N
{
    /// <summary>
    /// エラーメッセージ表示フォーム
    /// </summary>
    public partial class ERR_FORM_SIMPLE : Form
    {
        public ERR_FORM_SIMPLE(string message)
        {
            // This creates lblMess, so it must run before the text is set.
            InitializeComponent();
            this.lblMess.Text = message;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}

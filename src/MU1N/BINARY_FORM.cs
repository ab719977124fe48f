/*
 * A window for editing up to 255 bytes by hand and sending them over the serial link. Each grid
 * column is one byte: row 0 shows it as a character and row 1 as two hex digits. Bytes passed to
 * the constructor are loaded into the grid. Edits in either row are checked when the editing text
 * box loses focus, which rewrites both cells of that column and recounts the size. The size label
 * holds the number of filled hex cells before the first empty one. The send button transmits that
 * many bytes followed by CR LF, while the close button hands the full 255-byte array to EvBtnClose
 * subscribers.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

using MU1N.Properties;

namespace MU1N
{
    /// <summary>
    /// バイナリーコードを指定してフレームを送信するフォーム
    /// </summary>
    public partial class BINARY_FORM : Form
    {
        /// <summary>
        /// Raised by the close button with the whole 255-byte buffer, in which empty cells become
        /// zero.
        /// </summary>
        public event Action<byte[]>         EvBtnClose;
        /// <summary>
        /// One column per byte; also the length of every buffer built or read here.
        /// </summary>
        private const Int32   TEXTBOX_NUM   = 255;                                                  //テキストボックス数
        readonly private byte ROW_MAX       = 2;                                                    //行数
        private DataGridViewTextBoxColumn[] TextBoxColumn;
        /// <summary>
        /// Cell value captured when editing of a cell starts.
        /// </summary>
        private object editStartValue;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BINARY_FORM(byte[] binaryDt)
        {
            this.InitializeComponent();
            this.Text   = "binary number input panel";
            
            this.DgvInit();
            // Row 1 (hex) is made current so editing begins on the hex input of the first byte.
            this.dgv.CurrentCell = this.dgv.Rows[1].Cells[0];
            // binaryDt must have at least TEXTBOX_NUM elements, since DgvDtSet reads indices 0 to
            // 254.
            this.DgvDtSet(binaryDt);
        }

        /// <summary>
        /// 確定バイト数を調べて表示する
        /// </summary>
        private void DtSizeSet()
        {
            // The size is the count of leading filled hex cells. With cells 0 to 2 filled and cell
            // 3 empty, the label shows 3 even if later cells hold values.
            Int32 index = FindFirstEmptyCellIndex();
            if (index != -1)
            {
                this.lbl_size.Text = index.ToString();
                return;
            }
            //値が入ってないセルがなかった場合
            this.lbl_size.Text = TEXTBOX_NUM.ToString();
        }

        /// <summary>
        /// 値が入っていない最初のセルの位置を調べる。
        /// </summary>
        private Int32 FindFirstEmptyCellIndex()
        {
            for (Int32 i = 0; i < this.dgv.Columns.Count; i++)
            {
                var cellValue = this.dgv.Rows[1].Cells[i].Value;
                if (cellValue == null || string.IsNullOrEmpty(cellValue.ToString()))
                {
                    return i;
                }
            }
            // -1 means all 255 hex cells are filled.
            return -1;
        }

        /// <summary>
        /// テキストボックスからの値をリストにまとめる
        /// </summary>
        private byte[] DgvDtGet()
        {
            // Always 255 bytes long: empty cells become 0, and bytes after a gap are kept. Callers
            // that need the sent length use the size label instead.
            byte[] dt   = new byte[TEXTBOX_NUM];
            for (Int32 i = 0; i < TEXTBOX_NUM; i++)
            {
                var cellValue = this.dgv.Rows[1].Cells[i].Value;
                if (cellValue == null || string.IsNullOrEmpty(cellValue.ToString()))
                {
                    dt[i] = 0;
                }
                else
                {
                    // Cells hold one or two hex digits, so "FF" gives 255. Text that is not hex
                    // makes Convert.ToByte throw.
                    dt[i] = Convert.ToByte(cellValue.ToString(), 16);
                }
            }
            return dt;
        }
        private void DgvDtSet(byte[] binaryDt)
        {
            for (Int32 i = 0; i < TEXTBOX_NUM; i++)
            {
                // A zero byte is shown as an empty, greyed cell, so after loading, the counted
                // size ends at the first zero byte.
                if (binaryDt[i] != 0)
                {
                    // Row 0 shows the byte as the character with that code and row 1 as two
                    // uppercase hex digits: 0x41 shows 'A' and "41".
                    this.dgv[i, 0].Value                            = (char)binaryDt[i];
                    this.dgv[i, 1].Value                            = string.Format("{0:X2}", binaryDt[i]);
                    this.dgv[i, 0].Style.BackColor                  = SystemColors.Window;
                }
                else
                {
                    this.dgv[i, 0].Value                            = null;
                    this.dgv[i, 1].Value                            = "";
                    this.dgv[i, 0].Style.BackColor                  = SystemColors.ControlDark;
                }
            }
            this.DtSizeSet();
        }

        /// <summary>
        /// DGVの初期化
        /// </summary>
        private void DgvInit()
        {
            this.dgv.ShowCellToolTips       = true;                                     //ツールチップ表示
            this.dgv.AllowUserToAddRows     = false;                                    //行の追加
            this.dgv.AllowUserToResizeRows  = false;                                    //セルサイズ変更不可               
            this.dgv.AutoSizeColumnsMode    = DataGridViewAutoSizeColumnsMode.None;     //列サイズオートファンクション  
            this.dgv.AutoSizeRowsMode       = DataGridViewAutoSizeRowsMode.None;        //行サイズオートファンクション
            this.dgv.VirtualMode            = false;                                    //バーチャルモード
            this.dgv.RowTemplate.Height     = appo.DGV_ROW_HEIGHT20;                    //行ヘッダ高さ
            this.TextBoxColumn              = new DataGridViewTextBoxColumn[TEXTBOX_NUM];
            this.dgv.EnableHeadersVisualStyles              = false;                    //スタイル変更enable
            this.dgv.ColumnHeadersHeightSizeMode            = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dgv.ColumnHeadersVisible                   = true;
            this.dgv.RowHeadersVisible                      = true;
            this.dgv.RowHeadersWidth        = 64;                                       //行ヘッダ横幅  
            this.dgv.ColumnHeadersHeight    = 24;                                       //列ヘッダ高さ

            //列
            for (Int32 i = 0; i < TEXTBOX_NUM; ++i)
            {
                this.TextBoxColumn[i]                                 = new DataGridViewTextBoxColumn();
                this.TextBoxColumn[i].ReadOnly                        = false;
                // Headers number the bytes from 1 in lowercase hex: column 0 is "1", column 15 is
                // "10" and column 254 is "ff".
                this.TextBoxColumn[i].HeaderText                      = (i + 1).ToString("x");
                this.TextBoxColumn[i].HeaderCell.Style.Alignment      = DataGridViewContentAlignment.MiddleCenter;
                this.TextBoxColumn[i].DefaultCellStyle.Alignment      = DataGridViewContentAlignment.MiddleCenter;
                this.TextBoxColumn[i].SortMode                        = DataGridViewColumnSortMode.NotSortable;
                this.TextBoxColumn[i].Width                           = 24;
                // String values keep the hex text as typed, so DgvDtGet and
                // FindFirstEmptyCellIndex can test it through ToString.
                this.TextBoxColumn[i].ValueType                       = typeof(string);//データ型を文字列
                this.dgv.Columns.Add(this.TextBoxColumn[i]);
            }

            //行
            for (Int32 i = 0; i < ROW_MAX; i++)
            {
                this.dgv.Rows.Add();
            }
            this.dgv.Rows[0].HeaderCell.Value    = "文字";
            this.dgv.Rows[1].HeaderCell.Value    = "HEX";
        }

        /// <summary>
        /// 入力文字をokにする判定
        /// </summary>
        private void tb_KeyPress(Object sender, KeyPressEventArgs e)
        {
            // Filtering applies only in the hex row. Control keys such as Backspace always pass,
            // so the text can still be edited.
            if ((this.dgv.CurrentCell.RowIndex == 1)&&
                !Char.IsControl(e.KeyChar))
            {
                if ((e.KeyChar >= '0'&&e.KeyChar <= '9') || 
                    (e.KeyChar >= 'A' && e.KeyChar <= 'F') ||
                    (e.KeyChar >= 'a' && e.KeyChar <= 'f'))
                {
                    //何もしない
                }
                else
                {
                    e.Handled                                   = true;//入力をキャンセル
                }
            }
        }

        /// <summary>
        /// 値が入力されたら色を変更
        /// </summary>
        private void tb_Leave(Object sender, EventArgs e)
        {
            // These defaults apply when the text is empty, out of range or not hex: both cells are
            // cleared and the character cell is greyed.
            Color flgColor  = SystemColors.ControlDark;
            string Hex      = "";
            char? Ascii     = null;
            DataGridViewTextBoxEditingControl txtBox = (DataGridViewTextBoxEditingControl)sender;

            // The column's two cells are rewritten from whichever row was edited, so after leaving
            // a cell, rows 0 and 1 describe the same byte.
            if (this.dgv.CurrentCell.RowIndex == 0)
            {
                // Only characters with codes up to 255 fit in a byte, so typing 'A' gives hex
                // "41". A wider character or empty text clears the column.
                if (0 < txtBox.Text.Length && txtBox.Text[0] <= 255)
                {
                    Hex             = string.Format("{0:X2}", Convert.ToByte(txtBox.Text[0]));
                    Ascii           = txtBox.Text[0];
                    flgColor        = SystemColors.Control;
                }
            }
            else if (this.dgv.CurrentCell.RowIndex == 1)
            {
                if (0 < txtBox.Text.Length)
                {
                    Int32 chk;
                    // The text is parsed as hex, so "a" becomes 10 and is stored as "0A" together
                    // with the character for code 10. MaxLength 2 and the key filter keep the
                    // input within one byte.
                    if (Int32.TryParse(txtBox.Text, System.Globalization.NumberStyles.AllowHexSpecifier, null, out chk) && chk >= 0 && chk <= 255)
                    {
                        Hex         = string.Format("{0:X2}", chk);
                        Ascii       = (char)chk;
                        flgColor    = SystemColors.Control;
                    }
                }
            }
            this.dgv[this.dgv.CurrentCell.ColumnIndex, 1].Value    = Hex;
            this.dgv[this.dgv.CurrentCell.ColumnIndex, 0].Value    = Ascii;
            this.dgv[this.dgv.CurrentCell.ColumnIndex, 0].Style.BackColor = flgColor;
            // An edit may create or fill a gap, so the size is recounted after every edit.
            this.DtSizeSet();
        }

        /// <summary> 
        /// テキストボックス作成時
        /// </summary>
        private void dgv_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox tb = e.Control as TextBox;  
          
            // Limits typing to one character in row 0 and two hex digits in row 1.
            if(this.dgv.CurrentCell.RowIndex==0)
            {
                tb.MaxLength = 1;
            }
            else if(this.dgv.CurrentCell.RowIndex == 1)
            {
                tb.MaxLength = 2;
            }

            if(tb != null)
            {
                if ((this.dgv.CurrentCell.RowIndex == 0) || 
                    (this.dgv.CurrentCell.RowIndex == 1))
                {
                    this.editStartValue = this.dgv[this.dgv.CurrentCell.ColumnIndex, this.dgv.CurrentCell.RowIndex].Value;
                    // The grid reuses its editing text box across cells, so each handler is
                    // removed before it is added again, which keeps it attached only once.
                    tb.KeyPress -= new KeyPressEventHandler(this.tb_KeyPress);
                    tb.KeyPress += new KeyPressEventHandler(this.tb_KeyPress);
                    tb.Leave    -= new EventHandler(this.tb_Leave);
                    tb.Leave    += new EventHandler(this.tb_Leave);
                }
            }
        }
        private void btn_erase_Click(object sender, EventArgs e)
        {
            // An all-zero buffer clears every cell, greys every character cell and sets the size
            // to 0.
            this.DgvDtSet(new byte[TEXTBOX_NUM]);
        }

        private void btn_close_Click(object sender, EventArgs e)
        {
            byte[] dt = this.DgvDtGet();
            // Subscribers get the buffer before the form closes.
            this.EvBtnClose.Invoke(dt);
            this.Close();
        }

        private void btn_Trans_Click(object sender, EventArgs e)
        {
            // Only the counted leading bytes are sent: a size of 3 with bytes 41 42 43 sends 41 42
            // 43 0D 0A.
            Int32 num   = Convert.ToInt32(this.lbl_size.Text);
            byte[] dt   = this.DgvDtGet();
            byte[] sdt  = new byte[num];
            Array.Copy(dt, sdt, sdt.Length);
            byte[] sdtcr= sdt.Concat(new byte[] { 0x0D, 0x0A }).ToArray();
            // Send is reached through Form1.I and its seriaL_UCTRL1 control.
            Form1.I.seriaL_UCTRL1.Send(sdtcr);
        }
    }
}

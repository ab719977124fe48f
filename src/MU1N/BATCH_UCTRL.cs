/*
 * A user control that shows, side by side, the settings read from two stations. The constructor
 * builds a read-only grid with one column per TARGET value and one labelled row per setting. dtSet
 * takes a split response as a string array, cuts fixed-width fields out of several of its elements
 * and writes each field into the row of the matching setting in the chosen column. The two clear
 * overloads blank either both columns or one. All three methods share the row and column indices,
 * so the label order built in DgvInit decides where dtSet writes each value.
 */
using System;
using MU1N;
using System.Windows.Forms;

namespace MU1N
{
    /// <summary>
    /// 一括設定のuserコントロールクラス
    /// </summary>
    public partial class BATCH_UCTRL : UserControl
    {
        /// <summary>
        /// Column count. DgvInit's switch gives each index the column whose number equals a TARGET
        /// value cast to byte, so this count must equal the number of TARGET members.
        /// </summary>
        private const Int32 TEXTBOX_NUM = 2;
        /// <summary>
        /// Holds the created columns. It is sized to TEXTBOX_NUM in DgvInit, which must run before
        /// any access.
        /// </summary>
        private DataGridViewTextBoxColumn[] TextBoxColumn;
        /// <summary>
        /// Must match the 19 row labels below.
        /// </summary>
        readonly private byte ROW_MAX = 19;

        /// <summary>
        /// 対象
        /// </summary>
        public enum TARGET
        {
            /// <summary>
            /// LOCAL is 0 and OTHER is 1. These values are also the grid column indices that
            /// DgvInit builds and dtSet writes.
            /// </summary>
            LOCAL,
            OTHER
        };

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BATCH_UCTRL()
        {
            InitializeComponent();
            // The grid must have its columns and rows before dtSet or clear index into it, so
            // DgvInit runs right after the designer setup.
            this.DgvInit();
        }

        /// <summary>
        /// データグリッドを初期化
        /// </summary>
        private void DgvInit()
        {
            this.dgv.ShowCellToolTips                       = true;                                     //ツールチップ表示
            this.dgv.AllowUserToAddRows                     = false;                                    //行の追加
            this.dgv.AllowUserToResizeRows                  = false;                                    //セルサイズ変更不可               
            this.dgv.AutoSizeColumnsMode                    = DataGridViewAutoSizeColumnsMode.None;     //列サイズオートファンクション  
            this.dgv.AutoSizeRowsMode                       = DataGridViewAutoSizeRowsMode.None;        //行サイズオートファンクション
            this.dgv.VirtualMode                            = false;                                    //バーチャルモード
            this.dgv.RowTemplate.Height                     = appo.DGV_ROW_HEIGHT20;                    //行ヘッダ高さ
            this.TextBoxColumn                              = new DataGridViewTextBoxColumn[TEXTBOX_NUM];
            this.dgv.EnableHeadersVisualStyles              = false;                                    //スタイル変更enable
            this.dgv.ColumnHeadersHeightSizeMode            = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
            this.dgv.ColumnHeadersVisible                   = true;
            this.dgv.RowHeadersVisible                      = true;
            this.dgv.RowHeadersWidth                        = 220;                                      //行ヘッダ横幅  
            this.dgv.ColumnHeadersHeight                    = 25;                                       //列ヘッダ高さ

            //列
            for (byte i = 0; i < TEXTBOX_NUM; i++)
            {
                // Each case builds a read-only, centred, unsortable column, and the cases differ
                // only in header text. Column 0 is therefore the local station and column 1 the
                // target station.
                switch (i)
                {
                    case (byte)TARGET.LOCAL:
                        {
                            this.TextBoxColumn[i]                               = new DataGridViewTextBoxColumn();
                            this.TextBoxColumn[i].ReadOnly                      = true;
                            this.TextBoxColumn[i].HeaderText                    = "発信局(自局)";
                            this.TextBoxColumn[i].HeaderCell.Style.Alignment    = DataGridViewContentAlignment.MiddleCenter;
                            this.TextBoxColumn[i].DefaultCellStyle.Alignment    = DataGridViewContentAlignment.MiddleCenter;
                            this.TextBoxColumn[i].SortMode                      = DataGridViewColumnSortMode.NotSortable;
                            this.TextBoxColumn[i].Width                         = 170;
                            this.dgv.Columns.Add(this.TextBoxColumn[i]);
                        }
                        break;
                    case (byte)TARGET.OTHER:
                        {
                            this.TextBoxColumn[i]                               = new DataGridViewTextBoxColumn();
                            this.TextBoxColumn[i].ReadOnly                      = true;
                            this.TextBoxColumn[i].HeaderText                    = "目的局";
                            this.TextBoxColumn[i].HeaderCell.Style.Alignment    = DataGridViewContentAlignment.MiddleCenter;
                            this.TextBoxColumn[i].DefaultCellStyle.Alignment    = DataGridViewContentAlignment.MiddleCenter;
                            this.TextBoxColumn[i].SortMode                      = DataGridViewColumnSortMode.NotSortable;
                            this.TextBoxColumn[i].Width                         = 170;
                            this.dgv.Columns.Add(this.TextBoxColumn[i]);
                        }
                        break;
                }
            }
            //行
            for (Int32 i = 0; i < ROW_MAX; i++)
            {
                // Rows are added empty here. Their headers are labelled below by fixed index, and
                // dtSet and clear address the same indices.
                this.dgv.Rows.Add();
            }
            this.dgv.Rows[0].HeaderCell.Value                               = "CH:チャンネル(Hex)";
            this.dgv.Rows[1].HeaderCell.Value                               = "UI:ユーザーID(Hex)";
            this.dgv.Rows[2].HeaderCell.Value                               = "GI:グループID(Hex)";
            this.dgv.Rows[3].HeaderCell.Value                               = "EI:機器ID(Hex)";
            this.dgv.Rows[4].HeaderCell.Value                               = "DI:目的局ID(Hex)";
            this.dgv.Rows[5].HeaderCell.Value                               = "RI:ルート情報出力(ON/OF)";
            this.dgv.Rows[6].HeaderCell.Value                               = "RT:ルート(Hex)";
            this.dgv.Rows[7].HeaderCell.Value                               = "SN:シリアルナンバー(Decimal)";
            this.dgv.Rows[8].HeaderCell.Value                               = "VR:ファームウェアバージョン(String)";
            this.dgv.Rows[9].HeaderCell.Value                               = "MD:モード(CD)";
            this.dgv.Rows[10].HeaderCell.Value                              = "RM:レスポンス表示モード(CD,TX)";
            this.dgv.Rows[11].HeaderCell.Value                              = "BR:ボーレート(12,24,,,57)";
            this.dgv.Rows[12].HeaderCell.Value                              = "PB:パリティビット(NO,EV,OD)";
            this.dgv.Rows[13].HeaderCell.Value                              = "SB:ストップビット(1,2)";
            this.dgv.Rows[14].HeaderCell.Value                              = "TC:コマンドモード入力待ち時間(Hex)";
            this.dgv.Rows[15].HeaderCell.Value                              = "TB:バイナリーモード無入力時間(Hex)";
            this.dgv.Rows[16].HeaderCell.Value                              = "CT:テストデータ送信(ON,OF)";
            this.dgv.Rows[17].HeaderCell.Value                              = "PW:空中線電力(1mW,10mW)";
            this.dgv.Rows[18].HeaderCell.Value                              = "EC:エラー訂正機能(ON,OF)";
        }

        /// <summary>
        /// データ表示
        /// </summary>
        public void dtSet(string[] contents, TARGET target)
        {
            // A target other than the two known values leaves the column at 0.
            int ColumnNo    = 0;

            if (target == TARGET.LOCAL)
            {
                ColumnNo    = 0;
            }
            else if(target == TARGET.OTHER)
            {
                ColumnNo    = 1;
            }

            // contents must hold at least nine elements. The user ID comes whole from contents[1],
            // while contents[2] is read as four 2-character fields: "01020304" gives CH 01, GI 02,
            // EI 03 and DI 04. A shorter string makes Substring throw.
            this.dgv[ColumnNo, 0].Value     = contents[2].Substring(0, 2);
            this.dgv[ColumnNo, 1].Value     = contents[1];
            this.dgv[ColumnNo, 2].Value     = contents[2].Substring(2, 2);
            this.dgv[ColumnNo, 3].Value     = contents[2].Substring(4, 2);
            this.dgv[ColumnNo, 4].Value     = contents[2].Substring(6, 2);
            // contents[3] carries one-character flags in its first two positions, each padded to
            // two characters with a leading zero ("1" shows as "01"). The route is the 22
            // characters from offset 4, so the string needs at least 26 characters.
            this.dgv[ColumnNo, 17].Value    = "0" + contents[3].Substring(0, 1);
            this.dgv[ColumnNo, 5].Value     = "0" + contents[3].Substring(1, 1);
            this.dgv[ColumnNo, 6].Value     = contents[3].Substring(4, 22);

            // contents[4] gives three 2-character fields in the order baud rate, parity, stop
            // bits, and needs at least 6 characters.
            this.dgv[ColumnNo, 11].Value    = contents[4].Substring(0, 2);
            this.dgv[ColumnNo, 12].Value    = contents[4].Substring(2, 2);
            this.dgv[ColumnNo, 13].Value    = contents[4].Substring(4, 2);

            // contents[5] needs at least 10 characters. Its five 2-character fields do not follow
            // the row order; for example, the last field goes to the response mode in row 10.
            this.dgv[ColumnNo, 9].Value     = contents[5].Substring(0, 2);
            this.dgv[ColumnNo, 14].Value    = contents[5].Substring(2, 2);
            this.dgv[ColumnNo, 15].Value    = contents[5].Substring(4, 2);
            this.dgv[ColumnNo, 16].Value    = contents[5].Substring(6, 2);
            this.dgv[ColumnNo, 10].Value    = contents[5].Substring(8, 2);

            // The serial number arrives as hex text and is shown as a decimal integer, so "1A"
            // becomes 26. Text that is not hex makes Convert throw.
            this.dgv[ColumnNo, 7].Value     = Convert.ToInt32(contents[6], 16);
            this.dgv[ColumnNo, 8].Value     = contents[7];
            this.dgv[ColumnNo, 18].Value    = contents[8];
            // Processes pending window messages so the new values are painted before the method
            // returns.
            Application.DoEvents();
        }

        /// <summary>
        /// 表示をクリア
        /// </summary>
        public void clear()
        {
            // Indexes columns 0 and 1 directly, so it relies on DgvInit having made both columns.
            for (int i = 0; i < ROW_MAX; i++)
            {
                this.dgv[0, i].Value    = "";
                this.dgv[1, i].Value    = "";
            }
        }

        /// <summary>
        /// 指定列をクリア
        /// </summary>
        public void clear(Int32 colNo)
        {
            for (int i = 0; i < ROW_MAX; i++)
            {
                // colNo must be 0 or 1, a TARGET value; other values make the grid indexer throw.
                this.dgv[colNo, i].Value = "";
            }
        }
    }
}

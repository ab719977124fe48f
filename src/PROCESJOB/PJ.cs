using System;

namespace PROCESJOB
{
    /// <summary>
    /// 受信フレーム処理の基底クラス (*XX=...CR LF)
    /// </summary>
    public abstract class PJ
    {
        public enum ST : int { start, end };

        public string cmd;                              //"*RA" (先頭3文字)
        public string dat;                              //'=' 以降 (CR LF 除く)
        public string muStr;                            //フレーム (CR LF 除く)
        public string recvTime;                         //受信時刻
        // Worker tasks poll st: volatile, so once they see end they also see the parsed fields.
        public volatile ST st = ST.start;

        public event System.Action<string, string> EvTextBoxAdd;

        protected readonly string frame;                //フレーム (CR LF 含む)

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="s">受信フレーム (CR LF 含む)</param>
        public PJ(string s)
        {
            frame    = s;
            cmd      = s.Length >= 3 ? s.Substring(0, 3) : s;
            muStr    = s.EndsWith("\r\n", StringComparison.Ordinal) ? s.Substring(0, s.Length - 2) : s;
            var eq   = muStr.IndexOf('=');
            dat      = eq < 0 ? "" : muStr.Substring(eq + 1);
            recvTime = BIN.TOOL_TIME.GetTime();
        }

        /// <summary>
        /// パラメータ設定
        /// </summary>
        public virtual void parameterSet(int num)
        {
        }

        /// <summary>
        /// フレーム検査: '*' + 2文字 + '=' + 値 + CR LF
        /// </summary>
        public virtual bool check()
        {
            return frame.Length > 6
                && frame[0] == '*'
                && char.IsLetter(frame[1]) && char.IsLetter(frame[2])
                && frame[3] == '='
                && frame.EndsWith("\r\n", StringComparison.Ordinal);
        }

        /// <summary>
        /// 実行 (派生クラスは解析後にこれを呼ぶ)
        /// </summary>
        public virtual void execute()
        {
            st = ST.end;
        }

        /// <summary>
        /// ログ表示
        /// </summary>
        protected void TextBoxAdd(string text)
        {
            EvTextBoxAdd?.Invoke(text, recvTime);
        }

        //************************************************************************
        //ユーティリティ
        //************************************************************************
        protected static bool IsHex(string s)
        {
            if (s.Length == 0)
            {
                return false;
            }
            foreach (var c in s)
            {
                if (!Uri.IsHexDigit(c))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 2桁の16進 → -dBm
        /// </summary>
        protected static Int16 MinusHex(string hh)
        {
            return (Int16)(-Convert.ToByte(hh, 16));
        }

        /// <summary>
        /// 長さ付きフレーム: head文字のヘッダ(末尾2文字がLL) + LLバイト + CR LF があるか
        /// </summary>
        protected bool LenCheck(int head)
        {
            return frame.Length >= head
                && IsHex(frame.Substring(head - 2, 2))
                && frame.Length >= head + Convert.ToByte(frame.Substring(head - 2, 2), 16) + 2;
        }

        /// <summary>
        /// 長さ付きフレームのデータ部 (CR LF を含んでもよいので長さで取る)
        /// </summary>
        protected byte[] Payload(int head)
        {
            var bytes = new byte[Convert.ToByte(frame.Substring(head - 2, 2), 16)];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = (byte)frame[head + i];
            }
            return bytes;
        }
    }
}

/*
 * Small static helpers for the forms: centring a dialog over its owner, a blocking delay, taking
 * the COM port name out of a display string, converting one ASCII hex digit, and a time stamp for
 * logs.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace BIN
{
    /// <summary>
    /// 汎用ツール
    /// </summary>
    public static class TOOL
    {
        //************************************************************************
        //フォームを親フォームの中央に配置
        //************************************************************************
        public static void SET_LOCATION(Form owner, Form f)
        {
            // Location is honoured only when the start position is Manual, so this is set before
            // Location.
            f.StartPosition     = FormStartPosition.Manual;
            // Example: an owner at Left 100 with Width 800 and a form 400 wide give x = 100 + 200
            // = 300. A form larger than its owner is placed above or left of the owner's edge.
            f.Location          = new Point(owner.Left + (owner.Width - f.Width) / 2,
                                            owner.Top + (owner.Height - f.Height) / 2);
        }

        //************************************************************************
        //指定ミリ秒待つ
        //************************************************************************
        public static void DELAY(int ms)
        {
            // Blocks the calling thread; on the UI thread the window stops repainting for ms
            // milliseconds.
            Thread.Sleep(ms);
        }

        //************************************************************************
        //選択されたポート表示からポート名を取り出す
        //************************************************************************
        public static string GetPortNum(string portText)
        {
            // "USB Serial Port (COM3)" gives "COM3"; a device path such as /dev/ttyS0 is kept as
            // it is, and an empty text gives "".
            Match m = Regex.Match(portText, @"COM\d+");
            return m.Success ? m.Value : portText.Trim();
        }
    }

    /// <summary>
    /// 数値変換ツール
    /// </summary>
    public static class TOOL_NUM
    {
        //************************************************************************
        //ASCIIの16進数字1文字を値に変換 ('A' → 10)
        //************************************************************************
        public static byte ASCII_HEXBYTE(byte ascii)
        {
            // Either case is accepted ('f' and 'F' both give 15); a non-hex character makes
            // Convert.ToByte throw FormatException.
            return Convert.ToByte(((char)ascii).ToString(), 16);
        }
    }

    /// <summary>
    /// 時刻ツール
    /// </summary>
    public static class TOOL_TIME
    {
        //************************************************************************
        //ログ用の現在時刻
        //************************************************************************
        public static string GetTime()
        {
            // Local time with milliseconds, for example 13:05:09.042.
            return DateTime.Now.ToString("HH:mm:ss.fff");
        }
    }
}

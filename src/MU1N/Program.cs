/*
 * Claims one of two resource slots in a shared SYNCFILE, runs Form1 with that slot number, and
 * frees the slot after the form closes.
 */
using System;
using System.Windows.Forms;

namespace MU1N
{
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main()
        {
            // 1つ目の起動はリソース0、1つ目が動いている間の2つ目はリソース1を使う
            SYNCFILE syncFile = new SYNCFILE();
            SYNCFILE.LOAD(ref syncFile);
            // Example: inst[0] is 1 because another copy is running, so this copy takes slot 1.
            int resourceNo = (syncFile.inst[0] == 0) ? 0 : 1;
            syncFile.inst[resourceNo] = 1;
            syncFile.save();

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1(resourceNo));

            // 終了時にリソースを解放
            SYNCFILE.LOAD(ref syncFile);
            syncFile.inst[resourceNo] = 0;
            syncFile.save();
        }
    }
}

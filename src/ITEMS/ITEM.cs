/*
 * Shared enums for a command's verdict (JUDG) and its execution progress (ST), each starting with
 * NULL.
 */
namespace ITEMS
{
    public static class ITEM
    {
        public enum JUDG
        {
            NULL,        //判定なし
            OK,          //正常
            NG,          //異常
        };

        public enum ST
        {
            NULL,          //判定なし
            BUSY,     //コマンド実行中
            END,          //コマンド終了
        };
    };
}

/*
 * Holds a constant shared by the app: the data grid row height, 20.
 */
namespace MU1N
{
    /// <summary>
    /// アプリ共通の定数
    /// </summary>
    public static class appo
    {
        public const int DGV_ROW_HEIGHT20 = 20;     //データグリッド行高さ
    }
}

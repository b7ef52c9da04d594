namespace Obtato.CommonApp.Print.RW
{
    /// <summary>
    /// 用紙の方向
    /// </summary>
    public enum Orientation
    {
        /// <summary>
        /// 縦
        /// </summary>
        DMORIENT_PORTRAIT = 1,
        /// <summary>
        /// 横
        /// </summary>
        DMORIENT_LANDSCAPE = 2
    }
}

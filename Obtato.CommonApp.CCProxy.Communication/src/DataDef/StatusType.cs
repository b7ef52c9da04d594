namespace Obtato.CommonApp.CCProxy.Communication.DataDef
{
    /// <summary>
    /// 共有メモリに置くログイン状態です。
    /// </summary>
    /// <remarks>
    /// 作成直後の共有メモリは0で埋まっているため、0は「コミュセンがまだ状態を書いていない」を表します。
    /// 同じ状態を版ごとに別の名前で読むため、別名を持ちます。
    /// </remarks>
    public enum StatusType
    {
        /// <summary>未書込み(コミュセンの起動待ち)</summary>
        NotLoggedinYet = 0,
        /// <summary><see cref="NotLoggedinYet"/> の別名</summary>
        Init = NotLoggedinYet,
        /// <summary><see cref="NotLoggedinYet"/> の別名</summary>
        NONE = NotLoggedinYet,
        /// <summary>未ログイン</summary>
        NotYet = 1,
        /// <summary>ログイン済み</summary>
        Loggedin = 2,
        /// <summary><see cref="Loggedin"/> の別名</summary>
        OK = Loggedin,
        /// <summary><see cref="Loggedin"/> の別名</summary>
        Success = Loggedin,
    }
}

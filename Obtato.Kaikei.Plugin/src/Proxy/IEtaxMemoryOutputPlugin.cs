namespace Obtato.Kaikei.Plugin.Proxy
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// eTaxデータ作成プラグイン To Memory（法定調書・法定帳票）
    /// </summary>
    [Guid("5BD2011B-3EE2-4809-98AC-55D2FD22F1AB")]
    public interface IEtaxMemoryOutputPlugin
    {
        /// <summary>
        /// eTaxデータを出力する。（署名対応）
        /// </summary>
        /// <returns>
        /// IDOCIDの配列を返す。
        /// </returns>
        IntPtr EtaxOutput2();

        /// <summary>
        /// 署名失効チェックのオプション設定画面を呼び出す
        /// </summary>
        /// <param name="hParent">
        /// 親オーナーのウインド・ハンドル
        /// </param>
        bool ShowSoshinhyoSettei(IntPtr hParent);
    }
}

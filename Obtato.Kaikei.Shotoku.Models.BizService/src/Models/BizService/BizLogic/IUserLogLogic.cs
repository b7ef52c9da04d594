using System;

namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    /// <summary>
    /// ユーザログロジッククラス
    /// </summary>
    public interface IUserLogLogic : IDisposable
    {
        /// <summary>
        /// 会計.NETメジャーバージョン
        /// </summary>
        int KaikeiMajorVersion { set; get; }

        /// <summary>
        /// 会計.NETマイナーバージョン
        /// </summary>
        int KaikeiMinorVersion { set; get; }

        /// <summary>
        /// 起動ログの書き込みを行う。
        /// </summary>
        void Bootstrap();

        /// <summary>
        /// 終了ログの書き込みを行う。
        /// </summary>
        void Shutdown();

        /// <summary>
        /// 印刷ログの書き込みを行う。
        /// </summary>
        /// <param name="screenName">画面名</param>
        /// <param name="description">備考</param>
        void Print(string screenName, string description);
    }
}

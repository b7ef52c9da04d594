using Obtato.Kaikei.Shotoku.Models.BizAdapter;
using AdapterDef = Obtato.Kaikei.Shotoku.Models.BizAdapter.CommonDef;
using AdapterRec = Obtato.Kaikei.Shotoku.Models.BizAdapter.CommonRec;

namespace Obtato.Kaikei.Shotoku.Models.BizService.Wrapper
{
    /// <summary>
    /// ユーザログ
    /// </summary>
    public interface IUserLogAdapterWrapper
    {
        /// <summary>
        /// オリジナルのユーザログAdapterインスタンス
        /// </summary>
        IUserLogAdapter adapter { get; }

        /// <summary>
        /// 会計.NETメジャーバージョン
        /// </summary>
        int KaikeiMajorVersion { get; set; }

        /// <summary>
        /// 会計.NETマイナーバージョン
        /// </summary>
        int KaikeiMinorVersion { get; set; }

        /// <summary>
        /// 起動ログの書き込みを行う。
        /// </summary>
        /// <param name="screenName">画面名</param>
        /// <param name="desc">説明</param>
        void AppendLog_Bootstrap(string screenName, string desc);

        /// <summary>
        /// 動作ログの書き込みを行う。
        /// </summary>
        /// <param name="screenName">画面名</param>
        /// <param name="desc">説明</param>
        void AppendLog_Execute(string screenName, string desc);

        /// <summary>
        /// 印刷ログの書き込みを行う。
        /// </summary>
        /// <param name="screenName">画面名</param>
        /// <param name="desc">説明</param>
        void AppendLog_Print(string screenName, string desc);

        /// <summary>
        /// 終了ログの書き込みを行う。
        /// </summary>
        /// <param name="screenName">画面名</param>
        /// <param name="desc">説明</param>
        void AppendLog_Shutdown(string screenName, string desc);
    }
}

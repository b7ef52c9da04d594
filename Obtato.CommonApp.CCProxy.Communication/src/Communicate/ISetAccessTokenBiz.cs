using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    /// <summary>
    /// アクセクストークン設定処理ビジネスインタフェースクラス
    /// </summary>
    public interface ISetAccessTokenBiz
    {
        /// <summary>
        /// アクセクストークン設定実行
        /// </summary>
        /// <param name="result">アクセストークン取得結果情報</param>
        void Execute(GetAccessTokenBizResult result);

        /// <summary>
        /// 共有メモリ初期化
        /// </summary>
        void Clear();
    }
}

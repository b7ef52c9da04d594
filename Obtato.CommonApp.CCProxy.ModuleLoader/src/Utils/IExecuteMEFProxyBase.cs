using System;
using System.Collections.Generic;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.Utils
{
    /// <summary>
    /// ワーカードメイン内で生成されるプロキシの共通インターフェースです。
    /// </summary>
    public interface IExecuteMEFProxyBase : IDisposable
    {
        /// <summary>
        /// 指定フォルダのカタログでコンテナを構築します。
        /// </summary>
        /// <param name="dirs">カタログ対象フォルダ</param>
        void Initialize(List<string> dirs);
    }
}

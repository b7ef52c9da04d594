using System;
using System.Collections.Generic;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.AppDomainWrapper
{
    /// <summary>
    /// ワーカー用アプリケーションドメインとアセンブリ探索フォルダを保持するインターフェースです。
    /// </summary>
    public interface IAppDomainWrapper : IDisposable
    {
        /// <summary>
        /// アセンブリ探索対象のフォルダ
        /// </summary>
        List<string> TargetDirs { get; }

        /// <summary>
        /// ワーカー用アプリケーションドメイン
        /// </summary>
        AppDomain WorkerDomain { get; }
    }
}

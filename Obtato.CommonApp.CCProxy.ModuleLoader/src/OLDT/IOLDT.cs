using System;
using Obtato.CommonApp.CCProxy.ModuleLoader.Utils;

namespace Obtato.CommonApp.CCProxy.ModuleLoader.OLDT
{
    /// <summary>会計ソフトオンライン利用開始通知</summary>
    public interface IKaikeiOLOpenNotify : IDisposable
    {
        /// <summary>コミュセンのパス</summary>
        string CCPath { get; set; }

        void Execute(IntPtr parent, string excludeKey, int state);
    }

    public interface IKaikeiOLOpenNotifyInternal : IKaikeiOLOpenNotify, IExecuteMEFProxyBase
    {
    }

    /// <summary>会計ソフトオンライン利用開始通知(結果付き)</summary>
    public interface IKaikeiOLOpen2Notify : IDisposable
    {
        string CCPath { get; set; }

        KaikeiOLOpen2NotifyResultCrossDomain Execute(IntPtr parent, string excludeKey, int state);
    }

    public interface IKaikeiOLOpen2NotifyInternal : IKaikeiOLOpen2Notify, IExecuteMEFProxyBase
    {
    }

    /// <summary>一時保存</summary>
    public interface IKaikeiOLSaveTemporary : IDisposable
    {
        string CCPath { get; set; }

        bool Execute(IntPtr parent, string excludeKey, string onlineDataPath, string commentLabel);
    }

    public interface IKaikeiOLSaveTemporaryInternal : IKaikeiOLSaveTemporary, IExecuteMEFProxyBase
    {
    }

    /// <summary>同期</summary>
    public interface IKaikeiOLSynchronize : IDisposable
    {
        string CCPath { get; set; }

        bool Execute(IntPtr parent, string excludeKey, string onlineDataPath, string diffDataPath, string carriedDataPath, string carriedDataLabel);
    }

    public interface IKaikeiOLSynchronizeInternal : IKaikeiOLSynchronize, IExecuteMEFProxyBase
    {
    }
}

using System;

namespace Obtato.Kaikei.Plugin.Contract
{
    /// <summary>
    /// 申告書類を作成するフレームワークを生成する機能のインタフェースです。
    /// </summary>
    public interface IFrameWindowFactory
    {
        /// <summary>
        /// フレームワークのインスタンスを生成して返します。
        /// </summary>
        IFrameWindow Create(IntPtr hwndOwner);
    }
}

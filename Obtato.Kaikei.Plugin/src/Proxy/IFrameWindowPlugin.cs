namespace Obtato.Kaikei.Plugin.Proxy
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// 外出し設定を実現するプラグインの基本インターフェースです。
    /// </summary>
    [Guid("006ecf98-9d54-407a-bb91-b969fb88f121")]
    public interface IFrameWindowPlugin
    {
        /// <summary>
        /// ウィンドウ終了可/不可確認のメソッドです。
        /// </summary>
        bool CanClose(bool bForceClose);

        /// <summary>
        /// 強制閉鎖要求のメソッドです。
        /// </summary>
        void ForceClose();

        /// <summary>
        /// プラグインが有効な年度を取得します。
        /// </summary>
        int GetNendo();

        /// <summary>
        /// フレームワークからのプラグインの実行を指示するメソッドです。
        /// </summary>
        void Show(IntPtr hwndParent);

        /// <summary>
        /// フレームワークがプラグインのハンドルを持っているかどうかを確認するメソッドです。
        /// </summary>
        bool IsWindow();
    }

    /// <summary>
    /// 外出し設定を実現するプラグインのインターフェースです。
    /// バージョン２
    /// </summary>
    [Guid("C197C84A-4B98-452E-84FE-74A80C387648")]
    public interface IFrameWindowPlugin2 : IFrameWindowPlugin
    {
        /// <summary>
        /// フレームワークから有効/無効状態をプラグインに設定するメソッド
        /// </summary>
        void SetShellEnabled(bool isEnabled);
    }
}

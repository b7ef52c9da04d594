namespace Obtato.Kaikei.Plugin.Proxy
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// データ操作を行った際の各種イベントを配信するインターフェイスです。
    /// </summary>
    [Guid("1637E30D-4BBD-4783-BD07-CD9362C0E47E")]
    public interface IJigyoshoDataEventDispatcher
    {
        /// <summary>
        /// 事業管理領域を閉じる前に発行されます。
        /// </summary>
        void OnClosing();

        /// <summary>
        /// 事業管理領域をオープンした後に発行されます。
        /// </summary>
        void OnOpened();

        /// <summary>
        /// データ操作を開始する直前に発行されます。
        /// </summary>
        [System.Obsolete("H23年度版で廃止されましたので使用しないでください。")]
        void OnBatchBegin(DataCopyType batchType);

        /// <summary>
        /// データ操作を終了した直後に発行されます。
        /// </summary>
        [System.Obsolete("H23年度版で廃止されましたので使用しないでください。")]
        void OnBatchEnd(DataCopyType batchType);

        /// <summary>
        /// 基本情報に変更が発生した直後に発行されます。
        /// </summary>
        void OnBaseInfoChanged(BaseInfoType baseInfoType);
    }
}

namespace Obtato.Kaikei.Shotoku.Interface
{
    /// <summary>印刷設定情報インターフェイス</summary>
    public interface IPrintPageInfo
    {
        /// <summary>印刷対象を取得する</summary>
        /// <returns>印刷対象</returns>
        IKaikeiPrintTarget GetTarget();

        /// <summary>ページIDを取得する</summary>
        /// <returns>ページID</returns>
        int GetPageId();

        /// <summary>操作ログIDを取得する</summary>
        /// <returns>操作ログID</returns>
        int GetOpeLogId();

        /// <summary>有効であるか</summary>
        /// <returns>true:有効</returns>
        bool IsSelected();
    }
}

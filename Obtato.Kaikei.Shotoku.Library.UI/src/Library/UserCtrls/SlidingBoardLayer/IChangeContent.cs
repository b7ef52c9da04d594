namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer
{
    #region IChangeContent
    /// <summary>
    /// 摺動式板コンテンツインターフェイス
    /// </summary>
    public interface IChangeContent : IBoardContent
    {
        /// <summary>
        /// 取消ボタン押下時確認対象外の処理
        /// </summary>
        /// <returns>処理結果</returns>
        bool Cancel_Change();
    }
    #endregion
}

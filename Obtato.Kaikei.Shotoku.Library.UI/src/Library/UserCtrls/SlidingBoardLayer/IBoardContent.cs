using System.Windows;

namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer
{
    /// <summary>
    /// 摺動式板コンテンツインターフェイス
    /// </summary>
    public interface IBoardContent
    {
        /// <summary>
        /// 摺動式板タイトル
        /// </summary>
        string Title { get; }

        /// <summary>
        /// Helpコマンドの有無
        /// </summary>
        bool HasHelpAction { get; }

        /// <summary>
        /// 決定ボタン押した時のコマンド
        /// </summary>
        /// <returns></returns>
        bool Commit();

        /// <summary>
        /// 取消ボタン押した時のコマンド
        /// </summary>
        void Cancel();

        /// <summary>
        /// 摺動式板のロードイベント
        /// </summary>
        void OnLoad();

        /// <summary>
        /// Helpボタンを押した時のコマンド
        /// </summary>
        void ExecuteHelpAction();
    }
}

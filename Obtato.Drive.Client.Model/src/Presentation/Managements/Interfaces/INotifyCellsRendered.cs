using System.Windows;

namespace Obtato.Drive.Client.Model.Presentation.Managements.Interfaces
{
    /// <summary>
    /// セルがレンダリング完了したときのインターフェイス
    /// </summary>
    public interface INotifyCellsRendered
    {
        /// <summary>
        /// セルがレンダリング完了したかどうか。
        /// </summary>
        bool IsCellsRendered { get; }

        /// <summary>
        /// マウスカーソルの待機表示を管理するオブジェクトを設定します。
        /// </summary>
        void SetCursorWaiter(MouseCursorWaiter waiter);

        /// <summary>
        /// レンダリング結果の通知を行います。
        /// </summary>
        void NotifyCellsRendered();
    }
}

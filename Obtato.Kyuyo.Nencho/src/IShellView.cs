using System.Windows;

namespace Obtato.Kyuyo.Nencho
{
    /// <summary>
    /// シェルのビュー
    /// </summary>
    public interface IShellView
    {
        /// <summary>
        /// 表示する
        /// </summary>
        void Show();

        /// <summary>
        /// 閉じる
        /// </summary>
        void Close();

        /// <summary>
        /// タイトル
        /// </summary>
        string Title { get; set; }

        /// <summary>
        /// 可視状態かどうか
        /// </summary>
        bool IsVisible { get; }

        /// <summary>
        /// 上端位置
        /// </summary>
        double Top { get; set; }

        /// <summary>
        /// 左端位置
        /// </summary>
        double Left { get; set; }

        /// <summary>
        /// 高さ
        /// </summary>
        double Height { get; set; }

        /// <summary>
        /// 幅
        /// </summary>
        double Width { get; set; }

        /// <summary>
        /// ウィンドウ表示位置
        /// </summary>
        WindowStartupLocation WindowStartupLocation { get; set; }

        /// <summary>
        /// ウィンドウ状態
        /// </summary>
        WindowState WindowState { get; set; }
    }
}

namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View.Page2
{
    using System.Windows;
    using System.Collections.Generic;
    using Obtato.Kaikei.Shotoku.Data;

    /// <summary>
    /// 一般用決算書_一般用_2ページ目画面のビュー クラスのビューインタフェース
    /// </summary>
    public interface IW_IppanPage2
    {
        /// <summary>
        /// 画面拡大時にフォントサイズを拡大する
        /// </summary>
        /// <param name="value">拡大する割合</param>
        void Zoom(double value);

        /// <summary>
        /// このビューのウィンドウを取得する。
        /// </summary>
        /// <returns>このビューのウィンドウ</returns>
        Window GetWindow();

        /// <summary>
        /// 詳細メッセージ表示領域に詳細メッセージを作成する
        /// </summary>
        /// <param name="messages">メッセージの辞書</param>
        void MakeShosaiOshirase(Dictionary<お知らせメッセージID, お知らせ項目> messages);

        /// <summary>
        /// メッセージの表示を切り替える
        /// </summary>
        void ToggleMessage();

        /// <summary>
        /// 詳細情報領域を開く
        /// </summary>
        void OpenShosaiMask();
    }
}

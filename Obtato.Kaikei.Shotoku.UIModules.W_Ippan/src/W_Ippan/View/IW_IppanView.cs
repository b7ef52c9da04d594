namespace Obtato.Kaikei.Shotoku.UIModules.W_Ippan.View
{
    using System;
    using Obtato.Kaikei.Shotoku.Library.UI;

    /// <summary>
    /// 一般用決算書_一般用_メイン画面のビュー クラスのビューインタフェース
    /// </summary>
    public interface IW_IppanView : I_View
    {
        /// <summary>
        /// TabItemを選択する
        /// </summary>
        /// <param name="headerName">ヘッダー名</param>
        void SelectTabItem(string headerName);

        /// <summary>
        /// 詳細表示画面を開く
        /// </summary>
        /// <param name="requestCloseAction">閉じた際に開く画面を指定するためのコールバック</param>
        void OpenShosaiMask(Action requestCloseAction);

        /// <summary>
        /// 詳細表示画面を閉じる
        /// </summary>
        void CloseShosaiMask();
    }
}

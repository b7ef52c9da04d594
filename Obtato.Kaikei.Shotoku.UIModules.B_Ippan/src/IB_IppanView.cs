namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.View
{
    using System;

    /// <summary>
    /// 青色申告決算書（一般用）メイン画面のビューインタフェース
    /// </summary>
    public interface IB_IppanView : I_View
    {
        /// <summary>
        /// 指定したヘッダー名のタブを選択する
        /// </summary>
        /// <param name="headerName">ヘッダー名</param>
        void SelectTabItem(string headerName);

        /// <summary>
        /// 詳細表示のマスクを開く
        /// </summary>
        /// <param name="requestCloseAction">マスクがクリックされた時に呼ばれるアクション</param>
        void OpenShosaiMask(Action requestCloseAction);

        /// <summary>
        /// 詳細表示のマスクを閉じる
        /// </summary>
        void CloseShosaiMask();
    }
}

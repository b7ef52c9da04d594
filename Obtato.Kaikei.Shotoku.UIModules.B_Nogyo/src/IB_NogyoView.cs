using System;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Nogyo.View
{
    /// <summary>
    /// 青色申告決算書農業所得用ビューインターフェイス
    /// </summary>
    public interface IB_NogyoView : I_View
    {
        /// <summary>
        /// 指定したヘッダー名のタブアイテムを選択状態にする。
        /// </summary>
        void SelectTabItem(string headerName);

        /// <summary>
        /// 詳細マスクを表示する。requestCloseAction はマスクが閉じられたときに呼ばれる。
        /// </summary>
        void OpenShosaiMask(Action requestCloseAction);

        /// <summary>
        /// 詳細マスクを閉じる。
        /// </summary>
        void CloseShosaiMask();
    }
}

using System.Windows.Controls;
using System;
using System.Windows;
using System.Windows.Media.Animation;

namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View
{
    /// <summary>
    /// 青色申告決算書不動産所得用ページビューインターフェイス
    /// </summary>
    public interface IB_FudosanView : I_View
    {

        /// <summary>
        /// 指定したヘッダー名のタブアイテムを選択状態にする。
        /// </summary>
        /// <param name="headerName">ヘッダー名</param>
        void SelectTabItem(string headerName);

        /// <summary>
        /// ヘルプマスクの表示処理
        /// </summary>
        /// <param name="requestCloseAction">閉じるときに呼ばれるアクション</param>
        void OpenShosaiMask(Action requestCloseAction);

        /// <summary>
        /// ヘルプマスクの終了処理
        /// </summary>
        void CloseShosaiMask();
    }
}

/*
 * Declares the view side of the 不動産所得用 収支内訳書 screen. A presenter can switch tabs by header name,
 * and it can open a detail mask with a close callback and close it again.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.HukidashiLayer;
using Obtato.Kaikei.Shotoku.Library.UserCtrls.SlidingBoardLayer;


namespace Obtato.Kaikei.Shotoku.UIModules.W_Fudosan.View
{
	/// <summary>
	/// 不動産所得用 収支内訳書画面のビュー
	/// </summary>
	public interface IW_FudosanView : I_View
	{
		void SelectTabItem(string headerName);

        /// <summary>
        /// 詳しくお知らせするコントロールを操作する
        /// </summary>
        /// <param name="requestCloseAction">閉じる要求時の処理</param>
        void OpenShosaiMask(Action requestCloseAction);

        /// <summary>
        /// 詳しくお知らせするコントロールを元に戻す
        /// </summary>
        void CloseShosaiMask();
    }
}

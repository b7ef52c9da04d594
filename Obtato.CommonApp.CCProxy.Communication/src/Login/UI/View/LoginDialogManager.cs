/*
 * Wraps the WPF login page in a modal dialog. It owns the page's view model, built in the
 * constructor from a PKCEInfoManager instance and the login parameters. Show wires the view and
 * view model together, parents the dialog to the caller's native window and blocks until it
 * closes. Afterwards, Cancelled and AuthCodeInfo read their values straight from that view model,
 * so they reflect whatever it holds once Show returns.
 */
using Microsoft.Web.WebView2.Core;
using System;
using System.Windows.Interop;
using Obtato.CommonApp.CCProxy.Communication.Login.UI.ViewModel;
using Obtato.CommonApp.CCProxy.Communication.Login.UI.View;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.Communication.Login.Utility;

namespace Obtato.CommonApp.CCProxy.Communication.Login.UI.View
{
    /// <summary>
    /// ダイアログを表示する
    /// </summary>
    public class LoginDialogManager : ILoginDialogManager
    {

        #region フィールド
        private LoginPageViewModel viewModel;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="loginParams"></param>
        public LoginDialogManager(LoginParams loginParams)
        {
            // The view model must exist before Show, because Show checks its CloseWindow flag
            // before displaying anything.
            PKCEInfoManager info = PKCEInfoManager.GetInstance();
            viewModel = new LoginPageViewModel(info, loginParams);
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// ダイアログを表示する
        /// </summary>
        /// <returns></returns>
        public void Show(IntPtr handle)
        {
            //xamlダイアログの生成
            LoginPageView dlg;
            try
            {
                dlg = new LoginPageView(viewModel);
                // 画面に、ビューモデルをバインドする
                dlg.DataContext = viewModel;
                // 呼出もとのハンドルがない場合、画面中央に表示する
                if (handle == IntPtr.Zero)
                {
                    // With no owner handle the dialog cannot centre on a parent window, so it
                    // centres on the screen instead.
                    dlg.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                }

                // イベントを登録する
                dlg.Loaded += (o, e) =>
                {
                    // 画面の表示が完了したら、ハンドルをビューモデルに渡す
                    WindowInteropHelper wih = new WindowInteropHelper(dlg);
                    // The native handle exists only once the window is loaded, so the view model
                    // gets it here rather than at construction.
                    viewModel.Parent = wih.Handle;
                };

                WindowInteropHelper helper = new WindowInteropHelper(dlg);
                // Setting a native owner keeps the WPF dialog above the calling window even though
                // that window is not a WPF window.
                helper.Owner = handle;

                // If the view model already asks to close, the dialog is never shown and Cancelled
                // and AuthCodeInfo keep the view model's current values.
                if(viewModel.CloseWindow == false)
                {
                    // ダイアログを「モーダル」で表示する
                    dlg.ShowDialog();
                }

                //ガベージコレクションの対象にする
                dlg.DataContext = null;
                dlg = null;
            }
            catch (DataDef.Exceptions.RuntimeExpandException ex)
            {
                // Only RuntimeExpandException is logged and swallowed here; callers then see the
                // view model's state. Any other exception propagates to the caller.
                Communicate.MPLogger.Error(Communicate.MCodeMain.MCM_LOGIN, Communicate.MCodeSub.MCS_Web, ex.Message, ex);
                return;
            }

        }

        #endregion

        #region プロパティ

        /// <summary>
        /// キャンセルされたかどうか
        /// </summary>
        public bool Cancelled { get { return viewModel.Cancelled; } }

        /// <summary>
        /// Meaningful only after Show when Cancelled is false; the workflow passes it to the
        /// progress dialog.
        /// </summary>
        public DataDef.AuthCodeInfo AuthCodeInfo { get { return viewModel.AuthCodeInfo; } }

        #endregion

    }
}

/*
 * Opens a caller-supplied URL as web help, wrapping it in the same chat-support link as
 * ShowWebHelp but without any product or grade lookup. Execute borrows a ShowWebHelp instance for
 * CCPath, the helper type names, GetCustomerNumberList and GenerateUrl4ChatSupport. It then shows
 * the result through ShowWebWithAuth when logged in, or through the default handler otherwise.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.ModuleLoader.Utils;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using System.Windows;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common
{
    /// <summary>
    /// 指定したURLのページを表示する
    /// </summary>
    public class ShowWebHelpByUrl : IShowWebHelpByUrl
    {
        private bool isDisposed = false;

        #region FinalizeとDispose
        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~ShowWebHelpByUrl()
        {
            Dispose(false);
        }

        /// <summary>
        /// ファイナライザからのコール、もしくはIDisposeからのコール
        /// </summary>
        /// <param name="disposing">IDisposeからならばtrue、ファイナライザからならばfalse</param>
        protected virtual void Dispose(bool disposing)
        {
            if (isDisposed)
            {
                return;
            }
            isDisposed = true;

            // ディスポーザ処理をここに記述
            // 他のIDisposableオブジェクトは、disposingがtrueの時のみファイナライズしてください
        }

        /// <summary>
        /// もしusingで囲めないとき(Win32などのAPI呼び出しなど)はこれを直接コールしてください
        /// </summary>
        public void Dispose()
        {
            // 先にディスポーザ処理をして
            Dispose(true);

            // ファイナライザの起動をしないように
            // これが警告が出るのでぬわぁぁぁぁ。。。・゜・(ノД`)・゜・。
            GC.SuppressFinalize(this);
        }
        #endregion

        /// <summary>
        /// ヘルプ画面を開く
        /// </summary>
        /// <param name="parent">親ウィンドウのハンドル</param>
        /// <param name="url">URL</param>
        /// <returns>ヘルプ表示結果</returns>
        public WebHelpShowResult Execute(IntPtr parent, string url)
        {
            try
            {
                // Used only as the source of CCPath, the type names and the two URL-building
                // methods. Its constructor is what resolves CCPath.
                ShowWebHelp showWebHelp = new ShowWebHelp();
                var asm = Assembly.LoadFile(showWebHelp.CCPath);
                var typeProductInfoHelper = asm.GetType(showWebHelp.ModuleName_ProductInfoHelper);
                var typeProductListHelper = asm.GetType(showWebHelp.ModuleName_ProductListHelper);
                var miInitialize = typeProductInfoHelper.GetMethod("Inizialize");
                var miInitializeForProductList = typeProductListHelper.GetMethod("Initialize");
                var ciProductInfoHelper = typeProductInfoHelper.GetConstructor(Type.EmptyTypes);
                var ciProductListHelper = typeProductListHelper.GetConstructor(Type.EmptyTypes);
                var productInfoHelper = ciProductInfoHelper.Invoke(new object[0]);
                var productListHelper = ciProductListHelper.Invoke(new object[0]);

                // The result is cast with as, so a non-array value passes null into
                // GetCustomerNumberList, which throws into the catch below.
                var exepaths = miInitializeForProductList.Invoke(productListHelper, new object[0]);
                List<string> customerList = null;
                // Unlike ShowWebHelp.Execute, a null path list is allowed here. customerList stays
                // null, so the encrypted payload becomes just the user ID and a comma.
                if (exepaths != null)
                {
                    customerList = showWebHelp.GetCustomerNumberList(productInfoHelper, miInitialize, exepaths as string[]);
                }

                string uniqUserID = typeProductListHelper.GetMethod("GetUniqueUserID")
                    .Invoke(productListHelper, new object[0]).ToString();
                // On any failure while wrapping, url stays the caller's URL and is opened as
                // given.
                try
                {
                    url = showWebHelp.GenerateUrl4ChatSupport(url, customerList, uniqUserID);
                }
                catch { }

                var loginChecker = new LoginChecker();
                // When logged in, the page is shown synchronously through a temporary HTML page.
                // Otherwise the URL is handed to Process.Start.
                if (loginChecker.IsLoggedIn())
                {
                    var showWebWithAuth = new ShowWebWithAuth();
                    showWebWithAuth.Execute(parent, url, false);
                }
                else
                {
                    Process.Start(url);
                }
                return new WebHelpShowResult();

            }
            catch
            {
                return new WebHelpShowResult();
            }
        }
    }
}

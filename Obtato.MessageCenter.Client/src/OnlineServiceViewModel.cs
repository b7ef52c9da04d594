/*
 * Backs a view that opens online-service and my-page links. The constructor copies nine link URLs
 * from the main view model's URL manager and wires two string-parameter commands to the private
 * handlers. Both handlers look the requested URL up in a fixed table of link and log-code pairs,
 * write an operation log entry on a match, and then open the page. The my-page handler falls back
 * to MyPageURL on a null or empty URL. When the app model reports a logged-in session, it opens
 * the page through the main view model's authenticated web command instead of ShowWebUtility.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Obtato.CommonApp.CCProxy.Communication;
using System.Collections.Generic;
using Obtato.MessageCenter.Client.Log;
using Obtato.MessageCenter.Client.Ymc.OpeLog;
using AppModel = Obtato.CommonApp.CCProxy.Communication.Communicate.AppModel;

namespace Obtato.MessageCenter.Client
{
    using Properties;

    /// <summary>
    /// オンラインサービスのViewModel
    /// </summary>
    class OnlineServiceViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// デフォルト
        /// </summary>
        public OnlineServiceViewModel()
        {

        }

        /// <summary>
        /// コンストラクタでオブジェクト生成を行います
        /// </summary>
        /// <param name="mainViewModel">メインのインフォーメーションウインドウのビューモデル</param>
        public OnlineServiceViewModel(InformationWindowViewModel mainViewModel)
        {
            // Must be set before the URL reads below, which all dereference it; a null
            // mainViewModel makes the constructor throw there.
            this.MainViewModel = mainViewModel;

            // コマンドの登録
            this.ExecMyPageCommand = new DelegateCommand<string>(this.ExecMyPage);
            this.ExecOnlineServiceCommand = new DelegateCommand<string>(this.ExecOnlineService);

            // URI情報の取得
            this.MyPortalWebURL = this.MainViewModel.UrlManager.RedirectMyPortalWebURL;
            this.ObtatoIdURL = this.MainViewModel.UrlManager.RedirectObtatoIdURL;
            this.BnsGrpURL = this.MainViewModel.UrlManager.RedirectBnsGrpURL;
            this.ProductURL = this.MainViewModel.UrlManager.RedirectProductURL;
            this.BillingURL = this.MainViewModel.UrlManager.RedirectBillingURL;
            this.SupportTelephoneURL = this.MainViewModel.UrlManager.RedirectSupportTelephoneURL;
            this.SupportServiceURL = this.MainViewModel.UrlManager.RedirectSupportServiceURL;
            this.ServiceAvailabilityURL = this.MainViewModel.UrlManager.RedirectServiceAvailabilityURL;
            this.ObtatoCorporationURL = this.MainViewModel.UrlManager.RedirectObtatoCorporationURL;
        }

        ///<summary>メインのウインドウのビューモデル</summary>
        protected InformationWindowViewModel MainViewModel { get; private set; }

        /// <summary>
        /// オンラインサービスのオープンコマンド
        /// </summary>
        public DelegateCommand<string> ExecOnlineServiceCommand { get; private set; }

        /// <summary>
        /// マイページオープンコマンド
        /// </summary>
        public DelegateCommand<string> ExecMyPageCommand { get; private set; }

        ///<summary>マイポータルWebホーム</summary>
        public string MyPortalWebURL { get; private set; }

        ///<summary>ID</summary>
        public string ObtatoIdURL { get; private set; }

        ///<summary>BNSグループWEB</summary>
        public string BnsGrpURL { get; private set; }

        ///<summary>プロダクト紹介</summary>
        public string ProductURL { get; private set; }

        ///<summary>ご利用要領・ご契約内容</summary>
        public string BillingURL { get; private set; }

        ///<summary>お問い合わせ（電話サポート）</summary>
        public string SupportTelephoneURL { get; private set; }

        ///<summary>お問い合わせ（オンラインサポート）</summary>
        public string SupportServiceURL { get; private set; }

        ///<summary>オンラインサービス</summary>
        public string ServiceAvailabilityURL { get; private set; }

        ///<summary>会社情報</summary>
        public string ObtatoCorporationURL { get; private set; }


        /// <summary>
        /// オンラインサービスのリンクを開く際の処理
        /// </summary>
        /// <param name="url">オンラインサービスのリンクが記載されているURL</param>
        private void ExecOnlineService(string url)
        {

            // URLからログをとる処理
            var targetProcess = this.GetUrlAndLogTarget().Where(t => t.Key == url).FirstOrDefault();

            // When nothing matches, FirstOrDefault returns a pair with null key and null value, so
            // comparing with that default separates a miss from a hit. For example, a URL outside
            // the nine properties logs nothing but is still opened below.
            if (!targetProcess.Equals(default(KeyValuePair<string, string>)))
            {
                // Logs the code paired with the first matching URL; the second argument is passed
                // as null.
                OpeLogger18.Instance.WriteOperationLog(targetProcess.Value, null);
            }

            // The page opens whether or not a log entry was written; the two numbers and the
            // resource message are the same values the my-page handler uses.
            ShowWebUtility.ShowWeb(url, 61405, 2001, Resources.L61405_2001);
        }


        /// <summary>
        /// マイページや、IDなどをオープンさせるコマンドのメソッド、
        /// </summary>
        /// <param name="url">ページのURL</param>
        private void ExecMyPage(string url)
        {

            #region URLからログをとる処理

            // The lookup uses the URL as passed, before the MyPageURL fallback below, so a
            // fallback open is logged only if the passed value itself matches a table entry.
            var targetProcess = this.GetUrlAndLogTarget().Where(t => t.Key == url).FirstOrDefault();

            if (!targetProcess.Equals(default(KeyValuePair<string, string>)))
            {
                OpeLogger18.Instance.WriteOperationLog(targetProcess.Value, null);
            }
            #endregion

            // A null or empty parameter, such as a command bound without one, selects the URL
            // manager's MyPageURL.
            var showUrl = string.IsNullOrEmpty(url) ? this.MainViewModel.UrlManager.MyPageURL : url;

            if (AppModel.Singleton.IsLoggedIn)
            {
                try
                {
                    // Passes the host window handle from the main view model; any exception thrown
                    // here is caught and logged below instead of reaching the command's caller.
                    this.MainViewModel.ShowWebWithAuth.Execute(this.MainViewModel.Host.WindowManager.WindowHandle,showUrl,false);
                }
                catch(Exception ex)
                {
                    // Logs with the same code pair and resource message used for the other open
                    // calls; no other page is opened in this case.
                    Logger.Instance.Error(new MaintenanceCode(61405, 2001), Resources.L61405_2001, ex);
                }
            }
            else
            {
                // Without a logged-in session, the page opens through ShowWebUtility, the same way
                // the online-service handler does.
                ShowWebUtility.ShowWeb(showUrl, 61405, 2001, Resources.L61405_2001);
            }
        }


        #region INotifyPropertyChanged メンバ

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Nothing in this class calls this, because every property is set only in the constructor.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// 各画面リンクとそれに対応するログ出力コードのペアを取得
        /// </summary>
        /// <returns>
        /// 各画面リンクとそれに対応するログ出力コードのペア
        /// </returns>
        IEnumerable<KeyValuePair<string, string>> GetUrlAndLogTarget()
        {
            // The sequence is rebuilt on each call. Order matters because the lookup takes the
            // first pair whose URL matches, so if two properties hold the same URL, the earlier
            // code is logged.
            yield return new KeyValuePair<string, string>(this.MyPortalWebURL, "DMP060-010");
            yield return new KeyValuePair<string, string>(this.ObtatoIdURL, "DMP060-020");
            yield return new KeyValuePair<string, string>(this.BnsGrpURL, "DMP060-030");
            yield return new KeyValuePair<string, string>(this.ProductURL, "DMP060-040");
            yield return new KeyValuePair<string, string>(this.BillingURL, "DMP060-050");
            yield return new KeyValuePair<string, string>(this.SupportTelephoneURL, "DMP060-060");
            yield return new KeyValuePair<string, string>(this.SupportServiceURL, "DMP060-070");
            yield return new KeyValuePair<string, string>(this.ServiceAvailabilityURL, "DMP060-080");
            yield return new KeyValuePair<string, string>(this.ObtatoCorporationURL, "DMP060-090");

        }
    }
}

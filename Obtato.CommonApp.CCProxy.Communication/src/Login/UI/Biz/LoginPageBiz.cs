/*
 * Drives the browser-based sign-in shown in a WebView2. It builds an authorization URL that
 * carries a PKCE code challenge and a fresh state value, prepares the sign-in page with injected
 * script, and recognizes the redirect that carries the authorization code. The state stored by
 * CreateLoginWebPageUrl is what ExecuteCaptureRedirectURL later compares, so the same instance
 * must build the URL before it checks a redirect. Links that leave the sign-in site are handed to
 * the default browser.
 */
using System;
using System.Diagnostics;
using System.Text;
using System.Web;
using Microsoft.Web.WebView2.Wpf;
using Obtato.CommonApp.CCProxy.Communication.Properties;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.Login.UI.Biz
{
    public class LoginPageBiz
    {
        private const string TEXT_ID_YAYOIID = "obtato_id_input";
        private const string TEXT_ID_PASSWORD = "password_input";
        private const string TEXT_CONFIRM_CODE = "code";
        private const string EXTERNAL_PATH = "/external/";

        /// <summary>
        /// stateの値
        /// </summary>
        private string _state;
        /// <summary>
        /// Both URLs are read once from PublicURLManager when the instance is constructed.
        /// </summary>
        private string _loginWebPage;
        private string _loginRedirectPage;
        private class RedirectParamInfo
        {
            public string Code { get; set; }
            public string State { get; set; }
        }

        public LoginPageBiz()
        {
            _loginWebPage = PublicURLManager.Singleton.LoginWebPageURL;
            _loginRedirectPage = PublicURLManager.Singleton.LoginRedirectURL;
        }

        public string CreateLoginWebPageUrl(PKCEInfoManager info)
        {
            string[] scope = new string[] { "openid", "mypodt" };

            // Each call replaces the stored state, so only a redirect that answers the most
            // recently built URL passes verification.
            _state = CreateState();
            // The scope array is joined with an encoded space, giving "openid%20mypodt"; only the
            // redirect URI is URL-encoded here.
            string paramList =
                    $"?client_id={Resources.ClientID}" +
                    $"&response_type=code&scope={string.Join("%20", scope)}" +
                    $"&state={_state}" +
                    $"&redirect_uri={HttpUtility.UrlEncode(_loginRedirectPage)}" +
                    $"&code_challenge={info.CodeChallenge}" +
                    $"&code_challenge_method=S256"
                    ;
            return _loginWebPage + paramList;
        }

        public void InitDisp(WebView2 wb, string obtatoID, string password)
        {
            //スクロールバーの挙動を最適化
            string overflow = "document.documentElement.style.overflow ='auto'";
            ExecuteScript(wb, overflow);
            
            StringBuilder sb = new StringBuilder();
            sb.Append("var obtatoIdTxt = document.getElementById('obtato_id_input');");
            sb.Append("if(obtatoIdTxt != null){ obtatoIdTxt.focus();");

            //ID入力欄の値が変更されたらChrome側に通知するためのイベントリスナを設定
            sb.Append("obtatoIdTxt.addEventListener('change'," +
                    "function() {chrome.webview.hostObjects.csClass.NotifyActToCs(this.value);});");

            if (!string.IsNullOrEmpty(obtatoID))
            {
                // JavaScriptStringEncode escapes quotes and backslashes, so the ID and password
                // stay inside the single-quoted script literals; the password is filled in only
                // when an ID was supplied.
                sb.Append("obtatoIdTxt.value ='" + HttpUtility.JavaScriptStringEncode(obtatoID) + "';");
                sb.Append("var passwordTxt = document.getElementById('password_input');");
                sb.Append("passwordTxt.value ='" + HttpUtility.JavaScriptStringEncode(password) + "';");
            }

            //ただし、確認コードが表示されている場合は、確認コードにフォーカスが当たるように指定
            sb.Append("}else{");
            // This branch runs when the page has no ID field, and it focuses the confirmation code
            // field if that field is present.
            sb.Append("var codeTxt = document.getElementById('code');");
            sb.Append("if(codeTxt != null){ codeTxt.focus();}");
            sb.Append("}");
            ExecuteScript(wb, sb.ToString());
        }

        /// <summary>
        /// Because this is async void, InitDisp returns before either script finishes, and the
        /// script results are discarded.
        /// </summary>
        private async void ExecuteScript(WebView2 wb, string script)
        {
            await wb.ExecuteScriptAsync(script);
        }

        /// <summary>
        /// Returns true whenever the URL is the redirect page and carries a code, whether or not
        /// the state matched; false means the URL was not handled here.
        /// </summary>
        public bool ExecuteCaptureRedirectURL(Uri uri, Action<string, string> successAct, Action errorAct)
        {
            if (IsRedirectPageURL(uri.AbsoluteUri))
            {
                //WEBページのURLから必要な情報を取得
                RedirectParamInfo paramInfo = GetParamInfoByURL(uri.Query);

                if (string.IsNullOrEmpty(paramInfo.Code) == false)
                {
                    if (VelifyState(paramInfo.State))
                    {
                        string code = paramInfo.Code;
                        string redirectURLWithSpace = uri.AbsoluteUri.Replace(uri.Query, string.Empty);

                        //WEBページの入力情報で接続URLを関数に連携する
                        successAct.Invoke(code, redirectURLWithSpace);
                    }
                    else
                    {
                        errorAct.Invoke();
                    }
                    return true;
                }
            }
            return false;
        }

        public bool OpenLinkPage(Uri uri)
        {
            // A link on the sign-in host under /external/ returns false and is not opened here;
            // every other link is sent to the default browser and returns true.
            if (new Uri(_loginWebPage).DnsSafeHost == uri.DnsSafeHost && uri.AbsolutePath.StartsWith(EXTERNAL_PATH))
            {
                return false;
            }

            OpenWebPageBrowser(uri.AbsoluteUri);
            return true;
        }

        public void OpenWebPageBrowser(string url)
        {
            try
            {
                using (Process.Start(new ProcessStartInfo(url))) { }
            }
            catch
            {
                ShowErrorMessage($"{"Webブラウザを起動することができませんでした。"}\r\n{"既定のブラウザが設定されていることを確認してください。"}");
            }
        }

        public void ShowErrorMessage(string message)
        {
            System.Windows.MessageBox.Show(message, "サンプル マイポータル", System.Windows.MessageBoxButton.OK, System.Windows.MessageBoxImage.Error);
        }

        private string CreateState()
        {
            // The state value comes from GenerateCodeVerifier with argument 43.
            return RandamValueGenerater.GenerateCodeVerifier(43);
        }

        private bool IsRedirectPageURL(string url)
        {
            // This is a prefix match, so any URL that starts with the configured redirect URL
            // counts, whatever its query.
            return url.StartsWith(_loginRedirectPage);
        }

        private RedirectParamInfo GetParamInfoByURL(string query)
        {
            // A key missing from the query yields null for that property.
            return new RedirectParamInfo
            {
                Code = HttpUtility.ParseQueryString(query).Get(TEXT_CONFIRM_CODE),
                State = HttpUtility.ParseQueryString(query).Get("state")
            };
        }

        private bool VelifyState(string state)
        {
            // A missing state parameter comes back as null and also fails this comparison.
            if (_state != state)
            {
                ShowErrorMessage(Properties.Resources.MSG001);
                return false;
            }
            return true;
        }
}
}

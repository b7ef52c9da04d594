/*
 * Opens a product's web help page, chosen from the product that owns a given executable, and
 * passes along the user's activated customer numbers. Execute loads the communication-center
 * assembly from CCPath and drives two helper types from it by reflection. The list helper yields
 * installed product executables and a unique user ID. The info helper is initialised per
 * executable to read customer number, activation, product ID and grade. GenerateRedirectUrl turns
 * product ID and grade into a support URL, and GenerateUrl4ChatSupport wraps that URL in an
 * RSA-encrypted chat-support link that opens through ShowWebWithAuth when logged in, or in the
 * default handler otherwise.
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
using System.Text.RegularExpressions;
using System.IO;
using System.Web;
using Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory;

namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.Common
{
    /// <summary>
    /// ヘルプ画面処理
    /// </summary>
    public class ShowWebHelp : IShowWebHelp
    {
        private bool isDisposed = false;
        private IRegistryManager registry = null;              // レジストリの値を取得するManager
        private IProcessWrapper process = null;                // プロセスの起動を行うManager
        private IModulePathManager pathManager = null;         // DLLパスの取得を行うManager
        // ヘルプ用画面部品
        private object productInfoHelper = null;
        private object productListHelper = null;
        /// <summary>
        /// Static, so the public key is fetched by the first GenerateUrl4ChatSupport call and then
        /// shared by all instances in the process.
        /// </summary>
        private static Encryption.GetPublicKeyResponseDto publicKeyRes = null;

        #region FinalizeとDispose
        /// <summary>
        /// ファイナライザ
        /// </summary>
        ~ShowWebHelp()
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


        // DEBUG/RELEASEで異なる場所のCC本体に接続
        public String CCPath { get; set; }

        /// <summary>
        /// Public so that ShowWebHelpByUrl can load the same types. If Assembly.GetType finds no
        /// type by this full name, it returns null, and Execute fails into its catch.
        /// </summary>
        public string ModuleName_ProductInfoHelper = "Obtato.MessageCenter.Client.ProductInfoHelper.PloductInfoHelperImpl";
        public string ModuleName_ProductListHelper = "Obtato.MessageCenter.Client.ProductInfoHelper.ProductListHelperImpl";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ShowWebHelp()
        {
            registry = new RegistryManager();
            process = new ProcessWrapper();
            pathManager = new ModulePathManager();
            // Joins the CC folder with the config file name minus its last extension. For example,
            // a config named X.exe.config gives X.exe in that folder.
            CCPath = Path.Combine(pathManager.CCFolder,
                    Path.GetFileNameWithoutExtension(pathManager.CCConfigPath));
        }

        /// <summary>
        /// ヘルプ画面を開く
        /// </summary>
        /// <param name="parent">親ウィンドウのハンドル</param>
        /// <param name="productExeFullPath">製品EXEパス</param>
        /// <param name="helpID">ヘルプID</param>
        /// <returns>ヘルプ表示結果</returns>
        public WebHelpShowResult Execute(IntPtr parent, string productExeFullPath, int helpID)
        {
            try
            {
                var basepath = System.Windows.Forms.Application.ExecutablePath;
                if (productExeFullPath != null)
                {
                    basepath = productExeFullPath;
                }

                var asm = Assembly.LoadFile(CCPath);
                var typeProductInfoHelper = asm.GetType(ModuleName_ProductInfoHelper);
                var typeProductListHelper = asm.GetType(ModuleName_ProductListHelper);
                // Both method names must match the CC assembly's members exactly. A missing one
                // yields null, and the later Invoke throws into the outer catch.
                var miInitialize = typeProductInfoHelper.GetMethod("Inizialize");
                var miInitializeForProductList = typeProductListHelper.GetMethod("Initialize");
                var ciProductInfoHelper = typeProductInfoHelper.GetConstructor(Type.EmptyTypes);
                var ciProductListHelper = typeProductListHelper.GetConstructor(Type.EmptyTypes);
                this.productInfoHelper = ciProductInfoHelper.Invoke(new object[0]);
                this.productListHelper = ciProductListHelper.Invoke(new object[0]);

                // The list helper's Initialize returns the installed executable paths. The result
                // is not null-checked here, so a null or non-array result fails inside
                // GetCustomerNumberList and Execute returns through its catch.
                var exepaths = miInitializeForProductList.Invoke(this.productListHelper, new object[0]);
                var customerList = GetCustomerNumberList(this.productInfoHelper, miInitialize, exepaths as string[]);
                // GetCustomerNumberList re-initialised the first info helper once per listed
                // executable. A fresh instance is therefore built and initialised with basepath
                // before ProductId and ProductGrade are read.
                this.productInfoHelper = ciProductInfoHelper.Invoke(new object[0]);
                miInitialize.Invoke(this.productInfoHelper, new object[] { basepath });
                int productId = (int)this.productInfoHelper.GetType().GetProperty("ProductId").GetValue(this.productInfoHelper, null);
                string url = null;
                // Product ID 0 counts as no recognised product: nothing is shown, and the same
                // empty result is returned as on success.
                if (productId == 0)
                {
                    return new WebHelpShowResult();
                }
                url = GenerateRedirectUrl(productId);

                string uniqUserID = typeProductListHelper.GetMethod("GetUniqueUserID")
                    .Invoke(this.productListHelper, new object[0]).ToString();
                // The help ID is appended as raw text to the grade-specific base. For example, a
                // base ending account/std/ with help ID 1200 ends in account/std/1200.
                url = url + helpID;

                // If building the chat-support link throws, url keeps the plain help URL, and that
                // URL is opened instead.
                try
                {
                    url = this.GenerateUrl4ChatSupport(url, customerList, uniqUserID);
                }
                catch { }

                var loginChecker = new LoginChecker();
                // Logged-in users get the page through ShowWebWithAuth, run synchronously because
                // showWaiting is false. Otherwise the URL is handed to Process.Start.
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

        // 指定した製品IDからURLを生成する
        private string GenerateRedirectUrl(int productID)
        {
            string baseUrl = "";

            string url_kaikei = Support_URL + SupportKaikei;
            string url_hanbai = Support_URL + SupportHanbai;
            string url_kyuyo = Support_URL + SupportKyuyo;
            string url_kokyaku = Support_URL + SupportKokyaku;
            string url_seikyu = Support_URL + SupportSeikyu;

            //製品判別
            string pid = productID.ToString().Remove(1);

            // Only the first digit selects the product line; for example, 2150 gives "2", the
            // dealing/ base. A leading digit outside 1 to 5 leaves baseUrl empty, the grade checks
            // then match nothing, and Execute's URL becomes only the help ID.
            switch (pid)
            {
                case "1":
                    baseUrl = url_kaikei; //会計
                    break;

                case "2":
                    baseUrl = url_hanbai; //販売
                    break;

                case "3":
                    baseUrl = url_kyuyo; //給与
                    break;

                case "4":
                    baseUrl = url_kokyaku;  //顧客
                    break;

                case "5":
                    baseUrl = url_seikyu;  //請求書
                    break;

            }

            //注意：顧客・請求書は製品毎(製品ID)でリダイレクト先を分けている為
            //      グレード判別はスキップする
            if (baseUrl == url_kokyaku || baseUrl == url_seikyu)
            {
                return baseUrl;
            }
            else
            {
                // グレード情報取得
                string grade = productInfoHelper.GetType().GetProperty("ProductGrade").GetValue(productInfoHelper, null).ToString();

                //グレード判別
                if (baseUrl == url_kaikei)
                {
                    // Grade Pro gives account/pro1u/ and Hiragana gives account/blue/. An unlisted
                    // grade leaves the base without a grade folder.
                    if (grade == "AE")
                        baseUrl += Grade_AE;
                    else if (grade == "Hiragana")
                        baseUrl += Grade_Blue;
                    else if (grade == "Std")
                        baseUrl += Grade_Std;
                    else if (grade == "Pro")
                        baseUrl += Grade_Pro1U;
                    else if (grade == "Pro2U")
                        baseUrl += Grade_Pro2U;
                    else if (grade == "NW")
                        baseUrl += Grade_NW;

                }

                // Tested after the accounting branch may have changed baseUrl, so only an
                // unchanged payroll base matches here. Pro maps to pro/ and Hiragana to ltd/.
                if (baseUrl == url_kyuyo)
                {
                    if (grade == "Pro")
                        baseUrl += Grade_Pro;
                    else if (grade == "Hiragana")
                        baseUrl += Grade_Ltd; //Ltd(Pro未満) の総称

                }

                //販売
                if (baseUrl == url_hanbai)
                {
                    if (grade == "Std")
                        baseUrl += Grade_Std;
                    else if (grade == "Pro")
                        baseUrl += Grade_Pro1U;
                    else if (grade == "Pro2U")
                        baseUrl += Grade_Pro2U;
                    else if (grade == "Pro5U")
                        baseUrl += Grade_Pro5U;
                    else if (grade == "NW")
                        baseUrl += Grade_NW;
                }

                return baseUrl;
            }
        }

        // 会計URL
        private static readonly string Grade_AE = "ae/";
        private static readonly string Grade_NW = "nw/";
        private static readonly string Grade_Std = "std/";
        private static readonly string Grade_Blue = "blue/";  //会計 Std表
        //販売URL
        private static readonly string Grade_Pro5U = "pro5u/";
        private static readonly string Grade_Pro2U = "pro2u/";
        private static readonly string Grade_Pro1U = "pro1u/";
        //給与URL
        private static readonly string Grade_Pro = "pro/";
        private static readonly string Grade_Ltd = "ltd/";
        //Wordpress(要素)
        private static readonly string SupportKaikei = "account/";
        private static readonly string SupportHanbai = "dealing/";
        private static readonly string SupportKyuyo = "payroll/";
        private static readonly string SupportSeikyu = "seikyu/";
        private static readonly string SupportKokyaku = "customer/";


        /// <summary>
        /// 有効な顧客番号の一覧を取得する
        /// </summary>
        public List<string> GetCustomerNumberList(object productInfoHelper, MethodInfo miInitialize, string[] exepaths)
        {
            //作成するリスト
            List<string> resultList = new List<string>();

            // Builds one "customerNumber:unitNumber" entry per activated customer number, keeping
            // the highest unit number seen. The helper is left initialised with the last path, and
            // an empty array gives an empty list.
            for (int i = 0; i < exepaths.Length; i++)
            {
                miInitialize.Invoke(productInfoHelper, new object[] { exepaths[i] });
                string customerNumber = (string)productInfoHelper.GetType().GetProperty("CustomerNumber").GetValue(productInfoHelper, null);
                bool isActivated = (bool)productInfoHelper.GetType().GetProperty("IsActivated").GetValue(productInfoHelper, null);
                // Skips customer number "-1" and inactive products. The non-short-circuit & still
                // reads both properties.
                if (customerNumber != "-1" & isActivated)
                {
                    // Keeps every digit of the file name, so App25.exe gives "25". A name without
                    // digits gives an empty string, and int.Parse then throws if the same customer
                    // number appears again.
                    string unitNumber = Regex.Replace(Path.GetFileName(exepaths[i]), @"[^0-9]", "");
                    string key = (string)productInfoHelper.GetType().GetProperty("CustomerNumber").GetValue(productInfoHelper, null);
                    bool isExist = false;
                    int indexNumber = 0;

                    for (int j = 0; j < resultList.Count; j++)
                    {
                        // Matches by substring over the whole entry text and stops at the first
                        // hit.
                        if (resultList[j].Contains(key))
                        {
                            isExist = true;
                            indexNumber = j;
                            break;
                        }
                    }


                    if (isExist)
                    {
                        string numberValue = resultList[indexNumber];
                        int kValue = int.Parse(numberValue.Split(':')[1]);
                        int tValue = int.Parse(unitNumber);
                        // Existing 123:24 plus a new unit 25 becomes 123:25, while a new unit 23
                        // is dropped. The replacement entry moves to the end of the list.
                        if (kValue < tValue)
                        {
                            resultList.Remove(numberValue);
                            resultList.Add(key + ":" + unitNumber);
                        }
                    }
                    else
                    {
                        resultList.Add(key + ":" + unitNumber);
                    }

                }
            }

            return resultList;
        }


        /// <summary>
        /// チャットサポートにパラメータを付与する
        /// </summary>
        public string GenerateUrl4ChatSupport(string url, List<string> customerList, string uniqUserID)
        {
            // The plaintext is the unique user ID, a comma, then the entries joined by commas: U1
            // with 123:25 and 456:3 gives "U1,123:25,456:3", and a null or empty list gives "U1,".
            // It is RSA-encrypted, URL-encoded and appended to this base, followed by &url= and
            // the encoded target URL.
            string chatSupportMyportalWeb = ChatSupportMyportalWeb;

            var Encryption = new Encryption();
            // If GetPublicKey throws, the field stays null and the next call tries again.
            if (publicKeyRes == null)
            {
                publicKeyRes = Encryption.GetPublicKey();
            }
            if (customerList == null)
            {
                uniqUserID = uniqUserID + ",";
                string ng_Base64 = Encryption.RSAEncript(uniqUserID, publicKeyRes.Modules, publicKeyRes.Exponent);
                chatSupportMyportalWeb = chatSupportMyportalWeb + HttpUtility.UrlEncode(ng_Base64) + "&url=" + HttpUtility.UrlEncode(url);
                return chatSupportMyportalWeb;
            }
            string serialNumber = "";
            string ng_Base64Value = null;
            if (customerList.Count != 0)
            {
                for (int i = 0; i < customerList.Count; i++)
                {
                    serialNumber += customerList[i].ToString().ToString() + ",";
                }
                serialNumber = serialNumber.Remove(serialNumber.Length - 1);
            }

            var value = uniqUserID + "," + serialNumber;
            ng_Base64Value = Encryption.RSAEncript(value, publicKeyRes.Modules, publicKeyRes.Exponent);
            chatSupportMyportalWeb = chatSupportMyportalWeb + HttpUtility.UrlEncode(ng_Base64Value) + "&url=" + HttpUtility.UrlEncode(url);
            return chatSupportMyportalWeb;
        }
        protected string ChatSupportMyportalWeb
        {
            get
            {
                return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL,
                    Resources.Registry_ChatSupport_Myportal_URL, Resources.ChatSupport_Myportal_URL);
            }
        }
        protected string Support_URL
        {
            get
            {
                return registry.GetFromHKLM<string>(Resources.RegistryKey_DebugServiceURL,
                    Resources.Registry_Support_URL, Resources.Support_URL);
            }
        }
    }
}

/*
 * Reads licence, registration and grade flags and runs the server calls for setting up smart
 * transaction import. ReadLicenseAuth loads a helper type from an assembly by reflection and
 * caches its flags. RequestUserInfo calls the user-info API with an access token from
 * ReadAccessToken and caches business, product and destination data in properties. The Is…, Has…
 * and Extract… checks read those cached properties, so they need RequestUserInfo to have run
 * first. Each remaining method wraps one server API call: it logs, then turns failures into a
 * DTSmartException with a per-operation result code, or into a result value the caller can act on.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Threading;
using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Model;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.ModuleLoader.Utils;
namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz
{
    using Logger = Obtato.CommonApp.CCProxy.Communication.DTSmart.Utility.Logger;

    /// <summary>
    /// スマート設定処理のビジネスロジック実装
    /// </summary>
    internal class SmartSettingBiz : ISmartSettingBiz
    {


        /// <summary>
        /// パス管理クラス
        /// </summary>
        IModulePathManager pathManager;


        #region プロパティ



        /// <summary>
        /// ライセンス認証状態
        /// </summary>
        public bool IsLicenseAuth
        {
            get;
            // Written only by ReadLicenseAuth, which clears it to false before probing, so it
            // reads false whenever the helper could not be loaded or its activation flag could not
            // be read.
            private set;
        }

        /// <summary>
        /// ご登録状態
        /// </summary>
        public bool IsUserRegistration
        {
            get;
            // Same rule as IsLicenseAuth: cleared first in ReadLicenseAuth and set true only when
            // the helper reports it.
            private set;
        }

        /// <summary>
        /// 弥生会計のグレードはAEならtrue
        /// </summary>
        public bool IsKaikeiAE
        {
            get;
            // Set last in ReadLicenseAuth and not cleared at its start, so if that call fails
            // earlier the previous value remains (false on a fresh instance).
            private set;
        }

        /// <summary>
        /// 自分の事業者（事業グループ）情報
        /// </summary>
        public BnsInfoMypage BnsInfo
        {
            get;
            // Null until RequestUserInfo runs; afterwards it is never null because an empty
            // BnsInfoMypage is substituted, which IsMakeBnsInfo and IsPapUser rely on.
            private set;
        }


        /// <summary>
        /// 事業者（個人のみ）の製品情報（共有製品は含まない）
        /// </summary>
        public UserBnsDataList UserBnsDataList
        {
            get;
            // Null until RequestUserInfo runs, then never null; ExtractKaikeiAccountNumber,
            // IsRegistKaikeiCustomerNumber and HasBusinessShareGroup enumerate it without a null
            // check.
            private set;
        }


        /// <summary>
        /// 製品連携先の一覧
        /// </summary>
        public DestList DestList
        {
            get;
            // Null until RequestUserInfo runs, then never null; the partner branch of
            // HasBusinessShareGroup enumerates it.
            private set;
        }


        /// <summary>
        /// Obtato.CommonApp.CCProxy.dllのフルパス
        /// </summary>
        private string CCPath
        {
            get;
            // Built in ReadLicenseAuth from the path manager's folder and config file name, then
            // passed to Assembly.LoadFile.
            set;
        }


        /// <summary>
        /// お客様番号
        /// </summary>
        private string CustomerNumber
        {
            get;
            set;
        }


        /// <summary>
        /// 契約情報一覧（保有製品情報）
        /// </summary>
        private ContractInfoListMypage ContractInfoList
        {
            get;
            // Not reset by RequestUserInfo before its API call, so if GetUserInfo throws, this
            // keeps the list from the previous call.
            set;
        }


        /// <summary>
        /// 製品情報管理モジュール名
        /// </summary>
        private readonly string ModuleName_ProductInfoHelper = "Obtato.MessageCenter.Client.ProductInfoHelper.PloductInfoHelperImpl";


        #endregion


        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SmartSettingBiz()
        {
        }
        #endregion

        /// <summary>
        /// ライセンス認証状態・ご登録状態の取得
        /// </summary>
        public void ReadLicenseAuth()
        {
            try
            {
                // Both flags are cleared before anything can fail, so the catch block's checks
                // report exactly the states not yet confirmed true; for example, if the helper
                // type is missing, both stay false and both warnings are logged with the
                // exception.
                this.IsLicenseAuth = false;
                this.IsUserRegistration = false;

                // The host executable's path is what the helper's Inizialize method receives
                // below, separate from the assembly path held in CCPath.
                string ccPath = System.Windows.Forms.Application.ExecutablePath;

                pathManager = new ModulePathManager();
                // GetFileNameWithoutExtension drops only the last extension, so a config file
                // named "X.dll.config" yields "X.dll", which is joined onto CCFolder to give the
                // assembly to load.
                this.CCPath = System.IO.Path.Combine(pathManager.CCFolder, System.IO.Path.GetFileNameWithoutExtension(pathManager.CCConfigPath));

                // GetType returns null when the named type is absent, and the GetMethod call below
                // then throws into the catch block.
                Type moduleType = Assembly.LoadFile(this.CCPath).GetType(ModuleName_ProductInfoHelper);

                MethodInfo methodInitialize = moduleType.GetMethod("Inizialize");
                PropertyInfo propertyIsActivated = moduleType.GetProperty("IsActivated");
                PropertyInfo propertyIsUserRegistered = moduleType.GetProperty("IsUserRegistered");
                PropertyInfo propertyCustomerNumber = moduleType.GetProperty("CustomerNumber");

                // Requires a public parameterless constructor; the instance has to be initialized
                // before any of the properties below are read.
                object obj = moduleType.GetConstructor(Type.EmptyTypes).Invoke(new object[] { });
                methodInitialize.Invoke(obj, new object[] { ccPath });

                // If a property is missing or does not hold a bool, the read or cast throws and
                // the catch block runs, keeping any flag already set.
                this.IsLicenseAuth = (bool)propertyIsActivated.GetValue(obj, null);
                if (!this.IsLicenseAuth)
                {
                    Logger.Warn("ライセンス認証状態が未認証です。");
                }

                this.IsUserRegistration = (bool)propertyIsUserRegistered.GetValue(obj, null);
                if (!this.IsUserRegistration)
                {
                    Logger.Warn("お客様番号が未登録です。");
                }

                this.CustomerNumber = (string)propertyCustomerNumber.GetValue(obj, null);

                // 弥生会計の種類を取得
                PropertyInfo propertyIsKaikeiAE = moduleType.GetProperty("IsKaikeiAE");
                // Read after the other values, so a helper lacking this property still leaves
                // IsLicenseAuth, IsUserRegistration and CustomerNumber set when the catch runs.
                this.IsKaikeiAE = (bool)propertyIsKaikeiAE.GetValue(obj, null);
            }
            //ライセンス認証・お客番登録されていない状態の時の例外対策
            catch (Exception ex)
            {
                // Exceptions are not rethrown; a warning is logged only for each flag still false,
                // so if both flags are true and only the grade read fails, nothing is logged.
                if (this.IsLicenseAuth == false)
                {
                    Logger.Warn("ライセンス認証状態が未認証です。", ex);
                }
                if (this.IsUserRegistration == false)
                {
                    Logger.Warn("お客様番号が未登録です。", ex);
                }
            }
        }

        /// <summary>
        /// 弥生IDのログイン情報取得
        /// </summary>
        /// <param name="parentHandle">親ウィンドウのハンドル</param>
        /// <param name="dispatcher">呼び出しに使うディスパッチャー</param>
        /// <returns>アクセストークン</returns>
        public string ReadAccessToken(IntPtr parentHandle, Dispatcher dispatcher)
        {
            // Starts empty so that an exception swallowed inside the delegate yields an empty
            // token rather than null.
            string accessToken = string.Empty;
            // Dispatcher.Invoke runs the delegate on the dispatcher's thread and blocks until it
            // finishes, so accessToken has been written by the time the check below runs.
            dispatcher.Invoke(new Action(() =>
            {
                try
                {
                    accessToken = DTSmartCommon.GetAccessToken(parentHandle);
                }
                //GetTokensの取得に失敗してもexeはコケないようにする
                catch
                {

                }
            }));

            // Covers both the empty string left by a swallowed exception and a null from
            // GetAccessToken; either is returned as is, so callers must check for null or empty.
            if (string.IsNullOrEmpty(accessToken))
            {
                Logger.Warn("弥生IDで未ログインです。");
            }

            return accessToken;
        }


        /// <summary>
        /// ユーザー情報を取得してビジネスロジックの内部変数にセットする
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        public void RequestUserInfo(string accessToken)
        {
            // The three properties are replaced with empty objects before the API call, so if
            // GetUserInfo throws, later checks see empty data rather than the previous user's.
            this.BnsInfo = new BnsInfoMypage();
            this.UserBnsDataList = new UserBnsDataList();
            this.DestList = new DestList();

            // GetUserInfo throws rather than returning null, so the null checks below matter only
            // for a successful response whose UserInfo section is missing.
            UserInfoAccessRight userInfo = this.GetUserInfo(accessToken);
            if (userInfo == null || userInfo.UserInfo == null)
            {
                userInfo = new UserInfoAccessRight();
                userInfo.UserInfo = new UInfoAR();
            }

            // Unlike the three properties below, ContractInfoList gets no empty default and stays
            // null when the response lacks it; ExtractKaikeiAccountNumber skips it when null.
            this.ContractInfoList = userInfo.UserInfo.ContractInfoList;
            // Each missing section falls back to an empty object, so later Exists and foreach
            // calls on these properties never meet null.
            this.BnsInfo = userInfo.UserInfo.BnsInfo != null ? userInfo.UserInfo.BnsInfo : new BnsInfoMypage();
            this.UserBnsDataList = userInfo.UserInfo.UserBnsDataList != null ? userInfo.UserInfo.UserBnsDataList : new UserBnsDataList();
            this.DestList = userInfo.UserInfo.DestList != null ? userInfo.UserInfo.DestList : new DestList();
        }

        /// <summary>
        /// ユーザー情報を取得
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <returns>ユーザー情報のレスポンスdto</returns>
        private UserInfoAccessRight GetUserInfo(string accessToken)
        {
            try
            {
                // ユーザー情報取得API呼び出し
                GetUserInfoAccessRight stasrt = new GetUserInfoAccessRight();
                Logger.Info("ユーザー情報を取得します。");
                // The response is dereferenced directly; a null here becomes a
                // NullReferenceException that the generic catch turns into code "04001".
                UserInfoAccessRight reslute = stasrt.Execute(accessToken);
                // ユーザー情報取得APIでエラーの場合
                if (reslute.Code != UserInfoAccessRightDef.Code.SUCCESS.ToString())
                {
                    // Any code other than the text of the SUCCESS value becomes a DTSmartException
                    // carrying the server's code and detail.
                    DTSmartException ex = new DTSmartException(reslute.Code, reslute.MessageDetail);
                    Logger.Error("ユーザー情報を取得時に例外が発生しました。", ex);
                    throw ex;
                }
                return reslute;
            }
            //DTsmartの例外については再スローする
            catch (DTSmartException)
            {
                // Rethrowing here keeps the exception from the error branch intact; without this
                // clause the generic catch would replace it with the fixed code "04001".
                throw;
            }
            //DTsmart以外で関しては例外をDTsmartの例外に変換
            catch (Exception ex)
            {
                Logger.Error("ユーザー情報を取得時に例外が発生しました。", ex);
                // The original exception is only logged, not attached, so callers see just the
                // result code.
                throw new DTSmartException("04001");
            }
        }

        /// <summary>
        /// 弥生会計のグレードがAEかどうかを返す
        /// </summary>
        /// <returns>弥生会計のグレードがAEならtrue</returns>
        public bool ReadKaikeiAE()
        {
            // Only logs and returns the value cached by ReadLicenseAuth, so it reports false until
            // that method has read the grade.
            if (this.IsKaikeiAE)
            {
                Logger.Info("弥生会計のグレードはAEです。");
            }
            else
            {
                Logger.Info("弥生会計のグレードはAE以外です。");
            }

            return this.IsKaikeiAE;
        }


        /// <summary>
        /// パートナーが参加できるかどうかを返す
        /// </summary>
        /// <returns>パートナーが参加できるならtrue</returns>
        public bool ValidateAuthCustomerNumber()
        {
            // True when at least one account number survives the filters in
            // ExtractKaikeiAccountNumber; RequestUserInfo must have run, since UserBnsDataList is
            // enumerated without a null check.
            var result = this.ExtractKaikeiAccountNumber().Count != 0;

            if (!result)
            {
                Logger.Info("お客様番号が保有製品かデスクトップ製品に登録されていないかサポート対象外です。");
            }

            return result;
        }

        /// <summary>
        /// 対象の番号が一覧に含まれているかどうかを返す
        /// </summary>
        /// <param name="targetNum">対象の番号</param>
        /// <param name="userInfoNumList">番号の一覧</param>
        /// <returns>含まれていればtrue</returns>
        public bool ValidateAuthCustomerNumber(string targetNum, List<string> userInfoNumList)
        {
            // Early exit only; Exists would also return false on an empty list, and a null list
            // throws here.
            if (userInfoNumList.Count == 0)
            {
                return false;
            }

            // Ordinal, case-sensitive comparison; a null targetNum matches only a null entry.
            return userInfoNumList.Exists(c => c == targetNum);
        }


        /// <summary>
        /// 試行・試用版スマート取引取込の設定の行う
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="jsonDatapath">データパス</param>
        /// <returns>処理結果</returns>
        public SmartInitialAccountingResult.ResultType SendSmartInitialAccounting(string accessToken, string jsonDatapath)
        {
            try
            {
                //試行スマート取引取込の設定 
                IConnectSmartServer connectSmartServer = new ConnectSmartServer();
                Logger.Info("初期情報の受け渡しを行います。");
                string url = DTSmartCommon.GetInitialAccountingSettingURL(null);
                SmartResponse rtn = connectSmartServer.InitialAccountingSetting(accessToken, url, jsonDatapath, true, null);
                // 接続情報取得確認APIでエラーの場合
                if (rtn.HasError)
                {
                    //エラーコードが撤去と部門以外は変換
                    DTSmartException ex = new DTSmartException(rtn.ErrorCode, rtn.ErrorDetail);

                    // The web-response error is checked first, so it throws even when the error
                    // code matches one of the codes below; it keeps the server's code and detail,
                    // sets ResultCodeStg to "06001" and passes through the DTSmartException catch
                    // to the caller.
                    if (rtn.ErrorDetail == StaticString.WebResError)
                    {
                        Logger.Error("初期情報の受け渡し時に例外が発生しました。", ex);
                        ex.ResultCodeStg = "06001";
                        throw ex;
                    }
                    else if (rtn.ErrorCode == ConnectSmartServer.OfficeNameMismatchErrorCode)
                    {
                        Logger.Error("初期情報の受け渡し時にエラーが発生しました。", ex);
                        // This case and the login case below return a result the caller can act on
                        // instead of throwing.
                        return SmartInitialAccountingResult.ResultType.OfficeNameMismatch;
                    }
                    else if (rtn.ErrorCode == ConnectSmartServer.LoginFailErrorCode || rtn.ErrorCode == ConnectSmartServer.NotSmartUserErrorCode)
                    {
                        Logger.Error("初期情報の受け渡し時にエラーが発生しました。", ex);
                        return SmartInitialAccountingResult.ResultType.LoginFail;
                    }

                    //撤去と部門以外は変換
                    Logger.Error("初期情報の受け渡し時にエラーが発生しました。", ex);
                    // Any other server error becomes OtherError, so only the web-response case and
                    // non-DTSmart exceptions make this method throw.
                    return SmartInitialAccountingResult.ResultType.OtherError;
                }
                return SmartInitialAccountingResult.ResultType.Success;
            }
            //DTsmartの例外については再スローする
            catch (DTSmartException)
            {
                throw;
            }
            //DTsmart以外で関しては例外をDTsmartの例外に変換
            catch (Exception ex)
            {
                Logger.Error("初期情報の受け渡し時に例外が発生しました。", ex);
                // Local failures, such as an exception from building the URL or from the
                // connection call, are reported with "06001", the same code set for the
                // web-response error above.
                throw new DTSmartException("06001");
            }
        }


        /// <summary>
        /// 部門設定の行う
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="bumonDataPath">データパス</param>
        /// <returns>処理結果</returns>
        public SmartInitialAccountingResult.ResultType SendSmartInitialBumonSetting(string accessToken, string bumonDataPath)
        {
            try
            {
                //初期情報の送信を行う
                IConnectSmartServer connectSmartServer = new ConnectSmartServer();
                SmartResponseBase rtn = connectSmartServer.InitialBumonSetting(accessToken, bumonDataPath);

                // 接続情報取得確認APIでエラーの場合
                if (rtn.HasError)
                {
                    // This method has no separate DTSmartException catch, so this exception is
                    // caught by the generic clause below and replaced with a new one carrying only
                    // "12001"; the server's code and detail reach only the log.
                    DTSmartException ex = new DTSmartException(rtn.ErrorCode, rtn.ErrorDetail);
                    ex.ResultCodeStg = "12001";
                    throw ex;
                }

                // The method either returns Success or throws; no other result value comes out of
                // it.
                return SmartInitialAccountingResult.ResultType.Success;
            }
            catch (Exception ex)
            {
                Logger.Error("部門情報受け渡し時に例外が発生しました。", ex);
                throw new DTSmartException("12001");
            }

        }


        /// <summary>
        /// アクセス可能な領域一覧
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <returns>アクセス可能な領域一覧</returns>
        public List<Office> RequestAccessibleSmartArea(string accessToken)
        {
            try
            {
                // アクセス可能な領域一覧取得API呼び出し
                GetSmartAreaList getSearchSmartArea = new GetSmartAreaList();
                Logger.Info("アクセス可能な領域一覧を取得します。");
                SmartAreaListResponseDto response = getSearchSmartArea.Execute(accessToken);
                // A null response is treated as no accessible areas rather than as an error.
                if (response == null)
                {
                    return new List<Office>();
                }

                // アクセス可能な領域一覧取得APIでエラーの場合
                if (response.HasError)
                {
                    DTSmartException ex = new DTSmartException(response.ErrorCode, response.ErrorDetail);
                    Logger.Error("アクセス可能な領域一覧取得時にエラーが発生しました。", ex);
                    throw ex;
                }

                // A successful response with no Result makes this line throw, and the generic
                // catch turns that into code "07001".
                return response.Result.OfficeArrayList;
            }
            //DTsmartの例外については再スローする
            catch (DTSmartException)
            {
                throw;
            }
            //DTsmart以外で関しては例外をDTsmartの例外に変換
            catch (Exception ex)
            {
                Logger.Error("アクセス可能な領域一覧取得時に例外が発生しました。", ex);
                throw new DTSmartException("07001");
            }
        }


        /// <summary>
        /// 自分の事業者情報登録チェック
        /// </summary>
        /// <returns>登録されていたらtrue</returns>
        public bool IsMakeBnsInfo()
        {
            // Needs RequestUserInfo first; after it BnsInfo is never null, and a missing or empty
            // business name counts as not registered.
            if (string.IsNullOrEmpty(this.BnsInfo.BnsName))
            {
                Logger.Warn("事業者（事業グループ）情報が作成されていません。");
                return false;
            }

            return true;
        }


        /// <summary>
        /// 弥生会計が登録されているか確認
        /// </summary>
        /// <returns>弥生会計の保有製品ありならtrue</returns>
        public bool IsRegistKaikeiCustomerNumber()
        {
            // Matches a product whose BnsDataType is exactly "dt_kaikei" or "dt_kaikei_ae"
            // (ordinal, case-sensitive) and that has a contract with a non-empty AccountNum.
            // SupportStatus is not checked, so a product whose only contract is Disable passes
            // here yet contributes nothing to ExtractKaikeiAccountNumber.
            bool result = this.UserBnsDataList.Exists(c => (
            string.Equals(c.BnsDataType, "dt_kaikei") ||
            string.Equals(c.BnsDataType, "dt_kaikei_ae"))
            && c.ContractInfoList.Exists(d =>
            {
                if (string.IsNullOrEmpty(d.AccountNum))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }));

            if (!result)
            {
                Logger.Warn("弥生会計の製品の登録が行われていません。");
            }

            return result;
        }


        /// <summary>
        /// パートナーユーザーかを判定
        /// </summary>
        /// <returns>パートナーユーザーならtrue</returns>
        public bool IsPapUser()
        {
            // Only the exact strings "1" and "2" mark a partner; null, empty or any other value
            // takes the advisee branch.
            if (this.BnsInfo.AdvInfo == "1" || this.BnsInfo.AdvInfo == "2")
            {
                Logger.Info("パートナーユーザーとして処理を行います。");
                return true;
            }
            else
            {
                Logger.Info("顧問先ユーザーとして処理を行います。");
                return false;
            }
        }


        /// <summary>
        /// 自身の事業者情報に弥生会計が登録されているか（DT共有が含まれている）
        /// </summary>
        /// <param name="isPap">パートナーユーザーならtrue</param>
        /// <returns>製品連携先が登録されていればtrue</returns>
        public bool HasBusinessShareGroup(bool isPap)
        {
            bool result = false;
            if (isPap)
            {
                // Partner users search the destination list for a shared product of either
                // accounting type that has a contract with an account number or a non-empty
                // licence list; destinations with no ShareBnsDataList are skipped.
                result = this.DestList.Exists(c =>
                {
                    if (c.ShareBnsDataList == null)
                    {
                        return false;
                    }

                    return c.ShareBnsDataList.Exists(d =>
                    {
                        if ((string.Equals(d.BnsDataType, "dt_kaikei") ||
                        string.Equals(d.BnsDataType, "dt_kaikei_ae")))
                        {
                            // The || short-circuits, so LicenceList is read only when no contract
                            // has an account number; ContractInfoList and LicenceList are not
                            // null-checked and must be present on matching entries.
                            if (d.ContractInfoList.Exists(e =>
                            {
                                if (string.IsNullOrEmpty(e.AccountNum))
                                {
                                    return false;
                                }
                                else
                                {
                                    return true;
                                }
                            }) || d.LicenceList.Count != 0)
                            {
                                return true;
                            }
                        }

                        return false;
                    });
                });
            }
            else
            {
                // Other users are checked against their own products: a match needs an
                // accounting-type product with at least one share entry whose BnsId is non-empty.
                result = this.UserBnsDataList.Exists(c => (string.Equals(c.BnsDataType, "dt_kaikei") ||
                                                               string.Equals(c.BnsDataType, "dt_kaikei_ae"))
                                                              && c.DestShareBnsInfoList.Exists(d => !string.IsNullOrEmpty(d.BnsId)));
            }

            if (!result)
            {
                Logger.Warn("製品連携先が登録されていません。");
            }

            return result;
        }


        #region ユーザー情報取得・初期化系
        /// <summary>
        /// 初期化相手事業者指定
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="companyToken">初期化相手事業者Token</param>
        public void DeleteSmartArea(string accessToken, string companyToken)
        {
            try
            {
                DeleteSmartArea deleteSearchSmartArea = new DeleteSmartArea();
                Logger.Info("領域の初期化を行います。");
                // Follows the same pattern as the other API wrappers: an error response becomes a
                // DTSmartException with the server's code, and any other exception becomes code
                // "22001".
                DeleteSmartAreaResponseDto rtn = deleteSearchSmartArea.Execute(accessToken, companyToken);
                // 接続情報取得確認APIでエラーの場合
                if (rtn.HasError)
                {
                    DTSmartException ex = new DTSmartException(rtn.ErrorCode, rtn.ErrorDetail);
                    Logger.Error("領域の初期化時にエラーが発生しました。", ex);
                    throw ex;
                }

            }
            //DTsmartの例外については再スローする
            catch (DTSmartException)
            {
                throw;
            }
            //DTsmart以外で関しては例外をDTsmartの例外に変換
            catch (Exception ex)
            {
                Logger.Error("領域の初期化時に例外が発生しました。", ex);
                throw new DTSmartException("22001");
            }
        }

        #endregion

        #region スマート可視化設定系
        /// <summary>
        /// スマート可視化設定
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="companyToken">相手事業者Token</param>
        /// <param name="bnsDataId">設定対象製品のbnsDataId</param>
        /// <param name="tryFlg">試行</param>
        /// <returns>前提処理の必要な設定値が返ってきたらfalse,それ以外true</returns>
        public bool ShareSettingSmartArea(string accessToken, string companyToken, string bnsDataId, bool tryFlg)
        {
            try
            {
                IShareSetting shareSetting = new ShareSetting();

                if (tryFlg)
                {
                    Logger.Info("スマート取引取込の設定(試行)を行います。");
                }
                else
                {
                    Logger.Info("スマート取引取込の設定(本番)を行います。");
                }

                // tryFlg is passed to the server as well as choosing which log line is written
                // above.
                SmartShareSetResponseDto rtn = shareSetting.Execute(accessToken, companyToken, bnsDataId, tryFlg);
                // スマート可視化のDT共有依頼APIでエラーの場合
                if (rtn.HasError)
                {
                    DTSmartException ex = new DTSmartException(rtn.ErrorCode, rtn.ErrorDetail);
                    // PreRequisiteWorkType is tested as a bit flag, so only the SmartShare bit
                    // decides; a value combining SmartShare with other flags still returns false,
                    // and an error with no Result always throws.
                    if (rtn.Result != null && (rtn.Result.PreRequisiteWorkType & PreRequistWorkType.SmartShare) != 0)
                    {
                        Logger.Info("スマート取引取込の設定時に事前に解除が必要と返却されました。");
                        return false;
                    }
                    else
                    {
                        Logger.Error("スマート取引取込の設定時にエラーが発生しました。", ex);
                        throw ex;
                    }
                }
                // True means the setting was accepted; false comes only from the error branch
                // above.
                return true;
            }
            //DTsmartの例外については再スローする
            catch (DTSmartException)
            {
                throw;
            }
            //DTsmart以外で関しては例外をDTsmartの例外に変換
            catch (Exception ex)
            {
                Logger.Error("スマート取引取込の設定時に例外が発生しました。", ex);
                throw new DTSmartException("21001");
            }
        }


        /// <summary>
        /// 可視化設定解除
        /// </summary>
        /// <param name="accessToken">アクセストークン</param>
        /// <param name="companyToken">解除対象事業者Token</param>
        /// <param name="bnsDataId">設定対処製品のbnsDataId</param>
        public void ReleaseSmartArea(string accessToken, string companyToken, string bnsDataId)
        {
            try
            {
                ShareRelease shareReleace = new ShareRelease();
                Logger.Info("スマート取引取込の設定解除を行います。");
                // An error response throws with the server's code; any other exception becomes
                // code "23001".
                SmartShareReleaseResponseDto rtn = shareReleace.Execute(accessToken, companyToken, bnsDataId);
                // スマート可視化のDT共有依頼APIでエラーの場合
                if (rtn.HasError)
                {
                    DTSmartException ex = new DTSmartException(rtn.ErrorCode, rtn.ErrorDetail);
                    Logger.Error("スマート取引取込の設定解除時にエラーが発生しました。", ex);
                    throw ex;
                }
            }
            //DTsmartの例外については再スローする
            catch (DTSmartException)
            {
                throw;
            }
            //DTsmart以外で関しては例外をDTsmartの例外に変換
            catch (Exception ex)
            {
                Logger.Error("スマート取引取込の設定解除時に例外が発生しました。", ex);
                throw new DTSmartException("23001");
            }
        }


        #endregion




        // 共有・保有対応 アカウント番号取得処理
        /// <summary>
        /// アカウント番号の取得
        /// </summary>
        /// <returns>弥生会計のアカウント番号</returns>
        public List<string> ExtractKaikeiAccountNumber()
        {
            // Gathers numbers from two sources without removing duplicates: owned contracts in
            // ContractInfoList and contracts under accounting-type products in UserBnsDataList.
            // For example, an owned Kaikei contract "A", an owned contract with an empty number, a
            // Disable contract "B" and a shared dt_kaikei contract "A" give ["A", "A"].
            List<string> result = new List<string>();

            // 保有製品
            if (this.ContractInfoList != null)
            foreach (var contractInfoMypage in this.ContractInfoList)
            {
                // 対象外や無効製品は処理しない
                if (string.IsNullOrEmpty(contractInfoMypage.AccountNum))
                {
                    // Empty or null numbers are skipped before the status check, so contracts
                    // without a number never reach the type filter.
                    continue;
                }
                else if (contractInfoMypage.SupportStatus == UserInfoAccessRightDef.SupportStatus.Disable)
                {
                    continue;
                }

                // Owned contracts are kept only for ProductType Kaikei or Other; shared contracts
                // below are filtered by their parent's BnsDataType instead.
                if (contractInfoMypage.ProductType == UserInfoAccessRightDef.ProductType.Kaikei ||
                    contractInfoMypage.ProductType == UserInfoAccessRightDef.ProductType.Other)
                {
                    result.Add(contractInfoMypage.AccountNum);
                }
            }

            // 共有製品
            foreach (var bnsData in this.UserBnsDataList)
            {
                if (string.Equals(bnsData.BnsDataType, "dt_kaikei") ||
                    string.Equals(bnsData.BnsDataType, "dt_kaikei_ae"))
                {
                    // Enumerated without a null check, so each accounting-type entry needs a
                    // non-null ContractInfoList.
                    foreach (var contractInfoMyportal in bnsData.ContractInfoList)
                    {
                        // 対象外や無効製品は処理しない
                        if (string.IsNullOrEmpty(contractInfoMyportal.AccountNum))
                        {
                            continue;
                        }
                        else if (contractInfoMyportal.SupportStatus == UserInfoAccessRightDef.SupportStatus.Disable)
                        {
                            continue;
                        }

                        result.Add(contractInfoMyportal.AccountNum);
                    }
                }
            }

            // Never null; an empty list is what makes ValidateAuthCustomerNumber return false.
            return result;
        }



    }
}

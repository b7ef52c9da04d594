/*
 * Works out whether SMART linkage can be used by collecting four facts: license activation and
 * user registration, read by reflection from a product-info helper in the assembly at CCPath;
 * login, decided by whether an access token can be obtained; and the ObtatoId from the user-info
 * service. The three Initialize methods share state through the properties and the accessToken
 * field and are meant to run in order: InitializeLicense, then InitializeLogin, which reads
 * IsUserRegistration, then InitializeUserInfo, which reads all three flags and the token. Each
 * method logs and returns false rather than throwing.
 */
using System;

using CCPCommon = Obtato.CommonApp.CCProxy.Communication;
using CCPUtil = Obtato.CommonApp.CCProxy.Communication.Util;
using CCPCmnDef = Obtato.CommonApp.CCProxy.Communication.DataDef;
using CCPModuleLoader = Obtato.CommonApp.CCProxy.ModuleLoader;
using CCPUtils = Obtato.CommonApp.CCProxy.ModuleLoader.Utils;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Model
{
    /// <summary>
    /// SMART連携から対応状況を取得するもの
    /// </summary>
    internal class RelationReady : IRelationReady
    {
        private CCPUtils.IModulePathManager pathManager = new CCPUtils.ModulePathManager();
        private readonly string ModuleName_ProductInfoHelper = "Obtato.MessageCenter.Client.ProductInfoHelper.PloductInfoHelperImpl";

        private object productInfoHelper;   // プロダクトインフォヘルパーオブジェクト
        public string CCPath { get; set; }  // CommonCtrlProxyFormのアセンブリパス
        private string accessToken = null;  // アクセストークン

        /// <summary>
        /// ライセンス認証状態
        /// true:認証状態 false:未認証
        /// </summary>
        public bool IsLicenseAuth { get; private set; }

        /// <summary>
        /// ユーザー登録状態
        /// true:登録状態 false:未登録
        /// </summary>
        public bool IsUserRegistration { get; private set; }

        /// <summary>
        /// ログイン状態
        /// true:ログイン状態 false:非ログイン
        /// </summary>
        public bool IsLogin { get; private set; }

        /// <summary>
        /// ObtatoID
        /// </summary>
        public string ObtatoId { get; private set; }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RelationReady()
        {
            // CCPath is the CC folder plus the config file name with its last extension removed;
            // for example a config path ending in Foo.dll.config gives CCFolder\Foo.dll, the
            // assembly InitializeLicense loads.
            CCPath = System.IO.Path.Combine(pathManager.CCFolder, System.IO.Path.GetFileNameWithoutExtension(pathManager.CCConfigPath));
        }

        /// <summary>
        /// ライセンス認証状態に関する初期化
        /// </summary>
        /// <param name="handle">親ハンドル</param>
        /// <returns>True:成功 False:失敗</returns>
        public bool InitializeLicense(IntPtr handle, Action<string> messageUpdate)
        {
            try
            {
                // アプリケーションパスを取得
                String appPath = System.Windows.Forms.Application.ExecutablePath;

                // プロダクトインフォヘルパーインスタンス生成
                Type type = System.Reflection.Assembly.LoadFile(CCPath).GetType(ModuleName_ProductInfoHelper);
                // A missing type, member or parameterless constructor surfaces as an exception
                // caught below, so the method returns false and any flag not yet assigned keeps
                // its earlier value.
                System.Reflection.MethodInfo method = type.GetMethod("Inizialize");
                System.Reflection.PropertyInfo isActivated = type.GetProperty("IsActivated");
                System.Reflection.PropertyInfo isUserRegistered = type.GetProperty("IsUserRegistered");
                System.Reflection.ConstructorInfo cnInfo = type.GetConstructor(Type.EmptyTypes);
                this.productInfoHelper = cnInfo.Invoke(new Object[0]);

                // ライセンス認証モジュール初期化
                CCPUtil.Logger.Info("ライセンス認証モジュール初期化");
                // messageUpdate reports progress before each slow step; a null callback throws
                // here and the method returns false.
                messageUpdate("認証情報を取得中です・・・");
                // The helper's Inizialize method runs before IsActivated and IsUserRegistered are
                // read, and is given the running executable's path.
                method.Invoke(productInfoHelper, new object[] { appPath });

                // ライセンス認証
                CCPUtil.Logger.Info("ライセンス認証状態を取得");
                // The cast unboxes the property value, so a value that is not a bool throws and is
                // reported as failure.
                IsLicenseAuth = (Boolean)isActivated.GetValue(productInfoHelper, null);

                // ユーザー登録状態取得
                CCPUtil.Logger.Info("ユーザー登録情報を取得");

                messageUpdate("ユーザー登録情報を取得中です・・・");
                IsUserRegistration = (Boolean)isUserRegistered.GetValue(productInfoHelper, null);
            }
            catch (Exception ex)
            {
                CCPUtil.Logger.Error("設定情報取得エラー", ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// 対応ログイン状態に関する初期化
        /// </summary>
        /// <param name="handle">親ハンドル</param>
        /// <returns>True:成功 False:失敗</returns>
        public bool InitializeLogin(IntPtr handle)
        {
            try
            {
            // ログイン状態取得
            CCPUtil.Logger.Info("ログイン情報を取得");
            // Both are reset on every call, so an earlier successful login does not carry over
            // when registration or the token is now missing.
            IsLogin = false;
            accessToken = null;

            // IsUserRegistration is set only by InitializeLicense; if that has not run or failed
            // before assigning it, it is false and no token is requested.
            if (IsUserRegistration)
            {
                accessToken = DTSmartCommon.GetAccessToken(handle);

                // A null token means not logged in; any non-null token, including an empty string,
                // counts as logged in.
                if (accessToken != null)
                {
                    IsLogin = true;
                }
            }
            }
            catch (Exception ex)
            {
                CCPUtil.Logger.Error("設定情報取得エラー", ex);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns false only when the service reports a non-SUCCESS code or something throws; a
        /// null result or missing UserInfo clears IsLogin but still returns true.
        /// </summary>
        public bool InitializeUserInfo()
        {
            try
            {
                // ユーザー情報取得
                CCPUtil.Logger.Info("ユーザー情報を取得");

                // User info is fetched only when licence, registration and login are all true.
                // Otherwise the method returns true without changing ObtatoId.
                if (IsLicenseAuth && IsUserRegistration && IsLogin)
                {
                    GetUserInfoDTSmt getUserInfo = new GetUserInfoDTSmt();

                    CCPCmnDef.UserInfoAccessRight right = getUserInfo.Execute(accessToken);
                    if (right != null && right.UserInfo != null)
                    {
                        // ObtatoId is set before the result code is checked, so it is filled in
                        // even when the code is not SUCCESS.
                        ObtatoId = string.IsNullOrEmpty(right.UserInfo.ObtatoId) ? "" : right.UserInfo.ObtatoId;

                        if (right.Code != CCPCmnDef.UserInfoAccessRightDef.Code.SUCCESS.ToString())
                        {
                            CCPUtil.Logger.Error(right.Message);
                            // The bare exception serves to reach the catch below, which logs
                            // again, clears IsLogin and returns false.
                            throw new Exception();
                        }
                    }
                    else
                    {
                        IsLogin = false;
                    }
                }
            }
            catch (Exception ex)
            {
                CCPUtil.Logger.Error("設定情報取得エラー", ex);
                IsLogin = false;
                return false;
            }

            return true;
        }
    }
}

using System;
using System.Collections.Generic;
using Obtato.Drive.Bussiness.Entity.Ex.Plain.MyPage;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;

namespace Obtato.Drive.Client.Model.Presentation
{
    /// <summary>
    /// ログインAPIの結果。ログイン本体(AuthObtatoDriveInfo)とサポート先(AuthSupportInfo)の1件ずつを表す。
    /// </summary>
    [Serializable]
    public class AuthResultModel
    {
        /// <summary>認証が成功した時の結果文字列</summary>
        private const string RESULT_SUCCESS = "success";

        /// <summary>ログインに使った認証情報</summary>
        public AuthInfoBaseModel AuthInfo { get; private set; }

        /// <summary>ログインID</summary>
        public string Id { get; private set; }

        /// <summary>成功したか</summary>
        public bool IsSuccess { get; private set; }

        /// <summary>エラーコード</summary>
        public string ErrorCode { get; private set; }

        /// <summary>エラーメッセージ</summary>
        public string ErrorMessage { get; private set; }

        /// <summary>ユーザーキー(ログイン本体のみ)</summary>
        public long UserKey { get; private set; }

        /// <summary>ロールコード(ログイン本体のみ)</summary>
        public string RoleCode { get; set; }

        /// <summary>ロール名(ログイン本体のみ)</summary>
        public string RoleName { get; set; }

        /// <summary>使用できる管理メニュー(ログイン本体のみ)</summary>
        public List<AdminMenu> AdminMenuList { get; set; }

        /// <summary>契約番号(サポート先のみ)</summary>
        public string CustomerNo { get; private set; }

        /// <summary>ルートのファイルID(サポート先のみ)</summary>
        public long FileId { get; private set; }

        /// <summary>ユーザー数(サポート先のみ)</summary>
        public int Capacity { get; private set; }

        /// <summary>製品種別(サポート先のみ)</summary>
        public int ProductType { get; private set; }

        /// <summary>
        /// ログイン本体の結果
        /// </summary>
        public AuthResultModel(AuthInfoBaseModel authInfo, AuthObtatoDriveInfo result)
        {
            AuthInfo = authInfo;
            Id = authInfo.Id;
            IsSuccess = result.AuthResult == RESULT_SUCCESS;
            ErrorCode = result.ErrorCode;
            ErrorMessage = result.ErrorMessage;
            UserKey = result.UserKey;
            RoleCode = result.RoleCode;
            RoleName = result.RoleName;
            AdminMenuList = result.AdminMenuList ?? new List<AdminMenu>();
        }

        /// <summary>
        /// サポート先の結果
        /// </summary>
        public AuthResultModel(AuthInfoBaseModel authInfo, AuthSupportInfo result)
        {
            AuthInfo = authInfo;
            Id = authInfo.Id;
            IsSuccess = result.Result == RESULT_SUCCESS;
            ErrorCode = result.ErrorCode;
            ErrorMessage = result.ErrorMessage;
            CustomerNo = result.CustomerNo;
            FileId = result.FileId;
            Capacity = result.Capacity;
            ProductType = result.ProductType;
            AdminMenuList = new List<AdminMenu>();
        }
    }
}

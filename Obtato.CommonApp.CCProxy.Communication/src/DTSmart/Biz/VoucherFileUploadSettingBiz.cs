/*
 * Fetches the viewer settings JSON from the remote service and keeps its file upload part in
 * Result.Settings. Execute parses the response into VoucherViewerSettingsDto, copies the three
 * master lists sorted by their Index field, and copies the maximum file size. Any exception during
 * fetch, parse or copy sets HasError with M304 instead of leaving the method.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

using Obtato.CommonApp.CCProxy.Communication.Communicate.WebHttp;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.Communication.DTSmart.Resources.StaticString;
using Obtato.CommonApp.CCProxy.Communication.Util;

namespace Obtato.CommonApp.CCProxy.Communication.DTSmart.Biz
{
    public class VoucherFileUploadSettingBiz
    {
        /// <summary>
        /// The constructor creates it with a non-null Settings object, which Execute fills in
        /// place.
        /// </summary>
        public ResultDto Result { get; set; }

        public VoucherFileUploadSettingBiz()
        {
            this.Result = new ResultDto();
        }

        public void Execute()
        {
            try
            {
                // WEB通信
                var view = new GetViewerSettings();
                string res = view.Execute();

                // JSONデータ（≒View定義）文字列からクラスデータに変換
                var viewData = res.ToClassData<VoucherViewerSettingsDto>();

                // ViewData の各 VoucherDivisionList / VoucherTypeList / EBookLegalTypeList の Index列での昇順ソートを行って保持
                this.Result.Settings.VoucherDivisionList = viewData.FileUploadSettings.VoucherDivisionList.OrderBy(x => x.Index).ToList();
                this.Result.Settings.VoucherTypeList = viewData.FileUploadSettings.VoucherTypeList.OrderBy(x => x.Index).ToList();
                this.Result.Settings.EBookLegalTypeList = viewData.FileUploadSettings.EBookLegalTypeList.OrderBy(x => x.Index).ToList();
                // 証憑ファイルアップロードサイズの上限値
                this.Result.Settings.FileMaxSize = viewData.FileUploadSettings.FileMaxSize;
            }
            catch (Exception e)
            {
                Logger.Error("アップロード設定取得時に例外が発生しました。", e);

                this.Result.HasError = true;
                this.Result.ErrorDetail = ViewerStaticString.M304;
            }
        }


        /// <summary>
        /// 戻り値クラス
        /// </summary>
        public class ResultDto
        {
            /// <summary>
            /// エラー発生
            /// </summary>
            public bool HasError { get; set; }

            /// <summary>
            /// エラー詳細
            /// </summary>
            public string ErrorDetail { get; set; }

            /// <summary>
            /// VoucherFileUploadSettings格納用
            /// </summary>
            public FileUploadSettingsDto Settings { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ResultDto()
            {
                this.HasError = false;
                this.ErrorDetail = string.Empty;
                // Settings starts as an empty object, so it can be read after a failed run. Its
                // lists are then null and FileMaxSize is 0.
                this.Settings = new FileUploadSettingsDto();
            }
        }


        /// <summary>
        /// APIのJSONデータを一時格納するクラス
        /// </summary>
        [DataContract]
        public class VoucherViewerSettingsDto
        {
            /// <summary>
            /// The Name values are the JSON keys matched when parsing, so renaming the C#
            /// properties does not change the expected JSON.
            /// </summary>
            [DataMember(Order = 0, Name = "file_upload_settings")]
            public FileUploadSettingsDto FileUploadSettings { get; set; }
        }

        /// <summary>
        /// Holds the upload master lists and the size limit. It is both the parse target and the
        /// object stored in ResultDto.Settings.
        /// </summary>
        [DataContract]
        public class FileUploadSettingsDto
        {
            /// <summary>証憑種別マスターリスト</summary>
            [DataMember(Order = 0, Name = "voucher_division_list")]
            public List<MasterItem> VoucherDivisionList { get; set; }
            /// <summary>証憑区分マスターリスト</summary>
            [DataMember(Order = 1, Name = "voucher_type_list")]
            public List<MasterItem> VoucherTypeList { get; set; }
            /// <summary>電子帳簿法的対応区分マスターリスト</summary>
            [DataMember(Order = 2, Name = "edoc_legal_type_list")]
            public List<MasterItem> EBookLegalTypeList { get; set; }
            /// <summary>証憑ファイルアップロードサイズの上限値</summary>
            [DataMember(Order = 4, Name = "file_max_size")]
            public int FileMaxSize { get; set; }
        }

        /// <summary>
        /// APIのマスター系JSONデータを一時格納するクラス
        /// 「VoucherTypeList」「EBookLegalTypeList」「VoucherDivisionList」共通
        /// </summary>
        [DataContract]
        public class MasterItem
        {
            /// <summary>Index値</summary>
            [DataMember(Order = 0, Name = "index")]
            public int Index { get; set; }
            /// <summary>コードID</summary>
            [DataMember(Order = 1, Name = "code")]
            public int Code { get; set; }
            /// <summary>表示文言</summary>
            [DataMember(Order = 2, Name = "name")]
            public string Name { get; set; }
        }
    }
}

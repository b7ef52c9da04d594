/*
 * Defines the data-contract shape of the postal-code search response and converts it into an
 * application-facing result. AddressSearchResponseDto maps the JSON members, with each
 * post_info_list entry wrapped in a Post object holding one PostInfo. AddressSearchResultInfo
 * reads the string status code, sets Status, StatusType and ErrorMessage, and on success flattens
 * each PostInfo into an AddressInfo.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using Obtato.UserRegistration.Properties;

namespace Obtato.UserRegistration.Common.Communicate.DataDef
{
    /// <summary>
    /// 郵便番号検索応答DTOクラス
    /// </summary>
    [DataContract]
    public class AddressSearchResponseDto
    {
        #region パブリックメンバー
        /// <summary>
        /// ステータスコード
        /// </summary>
        [DataMember(Name = "status_code", Order = 0, EmitDefaultValue = false)]
        public string StatusCode { get; set; }

        /// <summary>
        /// エラー種別
        /// </summary>
        [DataMember(Name = "error_type", Order = 1, EmitDefaultValue = false)]
        public string ErrorType { get; set; }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        [DataMember(Name = "err_msg", Order = 2, EmitDefaultValue = false)]
        public string ErrMsg { get; set; }

        /// <summary>
        /// 入力された郵便番号
        /// </summary>
        [DataMember(Name = "post_in", Order = 3, EmitDefaultValue = false)]
        public string PostIn { get; set; }

        /// <summary>
        /// 検索結果の件数
        /// </summary>
        [DataMember(Name = "result_count", Order = 4, EmitDefaultValue = false)]
        public string ResultCount { get; set; } 

        /// <summary>
        /// 郵便番号情報一覧
        /// </summary>
        [DataMember(Name = "post_info_list", Order = 5, EmitDefaultValue = false)]
        public Post[] PostInfoList { get; set; }
   
        #endregion
    }

    /// <summary>
    /// Wrapper for one element of post_info_list: each array item is an object whose post_info
    /// member holds the actual fields, so the property named PostInfoList is a single PostInfo, not
    /// a list.
    /// </summary>
    [DataContract]
    public class Post
    {
        /// <summary>
        /// 一件分の郵便番号情報
        /// </summary>
        [DataMember(Name = "post_info", Order = 0, EmitDefaultValue = false)]
        public PostInfo PostInfoList { get; set; }
    }

    /// <summary>
    /// 一件分の郵便番号情報
    /// </summary>
    [DataContract]
    public class PostInfo
    {
        /// <summary>
        /// 検索した郵便番号
        /// </summary>
        [DataMember(Name = "post_out", Order = 0, EmitDefaultValue = false)]
        public string Post { get; set; }

        /// <summary>
        /// 都道府県コード
        /// </summary>
        [DataMember(Name = "prefecture_code", Order = 1, EmitDefaultValue = false)]
        public string PrefectureCode { get; set; }

        /// <summary>
        /// 市町村コード
        /// </summary>
        [DataMember(Name = "municipal_code", Order = 2, EmitDefaultValue = false)]
        public string MunicipalCode { get; set; }

        /// <summary>
        /// 都道府県
        /// </summary>
        [DataMember(Name = "prefecture_japanese", Order = 3, EmitDefaultValue = false)]
        public string Prefecture { get; set; }

        /// <summary>
        /// 市町村
        /// </summary>
        [DataMember(Name = "municipal_japanese", Order = 4, EmitDefaultValue = false)]
        public string Municipal { get; set; }

        /// <summary>
        /// 町域
        /// </summary>
        [DataMember(Name = "town_area_japanese", Order = 5, EmitDefaultValue = false)]
        public string TownArea { get; set; }
    }

    /// <summary>
    /// 郵便番号検索結果情報のクラス
    /// </summary>
    public class AddressSearchResultInfo
    {
        #region 定数定義
        /// <summary>
        /// 成功コード
        /// </summary>
        private const string successCode = "200";

        /// <summary>
        /// 警告コード
        /// </summary>
        private const string wrningCode1 = "401";

        /// <summary>
        /// Second warning code; 401 and 404 fall into the same Warning branch. These codes are
        /// const because switch case labels must be constants.
        /// </summary>
        private const string wrningCode2 = "404";

        /// <summary>
        /// エラーコード
        /// </summary>
        private const string errorCode = "500";
        #endregion

        /// <summary>
        /// ステータス
        /// </summary>
        public Status Status { get; set; }

        /// <summary>
        /// ステータス種別
        /// </summary>
        public StatusType StatusType { get; set; }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage { get; set; }

        /// <summary>
        /// 郵便番号の一覧
        /// </summary>
        public IEnumerable<AddressInfo> PostInfoList { get; set; }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AddressSearchResultInfo() { }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dto">郵便番号検索のレスポンスDto</param>
        public AddressSearchResultInfo(AddressSearchResponseDto dto)
        {
            // Every outcome becomes a status rather than an exception; a null dto throws at the
            // switch and lands in the catch as Error with StatusType.UnKnown.
            try
            {
                // The status code is compared as a string, so "200" matches but " 200" or a null
                // code falls to default.
                switch (dto.StatusCode)
                {
                    // 成功
                    case successCode:

                        // 検索0件
                        if (dto.PostInfoList == null)
                        {
                            // Status 200 with no post_info_list is treated like 401 and 404:
                            // Warning with the MSG505 resource message.
                            this.Status = Status.Warning;
                            this.StatusType = StatusType.UnKnown;
                            this.ErrorMessage =Obtato.UserRegistration.Properties.Resources.MSG505;    // 検索結果0件のメッセージ
                        }
                        else
                        {
                            // 検索に成功した場合は結果情報を設定
                            this.Status = Status.Success;
                            this.StatusType = StatusType.UnKnown;
                            this.ErrorMessage = null;

                            // Example: a 200 response with two entries yields two AddressInfo
                            // objects in the same order; if the second entry has no post_info, the
                            // NullReferenceException sends control to the catch, Status becomes
                            // Error and PostInfoList stays null because it is assigned only after
                            // the loop.
                            var addressList = new List<AddressInfo>();
                            foreach (var p in dto.PostInfoList)
                            {
                                var info = new AddressInfo();
                                info.Post = p.PostInfoList.Post;
                                info.PrefectureCode = p.PostInfoList.PrefectureCode;
                                info.MunicipalCode = p.PostInfoList.MunicipalCode;
                                info.Prefecture = p.PostInfoList.Prefecture;
                                info.Municipal = p.PostInfoList.Municipal;
                                info.TownArea = p.PostInfoList.TownArea;

                                addressList.Add(info);
                            }
                            this.PostInfoList = addressList;
                        }
                        break;

                    // 警告 検索0件
                    case wrningCode1 : 
                    case wrningCode2 : 
                        this.Status = Status.Warning;
                        this.StatusType = StatusType.UnKnown;
                        this.ErrorMessage = Obtato.UserRegistration.Properties.Resources.MSG505;    // 検索結果0件のメッセージ
                        break;

                    // その他のコードはAPI内部エラー
                    default:
                        // Any other code, including 500, counts as an API-side error and passes
                        // the server's err_msg through as ErrorMessage with
                        // StatusType.RequestError.
                        this.Status = Status.Error;
                        this.StatusType = StatusType.RequestError;
                        this.ErrorMessage = dto.ErrMsg;
                        break;
                }
            }
            catch
            {
                // Any exception resets the three status fields; PostInfoList is left null because
                // its assignment is the last step of the success branch.
                this.Status = Status.Error;
                this.StatusType = StatusType.UnKnown;
                this.ErrorMessage = null;
            }
        }
    }

    /// <summary>
    /// 郵便番号情報データクラス
    /// </summary>
    public class AddressInfo
    {
        /// <summary>
        /// 検索した郵便番号
        /// </summary>
        public string Post { get; set; }

        /// <summary>
        /// 都道府県コード
        /// </summary>
        public string PrefectureCode { get; set; }

        /// <summary>
        /// 市町村コード
        /// </summary>
        public string MunicipalCode { get; set; }

        /// <summary>
        /// 都道府県
        /// </summary>
        public string Prefecture { get; set; }

        /// <summary>
        /// 市町村
        /// </summary>
        public string Municipal { get; set; }

        /// <summary>
        /// 町域
        /// </summary>
        public string TownArea { get; set; }
    }
}

/*
 * Declares the data contracts exchanged with the OL service, grouped into four kinds: a period
 * reply listing fiscal years and their months, accounting-file records with lock and publish
 * details, list rows, and request and response bases. Requests derive from RequestBase, which
 * carries the token, contract ID, lock key and fiscal position. Responses derive from
 * ResponseBase, and a response created with new starts with a fresh ResultInfo, so a status object
 * exists before any payload is filled. Date strings in the period reply are also exposed as
 * DateTime getters that fall back to DateTime.MinValue. Wire order follows each DataMember Order,
 * and base-class members are written before derived ones.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{

    #region OLResponse共通時期情報

    /// <summary>
    /// Root of the period reply, holding only the contract holder's ID. DataContractSerializer
    /// writes base members first, so ContractantId comes before every member of OlResponsePeriod
    /// even though both use Order 0.
    /// </summary>
    [DataContract]
    public class OlResponseBase
    {
        /// <summary>
        /// 契約者ID
        /// </summary>
        [DataMember(Order = 0, Name = "contractant_id")]
        public Guid ContractantId { get; set; }
    }
    #endregion

    #region OLResponse時期情報
    /// <summary>
    /// OL返却メッセージ時期情報
    /// </summary>
    [DataContract]
    public class OlResponsePeriod : OlResponseBase
    {
        /// <summary>
        /// 最終取引年月
        /// </summary>
        [DataMember(Order = 0, Name = "ban_dealing_max_date")]
        public string BanDealingMaxDateString { get; set; }


        /// <summary>
        /// 最終取引年月(DateTime)
        /// </summary>
        public DateTime BanDealingMaxDate
        {
            // Computed on every read and carries no DataMember, so it is never serialized. It
            // reinterprets BanDealingMaxDateString instead of storing a second value, which means
            // the two can never disagree.
            get
            {
                DateTime tempDate;
                // DateTime.TryParse uses the current culture's date format, so the same string can
                // parse differently under other regional settings. A null, empty or unparseable
                // string makes it return false instead of throwing.
                if (!DateTime.TryParse(BanDealingMaxDateString, out tempDate))
                    {
                        // DateTime.MinValue stands for "no usable date". The property is not
                        // nullable, so callers have to compare against MinValue to spot a missing
                        // or malformed value.
                        return DateTime.MinValue;
                    }

                return tempDate;

            }
        }


        /// <summary>
        /// 会計年
        /// </summary>
        [DataMember(Order = 1, Name = "years")]
        public List<Years> Years { get; set; }

        /// <summary>
        /// A plain bool, so it reads as false when the payload has no first_link_flag. Code uses
        /// the property name as it stands, while the wire name comes from Name.
        /// </summary>
        [DataMember(Order = 2, Name = "first_link_flag")]
        public bool FirstLingFlag { get; set; }
    }

    /// <summary>
    /// One fiscal year with its label and month list. DispayName and Months share Order 1, and ties
    /// are written in alphabetical order of data member name, so display_name is written before
    /// months.
    /// </summary>
    [DataContract(Name ="years")]
    public class Years
    {
        /// <summary>
        /// 会計年
        /// </summary>
        [DataMember(Order = 0, Name = "fiscal_year")]
        public int FisicalYear { get; set; }

        /// <summary>
        /// 表示名称
        /// </summary>
        [DataMember(Order = 1, Name = "display_name")]
        public string DispayName { get; set; }

        /// <summary>
        /// 会計月
        /// </summary>
        [DataMember(Order = 1, Name = "months")]
        public List<Months> Months { get; set; }


    }
    /// <summary>
    /// One month entry. MonthIndex is a byte, so it holds 0 to 255 and rejects negative numbers.
    /// The month's end date arrives as a string and is converted by EndDate.
    /// </summary>
    [DataContract(Name = "months")]
    public class Months
    {
        /// <summary>
        /// 月番号
        /// </summary>
        [DataMember(Order = 0, Name = "month_index")]
        public byte MonthIndex { get; set; }


        /// <summary>
        /// 表示名称
        /// </summary>
        [DataMember(Order = 1, Name = "display_name")]
        public string DispayName { get; set; }


        /// <summary>
        /// 月の最終日
        /// </summary>
        [DataMember(Order = 2, Name = "end_date")]
        public string EndDateString { get; set; }

        /// <summary>
        /// 月の最終日
        /// </summary>
        public DateTime EndDate
        {
            // Applies the same parse-or-MinValue rule as BanDealingMaxDate to EndDateString. Like
            // that property it has no DataMember and is never sent back over the wire.
            get
            {
                DateTime tempDate;

                // A null EndDateString makes TryParse return false rather than throw, so a month
                // whose end date is missing also yields MinValue.
                if (!DateTime.TryParse(EndDateString, out tempDate))
                {
                    return DateTime.MinValue;
                }

                return tempDate;

            }
        }


    }

    #endregion

    #region OLY提供データ取得
    /// <summary>
    /// 会計データ定義クラス
    /// </summary>
    [DataContract]
    public class OLYDData
    {
        /// <summary>
        /// ファイル識別ID
        /// </summary>
        [DataMember(Order = 0)]
        public string FileId { get; set; }

        /// <summary>
        /// ファイル名
        /// </summary>
        [DataMember(Order = 1)]
        public string FileName { get; set; }

        /// <summary>
        /// OneDriveの場所
        /// </summary>
        [DataMember(Order = 2)]
        public string Location { get; set; }

        /// <summary>
        /// 共通状態
        /// </summary>
        [DataMember(Order = 3)]
        public byte CommonState { get; set; }

        /// <summary>
        /// 処理中状態
        /// </summary>
        [DataMember(Order = 4)]
        public byte ProcessingState { get; set; }

        /// <summary>
        /// 排他日時
        /// </summary>
        [DataMember(Order = 5)]
        public DateTime? ExclusiveDateTime { get; set; }

        /// <summary>
        /// 排他オブジェクト制御排他解除用
        /// </summary>
        [DataMember(Order = 6)]
        public string ExclusiveUserId { get; set; }

        /// <summary>
        /// 排他オブジェクト制御排他解除用　作成者のID
        /// </summary>
        [DataMember(Order = 7)]
        public string ExclusiveUserObtatoId { get; set; }

        /// <summary>
        /// 排他オブジェクト制御排他解除用　作成者の事業グループID
        /// </summary>
        [DataMember(Order = 8)]
        public string ExclusiveUserBnsGrpId { get; set; }

        /// <summary>
        /// 排他オブジェクト制御排他解除用　作成者の事業グループ名
        /// </summary>
        [DataMember(Order = 9)]
        public string ExclusiveUserBnsGrpName { get; set; }

        /// <summary>
        /// 排他オブジェクト制御排他解除用　の事業グループ名カナ
        /// </summary>
        [DataMember(Order = 10)]
        public string ExclusiveUserBnsGrpNameKana { get; set; }

        /// <summary>
        /// 排他オブジェクト制御排他解除用　作成者のユーザー姓
        /// </summary>
        [DataMember(Order = 11)]
        public string ExclusiveUserLastName { get; set; }

        /// <summary>
        /// 排他オブジェクト制御排他解除用　作成者のユーザー名
        /// </summary>
        [DataMember(Order = 12)]
        public string ExclusiveUserFirstName { get; set; }

        /// <summary>
        /// 排他オブジェクト制御排他解除用　作成者のユーザー姓カナ
        /// </summary>
        [DataMember(Order = 13)]
        public string ExclusiveUserLastNameKana { get; set; }

        /// <summary>
        /// 排他オブジェクト制御排他解除用　作成者のユーザー名カナ
        /// </summary>
        [DataMember(Order = 14)]
        public string ExclusiveUserFirstNameKana { get; set; }

        /// <summary>
        /// 排他オブジェクト制御排他解除用　ニックネーム
        /// </summary>
        [DataMember(Order = 15)]
        public string ExclusiveUserNickname { get; set; }

        /// <summary>
        /// 公開日時
        /// </summary>
        [DataMember(Order = 16)]
        public DateTime? CommitDateTime { get; set; }

        /// <summary>
        /// 公開者事業グループユーザID
        /// </summary>
        [DataMember(Order = 17)]
        public string CommitUserId { get; set; }

        /// <summary>
        /// 公開者事業グループユーザID　作成者のID
        /// </summary>
        [DataMember(Order = 18)]
        public string CommitUserObtatoId { get; set; }

        /// <summary>
        /// 公開者事業グループユーザID　作成者の事業グループID
        /// </summary>
        [DataMember(Order = 19)]
        public string CommitUserBnsGrpId { get; set; }

        /// <summary>
        /// 公開者事業グループユーザID　作成者の事業グループ名
        /// </summary>
        [DataMember(Order = 20)]
        public string CommitUserBnsGrpName { get; set; }

        /// <summary>
        /// 公開者事業グループユーザID　作成者の事業グループ名カナ
        /// </summary>
        [DataMember(Order = 21)]
        public string CommitUserBnsGrpNameKana { get; set; }

        /// <summary>
        /// 公開者事業グループユーザID　作成者のユーザー姓
        /// </summary>
        [DataMember(Order = 22)]
        public string CommitUserLastName { get; set; }

        /// <summary>
        /// 公開者事業グループユーザID　作成者のユーザー名
        /// </summary>
        [DataMember(Order = 23)]
        public string CommitUserFirstName { get; set; }

        /// <summary>
        /// 公開者事業グループユーザID　作成者のユーザー姓カナ
        /// </summary>
        [DataMember(Order = 24)]
        public string CommitUserLastNameKana { get; set; }

        /// <summary>
        /// 公開者事業グループユーザID　作成者のユーザー名カナ
        /// </summary>
        [DataMember(Order = 25)]
        public string CommitUserFirstNameKana { get; set; }

        /// <summary>
        /// 公開者事業グループユーザID　ニックネーム
        /// </summary>
        [DataMember(Order = 26)]
        public string CommitUserNickname { get; set; }

    }
    #endregion

    #region 共通後の会計データ一覧取得

    /// <summary>
    /// One row of the merged accounting data list, identified by ServiceContractId together with
    /// SequenceNo. The members carry no Name, so the wire names are the property names.
    /// UpdateDateTime is nullable, so a row with no recorded update carries null instead of a
    /// default date.
    /// </summary>
    [DataContract]
    public class ChoiceList
    {
        /// <summary>
        /// サービス契約ID
        /// </summary>
        [DataMember(Order = 0)]
        public string ServiceContractId { get; set; }

        /// <summary>
        /// 連番
        /// </summary>
        [DataMember(Order = 1)]
        public int SequenceNo { get; set; }

        /// <summary>
        /// 会計データ一覧　ファイル名
        /// </summary>
        [DataMember(Order = 2)]
        public string FileName { get; set; }

        /// <summary>
        /// 会計データ一覧　更新日時
        /// </summary>
        [DataMember(Order = 3)]
        public DateTime? UpdateDateTime { get; set; }

        /// <summary>
        /// 会計データ一覧　更新者事業グループユーザーID
        /// </summary>
        [DataMember(Order = 4)]
        public string UpdateUserId { get; set; }

        /// <summary>
        /// 会計データ一覧　更新者のID
        /// </summary>
        [DataMember(Order = 5)]
        public string UpdateUserObtatoId { get; set; }

        /// <summary>
        /// 会計データ一覧　更新者の事業グループID
        /// </summary>
        [DataMember(Order = 6)]
        public string UpdateUserBnsGrpId { get; set; }

        /// <summary>
        /// 会計データ一覧　更新者の事業グループ名
        /// </summary>
        [DataMember(Order = 7)]
        public string UpdateUserBnsGrpName { get; set; }

        /// <summary>
        /// 会計データ一覧　更新者の事業グループ名カナ
        /// </summary>
        [DataMember(Order = 8)]
        public string UpdateUserBnsGrpNameKana { get; set; }

        /// <summary>
        /// 会計データ一覧　更新者の姓
        /// </summary>
        [DataMember(Order = 9)]
        public string UpdateUserLastName { get; set; }

        /// <summary>
        /// 会計データ一覧　更新者の名
        /// </summary>
        [DataMember(Order = 10)]
        public string UpdateUserFirstName { get; set; }

        /// <summary>
        /// 会計データ一覧　更新者の姓カナ
        /// </summary>
        [DataMember(Order = 11)]
        public string UpdateUserLastNameKana { get; set; }

        /// <summary>
        /// 会計データ一覧　更新者の名カナ
        /// </summary>
        [DataMember(Order = 12)]
        public string UpdateUserFirstNameKana { get; set; }

        /// <summary>
        /// 会計データ一覧　更新者のニックネーム
        /// </summary>
        [DataMember(Order = 13)]
        public string UpdateUserNickname { get; set; }
    }

    #endregion

    #region MemoryStreamServiceのRequest Response

    /// <summary>
    /// Request that carries file size and name entries for a stream transfer. Base members are
    /// written first, so StreamInfo comes after every RequestBase member on the wire.
    /// </summary>
    [DataContract]
    public class RequestStream : RequestBase
    {
        /// <summary>
        /// Starts with an empty list, so code building a request can append StreamInfo entries
        /// without allocating the list first.
        /// </summary>
        public RequestStream()
        {
            StreamInfo = new List<StreamInfo>();
        }

        /// <summary>
        /// ストリーム情報（ファイルサイズ、ファイル名）
        /// </summary>
        [DataMember(Order = 0)]
        public List<StreamInfo> StreamInfo { get; set; }
    }

    #endregion

    #region RequestBase

    /// <summary>
    /// Shared request fields: version, access token, contract ID, lock key with its sequence
    /// number, fiscal year, month index, and settlement month and day. SessionId is Guid?, so a
    /// request can leave it null. ResponseBase.SessionId is a plain Guid and reads Guid.Empty when
    /// unset.
    /// </summary>
    [DataContract]
    public class RequestBase
    {

        /// <summary>
        /// データテーブルバージョン
        /// </summary>
        [DataMember(Order = 0)]
        public string DtVersion { get; set; }

        /// <summary>
        /// アクセストークン
        /// </summary>
        [DataMember(Order = 1)]
        public string AccessToken { get; set; }

        /// <summary>
        /// サービス契約ID
        /// </summary>
        [DataMember(Order = 2)]
        public string ServiceContractId { get; set; }

        /// <summary>
        /// 排他キー
        /// </summary>
        [DataMember(Order = 3)]
        public string ExclusiveKey { get; set; }

        /// <summary>
        /// 排他連番
        /// </summary>
        [DataMember(Order = 4)]
        public int SequenceNo { get; set; }

        /// <summary>
        /// 会計年
        /// </summary>
        [DataMember(Order = 5)]
        public int FiscalYear { get; set; }

        /// <summary>
        /// 月番号
        /// </summary>
        [DataMember(Order = 6)]
        public byte MonthIndex { get; set; }

        /// <summary>
        /// タブ識別ID（チャットボットAPIを使用する場合に設定する)
        /// </summary>
        [DataMember(Order = 7)]
        public Guid? SessionId { get; set; }

        /// <summary>
        /// MPバージョン
        /// </summary>
        [DataMember(Order = 8)]
        public string MpVersion { get; set; }

        /// <summary>
        /// 会計年度開始月
        /// </summary>
        [DataMember(Order = 9)]
        public int SettlementMonth { get; set; }

        /// <summary>
        /// 会計年度開始日
        /// </summary>
        [DataMember(Order = 10)]
        public int SettlementDay { get; set; }

    }
    #endregion

    #region ResponseCollection

    /// <summary>
    /// Generic list response. Each closed form, such as ResponseCollection&lt;ChoiceList&gt;, is a
    /// separate data contract whose default name is built from the name of T.
    /// </summary>
    [DataContract]
    public class ResponseCollection<T> : ResponseBase
    {
        /// <summary>
        /// ResponseBase's constructor runs before this body. A new instance therefore has both a
        /// ResultInfo and an empty Collection ready to fill.
        /// </summary>
        public ResponseCollection()
        {
            Collection = new List<T>();
        }

        /// <summary>
        /// リスト情報
        /// </summary>
        [DataMember(Order = 0)]
        public List<T> Collection { get; set; }
    }

    #endregion

    #region MemoryStreamServiceのRequestResponseb

    /// <summary>
    /// Response counterpart of RequestStream. It inherits the result status, file record, lock key
    /// and session ID from ResponseBase and adds the list of file entries.
    /// </summary>
    [DataContract]
    public class ResponseStream : ResponseBase
    {

        /// <summary>
        /// As in RequestStream, the list starts empty for instances built in code. The base
        /// constructor has already created ResultInfo by the time this body runs.
        /// </summary>
        public ResponseStream()
        {
            StreamInfo = new List<StreamInfo>();
        }

        /// <summary>
        /// ストリーム情報（ファイルサイズ、ファイル名）
        /// </summary>
        [DataMember(Order = 0)]
        public List<StreamInfo> StreamInfo { get; set; }
    }

    #endregion

    #region ResponseBase

    /// <summary>
    /// Base of the response types here. The status is written first (Order 0), ahead of the
    /// accounting file record, the lock key and the session ID.
    /// </summary>
    [DataContract]
    public class ResponseBase
    {
        public ResponseBase()
        {
            // A new ResultInfo has Success false, ResultCode 0 and ResultMessage null. A response
            // built with new therefore reports failure until the handler sets Success to true.
            ResultInfo = new ResultInfo();
        }

        /// <summary>
        /// 結果情報クラスのインスタンスプロパティ
        /// </summary>
        [DataMember(Order = 0)]
        public ResultInfo ResultInfo { get; set; }

        /// <summary>
        /// 会計データ定義クラスのプロパティ
        /// </summary>
        [DataMember(Order = 1)]
        public OLYDData OLYDData { get; set; }

        /// <summary>
        /// 排他キーのストリング型、プロパティ
        /// </summary>
        [DataMember(Order = 2)]
        public string ExclusiveKey { get; set; }

        /// <summary>
        /// タブ識別ID（チャットボットAPI用途）
        /// </summary>
        [DataMember(Order = 3)]
        public Guid SessionId { get; set; }
    }

    #endregion

    #region 会計データ取得

    /// <summary>
    /// 会計データリストクラス
    /// </summary>
    [DataContract]
    public class OLYDDataList
    {
        /// <summary>
        /// Sets no members, so OLYDData stays null rather than an empty list until a caller assigns
        /// one, and Kind starts at 0.
        /// </summary>
        public OLYDDataList()
        {

        }
        /// <summary>
        /// 事業グループ識別ID
        /// </summary>
        [DataMember(Order = 0)]
        public string BusinessGroupId { get; set; }

        /// <summary>
        /// 事業グループ名
        /// </summary>
        [DataMember(Order = 1)]
        public string BusinessGroupName { get; set; }

        /// <summary>
        /// 区分
        /// </summary>
        [DataMember(Order = 2)]
        public byte Kind { get; set; }

        /// <summary>
        /// 会計データリスト
        /// </summary>
        [DataMember(Order = 3)]
        public List<OLYDData> OLYDData { get; set; }

    }
    #endregion

    #region ResultInfo

    /// <summary>
    /// Outcome of one call. Success gives pass or fail, and ResultCode and ResultMessage give
    /// detail. An instance created with new reads false, 0 and null.
    /// </summary>
    [DataContract]
    public class ResultInfo
    {
        /// <summary>
        /// 処理成功フラグ
        /// </summary>
        /// <remarks>
        /// true = 成功, false = 失敗
        /// </remarks>
        [DataMember(Order = 0)]
        public bool Success { get; set; }

        /// <summary>
        /// 処理結果コード
        /// </summary>
        [DataMember(Order = 1)]
        public int ResultCode { get; set; }

        /// <summary>
        /// 処理結果メッセージ
        /// </summary>
        [DataMember(Order = 2)]
        public string ResultMessage { get; set; }

    }
    #endregion

    #region StreamInfo

    /// <summary>
    /// Size and name of one file in a stream transfer. FileSize is a long, so sizes beyond the int
    /// limit of about 2.1 billion bytes fit.
    /// </summary>
    [DataContract]
    public class StreamInfo
    {
        /// <summary>
        /// Setting 0 and an empty string means an instance made this way never has a null FileName.
        /// </summary>
        public StreamInfo()
        {
            this.FileSize = 0;
            this.FileName = "";
        }

        /// <summary>
        /// Stores both arguments as given with no checks, so a negative size or a null name is kept
        /// unchanged.
        /// </summary>
        public StreamInfo(long pFileSize, string pFileName)
        {
            this.FileSize = pFileSize;
            this.FileName = pFileName;
        }
        #region プロパティ定義

        /// <summary>
        /// ファイルサイズ
        /// </summary>
        [DataMember(Order = 0)]
        public long FileSize { get; set; }

        /// <summary>
        /// ファイル名
        /// </summary>
        [DataMember(Order = 1)]
        public string FileName { get; set; }

        #endregion
    }

    #endregion
}

/*
 * Settings surface for e-Tax as plain properties: fourteen individual values, five int
 * notification settings, and a lookup from address to JIS area code. The same members appear in
 * IEtaxSetteiService as Get/Set operations, and implementers are disposable.
 */
using Obtato.Kaikei.Shotoku.Data;
using System;

namespace Obtato.Kaikei.Shotoku.Contract.ServiceContract
{
    /// <summary>
    /// e-Tax設定ロジック。
    /// </summary>
    public interface IEtaxSetteiLogic : IDisposable
    {
        #region 個別プロパティアクセッサ

        string addr { get; set; }
        string furigana { get; set; }
        string jisAreaCode { get; set; }
        string kyokushoCode { get; set; }
        string name { get; set; }
        /// <summary>
        /// prefCode and zeimushoCode are int; every other individual value in this region is a
        /// string.
        /// </summary>
        int prefCode { get; set; }
        string softNM { get; set; }
        /// <summary>
        /// The value is split over three string properties, telNo1 to telNo3.
        /// </summary>
        string telNo1 { get; set; }
        string telNo2 { get; set; }
        string telNo3 { get; set; }
        string userCode { get; set; }
        int zeimushoCode { get; set; }
        /// <summary>
        /// The value is split over two string properties, zipCode1 and zipCode2.
        /// </summary>
        string zipCode1 { get; set; }
        string zipCode2 { get; set; }

        /// <summary>
        /// 住所からJISエリアコードを検索する
        /// </summary>
        /// <param name="strAddress">住所</param>
        /// <returns>JISエリアコード</returns>
        string SearchJISAreaCode(string strAddress);

        #endregion

        #region 通知対象手続き取得・設定

        /// <summary>
        /// 通知対象手続き（消費税 還付）。
        /// </summary>
        int notifyShohiKanpu { get; set; }

        /// <summary>
        /// 通知対象手続き（消費税 加算）。
        /// </summary>
        int notifyShohiKasan { get; set; }

        /// <summary>
        /// 通知対象手続き（所得税 還付）。
        /// </summary>
        int notifvelleVexKanpu { get; set; }

        /// <summary>
        /// 通知対象手続き（所得税 予定）。
        /// </summary>
        int notifvelleVexYotei { get; set; }

        /// <summary>
        /// 通知対象手続き（所得税 加算）。
        /// </summary>
        int notifvelleVexKasan { get; set; }

        #endregion
    }
}

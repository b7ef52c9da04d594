namespace Obtato.Kaikei.Shotoku.Contract.ServiceContract
{
    using System;
    /// <summary>
    /// e-Taxソフトインタフェース設定用
    /// </summary>
    public interface IEtaxSetteiLogic : IDisposable
    {
        /// <summary>
        /// 利用者の住所
        /// </summary>
        string addr { get; set; }

        /// <summary>
        /// 利用者の氏名のふりがな
        /// </summary>
        string furigana { get; set; }

        /// <summary>
        /// 利用者の住所エリアコード
        /// </summary>
        string jisAreaCode { get; set; }

        /// <summary>
        /// 署コード
        /// </summary>
        string kyokushoCode { get; set; }

        /// <summary>
        /// 利用者の氏名
        /// </summary>
        string name { get; set; }

        /// <summary>
        /// 都道府県コード
        /// </summary>
        int prefCode { get; set; }

        /// <summary>
        /// ソフトウェアメーカ名
        /// </summary>
        string softNM { get; set; }

        /// <summary>
        /// 利用者の電話番号1
        /// </summary>
        string telNo1 { get; set; }

        /// <summary>
        /// 利用者の電話番号2
        /// </summary>
        string telNo2 { get; set; }

        /// <summary>
        /// 利用者の電話番号3
        /// </summary>
        string telNo3 { get; set; }

        /// <summary>
        /// 利用者のソフト利用者識別番号
        /// </summary>
        string userCode { get; set; }

        /// <summary>
        /// 税務署コード
        /// </summary>
        int zeimushoCode { get; set; }

        /// <summary>
        /// 利用者の郵便番号1
        /// </summary>
        string zipCode1 { get; set; }

        /// <summary>
        /// 利用者の郵便番号2
        /// </summary>
        string zipCode2 { get; set; }

        /// <summary>
        /// 郵便番号から地域コードを検索
        /// </summary>
        /// <param name="strAddress">郵便番号の7桁指定（ハイフンなし）</param>
        /// <returns>JISエリアコードの7桁指定。</returns>
        string SearchJISAreaCode(string strAddress);

        /// <summary>
        /// 通知する消費税の還付の有無の取得
        /// </summary>
        int notifyShohiKanpu { get; set; }

        /// <summary>
        /// 通知する消費税の中間申告の有無の取得
        /// </summary>
        int notifyShohiKasan { get; set; }

        /// <summary>
        /// 通知する所得税の還付の有無の取得
        /// </summary>
        int notifvelleVexKanpu { get; set; }

        /// <summary>
        /// 通知する所得税の予定納税の有無の取得
        /// </summary>
        int notifvelleVexYotei { get; set; }

        /// <summary>
        /// 通知する所得税の確定・修正申告の有無の取得
        /// </summary>
        int notifvelleVexKasan { get; set; }
    }
}

namespace Obtato.Kaikei.Shotoku.Contract.ServiceContract
{
    using System;
    using System.ServiceModel;

    /// <summary>
    /// e-Taxソフトインタフェース設定用
    /// </summary>
    [ServiceContract]
    public interface IEtaxSetteiService : IDisposable
    {
        /// <summary>
        /// 利用者の住所を取得します。addrプロパティの取得
        /// </summary>
        /// <returns>住所</returns>
        [OperationContract]
        string GetAddr();

        /// <summary>
        /// 利用者の住所を設定します。addrプロパティの設定
        /// </summary>
        [OperationContract]
        void SetAddr(string value);

        /// <summary>
        /// 利用者の氏名のふりがなを取得します。furiganaプロパティの取得
        /// </summary>
        /// <returns>氏名のふりがな</returns>
        [OperationContract]
        string GetFurigana();

        /// <summary>
        /// 利用者の氏名のふりがなを設定します。furiganaプロパティの設定
        /// </summary>
        [OperationContract]
        void SetFurigana(string value);

        /// <summary>
        /// 利用者の住所エリアコードを取得します。jisAreaCodeプロパティの取得
        /// </summary>
        /// <returns>住所エリアコード</returns>
        [OperationContract]
        string GetJisAreaCode();

        /// <summary>
        /// 利用者の住所エリアコードを設定します。jisAreaCodeプロパティの設定
        /// </summary>
        [OperationContract]
        void SetJisAreaCode(string value);

        /// <summary>
        /// 署コードを取得します。kyokushoCodeプロパティの取得
        /// </summary>
        /// <returns>署コード</returns>
        [OperationContract]
        string GetKyokushoCode();

        /// <summary>
        /// 署コードを設定します。kyokushoCodeプロパティの設定
        /// </summary>
        [OperationContract]
        void SetKyokushoCode(string value);

        /// <summary>
        /// 利用者の氏名を取得します。nameプロパティの取得
        /// </summary>
        /// <returns>氏名</returns>
        [OperationContract]
        string GetName();

        /// <summary>
        /// 利用者の氏名を設定します。nameプロパティの設定
        /// </summary>
        [OperationContract]
        void SetName(string value);

        /// <summary>
        /// 都道府県コードを取得します。prefCodeプロパティの取得
        /// </summary>
        /// <returns>都道府県コード</returns>
        [OperationContract]
        int GetPrefCode();

        /// <summary>
        /// 都道府県コードを設定します。prefCodeプロパティの設定
        /// </summary>
        [OperationContract]
        void SetPrefCode(int value);

        /// <summary>
        /// ソフトウェアメーカ名を取得します。softNMプロパティの取得
        /// </summary>
        /// <returns>ソフトウェアメーカ名</returns>
        [OperationContract]
        string GetSoftNM();

        /// <summary>
        /// ソフトウェアメーカ名を設定します。softNMプロパティの設定
        /// </summary>
        [OperationContract]
        void SetSoftNM(string value);

        /// <summary>
        /// 利用者の電話番号1を取得します。telNo1プロパティの取得
        /// </summary>
        /// <returns>電話番号1</returns>
        [OperationContract]
        string GetTelNo1();

        /// <summary>
        /// 利用者の電話番号1を設定します。telNo1プロパティの設定
        /// </summary>
        [OperationContract]
        void SetTelNo1(string value);

        /// <summary>
        /// 利用者の電話番号2を取得します。telNo2プロパティの取得
        /// </summary>
        /// <returns>電話番号2</returns>
        [OperationContract]
        string GetTelNo2();

        /// <summary>
        /// 利用者の電話番号2を設定します。telNo2プロパティの設定
        /// </summary>
        [OperationContract]
        void SetTelNo2(string value);

        /// <summary>
        /// 利用者の電話番号3を取得します。telNo3プロパティの取得
        /// </summary>
        /// <returns>電話番号3</returns>
        [OperationContract]
        string GetTelNo3();

        /// <summary>
        /// 利用者の電話番号3を設定します。telNo3プロパティの設定
        /// </summary>
        [OperationContract]
        void SetTelNo3(string value);

        /// <summary>
        /// 利用者のソフト利用者識別番号を取得します。userCodeプロパティの取得
        /// </summary>
        /// <returns>ソフト利用者識別番号</returns>
        [OperationContract]
        string GetUserCode();

        /// <summary>
        /// 利用者のソフト利用者識別番号を設定します。userCodeプロパティの設定
        /// </summary>
        [OperationContract]
        void SetUserCode(string value);

        /// <summary>
        /// 税務署コードを取得します。zeimushoCodeプロパティの取得
        /// </summary>
        /// <returns>税務署コード</returns>
        [OperationContract]
        int GetZeimushoCode();

        /// <summary>
        /// 税務署コードを設定します。zeimushoCodeプロパティの設定
        /// </summary>
        [OperationContract]
        void SetZeimushoCode(int value);

        /// <summary>
        /// 利用者の郵便番号1を取得します。zipCode1プロパティの取得
        /// </summary>
        /// <returns>郵便番号1</returns>
        [OperationContract]
        string GetZipCode1();

        /// <summary>
        /// 利用者の郵便番号1を設定します。zipCode1プロパティの設定
        /// </summary>
        [OperationContract]
        void SetZipCode1(string value);

        /// <summary>
        /// 利用者の郵便番号2を取得します。zipCode2プロパティの取得
        /// </summary>
        /// <returns>郵便番号2</returns>
        [OperationContract]
        string GetZipCode2();

        /// <summary>
        /// 利用者の郵便番号2を設定します。zipCode2プロパティの設定
        /// </summary>
        [OperationContract]
        void SetZipCode2(string value);

        /// <summary>
        /// 郵便番号から地域コードを検索します。SearchJISAreaCode
        /// </summary>
        /// <param name="strAddress">郵便番号の7桁指定（ハイフンなし）</param>
        /// <returns>JISエリアコードの7桁指定。</returns>
        [OperationContract]
        string SearchJISAreaCode(string strAddress);

        /// <summary>
        /// 通知する消費税の還付の有無を取得します。notifyShohiKanpuプロパティの取得
        /// </summary>
        [OperationContract]
        int GetNotifyShohiKanpu();

        /// <summary>
        /// 通知する消費税の還付の有無を設定します。notifyShohiKanpuプロパティの設定
        /// </summary>
        [OperationContract]
        void SetNotifyShohiKanpu(int value); 

        /// <summary>
        /// 通知する消費税の中間申告の有無を取得します。notifyShohiKasanプロパティの取得
        /// </summary>
        [OperationContract]
        int GetNotifyShohiKasan();

        /// <summary>
        /// 通知する消費税の中間申告の有無を設定します。notifyShohiKasanプロパティの設定
        /// </summary>
        [OperationContract]
        void SetNotifyShohiKasan(int value); 

        /// <summary>
        /// 通知する所得税の還付の有無を取得します。notifvelleVexKanpuプロパティの取得
        /// </summary>
        [OperationContract]
        int GetNotifvelleVexKanpu();

        /// <summary>
        /// 通知する所得税の還付の有無を設定します。notifvelleVexKanpuプロパティの設定
        /// </summary>
        [OperationContract]
        void SetNotifvelleVexKanpu(int value); 

        /// <summary>
        /// 通知する所得税の予定納税の有無を取得します。notifvelleVexYoteiプロパティの取得
        /// </summary>
        [OperationContract]
        int GetNotifvelleVexYotei();

        /// <summary>
        /// 通知する所得税の予定納税の有無を設定します。notifvelleVexYoteiプロパティの設定
        /// </summary>
        [OperationContract]
        void SetNotifvelleVexYotei(int value);

        /// <summary>
        /// 通知する所得税の確定・修正申告の有無を取得します。notifvelleVexKasanプロパティの取得
        /// </summary>
        [OperationContract]
        int GetNotifvelleVexKasan();

        /// <summary>
        /// 通知する所得税の確定・修正申告の有無を設定します。notifvelleVexKasanプロパティの設定
        /// </summary>
        [OperationContract]
        void SetNotifvelleVexKasan(int value);
    }
}

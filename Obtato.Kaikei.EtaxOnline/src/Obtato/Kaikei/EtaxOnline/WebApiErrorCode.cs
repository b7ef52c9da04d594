namespace Obtato.Kaikei.EtaxOnline
{
    /// <summary>
    /// e-TaxオンラインのWEB APIエラーコード
    /// </summary>
    public enum WebApiErrorCode
    {
        /// <summary>
        /// 取得ファイルが0バイト
        /// </summary>
        BootParam_FileSizeIsZero = -1,

        /// <summary>
        /// 規定値を超えるデータをアップロードしている
        /// </summary>
        BootParam_FileSizeIsExcess = -2,

        /// <summary>
        /// 一時ファイルのXMLドキュメントが不正
        /// </summary>
        BootParam_InvalidXmlDeclaration = -3,

        /// <summary>
        /// 申告書等情報で送信されたXMLにエンコーダ起動に相応しない申告書の情報が存在する
        /// </summary>
        BootParam_InvalidXtx = -4,

        /// <summary>
        /// リクエストのパラメータがない
        /// </summary>
        BootParam_RequestParameterIsNull = -5,

        /// <summary>
        /// リクエスト元製品の起動モードがパラメータにセットされているモードでない
        /// </summary>
        BootParam_InvalidExecutionMode = -6,

        /// <summary>
        /// 格納場所取得でエラー（システムエラーだが、帳票個人番号モジュールでもこのコードを使用するため）
        /// </summary>
        BootParam_UnexpectedStorageFolderError = -3000,

        /// <summary>
        /// 保存に失敗
        /// </summary>
        BootParam_UnexpectedSaveError = -3001,

        /// <summary>
        /// Session IDが重複
        /// </summary>
        BootParam_GuidExisted = -3002
    }
}

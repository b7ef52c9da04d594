namespace Obtato.YmActivateProxy
{
    /// <summary>
    /// 導入済みのライセンス認証管理 (起動モジュール) です。StartupPath はそのフォルダーで、IxroTo.dll はそこから読み込みます。
    /// </summary>
    internal class InstalledModule
    {
        /// <summary>起動モジュールのフォルダー (登録がなければ null)</summary>
        public string StartupPath { get; set; }
    }
}

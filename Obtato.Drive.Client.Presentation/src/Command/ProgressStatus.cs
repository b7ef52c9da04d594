namespace Obtato.Drive.Client.Presentation.Command
{
    /// <summary>
    /// プログレスダイアログの状態情報
    /// </summary>
    public class ProgressStatus
    {
        #region Properties

        /// <summary>
        /// 操作内容
        /// </summary>
        public string OperationInfo { get; set; }

        /// <summary>
        /// 進捗状態
        /// </summary>
        public string ProgressInfo { get; set; }

        #endregion
    }
}

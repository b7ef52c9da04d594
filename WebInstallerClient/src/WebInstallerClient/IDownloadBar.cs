namespace WebInstallerClient {
    /// <summary>
    /// ダウンロードの進捗と結果を受け取る画面（MainWindowBar）
    /// </summary>
    public interface IDownloadBar {
        void UpdateDispProgressBar(int progress);
        void DownloadCancel();
        void DownloadError();
        void DownloadComplete();
    }
}

namespace Obtato.Kaikei.Shotoku.Contract {
    /// <summary>
    /// メッセージ表示サービス
    /// </summary>
    public interface IMessageWrapper {
        /// <summary>
        /// エラーメッセージを画面表示する。
        /// </summary>
        /// <param name="message">メッセージ</param>
        void ShowError(string message);
    }
}

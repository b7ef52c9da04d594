namespace Obtato.NorviTor.Transaction
{
    /// <summary>
    /// ライセンス認証トランザクションの完了を通知するデリゲートです。
    /// </summary>
    /// <param name="sender">イベントの発生源。</param>
    /// <param name="e">イベントのデータ。</param>
    public delegate void RegistAndCheckCompletedEventHandler(object sender, RegistAndCheckCompletedEventArgs e);

    /// <summary>
    /// ライセンス認証トランザクションの完了を通知するデリゲートです。
    /// </summary>
    /// <param name="sender">イベントの発生源。</param>
    /// <param name="e">イベントのデータ。</param>
    public delegate void LicenseRequestCompletedEventHandler(object sender, LicenseRequestCompletedEventArgs e);

    /// <summary>
    /// ライセンス認証トランザクションの完了を通知するデリゲートです。
    /// </summary>
    /// <param name="sender">イベントの発生源。</param>
    /// <param name="e">イベントのデータ。</param>
    public delegate void ReceiveAccountNumberCompleteEventHandler(object sender, ReceiveAccountNumberCompleteEventArgs e);
}

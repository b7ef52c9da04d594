namespace Obtato.UserRegistration.Suggestion.ViewModel
{
    /// <summary>
    /// 画面状態
    /// </summary>
    enum Phase
    {
        /// <summary>
        /// やよいIDの登録画面
        /// </summary>
        SettingObtatoID,
        /// <summary>
        /// パスワードの入力画面
        /// </summary>
        InputPassword,
        /// <summary>
        /// やよいIDの続き画面
        /// </summary>
        RegisterObtatoID
    }
}

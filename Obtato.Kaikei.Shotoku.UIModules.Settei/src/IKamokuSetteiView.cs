namespace Obtato.Kaikei.Shotoku.UIModules.Settei
{
    /// <summary>
    /// 決算書項目への割り当て（勘定科目）画面のビューに用意するインターフェイスです。
    /// </summary>
    public interface IKamokuSetteiView
    {
        #region メソッド

        /// <summary>
        /// Connects the view to its presenter; the presenter's data must already be loaded.
        /// </summary>
        void Initialize(IKamokuSetteiPresenter presenter);

        #endregion
    }
}

/*
 * Declares the single setup call through which the monthly-settings view receives its presenter.
 */
namespace Obtato.Kaikei.Shotoku.UIModules.Settei
{
    /// <summary>
    /// 月別設定画面のビューに用意するインターフェイスです。
    /// </summary>
    public interface ITsukibetsuSetteiView
    {
        #region メソッド

        void Initialize(ITsukibetsuSetteiPresenter presenter);

        #endregion
    }
}

/*
 * Declares what the basic-settings view offers its presenter: setup with the presenter and the
 * block types to show, plus the element that scrolls.
 */
using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.Settei
{
    /// <summary>
    /// 基本設定画面のビューに用意するインターフェイスです。
    /// </summary>
    public interface IKihonSetteiView
    {
        #region メソッド

        void Initialize(Obtato.Kaikei.Shotoku.UIModules.Settei.IKihonSetteiPresenter presenter, KihonSetteiView.BlockType type);

        FrameworkElement GetScrollTarget();

        #endregion
    }
}

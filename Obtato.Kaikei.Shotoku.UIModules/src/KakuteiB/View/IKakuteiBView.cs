namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View
{
    using Obtato.Kaikei.Shotoku.Data;
    using Obtato.Kaikei.Shotoku.Library.UI;
    using Obtato.Kaikei.Shotoku.Library.UI.Page;
    using Obtato.Kaikei.Shotoku.UIModules.Settings;
    using Microsoft.Practices.Unity;
    using Obtato.Kaikei.Shotoku.UIModules;
    using System.Windows;

    /// <summary>
    /// 確定申告B・申告書B(第一表)画面のインターフェース
    /// </summary>
    public interface IKakuteiBView : I_View
    {
        /// <summary>
        /// タブ名からタブを選択する
        /// </summary>
        /// <param name="headerName">タブ名</param>
        void SelectTabItem(string headerName);

        /// <summary>
        /// タブの表示を変更する
        /// </summary>
        void ChangeTabVisibility();

        /// <summary>
        /// 対象のタブを選択する
        /// </summary>
        /// <param name="tabName">タブ名</param>
        void ChangeTabSelected(string tabName);

        /// <summary>
        /// 各画面の初期表示設定を行う
        /// </summary>
        /// <param name="container">DIコンテナ</param>
        void SetDefaultVisibility(IUnityContainer container);
    }
}

using Microsoft.Practices.Unity;
using System.Windows;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFileDialog.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFileDialog
{
    /// <summary>
    /// 源泉徴収票の電算処理CSV出力ダイアログの Presenter のインターフェイスです。
    /// </summary>
    public interface IEDataFileDialogPresenter
    {
        /// <summary>
        /// View プロパティを初期化します。
        /// </summary>
        IEDataFileDialogView View { get; }

        /// <summary>
        /// Model プロパティを初期化します。
        /// </summary>
        EDataFileDialogModel Model { get; }

        /// <summary>
        /// Presenter のインスタンスを初期化します
        /// </summary>
        void Initialize(IUnityContainer container, IEDataFileDialogView view, EDataFileDialogModel model);

        /// <summary>
        /// ダイアログ・ビューを表示します。
        /// </summary>
        void Show();

        /// <summary>
        /// [アクション] 出力を実行します。
        /// </summary>
        /// <returns>true：成功した場合返却、false：データ不整合等で失敗した場合返却</returns>
        bool Output();

        /// <summary>
        /// [アクション] ダイアログ・ビューを閉じます。
        /// </summary>
        void Cancel();
    }
}

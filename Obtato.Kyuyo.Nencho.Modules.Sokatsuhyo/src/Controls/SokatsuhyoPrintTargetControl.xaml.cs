/*
 * Binds the print-target choice of the 総括表 print settings to the shared print configuration. The
 * constructor resolves the model collection that owns the saved Config and the view model that the
 * XAML binds to, both from the container under the same registration name. InitControl then copies
 * the saved PrintTarget into the view model, and SaveConfig copies the edited value back. The two
 * copies are the only link between the saved Config and the bound view model, so the host must
 * call InitControl before the user edits and SaveConfig afterwards.
 */
namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
    using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models;
    using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
    using Microsoft.Practices.Unity;
    using Obtato.CommonApp.Print.Window;

    /// <summary>
    /// SokatsuhyoPrintTargetControl.xaml の相互作用ロジック
    /// </summary>
    public partial class SokatsuhyoPrintTargetControl : PrintControlBase, IGenericControl
    {
        /// <summary>
        /// container
        /// </summary>
        private IUnityContainer container;

        /// <summary>
        /// 印刷設定をもつモデルです.
        /// </summary>
        private SokatsuhyoPrintViewModel printViewModel;

        /// <summary>
        /// モデルコレクションをです.
        /// </summary>
        private SokatsuhyoModelCollection modelCollection;

        public SokatsuhyoPrintTargetControl(IUnityContainer container)
        {
            InitializeComponent();

            this.container = container;


            // Both lookups use the same registration name, so this control shares these instances
            // with whatever else resolves that name; the as casts leave a field null when the
            // registered object is of another type.
            this.modelCollection = this.container.Resolve<IModelCollectionForPrint>("給与支払報告書総括表#") as SokatsuhyoModelCollection;
            this.printViewModel = this.container.Resolve<GenericControlViewModel>("給与支払報告書総括表#") as SokatsuhyoPrintViewModel;

            // Makes the XAML bindings read and write the print view model, so a selection lands in
            // printViewModel.PrintTarget and not in Config.
            this.DataContext = this.printViewModel;
        }

        #region IGenericControl メンバ

        /// <summary>
        /// 印刷設定グループのヘッダーです
        /// </summary>
        public string GroupHeader
        {
            get { return "印字対象を選択しましょう"; }
        }

        /// <summary>
        /// UIの初期化を行います
        /// </summary>
        public void InitControl()
        {
            // Loads the saved choice into the bound view model so the UI opens on the last stored
            // target.
            this.printViewModel.PrintTarget = this.modelCollection.Config.PrintTarget;
        }

        /// <summary>
        /// 各UIの印刷設定をConfigに保存を行います
        /// </summary>
        public void SaveConfig()
        {
            // Writes the user's selection back to the shared Config; without this call, edits stay
            // only in the view model.
            this.modelCollection.Config.PrintTarget = this.printViewModel.PrintTarget;
        }
        #endregion

    }
}

/*
 * Hosts the 金種表 print form on top of KyuyoPrintFormControlBase. The main constructor receives the
 * print-config path through the ParameterPathResolver attribute and passes it to the base. It
 * keeps the Unity container and puts the base's PrintScaleContentControl inside the XAML panel
 * outerPanel. The parameterless constructor passes an empty path and calls neither
 * InitializeComponent nor the panel setup, and InitControl only defers to the base.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.Config;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models;
using System.Diagnostics.CodeAnalysis;

namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Controls
{
    /// <summary>
    /// 金種表印刷コントロークラス
    /// </summary>
    public partial class KinsyuhyoPrintFormControl : KyuyoPrintFormControlBase
    {
        #region " 定数定義 "

        /// <summary>
        /// 金種表 単票(罫線有)
        /// </summary>
        public const string LineExistsFormName = "金種表 単票(罫線有)";

        #endregion " 定数定義 "

        #region " メンバ "

        private readonly IUnityContainer _container;

        #endregion " メンバ "


        #region " イベント "

        /// <summary>
        /// 印刷コンストラクタ
        /// </summary>
        /// <param name="path">path</param>
        /// <param name="container">IUnityContainer</param>
        public KinsyuhyoPrintFormControl([ParameterPathResolver(PathResolverKinds.PrintConfig)] string path, IUnityContainer container)
            : base(path)
        {
            this._container = container;

            this.InitializeComponent();
            // outerPanel is created by InitializeComponent, so this must stay after that call;
            // swapped, outerPanel would still be null here.
            this.outerPanel.Children.Add(base.PrintScaleContentControl);
        }


        /// <summary>
        /// 空のコンストラクタです。[ビルドエラーOFF用]
        /// </summary>
        public KinsyuhyoPrintFormControl() : base(string.Empty)
        {
  
        }
        #endregion " イベント "

        #region " メソッド "

        /// <summary>
        /// 金種表印刷コントロールロード
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">e</param>
        private void KyuyoPrintFormControlBase_Loaded(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// コントロールを初期化します。
        /// </summary>
        /// <param name="isLimited">作成補助モードでの可否</param>
        public override void InitControl(bool isLimited)
        {
            base.InitControl(isLimited);
        }
        #endregion " メソッド "
    }
}

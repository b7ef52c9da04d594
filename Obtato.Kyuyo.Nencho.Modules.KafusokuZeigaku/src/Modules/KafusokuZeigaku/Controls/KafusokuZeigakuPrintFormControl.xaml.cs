/*
 * Print preview form control for the overpayment and shortfall tax list, built on
 * KyuyoPrintFormControlBase from the path of the previewed file. The constructor keeps the Unity
 * container, loads the XAML, and then appends the base class's PrintScaleContentControl to
 * RootStackPanel so that the scale control sits in the layout. InitControl passes straight through
 * to the base implementation.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Nencho.BizService.Util;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Controls
{
    /// <summary>
    /// 過不足税額のページボタン、個数設定コントロールを含む、
    /// 印刷プレビュー時の拡大率、テキストフィールドセット数設定コントロールクラス。
    /// </summary>
    public partial class KafusokuZeigakuPrintFormControl : KyuyoPrintFormControlBase
    {
        #region 　フィールド

        /// <summary>
        /// 過不足税額 - ファイル名（法定）
        /// </summary>
        public const string NORMAL_FORM_NAME = "過不足税額一覧表";

        /// <summary>
        /// 帳票によって解決されたコンテナ。
        /// </summary>
        readonly IUnityContainer _container;

        #endregion

        #region ctor

        /// <summary>
        /// プレビューされるファイルのフルパスを受け取り、コンストラクト。
        /// </summary>
        /// <param name="path">プレビューされるファイルのフルパス。</param>
        /// <param name="container">IOCコンテナー</param>
        public KafusokuZeigakuPrintFormControl(string path, IUnityContainer container)
            : base(path)
        {
            this._container = container;
            
            this.InitializeComponent();

            // Runs after InitializeComponent so the panel built by the XAML exists when the scale
            // control is added.
            this.RootStackPanel.Children.Add(this.PrintScaleContentControl);

        }

        #endregion

        #region イベントハンドラ

        void KyuyoPrintFormControlBase_Loaded(object sender, RoutedEventArgs e)
        {
       
        }

        #endregion

        #region FlexibleFormControl のメソッドのオーバーライド

        public override void InitControl(bool isLimited)
        {
            base.InitControl(isLimited);
        }
        #endregion
    }
}

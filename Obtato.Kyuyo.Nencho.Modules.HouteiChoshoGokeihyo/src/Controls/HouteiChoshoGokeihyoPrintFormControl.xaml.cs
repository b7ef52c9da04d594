/*
 * Code-behind for the print-form panel of the summary table, where the user picks
 * government-specified forms or plain paper. The path constructor passes its path to
 * KyuyoPrintFormControlBase, keeps the Unity container, builds the XAML and moves the print-scale
 * content into the plain-paper area. IsNormalPaperSelected tells the base which choice is active
 * from the government-form radio button alone, and InitControl defers entirely to the base.
 */
using CommonApp.WPF.Control.Misc;
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Interface;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Results;
using Obtato.Kyuyo.Nencho.Dialogs;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Config;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.ServiceContract.Interface;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Controls
{
    /// <summary>
    /// HouteiChoshoGokeihyoPrintFormControl.xaml の相互作用ロジック
    /// </summary>
    public partial class HouteiChoshoGokeihyoPrintFormControl : KyuyoPrintFormControlBase
    {
        // 共有オブジェクトプールを取得できるコンテナ
        private readonly IUnityContainer _container;

        public const string KanchoFormName = "合計表官庁指定用紙";
        public const string MonochroFormName = "合計表モノクロ";
        public const string ColorFormName = "合計表カラー";

        /// <summary>
        /// This constructor sets no path, leaves _container null and does not move the scale
        /// content into the plain-paper panel.
        /// </summary>
        public HouteiChoshoGokeihyoPrintFormControl()
        {
            InitializeComponent();
        }

        public HouteiChoshoGokeihyoPrintFormControl(
            String path, IUnityContainer container)
            : base(path)
        {
            _container = container;

            // NormalPaperStackPanel and PrintScaleContentControl exist only after
            // InitializeComponent, so the Add must come after it.
            InitializeComponent();

            // ユーザーコントロールを
            // 普通紙選択時に出現する領域に追加する
            NormalPaperStackPanel.Children.Add(PrintScaleContentControl);
        }

        // 官庁指定用紙が選択されていなければtrueが返ってくる
        public override bool IsNormalPaperSelected
        {
            // IsChecked is a nullable bool, so both false and null count as plain paper; only an
            // explicit true selects the government form.
            get { return this.kanchoRadioButton.IsChecked == true ? false : true; }
        }

        public override void InitControl(bool isLimited)
        {
            base.InitControl(isLimited);
        }
    }
}

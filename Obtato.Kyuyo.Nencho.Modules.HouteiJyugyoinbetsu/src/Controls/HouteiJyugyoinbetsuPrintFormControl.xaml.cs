/*
 * Print-form control for the breakdown report, built on the shared print-form base with a folder
 * path. The constructor stores the Unity container, loads the XAML, and then adds the base's scale
 * content control to the root panel. That order matters, because the panel exists only after the
 * XAML is loaded. The Loaded handler does nothing, and InitControl passes straight to the base
 * with no setup of its own for this module.
 */
namespace Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Controls
{
    using System.Windows;
    using System.Windows.Controls;
    using Microsoft.Practices.Unity;
    using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
    using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

    /// <summary>
    /// 法定調書合計表 印刷内容
    /// </summary>
    public partial class HouteiJyugyoinbetsuPrintFormControl
        : KyuyoPrintFormControlBase
    {
        #region 定数

        /// <summary>
        /// 通常モードのフォーム名
        /// </summary>
        public const string NORMAL_FORM_NAME = "法定調書合計表内訳（従業員別）";

        #endregion

        #region フィールド

        /// <summary>
        /// Unity コンテナ
        /// </summary>
        private readonly IUnityContainer _container;

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 法定調書合計表 印刷内容を初期化します
        /// </summary>
        /// <param name="path">フォルダのパス</param>
        /// <param name="container"></param>
        public HouteiJyugyoinbetsuPrintFormControl(string path, IUnityContainer container)
            : base(path)
        {
            this._container = container;

            // コントロールの初期化
            InitializeComponent();

            // This must come after InitializeComponent, since RootStackPanel is created by the
            // XAML load and would still be null before it.
            RootStackPanel.Children.Add(this.PrintScaleContentControl);

        }

        #endregion

        #region イベント

        /// <summary>
        /// コンテンツ読み込み完了
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">イベント引数</param>
        void KyuyoPrintFormControlBase_Loaded(object sender, RoutedEventArgs e)
        {
        }

        #endregion

        #region メソッド

        /// <summary>
        /// コントロールの内容を初期化します
        /// </summary>
        /// <param name="isLimited">データを社員で絞り込んだかどうか</param>
        public override void InitControl(bool isLimited)
        {
            // The isLimited flag goes to the base unchanged, and nothing specific to this report
            // is set up here.
            base.InitControl(isLimited);
        }

        #endregion

    }
}

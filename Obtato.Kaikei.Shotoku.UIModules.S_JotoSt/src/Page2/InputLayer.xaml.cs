/*
 * Input layer of the page: it takes its data context from a presenter, puts keyboard focus on the
 * element named first whenever it loads or becomes visible, and turns clicks and Space presses on
 * hidden shapes into flag toggles. The name of the element that raised the event selects which
 * boolean of the TochiTatePage2 object is flipped, so XAML element names must match the case
 * labels exactly. Return and Shift+Return on those shapes move focus forward or back. BindData
 * must be called before a toggle has any effect, because a null data context makes toggling do
 * nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.View.Page2
{
    /// <summary>
    /// InputLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class InputLayer : UserControl
    {
        /// <summary>
        /// ページ表示への参照
        /// </summary>
        public ITochiTatePage2View Page { get; set; }

        /// <summary>
        /// Xaml用デフォルトコントラスタ 
        /// </summary>
        public InputLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only BindData assigns this; the toggle logic works on DataContext rather than on the
        /// presenter.
        /// </summary>
        private TochiTatePage2PagePresenter _presenter;

        /// <summary>
        /// プレゼンタモデルをViewにバインドします。
        /// </summary>
        /// <param name="presenter">プレゼンタ</param>
        public void BindData(TochiTatePage2PagePresenter presenter)
        {
            _presenter = presenter;
            // DataContext becomes the presenter's BindData object, the 申告所BTochiTate instance that
            // ToggleCircle_Juminzei later casts DataContext back to.
            this.DataContext = _presenter.BindData;
        }

        /// <summary>
        /// プロパティ変更時の処理を行います
        /// </summary>
        /// <param name="e">プロパティ変更情報</param>
        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Runs on each change of IsVisible to true, so focus returns to first whenever the
            // layer is shown again, not only on first load.
            if (e.Property == IsVisibleProperty && (bool)e.NewValue)
            {
                Keyboard.Focus(first);            
            }    
        }

        private void UserControl_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Loaded covers the first display; the IsVisible check in OnPropertyChanged covers
            // later reshowing.
            first.Focus();
        }

        /// <summary>
        /// 隠しボタンをクリックした時のイベント・ハンドラ
        /// </summary>
        private void ToggleCircle_MouseLeftButtonDown_Juminzei(object sender, MouseButtonEventArgs e)
        {
            // sender is expected to be a Rectangle; giving it focus lets the KeyDown handler
            // receive later Space and Return presses on the same shape.
            var target = sender as Rectangle;
            target.Focus();

            // The name comes from e.Source, not sender; it must equal one of the case labels in
            // ToggleCircle_Juminzei, or the click changes nothing.
            var Title = e.Source as FrameworkElement;
            ToggleCircle_Juminzei(Title.Name);

        }

        /// <summary>
        /// 隠しボタンでキーを押した時のイベント・ハンドラ
        /// </summary>
        private void ToggleCircle_KeyDown_Juminzei(object sender, KeyEventArgs e)
        {
            // Space toggles the same flag a click would, and marking the key handled keeps it from
            // going further.
            if (ImeHelper.IsSpaceKey(e))
            {
                var Title = e.Source as FrameworkElement;

                ToggleCircle_Juminzei(Title.Name);

                e.Handled = true;
            }
            // Return works like Tab here, moving focus away from the shape instead of toggling it.
            if ((e.Key == Key.Return) || (e.Key == Key.Return))
            {
                var parentElement = e.Source as FrameworkElement;

                if (parentElement != null)
                {
                    // Modifiers is a flag set, so masking with Shift and comparing to zero detects
                    // Shift even when other modifier keys are also held.
                    FocusNavigationDirection direction =
                        (Keyboard.Modifiers & ModifierKeys.Shift) > 0 ?
                        FocusNavigationDirection.Previous : FocusNavigationDirection.Next;

                    parentElement.MoveFocus(new TraversalRequest(direction));
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 隠し図形をトグルする
        /// </summary>
        /// <param name="controlName">コントロール名</param>
        private void ToggleCircle_Juminzei(string controlName)
        {
            // Before BindData has run there is no data to change, so the toggle is ignored.
            if (DataContext == null)
            {
                return;
            }

            // Throws InvalidCastException if DataContext holds any other type; BindData sets it to
            // this type.
            var shinkokusho_B = (申告所BTochiTate)DataContext;
            // The new instance is replaced at once by the bound page object, so controlItem and
            // shinkokusho_B.TochiTatePage2 refer to the same object throughout the switch, and
            // that object is assigned back after it.
            申告書BTochiTatePage2 controlItem = new 申告書BTochiTatePage2_V13();

            // 共通要素の抽出                              
            controlItem = shinkokusho_B.TochiTatePage2; 

            // Each case flips one boolean. For example, clicking the element named 土地_田 while 土地_田
            // is false sets it to true, and a second click sets it back to false. A name with no
            // matching case falls through without any change. The flags in each group (land,
            // building, usage, reason for sale) are independent, so several can be true at once.
            switch (controlName)
            {                       
                case "土地_宅地":
                    if (shinkokusho_B.TochiTatePage2.土地_宅地)
                    { shinkokusho_B.TochiTatePage2.土地_宅地 = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.土地_宅地 = true; }
                    break;
                case "土地_田":
                    if (shinkokusho_B.TochiTatePage2.土地_田)
                    { shinkokusho_B.TochiTatePage2.土地_田 = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.土地_田 = true; }
                    break;
                case "土地_山林":
                    if (shinkokusho_B.TochiTatePage2.土地_山林)
                    { shinkokusho_B.TochiTatePage2.土地_山林 = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.土地_山林 = true; }
                    break;
                case "土地_畑":
                    if (shinkokusho_B.TochiTatePage2.土地_畑)
                    { shinkokusho_B.TochiTatePage2.土地_畑 = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.土地_畑 = true; }
                    break;
                case "土地_雑種地":
                    if (shinkokusho_B.TochiTatePage2.土地_雑種地)
                    { shinkokusho_B.TochiTatePage2.土地_雑種地 = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.土地_雑種地 = true; }
                    break;
                case "土地_借地権":
                    if (shinkokusho_B.TochiTatePage2.土地_借地権)
                    { shinkokusho_B.TochiTatePage2.土地_借地権 = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.土地_借地権 = true; }
                    break;
                case "土地_その他_チェック":
                    if (shinkokusho_B.TochiTatePage2.土地_その他_チェック)
                    { shinkokusho_B.TochiTatePage2.土地_その他_チェック = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.土地_その他_チェック = true; }
                    break;

                case "建物_居宅":
                    if (shinkokusho_B.TochiTatePage2.建物_居宅)
                    { shinkokusho_B.TochiTatePage2.建物_居宅 = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.建物_居宅 = true; }
                    break;
                case "建物_マンション":
                    if (shinkokusho_B.TochiTatePage2.建物_マンション)
                    { shinkokusho_B.TochiTatePage2.建物_マンション = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.建物_マンション = true; }
                    break;
                case "建物_店舗":
                    if (shinkokusho_B.TochiTatePage2.建物_店舗)
                    { shinkokusho_B.TochiTatePage2.建物_店舗 = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.建物_店舗 = true; }
                    break;
                case "建物_事務所":
                    if (shinkokusho_B.TochiTatePage2.建物_事務所)
                    { shinkokusho_B.TochiTatePage2.建物_事務所 = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.建物_事務所 = true; }
                    break;
                case "建物_その他_チェック":
                    if (shinkokusho_B.TochiTatePage2.建物_その他_チェック)
                    { shinkokusho_B.TochiTatePage2.建物_その他_チェック = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.建物_その他_チェック = true; }
                    break;

                case "利用状況_選択項目1":
                    if (shinkokusho_B.TochiTatePage2.利用状況_選択項目1)
                    { shinkokusho_B.TochiTatePage2.利用状況_選択項目1 = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.利用状況_選択項目1 = true; }
                    break;
                case "利用状況_選択項目2":
                    if (shinkokusho_B.TochiTatePage2.利用状況_選択項目2)
                    { shinkokusho_B.TochiTatePage2.利用状況_選択項目2 = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.利用状況_選択項目2 = true; }
                    break;
                case "利用状況_選択項目3":
                    if (shinkokusho_B.TochiTatePage2.利用状況_選択項目3)
                    { shinkokusho_B.TochiTatePage2.利用状況_選択項目3 = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.利用状況_選択項目3 = true; }
                    break;
                case "利用状況_選択項目4":
                    if (shinkokusho_B.TochiTatePage2.利用状況_選択項目4)
                    { shinkokusho_B.TochiTatePage2.利用状況_選択項目4 = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.利用状況_選択項目4 = true; }
                    break;
                case "利用状況_選択項目5":
                    if (shinkokusho_B.TochiTatePage2.利用状況_選択項目5)
                    { shinkokusho_B.TochiTatePage2.利用状況_選択項目5 = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.利用状況_選択項目5 = true; }
                    break;
                case "お売りになった理由_買主から頼まれたため":
                    if (shinkokusho_B.TochiTatePage2.お売りになった理由_買主から頼まれたため)
                    { shinkokusho_B.TochiTatePage2.お売りになった理由_買主から頼まれたため = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.お売りになった理由_買主から頼まれたため = true; }
                    break;
                case "お売りになった理由_他の資産を購入するため":
                    if (shinkokusho_B.TochiTatePage2.お売りになった理由_他の資産を購入するため)
                    { shinkokusho_B.TochiTatePage2.お売りになった理由_他の資産を購入するため = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.お売りになった理由_他の資産を購入するため = true; }
                    break;
                case "お売りになった理由_事業資金を捻出するため":
                    if (shinkokusho_B.TochiTatePage2.お売りになった理由_事業資金を捻出するため)
                    { shinkokusho_B.TochiTatePage2.お売りになった理由_事業資金を捻出するため = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.お売りになった理由_事業資金を捻出するため = true; }
                    break;
                case "お売りになった理由_借入金を返済するため":
                    if (shinkokusho_B.TochiTatePage2.お売りになった理由_借入金を返済するため)
                    { shinkokusho_B.TochiTatePage2.お売りになった理由_借入金を返済するため = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.お売りになった理由_借入金を返済するため = true; }
                    break;
                case "お売りになった理由_その他_チェック":
                    if (shinkokusho_B.TochiTatePage2.お売りになった理由_その他_チェック)
                    { shinkokusho_B.TochiTatePage2.お売りになった理由_その他_チェック = false; }
                    else
                    { shinkokusho_B.TochiTatePage2.お売りになった理由_その他_チェック = true; }
                    break;
            }            
            // 確定処理
            shinkokusho_B.TochiTatePage2 = controlItem; 
        }
    }
}

/*
 * Code-behind for an input layer that passes user actions to Presenter and its model. A click or a
 * Space press on the rectangle opens the company info dialog, Enter moves focus to the next
 * element, and Shift+Enter moves it to the previous one. The lost-focus and button handlers each
 * save through the model and end with NotifyPropertyChanged so that the bindings refresh.
 * Presenter must be set before these handlers run, because they use it without a null check.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.HouteiChoshoGokeihyoView;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.提出用
{
    /// <summary>
    /// InputLayer.xaml の相互作用ロジック
    /// </summary>
    public partial class InputLayer : UserControl
    {
        public InputLayer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// プロパティ：Presenter
        /// </summary>
        /// <value>view.xamlのPresenterの値</value>
        public HouteiChoshoGokeihyoPresenter Presenter { get; set; }

        private void Rectangle_MouseLeftButtonDown_OpenDialog(object sender, MouseButtonEventArgs e)
        {
            Presenter.ShowCompanyInfoInputDialog();
        }

        private void Rectangle_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                Presenter.ShowCompanyInfoInputDialog();
                // Marking the event handled stops the Space key from also reaching the rectangle's
                // normal key handling.
                e.Handled = true;
            }
            else if (e.Key == Key.Enter || e.Key == Key.Return)
            {
                var uiSource = e.Source as FrameworkElement;
                if (uiSource != null)
                {
                    // Any Shift state gives Previous; for example, Shift+Enter moves focus back
                    // one element, while a plain Enter gives Next.
                    var request = ((Keyboard.Modifiers & ModifierKeys.Shift) > 0) ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next;
                    uiSource.MoveFocus(new TraversalRequest(request));
                    // Only handled when the source is a FrameworkElement, so other sources let
                    // Enter pass on unchanged.
                    e.Handled = true;
                }
            }
        }

        private void LostFocus_合計表系With合計値計算(object sender, RoutedEventArgs e)
        {
            Presenter.ViewModel.Model.SaveHouteiChoshoGokeihyoContainerData();
            Presenter.ViewModel.Model.NotifyPropertyChanged();
        }

        private void LostFocus_合計表系_計_支払金額と源泉徴収税額(object sender, RoutedEventArgs e)
        {
            Presenter.ViewModel.Model.SaveHouteiChoshoGokeihyoContainerData();
            // The total is recomputed after the container data is saved and before the
            // notification, so the bound views show the new total.
            Presenter.ViewModel.Model.Update報酬_料金_契約金及び賞金の支払調書合計表_計_支払金額と源泉徴収税額();
            Presenter.ViewModel.Model.NotifyPropertyChanged();
        }

        private void LostFocus_合計表系(object sender, RoutedEventArgs e)
        {
            Presenter.ViewModel.Model.SaveHouteiChoshoGokeihyoContainerData();
            Presenter.ViewModel.Model.NotifyPropertyChanged();
        }

        private void LostFocus_事業所系(object sender, RoutedEventArgs e)
        {
            // Office-level fields are saved through SaveCommonMasterModel rather than the
            // container data save used by the total-table handlers above.
            Presenter.ViewModel.Model.SaveCommonMasterModel();
            Presenter.ViewModel.Model.NotifyPropertyChanged();
        }

        //提出用
        private void CircleButton_Click_Honten(object sender, RoutedEventArgs e)
        {
            // The update runs before the save, so the saved common master data includes the change
            // this click made.
            Presenter.ViewModel.Model.Update本店等一括提出必要();
            Presenter.ViewModel.Model.SaveCommonMasterModel();
            Presenter.ViewModel.Model.NotifyPropertyChanged();
        }

        //提出用
        private void CircleButton_Click_Yokunen(object sender, RoutedEventArgs e)
        {
            Presenter.ViewModel.Model.Update翌年以降送付必要();
            Presenter.ViewModel.Model.SaveCommonMasterModel();
            Presenter.ViewModel.Model.NotifyPropertyChanged();
        }
    }
}

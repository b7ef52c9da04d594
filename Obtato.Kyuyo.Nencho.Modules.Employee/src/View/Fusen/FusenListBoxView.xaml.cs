/*
 * User control for a fusen list that keeps two bool dependency properties, DoShowCount and
 * CanPutOffFusen, in step with a FusenListBoxViewModel. Bind stores the model, copies both current
 * property values into it and makes it the DataContext. After that, each property setter also
 * pushes its new value to the model. Clicking an item's text asks for confirmation through
 * MessageUtil.MSG014 and then asks the model to remove that item.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Obtato.Kyuyo.Nencho.Modules.Employee.Model.Fusen;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.Employee.View.Fusen
{
	/// <summary>
	/// FusenListBoxView.xaml の相互作用ロジック
	/// </summary>
	public partial class FusenListBoxView : UserControl
	{
        FusenListBoxViewModel _model;

		public FusenListBoxView()
		{
			this.InitializeComponent();
		}

        /// <summary>
        /// Must be called before the setters can forward anything; while _model is null they only
        /// update the dependency property.
        /// </summary>
        internal void Bind(FusenListBoxViewModel model)
        {
            _model = model;
            // Copies values already held by the dependency properties, so settings made before
            // Bind still reach the model.
            _model.DoShowCount = this.DoShowCount;
            _model.CanPutOffFusen = this.CanPutOffFusen;
            this.DataContext = model;
        }

        /// <summary>
        /// 付箋リストボックスをクリックして選択状態となり、
        /// その付箋ラベルを削除する。
        /// </summary>
        /// <param name="sender">イベント発生元のオブジェクト</param>
        /// <param name="e">マウスボタンイベントの引数</param>
        private void TextBlock_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            FrameworkElement element = sender as FrameworkElement;
            if (element == null)
            {
                return;
            }
            FusenListBoxItemModel model = element.DataContext as FusenListBoxItemModel;
            if (model == null)
            {
                return;
            }
            // Only an explicit No cancels; any other result from MSG014 goes on to the removal.
            if (MessageUtil.MSG014(model.Name) == MessageBoxResult.No)
            {
                return;
            }

            // _model is assigned only in Bind, so this handler relies on Bind having run first.
            _model.RemoveFusen(model);
        }

        /// <summary>
        /// 付箋名の前に会社内従業員数を表示するかどうか
        /// </summary>
        public bool DoShowCount
        {
            get { return (bool)GetValue(DoShowCountProperty); }
            set
            {
                SetValue(DoShowCountProperty, value);
                if (_model != null)
                {
                    _model.DoShowCount = value;
                }
            }
        }
        /// <summary>
        /// Defaults to true, so counts are shown unless the property is set otherwise.
        /// </summary>
        public static readonly DependencyProperty DoShowCountProperty =
            DependencyProperty.Register("DoShowCount", typeof(bool), typeof(FusenListBoxView),
                new FrameworkPropertyMetadata(true));

        /// <summary>
        /// 付箋剥がしを、許可するかどうか
        /// </summary>
        public bool CanPutOffFusen
        {
            get { return (bool)GetValue(CanPutOffFusenProperty); }
            set { 
                SetValue(CanPutOffFusenProperty, value);
                if (_model != null)
                {
                    _model.CanPutOffFusen = value;
                }
            }
        }
        /// <summary>
        /// Defaults to true, so removing a fusen is allowed unless the property is set otherwise.
        /// </summary>
        public static readonly DependencyProperty CanPutOffFusenProperty =
            DependencyProperty.Register("CanPutOffFusen", typeof(bool), typeof(FusenListBoxView),
                new FrameworkPropertyMetadata(true));
    }
}

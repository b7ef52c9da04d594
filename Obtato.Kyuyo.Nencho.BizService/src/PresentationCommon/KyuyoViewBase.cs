/*
 * Base UserControl that wires itself to its presenter when built with one. The presenter becomes
 * the DataContext, the view takes the presenter's ViewName as its Name and registers itself
 * through BindView, and on Loaded it calls the presenter's DoAfterViewLoaded. Overridable
 * properties supply the scroll and zoom defaults.
 */
using System.Windows;
using System.Windows.Controls;
using Obtato.Kyuyo.Common.Utilities;


namespace Obtato.Kyuyo.Nencho.BizService.PresentationCommon
{
    /// <summary>
    /// ViewのBase
    /// </summary>
    public class KyuyoViewBase : UserControl
    {
        /// <summary>
        /// This constructor sets no DataContext and hooks no Loaded handler, so DoAfterViewLoaded
        /// is never called.
        /// </summary>
        public KyuyoViewBase() : base()
        {
        }

        public KyuyoViewBase(object presenter):base()
        {
            DataContext = presenter;
            // presenter must implement IKyuyoPresenterBase, or this cast throws.
            var kyuyoPresenter = (IKyuyoPresenterBase)presenter;
            Name = kyuyoPresenter.ViewName;
            kyuyoPresenter.BindView(this);

            Focusable = false;

            Loaded += KyuyoViewBase_Loaded;
        }

        private void KyuyoViewBase_Loaded(object sender, RoutedEventArgs e)
        {
            var presenter = DataContext as IKyuyoPresenterBase;

            if (presenter == null)
                return;

            presenter.DoAfterViewLoaded();
        }

        /// <summary>
        /// 親ウィンドウを取得
        /// </summary>
        /// <returns>親ウィンドウ</returns>
        public Window GetParentWindow()
        {
            return VisualUtility.FindVisualParent<Window>(this);
        }

        public virtual ScrollBarVisibility ScrollBarVisibility
        {
            get
            {
                return ScrollBarVisibility.Auto;
            }
        }

        public virtual bool IsEnableMouseWheelScaleUpDown
        {
            get
            {
                return true;
            }
        }

        public virtual FrameworkElement ScaleUpDownTarget
        {
            get
            {
                return null;
            }
        }
    }
}

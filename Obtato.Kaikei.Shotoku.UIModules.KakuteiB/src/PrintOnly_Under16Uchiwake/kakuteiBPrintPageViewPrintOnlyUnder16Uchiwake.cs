/*
 * Builds the print-only Under16Uchiwake page from a FormLayer, a StaticLayer and the
 * Under16Uchiwake view, which exposes the color print page. Under16UchiwakePresenter copies the
 * view presenter's 申告書B reference in its constructor. Passing that presenter to the view's
 * constructor makes the static layer bind to the same object. SetPrintVisibility switches the
 * static layer's 個人番号_印刷制御 element between Hidden and Visible.
 */
using System;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Library.Report;
using Obtato.Kaikei.Shotoku.Library.UI.PrintView;
using Obtato.Kaikei.Shotoku.Data;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.Event;
using System.Windows;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Data.Util;
using Obtato.Kaikei.Shotoku.Data.Value;
using Obtato.Kaikei.Shotoku.Library.UI;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_Under16Uchiwake
{
    public partial class FormLayer : UserControl
    {
        public FormLayer()
        {
            InitializeComponent();
        }
    }
}
 
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_Under16Uchiwake
{
    public partial class StaticLayer : UserControl
    {
        public StaticLayer()
        {
            InitializeComponent();
        }

        public void BindData(Under16UchiwakePresenter presenter)
        {
            // Overrides the DataContext the layer would otherwise inherit from Under16Uchiwake,
            // which is the view itself.
            this.DataContext = presenter.BindData;
        }
    }
}

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_Under16Uchiwake
{
    public partial class Under16Uchiwake : UserControl, IUnder16Uchiwake
    {

        /// <summary>
        /// Only the presenter constructor assigns this field; it is null after the parameterless
        /// constructor alone.
        /// </summary>
        private Under16UchiwakePresenter _presenter;

        #region View の生成

        public Under16Uchiwake()
        {
            this.InitializeComponent();
            // Self-binding covers the view's own bindings; the static layer is rebound separately
            // in the presenter constructor.
            this.DataContext = this;
        }

        #endregion

        #region Presenter の生成

        /// <summary>
        /// The this() call runs InitializeComponent first, so staticView exists when BindData is
        /// called.
        /// </summary>
        public Under16Uchiwake(Under16UchiwakePresenter presenter)
            : this()
        {
            this._presenter = presenter;
            this.staticView.BindData(this._presenter);
        }
        #endregion

        #region EventHandler

        private void staticView_Loaded(object sender, RoutedEventArgs e)
        {
        }

        #endregion

        #region 16歳未満の扶養親族の内訳（カラー印刷）

        public PrintStaticPage Under16UchiwakeColor
        {
            get { return this.under16UchiwakeColor; }
        }

        #endregion


        #region PrintPage

        #region 切り取り線印刷制御
        /// <summary>
        /// 切り取り線領域の表示・非表示の設定
        /// </summary>
        /// <param name="isHikae">非表示の場合、True</param>
        public void SetPrintVisibility(bool isHikae)
        {
            // Hidden keeps the element's space in the layout, so the page layout stays the same in
            // both states; false restores it to Visible.
            if (isHikae == true)
            {
                this.staticView.個人番号_印刷制御.Visibility = System.Windows.Visibility.Hidden;
            }
            else
            {
                this.staticView.個人番号_印刷制御.Visibility = System.Windows.Visibility.Visible;
            }
        }
        #endregion

        #endregion
    }
}

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_Under16Uchiwake
{
    public class Under16UchiwakePresenter : Obtato.Kaikei.Shotoku.UIModules.PagePresenter,
        IUnder16UchiwakePresenter
    {
        public Under16UchiwakePresenter(IUnityContainer container, IEventAggregator eventAggregator,
            IKakuteiBViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            // The value is taken only at construction, so the view presenter's BindData must
            // already be assigned before this presenter is built.
            this.BindData = viewPresenter.BindData;
        }

        #region IUnder16UchiwakePresenter メンバ

        /// <summary>
        /// Typed as the concrete Under16Uchiwake view rather than the IUnder16Uchiwake interface.
        /// </summary>
        public Under16Uchiwake Page { get; set; }

        public 申告書B BindData { get; set; }

        #endregion
    }
}

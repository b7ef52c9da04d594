/*
 * Builds the print-only FuyouUchiwake page from a FormLayer, a StaticLayer and the FuyouUchiwake
 * view, which also exposes the color print page. FuyouUchiwakePresenter takes the 申告書B object from
 * the KakuteiB view presenter when it is constructed. The view's presenter constructor then passes
 * that presenter to its static layer, which binds to the 申告書B object. The presenter must therefore
 * exist before the view is created. SetPrintVisibility shows or hides the 個人番号_印刷制御 area of the
 * static layer.
 */
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kaikei.Shotoku.Library.Report;
using Obtato.Kaikei.Shotoku.Library.UI.PrintView;
using Obtato.Kaikei.Shotoku.Library.UserCtrls;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Data;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Obtato.Kaikei.Shotoku.UIModules.KakuteiB.Event;
using Obtato.Kaikei.Shotoku.Data.Util;
using Obtato.Kaikei.Shotoku.Data.Value;
using Obtato.Kaikei.Shotoku.Library.UI;
using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_FuyouUchiwake
{
    public partial class FormLayer : UserControl
    {
        public FormLayer()
        {
            InitializeComponent();
        }
    }
}

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_FuyouUchiwake
{
    public partial class FuyouUchiwake : UserControl, IFuyouUchiwake
    {

        /// <summary>
        /// Set only by the presenter constructor, so it stays null when the view is built with the
        /// parameterless constructor.
        /// </summary>
        private FuyouUchiwakePresenter _presenter;

        #region View の生成

        public FuyouUchiwake()
        {
            this.InitializeComponent();
            // The view binds to itself, but BindData later gives the static layer its own
            // DataContext, so bindings inside that layer resolve against 申告書B, not this view.
            this.DataContext = this;
        }

        #endregion

        #region Presenter の生成

        /// <summary>
        /// Chains to the parameterless constructor first so that InitializeComponent has created
        /// staticView before BindData is called on it.
        /// </summary>
        public FuyouUchiwake(FuyouUchiwakePresenter presenter)
            : this()
        {
            this._presenter = presenter;
            this.staticView.BindData(this._presenter);
        }

        #endregion

        #region 扶養内訳書（カラー印刷）

        public PrintStaticPage FuyouUchiwakeColor
        {
            get { return this.fuyouUchiwakeColor; }
        }

        #endregion

        #region PrintPage

        #region 切り取り線印刷制御
        /// <summary>
        /// この内容を出力するかどうかを示す値を設定する
        /// </summary>
        /// <param name="isHikae">非表示の場合、True</param>
        public void SetPrintVisibility(bool isHikae)
        {
            // Hidden, unlike Collapsed, keeps the area's layout space, so the rest of the printed
            // page does not shift when the area is hidden.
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

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_FuyouUchiwake
{
    public class FuyouUchiwakePresenter : Obtato.Kaikei.Shotoku.UIModules.PagePresenter,
        IFuyouUchiwakePresenter
    {
        public FuyouUchiwakePresenter(IUnityContainer container, IEventAggregator eventAggregator,
            IKakuteiBViewPresenter viewPresenter)
            : base(container, eventAggregator)
        {
            // Read once here; assigning a different object to the view presenter's BindData later
            // does not update this presenter or the static layer bound to it.
            this.BindData = viewPresenter.BindData;
        }

        #region IFuyouUchiwakePresenter メンバ

        public IFuyouUchiwake Page { get; set; }

        public 申告書B BindData { get; set; }

        #endregion
    }
}

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.PrintOnly_FuyouUchiwake
{
    public partial class StaticLayer : UserControl
    {
        public StaticLayer()
        {
            InitializeComponent();
        }

        public void BindData(FuyouUchiwakePresenter presenter)
        {
            // Replaces the inherited DataContext, so every binding in this layer reads from the
            // 申告書B object.
            this.DataContext = presenter.BindData;
        }
    }
}

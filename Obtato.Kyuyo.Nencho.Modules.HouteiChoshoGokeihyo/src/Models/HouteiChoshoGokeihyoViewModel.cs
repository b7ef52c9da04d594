/*
 * Backs the summary-form screen and its toolbar. It owns the model, reports every toolbar and
 * print action as available, and turns toolbar commands into calls on a presenter resolved from
 * the container or on breakdown dialogs created per call. The same file holds a colour model for
 * the form layer, which picks its brushes once from a colour flag. It also holds two lookup
 * classes whose static lists pair the numeric codes for submission medium and submission kind with
 * display text and the contract enum.
 */
using System;
using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using System.ComponentModel;
using System.Windows.Controls;
using Obtato.CommonApp.Scroll.DataGrid.DragDrop;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.ContainerConverter;
using Obtato.CommonApp.Print.Validation;
using System.Windows.Documents;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.HouteiChoshoGokeihyoView;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView;
using System.Windows.Media;
using System.Windows;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Common;
using System.Windows.Markup;
using System.Windows.Forms;
using Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.提出用;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.BizService.PayArchive;
using Obtato.Kyuyo.Nencho.BizService.Models.ShowTable;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Models
{
    public class HouteiChoshoGokeihyoViewModel : NotifyPropertyChangedObject, IHouteiChoshoGokeihyoToolbarModel, IPrintableToolBarModel
    {
        #region Injection
        /// <summary>
        /// DI Container
        /// </summary>
        protected readonly IUnityContainer _container;
        #endregion

        #region プロパティ

        private HouteiChoshoGokeihyoModel _model;

        public HouteiChoshoGokeihyoModel Model
        {
            get { return this._model; }
            // Plain setter with no change notification. Code that reloads the model, such as the
            // presenter's Load, raises NotifyPropertyChanged on the model itself.
            set { this._model = value; }
        }
        #endregion 「プロパティ」 ここまで


        #region IHouteiChoshoGokeihyoToolBarModel メンバ

        public bool Can集計
        {
            // Constant true, like the other Can flags below, so this model never reports these
            // commands as unavailable.
            get { return true; }
        }

        public bool Can内訳確認従業員別
        {
            get { return true; }
        }
        public bool Can内訳確認月別
        {
            get { return true; }
        }
        #endregion

        #region IPrintableToolBarModel メンバ

        public bool CanPrint
        {
            get { return true; }
        }
        #endregion

        #region コンストラクタ群
        public HouteiChoshoGokeihyoViewModel(IUnityContainer container)
        {
            this._container = container;
            // Each view model gets a fresh model, which subclasses may overwrite afterwards.
            _model = new HouteiChoshoGokeihyoModel(container);
        }
        #endregion


        #region Command関数

        public void Do集計()
        {
            // Confirmation, the waiting dialog and the aggregation all happen in the presenter.
            // This method only forwards to whichever presenter instance the container returns.
            this._container.Resolve<HouteiChoshoGokeihyoPresenter>().Do集計();

        }

        /// <summary>
        /// 法定調書合計表 独自の機能です、入った人は削除しないでください
        /// </summary>
        public void Do内訳確認従業員別()
        {
            // A new presenter is built on every call, so each opening gets its own instance, shown
            // with the main window as owner.
            Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.View.HouteiJyugyoinbetsuPresenter presenter
                = new Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.View.HouteiJyugyoinbetsuPresenter(_container);

            presenter.ShowDialog(System.Windows.Application.Current.MainWindow);
        }

        public void Do内訳確認月別()
        {
            // Same pattern as the per-employee breakdown, used here for the monthly breakdown.
            Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.View.HouteiTsukibetsuPresenter presenter
                   = new Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.View.HouteiTsukibetsuPresenter(_container);

            presenter.ShowDialog(System.Windows.Application.Current.MainWindow);
        }
        #endregion

        /// <summary>
        /// レポート名を取得します
        /// </summary>
        public string ReportName
        {
            get
            {
                return "法定調書合計表#";//法定調書合計表も合計表も混ざらないように#つけます
            }
        }
    }

    /// <summary>
    /// 法定調書合計表レイヤーのModelです
    /// </summary>
    public class HouteiChoshoGoukeihyoFormLayerModel : NotifyPropertyChangedObject
    {
        /// <summary>
        /// Overwritten by the constructor, and afterwards changed only through the IsColor setter.
        /// </summary>
        private bool isColor = true;
        private Brush _bordersColor;
        private Brush _commaColor;
        private Brush _teisyutsuColor;

        public HouteiChoshoGoukeihyoFormLayerModel(bool isColor)
        {
            this.isColor = isColor;
            // Each brush is chosen once here. With isColor true, the border brush is opaque RGB
            // 35,31,32, the comma brush 243,111,33 and the submission-label brush 236,0,140; with
            // false, all three are Brushes.Black. Changing IsColor later does not rebuild them,
            // and IsColor is the only property that raises a change notification.
            _bordersColor = isColor ? new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 35, 31, 32)) : System.Windows.Media.Brushes.Black;
            _commaColor = isColor ? new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 243, 111, 33)) : System.Windows.Media.Brushes.Black;
            _teisyutsuColor = isColor ? new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 236, 0, 140)) : System.Windows.Media.Brushes.Black;
        }

        /// <summary>
        /// フォーム色付き有り無しプロパティ
        /// </summary>
        public bool IsColor
        {
            get { return isColor; }
            set
            {
                if (isColor != value)
                {
                    isColor = value;
                    this.NotifyPropertyChanged(() => IsColor);
                }
            }
        }
        /// <summary>
        /// 罫線の色を決める
        /// </summary>
        public Brush BordersColor
        {
            get
            {
                return _bordersColor;
            }

        }
        /// <summary>
        /// カンマの色を決める
        /// </summary>
        public Brush CommasColor
        {
            get
            {
                return _commaColor;
            }

        }
        /// <summary>
        /// 提出とか控え用とかの文字配置の色を決める
        /// </summary>
        public Brush TeisyutsuColor
        {
            get { return _teisyutsuColor; }
            // Unlike the other two brushes, this one can be replaced after construction. Its
            // setter raises no notification, so bindings do not learn of the new brush from it.
            set { _teisyutsuColor = value; }
        }
    }

    /// <summary>
    /// Pairs a numeric submission-medium code with its display text and the matching contract enum;
    /// the pairs are defined only in the static list below.
    /// </summary>
    public class TeishutsuBaitaiComboItem
    {
        /// <summary>
        /// 値
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// 表示
        /// </summary>
        public string Display { get; set; }

        /// <summary>
        /// 型
        /// </summary>
        public HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type Enum { get; set; }

        /// <summary>
        /// 定数
        /// </summary>
        public static List<TeishutsuBaitaiComboItem> 提出媒体ComboItems { get; set; }

        /// <summary>
        /// Runs once before the type is first used, so 提出媒体ComboItems is filled before any lookup.
        /// Codes are not contiguous (11, 12, 14 to 18, 30, 99), and the list ends with code 0
        /// mapped to NONE. For example, code 99 corresponds to the entry with enum その他 and text
        /// [99]=その他による提出. The property has a public setter, so assigning a new list replaces it for
        /// every user.
        /// </summary>
        static TeishutsuBaitaiComboItem()
        {
            提出媒体ComboItems = new List<TeishutsuBaitaiComboItem>();
            提出媒体ComboItems.Add(new TeishutsuBaitaiComboItem() { Value = 11, Display = "[11]=MTによる提出", Enum = HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.MT });
            提出媒体ComboItems.Add(new TeishutsuBaitaiComboItem() { Value = 12, Display = "[12]=CMTによる提出", Enum = HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.CMT });
            提出媒体ComboItems.Add(new TeishutsuBaitaiComboItem() { Value = 14, Display = "[14]=電子による提出", Enum = HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.電子 });
            提出媒体ComboItems.Add(new TeishutsuBaitaiComboItem() { Value = 15, Display = "[15]=FDによる提出", Enum = HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.FD });
            提出媒体ComboItems.Add(new TeishutsuBaitaiComboItem() { Value = 16, Display = "[16]=MOによる提出", Enum = HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.MO });
            提出媒体ComboItems.Add(new TeishutsuBaitaiComboItem() { Value = 17, Display = "[17]=CDによる提出", Enum = HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.CD });
            提出媒体ComboItems.Add(new TeishutsuBaitaiComboItem() { Value = 18, Display = "[18]=DVDによる提出", Enum = HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.DVD });
            提出媒体ComboItems.Add(new TeishutsuBaitaiComboItem() { Value = 30, Display = "[30]=書面による提出", Enum = HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.書面 });
            提出媒体ComboItems.Add(new TeishutsuBaitaiComboItem() { Value = 99, Display = "[99]=その他による提出", Enum = HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.その他 });
            提出媒体ComboItems.Add(new TeishutsuBaitaiComboItem() { Value = 0, Display = "[空欄]=提出しない", Enum = HouteiChoshoGokeiHyoContainerData.全般Type.提出媒体Type.NONE });
        }
    }

    public class TeishutsuKubunComboItem
    {
        /// <summary>
        /// 値
        /// </summary>
        public int Value { get; set; }

        /// <summary>
        /// 表示
        /// </summary>
        public string Display { get; set; }

        /// <summary>
        /// Enum型
        /// </summary>
        public HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type Enum { get; set; }

        /// <summary>
        /// 定数コレクション
        /// </summary>
        public static List<TeishutsuKubunComboItem> 提出区分ComboItems { get; set; }

        /// <summary>
        /// Builds the submission-kind table once: codes 1 to 4 map in order to 原本, 追加, 訂正 and 無効.
        /// Code 1 is displayed as 新規 while its enum is 原本, so the display text and the enum name
        /// differ for that entry.
        /// </summary>
        static TeishutsuKubunComboItem()
        {
            提出区分ComboItems = new List<TeishutsuKubunComboItem>();
            提出区分ComboItems.Add(new TeishutsuKubunComboItem() { Value = 1, Display = "新規=1", Enum = HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.原本 });
            提出区分ComboItems.Add(new TeishutsuKubunComboItem() { Value = 2, Display = "追加=2", Enum = HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.追加 });
            提出区分ComboItems.Add(new TeishutsuKubunComboItem() { Value = 3, Display = "訂正=3", Enum = HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.訂正 });
            提出区分ComboItems.Add(new TeishutsuKubunComboItem() { Value = 4, Display = "無効=4", Enum = HouteiChoshoGokeiHyoContainerData.全般Type.提出区分Type.無効 });
        }
    }
}

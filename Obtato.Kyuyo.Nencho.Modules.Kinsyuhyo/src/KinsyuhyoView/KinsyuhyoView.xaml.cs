/*
 * Code-behind for the 金種表 grid screen, acting as the view for KinsyuhyoPresenter. Loading the view
 * calls the presenter's ViewLoaded, and unloading it resets the presenter's view model.
 * RefreshGridFieldVisibility shows or collapses columns in every field layout, driven by the view
 * model's denomination selections, summary mode and cash-balance flag. Rows get the TopLevel or
 * NestedLevel layout according to whether they have a parent record. A resolved width change on a
 * field is copied to the field at the same index in both layouts, so parent and child columns stay
 * aligned.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.DataPresenter.Events;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.KinsyuhyoView;
using Obtato.Kyuyo.Nencho.Modules.Employee.View;
using System.ComponentModel;
using System.Linq.Expressions;

namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.KinsyuhyoView
{
    public partial class KinsyuhyoView : KyuyoViewBase, IKinsyuhyoView
    {
        // Field名定数
        public const String Field_階層Label  = "階層Label";
        /// <summary>
        /// These names are used as keys into each FieldLayout's Fields collection, and
        /// KinsyuhyoExporter uses them as export column keys, so each must match a field defined in
        /// the grid.
        /// </summary>
        public const String Field_階層Lv1    = "階層Lv1";
        public const String Field_階層Lv2    = "階層Lv2";
        public const String Field_階層Lv3    = "階層Lv3";
        public const String Field_階層Lv4    = "階層Lv4";
        public const String Field_階層Lv5    = "階層Lv5";
        public const String Field_部門 = "部門";
        public const String Field_支給形態 = "支給形態";
        public const String Field_氏名 = "氏名";
        public const String Field_現金支給額 = "現金支給額";
        public const String Field_一万_枚数 = "一万_枚数";
        public const String Field_一万_金額 = "一万_金額";
        public const String Field_五千_枚数 = "五千_枚数";
        public const String Field_五千_金額 = "五千_金額";
        public const String Field_二千_枚数 = "二千_枚数";
        public const String Field_二千_金額 = "二千_金額";
        public const String Field_一千_枚数 = "一千_枚数";
        public const String Field_一千_金額 = "一千_金額";
        public const String Field_五百_枚数 = "五百_枚数";
        public const String Field_五百_金額 = "五百_金額";
        public const String Field_百_枚数 = "百_枚数";
        public const String Field_百_金額 = "百_金額";
        public const String Field_五十_枚数 = "五十_枚数";
        public const String Field_五十_金額 = "五十_金額";
        public const String Field_十_枚数 = "十_枚数";
        public const String Field_十_金額 = "十_金額";
        public const String Field_五_枚数 = "五_枚数";
        public const String Field_五_金額 = "五_金額";
        public const String Field_一_枚数 = "一_枚数";
        public const String Field_一_金額 = "一_金額";
        public const String Field_現金残高 = "現金残高";

        /// <summary>
        /// Every handler and public method reads its state through this presenter's ViewModel.
        /// </summary>
        private readonly KinsyuhyoPresenter _presenter;

        #region プロパティ

        /// <summary>
        /// 基底クラスから呼ばれるプロパティ
        /// </summary>
        public override ScrollBarVisibility ScrollBarVisibility
        {
            get
            {
                // The base reads this to turn off the view's own scroll bars.
                return ScrollBarVisibility.Disabled;
            }
        }

        /// <summary>
        /// 基底クラスから呼ばれるプロパティ
        /// </summary>
        public override bool IsEnableMouseWheelScaleUpDown
        {
            get
            {
                // ComboBox上でのCtrl+WheelによるDataGridの拡張縮小処理をしないように抑止する
                return false;
            }
        }

        /// <summary>
        /// 基底クラスから呼ばれるプロパティ
        /// </summary>
        public override FrameworkElement ScaleUpDownTarget
        {
            get
            {
                // Tells the base to scale the grid itself when zooming.
                return xamDataGrid;
            }
        }

        /// <summary>
        /// ニックネーム絞込みフィルタ等のフィルタ操作バー
        /// </summary>
        public IEmployeeSortFilterBarView EmployeeSortFilterBar
        {
            get
            {
                return this._employeeSortFilterBar;
            }
        }

        /// <summary>
        /// 一覧グリッド
        /// </summary>
        public XamDataGrid DataGrid
        {
            get
            {
                return this.xamDataGrid;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 年末調整金種表ビュー
        /// </summary>
        /// <param name="presenter">年末調整金種表Presenter</param>
        public KinsyuhyoView(KinsyuhyoPresenter presenter)
            : base(presenter)
        {
            // The Loaded and Unloaded handlers are attached after InitializeComponent, so the grid
            // exists before any presenter call reaches it.
            this.InitializeComponent();
            this._presenter = presenter;
            this.Loaded += new RoutedEventHandler(this.KinsyuhyoView_Loaded);
            this.Unloaded += new RoutedEventHandler(this.KinsyuhyoView_Unloaded);
        }

        #endregion

        #region イベント

        /// <summary>
        /// 年末調整金種表ビュー：ロードイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生した引数</param>
        private void KinsyuhyoView_Loaded(object sender, RoutedEventArgs e)
        {
            // Hands control to the presenter once the view is in the visual tree.
            this._presenter.ViewLoaded();
        }

        /// <summary>
        /// 年末調整金種表ビュー：アンロードイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">発生した引数</param>
        private void KinsyuhyoView_Unloaded(object sender, RoutedEventArgs e)
        {
            // 一覧表示モデルのリセット
            this._presenter.ViewModel.Reset(true);
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 金種の選択状態や集計方法に応じて、グリッドの各列の表示・非表示を切り替える．
        /// </summary>
        public void RefreshGridFieldVisibility()
        {
            // Maps a selection flag to Visible or Collapsed. Collapsed also gives up the column's
            // layout space, unlike Hidden.
            Func<Boolean, Visibility> convFunc =
                (Boolean isSelected) =>
                {
                    return (isSelected) ? Visibility.Visible : Visibility.Collapsed;
                };

            // The same settings go to every field layout, so top-level and nested rows show the
            // same set of columns.
            foreach (FieldLayout fieldLayout in this.xamDataGrid.FieldLayouts)
            {
                FieldCollection fields = fieldLayout.Fields;

                KinsyuSentakuModel kinsyuModel = this._presenter.ViewModel.KinsyuSentakuModel;

                // A denomination's count and amount columns always share one flag, the same
                // pairing the exporter uses.
                fields[Field_一万_枚数].Visibility = convFunc(kinsyuModel.IsSelected一万);
                fields[Field_一万_金額].Visibility = convFunc(kinsyuModel.IsSelected一万);

                fields[Field_五千_枚数].Visibility = convFunc(kinsyuModel.IsSelected五千);
                fields[Field_五千_金額].Visibility = convFunc(kinsyuModel.IsSelected五千);

                fields[Field_二千_枚数].Visibility = convFunc(kinsyuModel.IsSelected二千);
                fields[Field_二千_金額].Visibility = convFunc(kinsyuModel.IsSelected二千);

                fields[Field_一千_枚数].Visibility = convFunc(kinsyuModel.IsSelected一千);
                fields[Field_一千_金額].Visibility = convFunc(kinsyuModel.IsSelected一千);

                fields[Field_五百_枚数].Visibility = convFunc(kinsyuModel.IsSelected五百);
                fields[Field_五百_金額].Visibility = convFunc(kinsyuModel.IsSelected五百);

                fields[Field_百_枚数].Visibility = convFunc(kinsyuModel.IsSelected百);
                fields[Field_百_金額].Visibility = convFunc(kinsyuModel.IsSelected百);

                fields[Field_五十_枚数].Visibility = convFunc(kinsyuModel.IsSelected五十);
                fields[Field_五十_金額].Visibility = convFunc(kinsyuModel.IsSelected五十);

                fields[Field_十_枚数].Visibility = convFunc(kinsyuModel.IsSelected十);
                fields[Field_十_金額].Visibility = convFunc(kinsyuModel.IsSelected十);

                fields[Field_五_枚数].Visibility = convFunc(kinsyuModel.IsSelected五);
                fields[Field_五_金額].Visibility = convFunc(kinsyuModel.IsSelected五);

                fields[Field_一_枚数].Visibility = convFunc(kinsyuModel.IsSelected一);
                fields[Field_一_金額].Visibility = convFunc(kinsyuModel.IsSelected一);

                // Department grouping shows all five hierarchy levels and the department; payment-type
                // grouping shows only two levels plus pay type; any other mode hides every grouping
                // column.
                switch (this._presenter.ViewModel.SummaryMode)
                {
                  case KinsyuhyoSummaryMode.Department:
                    fields[Field_階層Label].Visibility = System.Windows.Visibility.Visible;
                    fields[Field_階層Lv1].Visibility = System.Windows.Visibility.Visible;
                    fields[Field_階層Lv2].Visibility = System.Windows.Visibility.Visible;
                    fields[Field_階層Lv3].Visibility = System.Windows.Visibility.Visible;
                    fields[Field_階層Lv4].Visibility = System.Windows.Visibility.Visible;
                    fields[Field_階層Lv5].Visibility = System.Windows.Visibility.Visible;
                    fields[Field_部門].Visibility = System.Windows.Visibility.Visible;
                    fields[Field_支給形態].Visibility = System.Windows.Visibility.Collapsed;
                    break;

                  case KinsyuhyoSummaryMode.PaymentType:
                    fields[Field_階層Label].Visibility = System.Windows.Visibility.Visible;
                    fields[Field_階層Lv1].Visibility = System.Windows.Visibility.Visible;
                    fields[Field_階層Lv2].Visibility = System.Windows.Visibility.Visible;
                    fields[Field_階層Lv3].Visibility = System.Windows.Visibility.Collapsed;
                    fields[Field_階層Lv4].Visibility = System.Windows.Visibility.Collapsed;
                    fields[Field_階層Lv5].Visibility = System.Windows.Visibility.Collapsed;
                    fields[Field_部門].Visibility = System.Windows.Visibility.Collapsed;
                    fields[Field_支給形態].Visibility = System.Windows.Visibility.Visible;
                    break;


                  default:
                    fields[Field_階層Label].Visibility = System.Windows.Visibility.Collapsed;
                    fields[Field_階層Lv1].Visibility = System.Windows.Visibility.Collapsed;
                    fields[Field_階層Lv2].Visibility = System.Windows.Visibility.Collapsed;
                    fields[Field_階層Lv3].Visibility = System.Windows.Visibility.Collapsed;
                    fields[Field_階層Lv4].Visibility = System.Windows.Visibility.Collapsed;
                    fields[Field_階層Lv5].Visibility = System.Windows.Visibility.Collapsed;
                    fields[Field_部門].Visibility = System.Windows.Visibility.Collapsed;
                    fields[Field_支給形態].Visibility = System.Windows.Visibility.Collapsed;
                    break;
                }

                // The cash-balance column is set apart from the summary mode, using the same flag
                // that adds the column in the export.
                fields[Field_現金残高].Visibility =
                    (this._presenter.ViewModel.Is現金残高あり) ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// グリッドの表示設定を行う．
        /// </summary>
        public void InitializeRecordSettings()
        {
            // The count check on the view model's records keeps Last() off an empty grid, where it
            // would throw.
            if (this._presenter.ViewModel.Records.Count > 0)
            {
                //合計行だけFixedLocatiをBottomにする。
                xamDataGrid.Records.Last().FixedLocation = FixedRecordLocation.FixedToBottom;
            }
        }

        #endregion

        #region イベントハンドラ

        /// <summary>
        /// 親レコードの有無により、TopLevelまたはNestedLevelのFieldLayoutを割り当てます。
        /// </summary>
        /// <param name="e">イベントArgs</param>
        private void xamDataGrid_AssigningFieldLayoutToItem(object sender, AssigningFieldLayoutToItemEventArgs e)
        {
            // A null ParentExpandableFieldRecord means the item is a root record, so it gets the
            // top-level layout.
            if (e.ParentExpandableFieldRecord == null)
            {
                e.FieldLayout = this.xamDataGrid.FieldLayouts["TopLevel"];
            }
            else
            {
                e.FieldLayout = this.xamDataGrid.FieldLayouts["NestedLevel"];
            }
        }

        /// <summary>
        /// Fieldの変更系処理を受けて、TopLevelとNestedLevelのFieldを更新します。
        /// </summary>
        /// <param name="e">イベントArgs</param>
        private void Field_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The cast assumes this handler is only attached to Field objects; any other sender
            // throws InvalidCastException.
            var changeTargetField = (Field)sender;

            // The property name is taken from an expression, so it follows a rename of
            // CellWidthResolved instead of relying on a string literal.
            if (e.PropertyName == PropertySupport.ExtractPropertyName(() => changeTargetField.CellWidthResolved))
            {
                // The resolved width goes to the field with the same index in both layouts, which
                // relies on TopLevel and NestedLevel listing their fields in the same order.
                // Otherwise a widened column would size a different column in the other layout.
                var fieldWidth = new FieldLength(changeTargetField.CellWidthResolved);

                this.xamDataGrid.FieldLayouts["TopLevel"].Fields[changeTargetField.Index].Width = fieldWidth;
                this.xamDataGrid.FieldLayouts["NestedLevel"].Fields[changeTargetField.Index].Width = fieldWidth;
            }
        }

        #endregion
    }
}

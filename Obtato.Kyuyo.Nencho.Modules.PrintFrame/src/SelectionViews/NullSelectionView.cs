/*
 * Serves as the selection view for reports that have no selection grid. Its title and button text
 * are empty and both width limits are zero. The constructor prepares the print view presenter and
 * stops this view from reacting to changes in which records are printed.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Events;

namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.SelectionViews
{
    /// <summary>
    /// 選択グリッドを使用しない帳票が抽象を扱うためのクラス
    /// </summary>
    public class NullSelectionView : SelectionViewBase
    {
        /// <summary>
        /// GUIに表示するTitle文字列
        /// </summary>
        public override string SelectionControlTitle
        {
            get { return string.Empty; }
        }


        /// <summary>
        /// SelectionControlのパラメータ
        /// 
        /// 以下の場合の最大幅の値
        /// ・ SelectionControlが最小幅のとき。
        /// </summary>
        public override double SelectionColumnShrinkingMaxWidthWithoutScrollBar
        {
            get { return 0.0; }
        }


        /// <summary>
        /// SelectionControlのパラメータ
        /// 
        /// 以下の場合の最大幅の値
        /// 
        /// ・ SelectionControlがデフォルトのとき
        /// </summary>
        public override double SelectionColumnExpandingMaxWidthWithoutScrollBar
        {
            get { return 0.0; }
        }

        /// <summary>
        /// GUIに表示するボタンに表示する文字列
        /// </summary>
        /// <remarks>選択する市区町村がない場合は利用しない</remarks>
        public override string SelectionControlDispButtonText
        {
            get { return string.Empty; }
        }

        public NullSelectionView(NullSelectionViewPresenter presenter)
            : base(presenter)
        {
            // PrintViewPresenterを明示的に生成しておく。
            _presenter.Container.Resolve<PrintViewPresenter>();

            // 印刷対象の切り替わりイベントを購読中止にする。
            _presenter.EventAggregator.GetEvent<SelectionViewGridPrintingOrNotChangedEvent>().Unsubscribe(SelectFirstPrintingTargetRecord);
        }
    }
}

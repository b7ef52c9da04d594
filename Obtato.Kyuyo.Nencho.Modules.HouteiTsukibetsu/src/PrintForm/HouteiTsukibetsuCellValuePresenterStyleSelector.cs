/*
 * Picks a style for each printed cell from the row kind and the field name, which is matched
 * against the constants below. Subtotal rows get summary styles, and on the grand total row the
 * amount and withholding cells get GoukeiCellStyle. Monthly, shortfall and excess rows use the
 * plain styles.
 */
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.Models;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiTsukibetsu.PrintForm {

    public class HouteiTsukibetsuCellValuePresenterStyleSelector : StyleSelector {

        #region 定数定義

        public const string 名称 = "名称";
        public const string 人員 = "人員";
        public const string 支払金額 = "支払金額";
        public const string 源泉徴収税額 = "源泉徴収税額";

        public const string TextCenterCellStyle = "TextCenterCellStyle";
        public const string NumberCellStyle = "NumberCellStyle";
        public const string TextCenterSummaryCellStyle = "TextCenterSummaryCellStyle";
        public const string NumberSummaryCellStyle = "NumberSummaryCellStyle";
        public const string GoukeiCellStyle = "GoukeiCellStyle";

        #endregion // 定数定義

        public override Style SelectStyle(object item, DependencyObject container) {

            // The container must be a cell presenter with a record; otherwise the cast or the
            // Record access throws.
            var cvp = (CellValuePresenter)container;

            string styleKey;

            var model = cvp.Record.DataItem as HouteiTsukibetsuModel;

            if (model != null && model.IsSummary && !model.IsGoukei) {
                if (cvp.Field.Name == 名称)
                    styleKey = TextCenterSummaryCellStyle;
                else
                    styleKey = NumberSummaryCellStyle;
            } else if (model != null && model.IsSummary && model.IsGoukei) {
                // For example, on the total row 名称 gets centered text, 支払金額 and 源泉徴収税額 get
                // GoukeiCellStyle, and 人員 gets NumberCellStyle.
                if (cvp.Field.Name == 名称)
                    styleKey = TextCenterCellStyle;
                else if (cvp.Field.Name == 支払金額 || cvp.Field.Name == 源泉徴収税額)
                    styleKey = GoukeiCellStyle;
                else
                    styleKey = NumberCellStyle;
            } else {

                if (cvp.Field.Name == 名称)
                    styleKey = TextCenterCellStyle;
                else
                    styleKey = NumberCellStyle;
            }

            // FindResource throws if the key is not in scope.
            return (Style)((FrameworkElement)container).FindResource(styleKey);
        }
    }
}

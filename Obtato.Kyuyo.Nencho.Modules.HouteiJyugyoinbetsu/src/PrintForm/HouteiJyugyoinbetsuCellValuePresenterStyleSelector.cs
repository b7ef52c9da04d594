/*
 * Picks a named style for each cell of the breakdown preview grid. The choice depends on whether
 * the row's data item is a summary row and on which field the cell belongs to. Rows are split into
 * summary and ordinary rows, then into the name column, the no-withholding column and everything
 * else. That gives six style keys, which are looked up from the cell's resources.
 */
using System.Windows;
using System.Windows.Controls;
using Infragistics.Windows.DataPresenter;
using Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.Models;

namespace Obtato.Kyuyo.Nencho.Modules.HouteiJyugyoinbetsu.PrintForm
{
    /// <summary>
    /// スタイルセレクタクラス
    /// </summary>
    /// <remarks>
    /// 内訳_従業員別のプレビューのコントロールに使用するスタイルを選択します。印刷の際に行が表示された時、どの行がどのスタイルでも
    /// 呼び出せるように、割り振りをします。
    /// 
    /// <example>
    /// public const string 文字欄 = "都道府県名";    // 宣言
    /// public const string 上配置左寄 = "UpCellValueStyle";  // 宣言
    /// if (((DataItemPresenter)cellValuePresenter).Field.Name == 文字欄)
    ///{ styleName = 上配置左寄; } // 宣言したものを使用
    ///</example>
    /// </remarks>
    public class HouteiJyugyoinbetsuCellValuePresenterStyleSelector : StyleSelector
    {
        //// 列名、キー
        public const string 名称 = "名称";
        /// <summary>
        /// The comparison uses this string value, not the constant's identifier, so it must equal
        /// the grid field name exactly.
        /// </summary>
        public const string 源泉徴収額のないもの = "源泉徴収税額のないもの";
        /// <summary>
        /// SelectStyle does not compare against this value; that column reaches its styles through
        /// the final else branches.
        /// </summary>
        public const string 源泉徴収票提出あり = "源泉徴収票提出あり";
        // スタイル
        public const string LeftCellValueStyle = "LeftCellValueStyle";
        public const string CenterAlignmentCellValueStyle = "CenterAlignmentCellValueStyle";
        public const string CenterBoldNormalCellValueStyle = "CenterBoldNormalCellValueStyle";
        public const string GoukeiCellStyleA = "GoukeiCellStyleA";
        public const string GoukeiCellStyleB = "GoukeiCellStyleB";
        public const string GoukeiCellStyleC = "GoukeiCellStyleC";

        /// <summary>
        /// スタイル割り振り
        /// </summary>
        /// <param name="item"></param>
        /// <param name="container"></param>
        /// <returns></returns>
        public override Style SelectStyle(object item, DependencyObject container)
        {
            // The direct cast throws InvalidCastException if the selector is attached to anything
            // other than a CellValuePresenter.
            CellValuePresenter cellValuePresenter = (CellValuePresenter)container;
            string styleName;

            // 目的（Item)は集計後の場合
            HouteiJyugyoinbetsuModel earModel = cellValuePresenter.Record.DataItem as HouteiJyugyoinbetsuModel;

            // 集計後の行だったら
            if (earModel != null && earModel.IsSummary == true)
            {

                // 名称の場合
                if (cellValuePresenter.Field.Name == 名称)
                {
                    styleName = GoukeiCellStyleA;
                }
                // 源泉徴収額のないものの場合
                else if (cellValuePresenter.Field.Name == 源泉徴収額のないもの)
                {
                    styleName = GoukeiCellStyleB;
                }
                // 源泉徴収額提出ありの場合
                else
                {
                    // Any field other than the two named ones falls into this branch, not only the
                    // submitted column; the same holds for the ordinary-row else below.
                    styleName = GoukeiCellStyleC;
                }
            }
            //目的は集計前の場合
            else
            {
                // 名称の場合
                if (cellValuePresenter.Field.Name == 名称)
                {
                    styleName = LeftCellValueStyle;
                }
                else if (cellValuePresenter.Field.Name == 源泉徴収額のないもの)
                {
                    styleName = CenterAlignmentCellValueStyle;
                }
                // 源泉徴収額提出ありの場合
                else
                {
                    styleName = CenterBoldNormalCellValueStyle;
                }
            }

            // FindResource searches from the cell up through the element tree and the application
            // resources, and it throws if no style with this key exists.
            return (Style)((FrameworkElement)container).FindResource(styleName);
        }
    }
}

/*
 * Chooses the header label style for the kinsyuhyo print grid: the ten denomination amount fields
 * get the amount style and every other field the display style, each looked up as a resource from
 * the label presenter.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.PrintForm
{

    /// <summary>
    /// 金種集計表 帳票で使用しているスタイルのセレクターを生成します
    /// </summary>
    public class KinsyuhyoPrintLabelValuePresenterStyleSelector : StyleSelector
    {
        /// <summary>
        /// 表示項目列作成に使うスタイル名
        /// </summary>
        public const string LabelHeaderDispStyle = "LabelHeaderDispStyle";

        /// <summary>
        /// 金額列作成に使うスタイル名
        /// </summary>
        public const string LabelHeaderKingakuStyle = "LabelHeaderKingakuStyle";

        /// <summary>
        /// コントロールにあてるスタイルを選択する
        /// </summary>
        /// <param name="item">ラベルに表示する値</param>
        /// <param name="container">スタイルを設定するコンテナ</param>
        /// <returns>選択されたスタイル</returns>
        public override Style SelectStyle(object item, DependencyObject container)
        {
            // A direct cast, so any container other than an Infragistics LabelPresenter throws.
            Infragistics.Windows.DataPresenter.LabelPresenter labelPresenter = (Infragistics.Windows.DataPresenter.LabelPresenter)container;

            if (labelPresenter.Content == null)
            {
                // With no label content, no style is selected.
                return null;
            }

            string style = string.Empty;
            string fieldName = labelPresenter.Field.Name;
            // Names are compared exactly, so any field not in this list takes the display style.
            if (fieldName == "一万_金額"
                || fieldName == "五千_金額"
                || fieldName == "二千_金額"
                || fieldName == "一千_金額"
                || fieldName == "五百_金額"
                || fieldName == "百_金額"
                || fieldName == "五十_金額"
                || fieldName == "十_金額"
                || fieldName == "五_金額"
                || fieldName == "一_金額")
            {
                style = LabelHeaderKingakuStyle;
            }
            else
            {
                style = LabelHeaderDispStyle;
            }

            // FindResource throws when the named style cannot be found from the label presenter.
            return (Style)labelPresenter.FindResource(style);
        }
    }
}

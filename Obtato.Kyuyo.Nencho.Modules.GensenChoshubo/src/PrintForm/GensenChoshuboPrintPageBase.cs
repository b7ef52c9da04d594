using System.Windows;
using System.Windows.Controls;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.PrintForm
{
    /// <summary>
    /// 源泉徴収簿の印刷ページの基底クラス。
    /// The page holds the form's lines (FormLayer) and the figures in two layers: the monthly
    /// payments and the year-end adjustment column. A form shows or hides each layer.
    /// </summary>
    public abstract class GensenChoshuboPrintPageBase : Page
    {
        /// <summary>
        /// 印刷ページ
        /// </summary>
        public abstract PrintPage PrintPage { get; }

        /// <summary>
        /// フォームレイヤー（用紙の罫線）
        /// </summary>
        public abstract UserControl FormLayer { get; }

        /// <summary>
        /// 静的レイヤー（年末調整欄）
        /// </summary>
        public abstract UserControl StaticLayerNencho { get; }

        /// <summary>
        /// 静的レイヤー（支払金額・源泉徴収税額）
        /// </summary>
        public abstract UserControl StaticLayerPayment { get; }

        /// <summary>
        /// Shows or hides the layers; a hidden layer keeps its place, so the others print where the
        /// form has them.
        /// </summary>
        public void ShowLayers(bool showsForm, bool showsPayment, bool showsNencho)
        {
            FormLayer.Visibility = showsForm ? Visibility.Visible : Visibility.Hidden;
            StaticLayerPayment.Visibility = showsPayment ? Visibility.Visible : Visibility.Hidden;
            StaticLayerNencho.Visibility = showsNencho ? Visibility.Visible : Visibility.Hidden;
        }
    }
}

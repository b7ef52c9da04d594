/*
 * TextBlock that shows its tooltip only while trimming visibly cuts its text off.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace Obtato.Drive.Client.Presentation.View.Controls
{
    /// <summary>
    /// カスタムテキストブロックです。
    /// </summary>
    public class CustomToolTipTextBlock : TextBlock
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CustomToolTipTextBlock()
        {
            ToolTipOpening += CustomToolTipTextBlock_ToolTipOpening;
        }

        /// <summary>
        /// カスタムテキストブロックのツールチップオープン制御
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントデータ</param>
        private void CustomToolTipTextBlock_ToolTipOpening(object sender, ToolTipEventArgs e)
        {
            // Handling ToolTipOpening cancels the tooltip, so it is suppressed whenever the text
            // fits.
            e.Handled = !IsTextTrimmed();
        }

        /// <summary>
        /// テキストトリムを行うかを判定します。
        /// </summary>
        /// <returns>テキストトリムを行う場合、true。</returns>
        private bool IsTextTrimmed()
        {
            // Hidden, zero-size or fully transparent blocks count as not trimmed.
            if (!IsVisible || ActualWidth <= 0 || ActualHeight <= 0 || Visibility != Visibility.Visible || Opacity <= 0)
            {
                return false;
            }
            if (TextTrimming == TextTrimming.None || TextWrapping != TextWrapping.NoWrap)
            {
                return false;
            }
            // Measuring with unlimited space puts the full single-line width in DesiredSize; text
            // wider than ActualWidth has been trimmed.
            Measure(new System.Windows.Size(Double.MaxValue, Double.MaxValue));
            return ActualWidth < DesiredSize.Width;
        }
    }
}

/*
 * Writes a string onto an AdjustText through the attached Text property, cutting it to
 * LimitCharCount characters and adding "..." when it is longer. The limit is read only inside the
 * Text change callback, so LimitCharCount has to be set before Text, and changing the limit
 * afterwards does not re-trim the text already shown.
 */
using System.Windows;
using Obtato.CommonApp.Navi.Controls;

namespace Obtato.CommonApp.Navi.AttachedBehaviours
{
    /// <summary>
    /// 文字数をストップ位置としたトリミングのビヘイビア
    /// </summary>
    public class TextTrimmingByCharCountBehavior
    {
        // ストップ文字数
        public static readonly DependencyProperty LimitCharCountProperty =
            DependencyProperty.RegisterAttached("LimitCharCount", typeof(int),
                typeof(TextTrimmingByCharCountBehavior), new UIPropertyMetadata(0));

        public static int GetLimitCharCount(AdjustText adustText)
        {
            return (int)adustText.GetValue(LimitCharCountProperty);
        }

        public static void SetLimitCharCount(AdjustText adustText, int value)
        {
            adustText.SetValue(LimitCharCountProperty, value);
        }

        // Text プロパティ
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.RegisterAttached("Text", typeof(string), typeof(TextTrimmingByCharCountBehavior),
                new UIPropertyMetadata(null, OnTextChanged));

        private static void OnTextChanged(DependencyObject depObj, DependencyPropertyChangedEventArgs e)
        {
            // The property can be set on any DependencyObject, but only an AdjustText gets its
            // Text updated; on anything else the value is stored and ignored.
            if (depObj is not AdjustText adustText)
            {
                return;
            }

            // Setting Text to null fails this pattern, so the AdjustText keeps whatever it showed
            // before.
            if (e.NewValue is string newText)
            {
                // テキストが変更されたら、ストップ文字数が 0 か文字数以下ならそのままの文字列を、それ以外なら切り出して省略記号をつけた文字列を代入する

                int limitCharCount = GetLimitCharCount(adustText);

                // A limit of 0, the default, turns trimming off. Example: limit 5 with "ABCDEFG"
                // (7 characters) gives "ABCDE...", while "ABCDE" is kept as it is.
                if (limitCharCount == 0 || newText.Length <= limitCharCount)
                {
                    adustText.Text = newText;
                }
                else
                {
                    string trimD = newText.Substring(0, limitCharCount) + "...";
                    adustText.Text = trimD;
                }
            }
        }

        public static string GetText(AdjustText adustText)
        {
            return (string)adustText.GetValue(TextProperty);
        }

        public static void SetText(AdjustText adustText, string value)
        {
            adustText.SetValue(TextProperty, value);
        }
    }
}

/*
 * Adds a bool IsValid dependency property to TextBlock, letting a label's look be driven by a
 * bound validation result.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.UserRegistration.Common
{
    /// <summary>
    /// ラベル
    /// </summary>
    public class ValidationTextBlock : TextBlock
    {
        /// <summary>
        /// バリデーション結果プロパティ
        /// </summary>
        public bool IsValid
        {
            get
            {
                // No default was given at registration, so the value is false until it is set or
                // bound.
                return (bool)GetValue(isValidProperty);
            }
            set
            {
                SetValue(isValidProperty, value);
            }
        }
        /// <summary>
        /// 依存プロパティ
        /// </summary>
        public static readonly DependencyProperty isValidProperty = DependencyProperty.Register("IsValid", typeof(bool), typeof(ValidationTextBlock));
    }
}

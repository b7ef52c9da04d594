/*
 * Extends TextBox with two dependency properties, IsValid and ErrMessage, so a validation result
 * and its message can be bound from a view model and used by styles.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obtato.UserRegistration.Common
{
    /// <summary>
    /// チェック付きのテキストボックス
    /// </summary>
    public class ValidationTextBox : TextBox
    {
        /// <summary>
        /// チェック結果プロパティ
        /// </summary>
        public bool IsValid
        {
            get
            {
                // With no metadata at registration, IsValid reads as false until it is set or
                // bound.
                return (bool)GetValue(isValidProperty);
            }
            set
            {
                SetValue(isValidProperty, value);
            }
        }
        /// <summary>
        /// チェック結果のエラーメッセージ
        /// </summary>
        public string ErrMessage
        {
            get
            {
                // ErrMessage defaults to null, so bindings see no message until one is assigned.
                return (string)GetValue(ErrMessageProperty);
            }
            set
            {
                SetValue(ErrMessageProperty, value);
            }
        }
        /// <summary>
        /// 依存プロパティ
        /// </summary>
        public static readonly DependencyProperty isValidProperty = DependencyProperty.Register("IsValid", typeof(bool), typeof(ValidationTextBox));
        /// <summary>
        /// 依存プロパティ
        /// </summary>
        public static readonly DependencyProperty ErrMessageProperty = DependencyProperty.Register("ErrMessage", typeof(string), typeof(ValidationTextBox));

    }
}

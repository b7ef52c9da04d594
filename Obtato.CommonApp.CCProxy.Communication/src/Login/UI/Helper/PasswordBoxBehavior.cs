/*
 * Mirrors PasswordBox.Password, which cannot be bound, into a bindable attached Password property
 * in both directions. Setting Password also switches IsAttached on, which subscribes the box's
 * PasswordChanged event so that typed input flows back into the property. When the property
 * changes from the bound side, the handler is detached while the box is updated so the write does
 * not echo back.
 */
using System.Reflection;
using System.Windows;
using System.Windows.Controls;

namespace Obtato.CommonApp.CCProxy.Communication.Login.UI.Helper
{
    public class PasswordBoxBehavior
    {
        public static readonly DependencyProperty PasswordProperty =
            DependencyProperty.RegisterAttached("Password",
            typeof(string), typeof(PasswordBoxBehavior),
            new FrameworkPropertyMetadata(string.Empty,
            FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
            PasswordProperty_Changed));

        public static readonly DependencyProperty IsAttachedProperty =
            DependencyProperty.RegisterAttached("IsAttached",
            typeof(bool), typeof(PasswordBoxBehavior),
            new FrameworkPropertyMetadata(false,
            IsAttachedProperty_Changed));


        public static string GetPassword(DependencyObject dp)
        {
            return (string)dp.GetValue(PasswordProperty);
        }

        public static void SetPassword(DependencyObject dp, string value)
        {
            dp.SetValue(PasswordProperty, value);
        }


        public static bool GetIsAttached(DependencyObject dp)
        {
            return (bool)dp.GetValue(IsAttachedProperty);
        }

        public static void SetIsAttached(DependencyObject dp, bool value)
        {
            dp.SetValue(IsAttachedProperty, value);
        }


        /// <summary>
        /// Only a change of value moves the subscription: true to false removes the handler and
        /// false to true adds it, so the handler is never added twice.
        /// </summary>
        private static void IsAttachedProperty_Changed(
            DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var passwordBox = sender as PasswordBox;

            //イベントの解除・登録を行う
            if ((bool)e.OldValue)
            {
                passwordBox.PasswordChanged -= PasswordBox_PasswordChanged;
            }

            if ((bool)e.NewValue)
            {
                passwordBox.PasswordChanged += PasswordBox_PasswordChanged;
            }
        }


        /// <summary>
        /// Pushes the typed value into the attached property, which leads back into
        /// PasswordProperty_Changed.
        /// </summary>
        private static void PasswordBox_PasswordChanged(
            object sender, RoutedEventArgs e)
        {
            var passwordBox = sender as PasswordBox;

            //パスワードの値を添付プロパティに設定
            SetPassword(passwordBox, passwordBox.Password);
        }

        /// <summary>
        /// Runs on every Password change, including those raised by PasswordBox_PasswordChanged
        /// itself; in that case the box already holds the new value, so nothing is written.
        /// </summary>
        private static void PasswordProperty_Changed(
            DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var passwordBox = sender as PasswordBox;
            // A null value is treated as empty.
            var newPass = (string)e.NewValue ?? string.Empty;
            //パスワードの添付プロパティを"添付されている"に設定
            if (!GetIsAttached(passwordBox))
            {
                SetIsAttached(passwordBox, true);
            }

            //ViewModelから入力データが来たかどうかをチェック
            //初回は、パスワードが入っていないことが考えられるため、チェックから除外
            // パスワードが入っていない時の挙動として"Empty"が返されており、Validationが空白の時以外としてしまうと必須項目にならないため、チェック解除
            if (string.IsNullOrEmpty(passwordBox.Password) && string.IsNullOrEmpty(newPass))
            {
                //何もしない
                return;
            }

            //パスワードが入っている時はパスワードBoxに文字列を設定
            if (passwordBox.Password != newPass)
            {
                //ロジック内でのPasswordの値の更新をイベントが拾ってしまうため、一度イベントを解除してパスワードを入力
                passwordBox.PasswordChanged -= PasswordBox_PasswordChanged;
                passwordBox.Password = newPass;

                //パスワード入力後にカーソル位置を最後に移動させるための処理
                SetSelection(passwordBox, newPass.Length, newPass.Length);

                passwordBox.PasswordChanged += PasswordBox_PasswordChanged;
            }
        }

        /// <summary>
        /// パスワード入力後にカーソル位置を最後に移動させる処理
        /// </summary>
        /// <param name="passwordBox">パスワード入力に使用しているPasswordBox</param>
        /// <param name="start">開始位置</param>
        /// <param name="length">文字数</param>
        private static void SetSelection(PasswordBox passwordBox, int start, int length)
        {
            // Calls PasswordBox's non-public instance Select method through reflection with the
            // two given ints, so it relies on that method existing with that signature.
            passwordBox.GetType().GetMethod("Select", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(passwordBox, new object[] { start, length });
        }
    }
}

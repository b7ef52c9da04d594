/*
 * Gives PasswordBox a bindable Password attached property, since PasswordBox.Password itself
 * cannot be data-bound. Two attached properties cooperate: a change of Password from a binding or
 * code lazily turns on IsAttached, which subscribes PasswordChanged so typing writes back into
 * Password. Values coming from the source are pushed into the box with that listener temporarily
 * removed, so the write does not echo back.
 */
using System.Windows;
using System.Windows.Controls;
using System.Reflection;

namespace Obtato.UserRegistration.Common.Behavior
{
    /// <summary>
    /// パスワードのバインディング用クラス
    /// </summary>
    public class PasswordBoxBehavior
    {
        #region パスワードの添付プロパティ

        /// <summary>
        /// パスワードの添付プロパティ
        /// </summary>
        public static readonly DependencyProperty PasswordProperty =
            DependencyProperty.RegisterAttached("Password", typeof(string), typeof(PasswordBoxBehavior),
            new FrameworkPropertyMetadata(string.Empty,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, PasswordProperty_Changed));

        /// <summary>
        /// パスワードのアタッチドプロパティ参照用メソッド
        /// </summary>
        /// <param name="dp"></param>
        /// <returns></returns>
        public static string GetPassword(DependencyObject dp)
        {
            return (string)dp.GetValue(PasswordProperty);
        }


        /// <summary>
        /// パスワードのアタッチドプロパティ参照用メソッド
        /// </summary>
        /// <param name="dp"></param>
        /// <param name="value"></param>
        public static void SetPassword(DependencyObject dp, string value)
        {
            dp.SetValue(PasswordProperty, value);
        }

        #endregion

        #region IsAttachedの添付プロパティ

        /// <summary>
        /// IsAttachedの添付プロパティ
        /// </summary>
        public static readonly DependencyProperty IsAttachedProperty =
            DependencyProperty.RegisterAttached("IsAttached", typeof(bool), typeof(PasswordBoxBehavior),
            new FrameworkPropertyMetadata(false, IsAttachedProperty_Changed));

        /// <summary>
        /// IsAttached records whether the box is subscribed to PasswordChanged; it defaults to
        /// false and is switched on by PasswordProperty_Changed.
        /// </summary>
        public static bool GetIsAttached(DependencyObject dp)
        {
            return (bool)dp.GetValue(IsAttachedProperty);
        }
        public static void SetIsAttached(DependencyObject dp, bool value)
        {
            dp.SetValue(IsAttachedProperty, value);
        }

        #endregion

        /// <summary>
        /// IsAttachedの添付プロパティの値が変わった時のイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void IsAttachedProperty_Changed(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var passwordBox = sender as PasswordBox;
            //イベントが取られているなら、削除(２重に登録されないようにするため)
            if ((bool)e.OldValue)
            {
                // Unsubscribing when the old value was true and subscribing when the new one is
                // true keeps at most one PasswordChanged subscription per box.
                passwordBox.PasswordChanged -= PasswordBox_PasswordChanged;
            }

            //添付のIsAttachedPropertyの値がTrueなら、
            //PasswordBoxのPasswordChangedイベントでSetPasswordを呼び出すようにする
            if ((bool)e.NewValue)
            {
                passwordBox.PasswordChanged += PasswordBox_PasswordChanged;
            }
        }

        /// <summary>
        /// パスワードが変更されたイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void PasswordBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            var passwordBox = sender as PasswordBox;


            // Copies the typed text into the attached property; with BindsTwoWayByDefault the
            // binding pushes it to the source, and PasswordProperty_Changed then finds the box
            // already holding that text and writes nothing.
            SetPassword(passwordBox, passwordBox.Password);
        }

        /// <summary>
        /// PasswordBoxの添付プロパティの値が変更されたイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void PasswordProperty_Changed(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var passwordBox = sender as PasswordBox;
            string password = (string)e.NewValue;

            // Binding Password alone is enough to enable write-back, because a change of the
            // attached value switches IsAttached on.
            if (!GetIsAttached(passwordBox))
            {
                SetIsAttached(passwordBox, true);
            }

            //セットしてきたパスワードが空文字であり、PasswordBoxのパスワードが空文字なら、何もしない
            if (string.IsNullOrEmpty(passwordBox.Password) && string.IsNullOrEmpty(password))
            {
                // Null and empty count as equal here, so a null source value against an empty box
                // causes no write.
                return;
            }

            //PasswordBoxのPasswordの値と、セットしてきたpasswordが異なるなら、設定する
            if (passwordBox.Password != password)
            {
                // Setting Password raises PasswordChanged, so the handler is detached during the
                // write; otherwise the write would call SetPassword again with the same text.
                passwordBox.PasswordChanged -= PasswordBox_PasswordChanged;
                passwordBox.Password = password;

                //キャレットの位置を文字列の最後にする
                int caret = string.IsNullOrEmpty(password) ? 0 : password.Length;
                // Example: password "abc" gives caret 3 and the call SetSelection(box, 3, 3); a
                // null or empty password gives 0 and 0.
                SetSelection(passwordBox, caret, caret);

                passwordBox.PasswordChanged += PasswordBox_PasswordChanged;
            }
        }

        /// <summary>
        /// 文字カーソルの設定
        /// </summary>
        /// <param name="passwordBox"></param>
        /// <param name="start"></param>
        /// <param name="length"></param>
        private static void SetSelection(PasswordBox passwordBox, int start, int length)
        {
            // PasswordBox has no public selection method, so the non-public instance method Select
            // is found by reflection and invoked with the two integers as start and length.
            passwordBox.GetType().GetMethod("Select",
                BindingFlags.Instance | BindingFlags.NonPublic).Invoke(passwordBox, new object[] { start, length });
        }
    }
}

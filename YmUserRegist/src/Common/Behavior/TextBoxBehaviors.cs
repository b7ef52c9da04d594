/*
 * Restricts a TextBox to numeric entry through the IsNumeric attached property. Turning it on
 * subscribes key handlers that block the space key in the preview phase and let only digit,
 * Delete, Back and Tab keys pass in KeyDown. It also registers a paste handler that runs clipboard
 * text through ValidateValue and, if it parses as an integer, replaces the whole Text with its
 * filtered characters instead of letting the normal paste run.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Text.RegularExpressions;

namespace Obtato.UserRegistration.Common.Behavior
{
    /// <summary>
    /// テキストボックスのビヘイビアクラス
    /// </summary>
    public class TextBoxBehaviors
    {
        #region 数値入力用のアタッチドプロパティ

        /// <summary>
        /// 数値入力用のアタッチドプロパティ
        /// </summary>
        public static readonly DependencyProperty IsNumericProperty = DependencyProperty.RegisterAttached(
            "IsNumeric",
            typeof(bool),
            typeof(TextBoxBehaviors),
            new UIPropertyMetadata(false, IsNumericChanged));

        /// <summary>
        /// 数値入力用のアタッチドプロパティ参照用メソッド
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [AttachedPropertyBrowsableForType(typeof(TextBox))]
        public static bool GetIsNumeric(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsNumericProperty);
        }

        /// <summary>
        /// 数値入力用のアタッチドプロパティ参照用メソッド
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="value"></param>
        [AttachedPropertyBrowsableForType(typeof(TextBox))]
        public static void SetIsNumeric(DependencyObject obj, bool value)
        {
            obj.SetValue(IsNumericProperty, value);
        }

        /// <summary>
        /// 変更時イベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void IsNumericChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var tb = (sender as TextBox);
            if (null == tb) return;

            // 一度リスナーを削除
            tb.KeyDown -= OnKeyDown;
            tb.PreviewKeyDown -= OnPreviewKeyDown;
            tb.TextChanged -= OnTextChanged;

            var flag = (bool)e.NewValue;
            // アタッチプロパティがtrueなら、リスナーを登録
            if (flag)
            {
                // The handlers were just removed, so adding them here leaves exactly one
                // subscription each even when IsNumeric is toggled repeatedly; removing a handler
                // that was never added has no effect.
                tb.KeyDown += OnKeyDown;
                tb.PreviewKeyDown += OnPreviewKeyDown;
                tb.TextChanged += OnTextChanged;

                // コピペの制御
                DataObject.AddPastingHandler(tb, TextBoxPastingEventHandler);
            }
        }

        /// <summary>
        /// キー入力を制限する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            var tb = sender as TextBox;
            if (null == tb) return;

            // Space is stopped in PreviewKeyDown, before the TextBox processes the key; every
            // other key is explicitly left unhandled so OnKeyDown still sees it.
            if (e.Key == Key.Space)
            {
                // スペースキーの場合は、禁止する
                e.Handled = true;
            }
            else
            {
                e.Handled = false;
            }
            return;
        }

        /// <summary>
        /// キーイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnKeyDown(object sender, KeyEventArgs e)
        {
            var tb = sender as TextBox;
            if (null == tb) return;

            // 数字キー・テンキー0-9
            if ((e.Key >= Key.D0 && e.Key <= Key.D9)
              ||(e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9)
              || Key.Delete == e.Key || Key.Back == e.Key || Key.Tab == e.Key)
            {
                // 0-9の場合は、すり抜ける
                e.Handled = false;
            }
            else
            {
                // Any key outside top-row D0 to D9, keypad NumPad0 to NumPad9, Delete, Back and
                // Tab is marked handled; the range checks rely on those digit keys having
                // consecutive Key values.
                e.Handled = true;
            }
        }

        /// <summary>
        /// テキスト変更時の処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void OnTextChanged(object sender, TextChangedEventArgs e)
        {
            var tb = sender as TextBox;
            if (null == tb) return;
        }

        /// <summary>
        /// コピペの制御
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void TextBoxPastingEventHandler(object sender, DataObjectPastingEventArgs e)
        {
            var tb = sender as TextBox;
            // GetData returns null when the clipboard holds no text, and ValidateValue then
            // returns null because int.TryParse fails on null.
            var clipboard = e.DataObject.GetData(typeof(string)) as string;
            clipboard = ValidateValue(clipboard);
            // When validation fails or leaves nothing, Text stays as it was; otherwise the
            // filtered value replaces the entire Text, not just the selection or the text at the
            // caret.
            if (null != tb && !string.IsNullOrEmpty(clipboard))
                tb.Text = clipboard;
            //コピペキャンセル
            e.CancelCommand();
            // CancelCommand runs in every case, so the default paste never inserts anything; the
            // assignment above is the only way pasted text reaches the box.
            e.Handled = true;
        }

        /// <summary>
        /// 数値チェック
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private static string ValidateValue(string text)
        {
            int value;
            // int.TryParse with default styles accepts surrounding whitespace and a leading sign,
            // so " -42 " passes, while "1.5", "1,000" or values beyond the int range fail and
            // yield null.
            if (!int.TryParse(text, out value))
            {
                //テキストが数値以外なら、Nullを戻す
                return null;
            }

            //数値の場合のみ、文字列を抽出し、それを戻す
            string replaced = "";
            // Example: " -42 " passes parsing, then the loop drops the spaces and the minus sign
            // and returns "42", so negative values paste as their digits only.
            foreach (char c in text)
            {
                if (c == '-') continue;

                // Each character is tested alone against the single-character pattern, so only
                // ASCII digits are kept here; '-' was already skipped above.
                if (Regex.Match(c.ToString(), "^[-0-9]$").Success)
                {
                    replaced += c.ToString();
                }
                else if (c == '.')
                {
                    replaced += c.ToString();
                }
            }
            return replaced;
        }

        #endregion

    }
}

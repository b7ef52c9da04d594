/*
 * Keeps LimitTextBox's text-change handling from running while an IME composition is in progress.
 * Three preview text-input handlers, attached in the constructor, keep one flag. A composition
 * start sets the flag, and a completed input or an update with empty composition text clears it.
 * OnTextChanged skips the base call while the flag is set.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Input;

using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Common;


namespace Obtato.Kaikei.KantanTorihiki
{
    /// <summary>
    /// IMEでの版数入力に対応したLimitTextBox
    /// </summary>
    public class LimitTextBoxEx : LimitTextBox
    {
        /// <summary>
        /// True from an IME composition start until its input completes or its composition text
        /// becomes empty.
        /// </summary>
        private bool _imeFlag;

        public LimitTextBoxEx()
        {
            TextCompositionManager.AddPreviewTextInputHandler(this, OnPreviewTextInput);
            TextCompositionManager.AddPreviewTextInputStartHandler(this, OnPreviewTextInputStart);
            TextCompositionManager.AddPreviewTextInputUpdateHandler(this, OnPreviewTextInputUpdate);
        }

        /// <summary>
        /// OnTextChangedイベントの前に走る
        /// </summary>
        private void OnPreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            _imeFlag = false;
        }

        /// <summary>
        /// OnTextChangedイベントの前に走る
        /// </summary>
        private void OnPreviewTextInputStart(object sender, TextCompositionEventArgs e)
        {
            _imeFlag = true;
        }

        /// <summary>
        /// OnTextChangedイベントの前に走る
        /// </summary>
        private void OnPreviewTextInputUpdate(object sender, TextCompositionEventArgs e)
        {
            // An update with no composition text is taken as the composition ending, so later text
            // changes reach the base class again.
            if (e.TextComposition.CompositionText.Length == 0)
            {
                _imeFlag = false;
            }
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            if (_imeFlag)
            {
                // Because base.OnTextChanged is skipped, the TextChanged event is not raised for
                // this change either.
                return;
            }
           base.OnTextChanged(e);
        }
    }
}

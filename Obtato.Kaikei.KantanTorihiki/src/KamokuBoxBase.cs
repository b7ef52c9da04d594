/*
 * Gives account, sub-account and department input boxes a TextBase with no formatting and no
 * checks. The default text is empty, FormatText does nothing, and CheckValue always accepts.
 * SetValue only pushes the TextBox.Text binding to its source.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using log4net;

using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Common;


namespace Obtato.Kaikei.KantanTorihiki
{
    /// <summary>
    /// 勘定科目、補助科目、部門の入力ボックスに使われるベース
    /// </summary>
    public class KamokuBoxBase : TextBase
    {
        /// <summary>
        /// Defaults to false, and nothing in this class changes it, so only bindings or callers set
        /// it.
        /// </summary>
        public static readonly DependencyProperty HasErrorProperty =
            DependencyProperty.Register("HasError", typeof(bool), typeof(KamokuBoxBase), new PropertyMetadata(false));

        protected override void SetValue()
        {
            BindingExpression exp = GetBindingExpression(TextBox.TextProperty);
            // When Text has no binding there is no source to update, so the push is skipped.
            if (exp != null)
            {
                exp.UpdateSource();
            }
        }

        protected override string GetDefaultText()
        {
            return string.Empty;
        }

        protected override void FormatText(bool bShort)
        {
            // Do Nothing!
        }

        protected override bool CheckValue(bool bCorrect)
        {
            return true;
        }

        public bool HasError
        {
            get { return (bool)GetValue(HasErrorProperty); }
            set { SetValue(HasErrorProperty, value); }
        }
    }
}

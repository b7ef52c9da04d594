using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Navigation;
using System.Diagnostics;

namespace Obtato.MessageCenter.Client.Controls
{
    /// <summary>
    /// メッセージ中にURLを表示し、クリックするとブラウザでそのURLを開くことが出来るテキストコントロールです。
    /// </summary>
    public class HyperlinkTextBlock : TextBlock
    {
        /// <summary>
        /// ハイパーリンク化の対象とするURLの一覧
        /// </summary>
        private static readonly List<string> MATCHED_HYPERLINK_PATTERNS = new List<string>()
        {
            "http://",
            "https://",
        };

        /// <summary>
        /// 表示するテキストの依存関係プロパティ
        /// </summary>
        public static readonly DependencyProperty LinkTextProperty =
            DependencyProperty.Register("LinkText", typeof(string), typeof(HyperlinkTextBlock), new PropertyMetadata(OnLinkTextChanged));

        /// <summary>
        /// 表示するテキスト
        /// </summary>
        public string LinkText
        {
            get { return (string)GetValue(LinkTextProperty); }
            set { SetValue(LinkTextProperty, value); }
        }

        /// <summary>
        /// LinkTextPropertyが変更された時のイベント
        /// </summary>
        /// <param name="obj">イベントが発生したオブジェクト</param>
        /// <param name="e">イベントに関する情報</param>
        private static void OnLinkTextChanged(DependencyObject obj, DependencyPropertyChangedEventArgs e)
        {
            HyperlinkTextBlock text = obj as HyperlinkTextBlock;
            if (text == null)
            {
                return;
            }

            // A null value becomes an empty string, and SetTextOrHyperlink then only clears the
            // existing Inlines.
            string linkText = e.NewValue == null ? string.Empty : e.NewValue.ToString();
            text.SetTextOrHyperlink(linkText);
        }

        /// <summary>
        /// 引数のテキスト内のURLの内、ハイパーリンク化の対象のURLが存在するならハイパーリンクを生成して、Inlineコレクションに追加する。
        /// </summary>
        /// <param name="targetString">対象のテキスト</param>
        private void SetTextOrHyperlink(string targetString)
        {
            // 初期化
            this.Inlines.Clear();

            if (string.IsNullOrEmpty(targetString))
            {
                return;
            }

            // 1行ずつ行ハイパーリンク化の対象のURLが存在するならハイパーリンクを生成する。
            List<Inline> modifiedInlines = new List<Inline>();
            // "\r\n" is listed before "\n", so a CRLF counts as one break and leaves no stray
            // "\r". With StringSplitOptions.None, empty lines are kept, so blank lines are shown
            // again.
            string[] lines = targetString.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
            foreach (string lineString in lines)
            {
                // ハイパーリンク化の対象のURLの場合は、ハイパーリンクを作る
                Uri navigateUri;
                // The whole line must pass both checks. A line that starts with a pattern but
                // fails TryCreate is shown as plain text.
                if (this.IsMatchedHyperlink(lineString) && Uri.TryCreate(lineString, UriKind.Absolute, out navigateUri))
                {
                    Hyperlink hyperlink = new Hyperlink(new Run(lineString))
                    {
                        NavigateUri = navigateUri
                    };
                    // A new handler is attached to each Hyperlink that is created. Old hyperlinks
                    // leave the control when Inlines is cleared on the next rebuild.
                    hyperlink.RequestNavigate += this.Hyperlink_RequestNavigate;
                    modifiedInlines.Add(hyperlink);
                }
                else
                {
                    modifiedInlines.Add(new Run(lineString));
                }
                // Every line gets a newline Run after it. For example, "a\nb" gives Run a,
                // newline, Run b, newline.
                modifiedInlines.Add(new Run(Environment.NewLine));
            }

            // 最後の要素の改行を除去
            if (modifiedInlines.Count > 0)
            {
                // Drops the trailing newline, so "a\nb" ends as Run a, newline, Run b. For
                // non-empty input Split returns at least one line, so the list always has items
                // here.
                modifiedInlines.Remove(modifiedInlines.Last());
            }

            // 変換して作成したInlineをInlineCollectionに追加する。
            Inlines.AddRange(modifiedInlines);
        }

        /// <summary>
        /// 対象の文字列がハイパーリンク化の対象のURLに該当するかどうか
        /// </summary>
        /// <param name="targetString">対象の文字列</param>
        /// <returns>対象の文字列がハイパーリンク化の対象のURLであるならtrue、そうでないならfalse。</returns>
        private bool IsMatchedHyperlink(string targetString)
        {
            if (string.IsNullOrEmpty(targetString))
            {
                return false;
            }

            foreach (string matchedPattern in MATCHED_HYPERLINK_PATTERNS)
            {
                if (matchedPattern.Equals(targetString, StringComparison.CurrentCultureIgnoreCase))
                {
                    return false;
                }

                if (targetString.StartsWith(matchedPattern, StringComparison.CurrentCultureIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// ハイパーリンクがクリックされた時のイベント
        /// </summary>
        /// <param name="sender">イベントが発生したオブジェクト</param>
        /// <param name="e">イベントに関する情報</param>
        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            try
            {
                // Process.Start hands the URL string to the system, which opens it in the default
                // browser.
                Process.Start(e.Uri.ToString());
                // Handled is set only after a successful start. If an exception is thrown, the
                // click is silently ignored.
                e.Handled = true;
            }
            catch (Exception)
            {
                // 例外発生時は何もしない。
            }
        }
    }
}

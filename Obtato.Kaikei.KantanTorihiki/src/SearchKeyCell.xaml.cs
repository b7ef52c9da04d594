/*
 * Shows a text split into three runs, forward, highlight and follower, so that the part matching a
 * filter stands out. Changing Text, FilterText or MatchingType, through either the CLR setters or
 * the change callbacks, makes SetHighlight recompute the split. Partial matching finds the first
 * case-insensitive occurrence of the filter anywhere in Text. Every other matching type only
 * checks for a case-insensitive prefix. A null Text or FilterText is stored as an empty string.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Obtato.Kaikei.KantanTorihiki
{
    /// <summary>
    /// SearckKeyCell.xaml の相互作用ロジック
    /// </summary>
    public partial class SearchKeyCell : UserControl
    {
        public SearchKeyCell()
        {
            this.InitializeComponent();
        }

        #region filter text

        public string FilterText
        {
            get { return (string)GetValue(FilterTextProperty); }
            // The setter stores null as empty and recomputes the runs. When the value actually
            // changes, the change callback runs SetHighlight as well.
            set
            {
                SetValue(FilterTextProperty, value ?? string.Empty);
                SetHighlight();
            }
        }

        public static readonly DependencyProperty FilterTextProperty =
            DependencyProperty.Register(
                "FilterText", typeof(string), typeof(SearchKeyCell),
                new UIPropertyMetadata(string.Empty, OnFilterTextChanged));


        /// <summary>
        /// Bindings and styles set the property without going through the CLR setter; this stores
        /// null as empty without replacing a binding and recomputes the highlight. Re-setting the same
        /// value raises no further change callback.
        /// </summary>
        private static void OnFilterTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var cell = sender as SearchKeyCell;
            if (null != cell)
            {
                cell.SetCurrentValue(FilterTextProperty, (e.NewValue as string) ?? string.Empty);
                cell.SetHighlight();
            }
        }

        #endregion

        #region match type

        /// <summary>
        /// Defaults to Forward, so prefix matching is used unless Partial is set.
        /// </summary>
        private static readonly DependencyProperty MatchingTypeProperty =
            DependencyProperty.Register(
            "MatchingType", typeof(CodeMatchingType), typeof(SearchKeyCell),
            new PropertyMetadata(CodeMatchingType.Forward, OnMatchingTypeChanged));

        /// <summary>
        /// Recomputes the highlight without replacing a binding.
        /// </summary>
        private static void OnMatchingTypeChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var cell = sender as SearchKeyCell;
            if (cell != null)
            {
                cell.SetHighlight();
            }
        }

        public CodeMatchingType MatchingType
        {
            get { return (CodeMatchingType)GetValue(MatchingTypeProperty); }
            set
            {
                // Unlike the string properties, this has no null to replace, so the callback only
                // recomputes the runs.
                SetValue(MatchingTypeProperty, value);
                SetHighlight();
            }
        }
        #endregion

        #region text

        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(
                "Text", typeof(string), typeof(SearchKeyCell),
                new UIPropertyMetadata(string.Empty, OnTextChanged));

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                SetValue(TextProperty, value ?? string.Empty);
                SetHighlight();
            }
        }

        private static void OnTextChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var cell = sender as SearchKeyCell;
            if (null != cell)
            {
                // Like the FilterText callback, this replaces null with empty through
                // SetCurrentValue, keeping any binding, and then recomputes the runs.
                cell.SetCurrentValue(TextProperty, (e.NewValue as string) ?? string.Empty);
                cell.SetHighlight();
            }
        }

        #endregion

        #region highlight

        /// <summary>
        /// Neither brush is read in this class's code, and they have no default, so they stay null
        /// until set.
        /// </summary>
        private static readonly DependencyProperty HighlightForegroundProperty
            = DependencyProperty.Register("HighlightForeground", typeof(Brush), typeof(SearchKeyCell));

        private static readonly DependencyProperty HighlightBackgroundProperty
            = DependencyProperty.Register("HighlightBackground", typeof(Brush), typeof(SearchKeyCell));


        public Brush HighlightForeground
        {
            get { return (Brush)GetValue(HighlightForegroundProperty); }
            set { SetValue(HighlightForegroundProperty, value); }
        }
        public Brush HighlightBackground
        {
            get { return (Brush)GetValue(HighlightBackgroundProperty); }
            set { SetValue(HighlightBackgroundProperty, value); }
        }

        private void SetHighlight()
        {
            // With empty Text there is nothing to split, and the three runs are cleared.
            if (string.IsNullOrEmpty(Text))
            {
                forward.Text = string.Empty;
                highlight.Text = string.Empty;
                follower.Text = string.Empty;
                return;
            }

            // Example: Text "AB123" with FilterText "b1" passes the upper-cased Contains check,
            // and IndexOf gives 1. That yields forward "A", highlight "B1" and follower "23",
            // keeping Text's own casing in every run.
            if (MatchingType == CodeMatchingType.Partial)
            {
                if (Text.ToUpper().Contains(FilterText.ToUpper()))
                {
                    // With an empty FilterText the check passes and IndexOf returns 0, so all of
                    // Text lands in follower and nothing is highlighted.
                    int foundIndex = Text.IndexOf(FilterText, StringComparison.OrdinalIgnoreCase);

                    string part0 = Text.Substring(0, foundIndex);
                    string part1 = Text.Substring(foundIndex, FilterText.Length);
                    string part2 = Text.Substring(foundIndex + FilterText.Length);

                    forward.Text = part0;
                    highlight.Text = part1;
                    follower.Text = part2;
                }
                else
                {
                    // With no match, the whole Text is shown unhighlighted in forward.
                    forward.Text = Text;
                    highlight.Text = string.Empty;
                    follower.Text = string.Empty;
                }
            }
            else
            {
                // Example: Text "ab-01" with FilterText "AB" passes the prefix check, giving
                // highlight "ab" and follower "-01". An empty FilterText highlights nothing and
                // puts all of Text in follower.
                if (Text.ToUpper().StartsWith(FilterText.ToUpper()))
                {
                    forward.Text = string.Empty;
                    // The highlighted prefix is cut from Text, so its original casing is shown
                    // rather than the filter's.
                    highlight.Text = Text.Substring(0, FilterText.Length);
                    follower.Text = Text.Substring(FilterText.Length, Text.Length - FilterText.Length);
                }
                else
                {
                    forward.Text = Text;
                    highlight.Text = string.Empty;
                    follower.Text = string.Empty;
                }
            }
        }
        #endregion
    }
}

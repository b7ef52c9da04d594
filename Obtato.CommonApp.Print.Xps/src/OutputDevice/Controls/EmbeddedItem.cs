/*
 * Builds the images of page headers and footers whose placeholders are filled in at print time.
 * GetVisualImage creates a fresh instance of a header or footer and loads it through the current
 * XPS document's VisualLoader. It then finds every EmbeddedItem in the visual tree, calls
 * SetContents on each, measures the result and paints it into a Rectangle through a VisualBrush.
 * The EmbeddedItem subclasses read the static OutputDocument.CurrentDocument and
 * PrintPage.CurrentPage, so both must point at the document and page being produced before
 * GetVisualImage runs.
 */
namespace Obtato.CommonApp.Print.OutputDevice.Controls
{
    using System.Collections.Generic;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Shapes;

    /// <summary>
    /// 置き換え対象に使用。PageHeaderFooter上、ControlTemplate(EmbeddedItemTemplate)の起動フラグと使用される
    /// </summary>
    public class EmbeddedItem : ContentControl
    {
        #region Events

        /// <summary>
        /// 埋め込む文字列の作成時に使用する
        /// </summary>
        public event Func<String> OnGetContents;
        #endregion

        /// <summary>
        /// 書式文字列。ファイル名書式に使用する
        /// </summary>
        public String Format { get; set; }

        public EmbeddedItem()
        {
        }

        /// <summary>
        /// Base behaviour takes the content from the OnGetContents handler. With no handler
        /// attached, the existing Content is kept. With several handlers attached, only the last
        /// handler's returned string is used.
        /// </summary>
        virtual internal void SetContents()
        {
            if (this.OnGetContents != null)
            {
                this.Content = this.OnGetContents();
            }
        }
    }

    /// <summary>
    /// 日付置き換え対象に使用。PageHeaderFooter上、ControlTemplate(CurrentDateTemplate)の起動フラグと使用される
    /// </summary>
    public class CurrentDate : EmbeddedItem
    {
        public CurrentDate()
        {
        }

        /// <summary>
        /// 文字列を決定する
        /// </summary>
        internal override void SetContents()
        {
            // Without a current document the item keeps its template content; otherwise the
            // document date is formatted with Format and shown in a new Label.
            if (OutputDocument.CurrentDocument != null)
            {
                this.Content = new System.Windows.Controls.Label()
                {
                    Content = OutputDocument.CurrentDocument.DocumentDate.ToString(this.Format)
                };
            }
        }
    }

    /// <summary>
    /// ページ番号置き換え対象に使用。PageHeaderFooter上、ControlTemplate(CurrentPageNumberTemplate)の起動フラグと使用される
    /// </summary>
    public class CurrentPageNumber : EmbeddedItem
    {
        public CurrentPageNumber()
        {
        }

        /// <summary>
        /// 文字列を決定する
        /// </summary>
        internal override void SetContents()
        {
            if (OutputDocument.CurrentDocument != null)
            {
                // Starts from the document's running page number and subtracts the page's
                // PageNoOffset only on a page whose PageNo is nonzero. For example, CurrentPageNo
                // 12 with offset 10 shows 2. With no current page, or PageNo 0, the running number
                // is shown unchanged.
                int pageNo = OutputDocument.CurrentDocument.CurrentPageNo;
                if (PrintPage.CurrentPage != null && PrintPage.CurrentPage.PageNo != 0)
                {
                    pageNo -= PrintPage.CurrentPage.PageNoOffset;
                }

                this.Content = new System.Windows.Controls.Label()
                {
                    Content = pageNo.ToString(this.Format)
                };
            }
        }
    }

    /// <summary>
    /// 最大ページ番号置き換え対象に使用。PageHeaderFooter上、ControlTemplate(MaxPageNumberTemplate)の起動フラグと使用される
    /// </summary>
    public class MaxPageNumber : EmbeddedItem
    {
        public MaxPageNumber()
        {
        }

        /// <summary>
        /// 文字列を決定する
        /// </summary>
        internal override void SetContents()
        {
            // Nothing is drawn without a current page, because the brush cache is read from that
            // page.
            if (PrintPage.CurrentPage == null)
            {
                return;
            }

            // Cache of brushes for this page, keyed by Format. Pages that never set the attached
            // property get the metadata's default dictionary, which is a single instance shared by
            // all of them.
            var cache =
                PrintPage.CurrentPage.GetValue(MaxPageNumberLabelProperty)
                as Dictionary<string, VisualBrush>;

            // Same offset rule as CurrentPageNumber: MaxPageNo 20 with offset 10 shows 10 on a
            // page whose PageNo is nonzero.
            int pageNumber = OutputDocument.CurrentDocument.MaxPageNo;
            if (PrintPage.CurrentPage.PageNo != 0)
            {
                pageNumber -= PrintPage.CurrentPage.PageNoOffset;
            }

            VisualBrush visualBrush = null;
            Label brushLabel = null;
            // A null Format is stored under the empty-string key, so items without a format share
            // one entry. Every MaxPageNumber with the same format on the same page reuses one
            // Label and one brush.
            if (cache.ContainsKey(this.Format ?? ""))
            {
                visualBrush = cache[this.Format ?? ""];
                brushLabel = visualBrush.Visual as Label;
            }
            else
            {
                // A new label is first passed to the document's VisualLoader and then wrapped in a
                // brush. The brush uses Stretch None with absolute units, so it draws the label at
                // 1:1 from its top-left corner.
                brushLabel = new Label();
                (OutputDocument.CurrentDocument as Obtato.CommonApp.Print.OutputDevice.Xps.XpsOutputDocument).VisualLoader.Load(brushLabel);
                visualBrush = new VisualBrush(brushLabel)
                {
                    Stretch = Stretch.None,
                    ViewboxUnits = BrushMappingMode.Absolute,
                    ViewportUnits = BrushMappingMode.Absolute,
                    AlignmentX = AlignmentX.Left,
                    AlignmentY = AlignmentY.Top
                };
                cache.Add(this.Format ?? "", visualBrush);
            }
            brushLabel.Content = pageNumber.ToString(this.Format);
            // Forcing layout makes ActualWidth and ActualHeight reflect the new text; without it
            // the viewbox and the rectangle would be sized from the label's previous content.
            brushLabel.UpdateLayout();

            // サイズ決定
            visualBrush.Viewbox = new Rect(0, 0, brushLabel.ActualWidth, brushLabel.ActualHeight);
            visualBrush.Viewport = new Rect(0d, 0d, brushLabel.ActualWidth, brushLabel.ActualHeight);

            // The rectangle takes the label's measured size. Because the brush renders the cached
            // label itself, every rectangle painted with it shows whatever text that label holds
            // when it is rendered.
            this.Content = new Rectangle()
            {
                Width = brushLabel.ActualWidth,
                Height = brushLabel.ActualHeight,
                Fill = visualBrush
            };
        }

        /// <summary>
        /// PageHeaderFooterItemで使用される
        /// </summary>
        public static readonly DependencyProperty MaxPageNumberLabelProperty =
        DependencyProperty.RegisterAttached(
            "MaxPageNumber",
            typeof(Dictionary<String, VisualBrush>),
            typeof(PrintPage),
            new PropertyMetadata(
                new Dictionary<String, VisualBrush>()));
    }

    /// <summary>
    /// ユーティリティ
    /// </summary>
    public static class PageHeaderFooterUtil
    {
        /// <summary>
        /// IPageHeaderFooter向け拡張メソッド
        /// 渡されたIPageHeaderFooterのインターフェイスをVisualの置き換え対象初期化し、Rectangle(FrameworkElement)に詰めて返します
        /// </summary>
        public static System.Windows.FrameworkElement GetVisualImage(this IPageHeaderFooter obj)
        {
            // Only the runtime type of obj is used: a new instance is built through that type's
            // parameterless constructor, and that new instance is filled in and rendered.
            System.Reflection.ConstructorInfo constructor = obj.GetType().GetConstructor(new Type[] { });
            IPageHeaderFooter instance = constructor.Invoke(new object[] { }) as IPageHeaderFooter;

            // When the constructed object is not an IPageHeaderFooter, an empty Rectangle is
            // returned instead.
            if (instance != null)
            {
                var visual = instance.AsFrameworkElement();

                (OutputDocument.CurrentDocument as Obtato.CommonApp.Print.OutputDevice.Xps.XpsOutputDocument).VisualLoader.Load(visual);

                // Every EmbeddedItem under the visual fills itself in for the current document and
                // page before measuring.
                StaticVisualUtil.ForEach(
                    StaticVisualUtil.FindVisualChilds<EmbeddedItem>(visual),
                    (EmbeddedItem item) =>
                    {
                        item.SetContents();
                    });

                // Layout is forced after the placeholders have their final content, so the
                // measured size includes them. The viewbox and viewport are set to exactly that
                // size, so the visual is drawn 1:1 from the top-left.
                visual.UpdateLayout();

                return new Rectangle()
                {
                    Width = visual.ActualWidth,
                    Height = visual.ActualHeight,
                    Fill = new VisualBrush(visual)
                    {
                        Stretch = Stretch.None,
                        ViewboxUnits = BrushMappingMode.Absolute,
                        ViewportUnits = BrushMappingMode.Absolute,
                        Viewbox = new Rect(0, 0, visual.ActualWidth, visual.ActualHeight),
                        Viewport = new Rect(0d, 0d, visual.ActualWidth, visual.ActualHeight),
                        AlignmentX = AlignmentX.Left,
                        AlignmentY = AlignmentY.Top,
                    }
                };
            }
            return new Rectangle();
        }
    }
}

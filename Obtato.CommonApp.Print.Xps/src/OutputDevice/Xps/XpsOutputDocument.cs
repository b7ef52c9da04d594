using System;
using System.Collections.Generic;
using System.Linq;
using System.Printing;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Markup;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.CommonApp.Print.Xps;

namespace Obtato.CommonApp.Print.OutputDevice.Xps
{
    /// <summary>
    /// Document built from print pages: each page's fixed pages, in order, make one FixedDocument.
    /// While the pages are built this document is OutputDocument.CurrentDocument and CurrentPageNo
    /// is the 1-based number of the page being built; afterwards it is the page count.
    /// </summary>
    public class XpsOutputDocument : OutputDocument
    {
        private readonly PrintPage[] _pages;
        private List<Rect> _rects = new List<Rect>();
        private FixedDocument _document;

        public VisualLoader VisualLoader { get; private set; }

        public XpsOutputDocument(IEnumerable<PrintPage> pages, string name, bool isAsync)
        {
            this._pages = pages.ToArray();
            this.DocumentTitle = name ?? string.Empty;
            this.DocumentDate = DateTime.Now;
            this.IsAsync = isAsync;
            this.VisualLoader = new VisualLoader();
            this.CanPrint = true;
            this.CanPreview = true;
            this.HasSize = true;
            this.HasOffset = true;
        }

        /// <param name="rect">page area in mm, used for every page</param>
        public XpsOutputDocument(IEnumerable<PrintPage> pages, string name, Rect rect, bool isAsync)
            : this(pages, name, isAsync)
        {
            this.SetRect(rect);
        }

        public override IDocumentPaginatorSource GetPaginatorSource()
        {
            if (_document == null)
            {
                _document = CreateDocument();
            }
            return _document;
        }

        private FixedDocument CreateDocument()
        {
            var document = new FixedDocument();
            CurrentDocument = this;
            CurrentPageNo = 0;
            int count = 0;
            foreach (PrintPage page in _pages)
            {
                using (IEnumerator<FixedPage> fixedPages = page.CreateFixedPages().GetEnumerator())
                {
                    // The number is raised before the page is built, so headers and footers drawn
                    // while building show the page's own number.
                    CurrentPageNo = count + 1;
                    while (fixedPages.MoveNext())
                    {
                        FixedPage fixedPage = fixedPages.Current;
                        var content = new PageContent();
                        content.SetValue(OutputDocument.PageOrientation,
                            fixedPage.Width > fixedPage.Height ? System.Printing.PageOrientation.Landscape : System.Printing.PageOrientation.Portrait);
                        ((IAddChild)content).AddChild(fixedPage);
                        document.Pages.Add(content);
                        count++;
                        CurrentPageNo = count + 1;
                    }
                    CurrentPageNo = count;
                }
            }
            return document;
        }

        public override PageOrientation? GetPageOrientation(int pagenum)
        {
            var document = GetPaginatorSource() as FixedDocument;
            if (pagenum < 0 || pagenum >= document.Pages.Count)
            {
                return null;
            }
            return (PageOrientation?)document.Pages[pagenum].GetValue(OutputDocument.PageOrientation);
        }

        /// <summary>
        /// The print pages the document is built from.
        /// </summary>
        public override object GetSource()
        {
            return _pages;
        }

        /// <summary>
        /// Drops the built pages, so the next GetPaginatorSource builds them again from the
        /// current state of the print pages.
        /// </summary>
        public override void Invalid()
        {
            _document = null;
        }

        public override Rect? GetCurrentPageRect()
        {
            if (_rects.Count == 0)
            {
                return null;
            }
            int index = Math.Max(0, Math.Min(CurrentPageNo - 1, _rects.Count - 1));
            return _rects[index];
        }

        public override void SetRect(Rect rect)
        {
            _rects = new List<Rect>() { rect };
        }

        public override void SetRect(IEnumerable<Rect> rects)
        {
            _rects = rects.ToList();
        }

        public override void SetOffset(Point offset)
        {
            SetOffset(new[] { offset });
        }

        public override void SetOffset(IEnumerable<Point> offsets)
        {
            _rects = Pair(offsets, (rect, offset) => new Rect(offset, rect.Size));
        }

        public override void SetSize(Size size)
        {
            SetSize(new[] { size });
        }

        public override void SetSize(IEnumerable<Size> sizies)
        {
            _rects = Pair(sizies, (rect, size) => new Rect(rect.Location, size));
        }

        /// <summary>
        /// Applies the values to the page areas by position; where one side is longer its last
        /// entry is repeated.
        /// </summary>
        private List<Rect> Pair<T>(IEnumerable<T> values, Func<Rect, T, Rect> apply)
        {
            var list = values.ToList();
            int count = Math.Max(list.Count, _rects.Count);
            var result = new List<Rect>();
            for (int i = 0; i < count && list.Count > 0; i++)
            {
                Rect rect = _rects.Count == 0 ? new Rect() : _rects[Math.Min(i, _rects.Count - 1)];
                result.Add(apply(rect, list[Math.Min(i, list.Count - 1)]));
            }
            return result;
        }

        protected override bool DisposeImpl()
        {
            _document = null;
            if (CurrentDocument == this)
            {
                CurrentDocument = null;
            }
            return true;
        }
    }
}

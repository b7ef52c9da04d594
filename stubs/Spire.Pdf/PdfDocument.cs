// Stand-in for Spire.Pdf (Spire.Pdf.dll): PdfDocument. Loading a PDF and its page count are real,
// through PDFsharp; a PDF renderer is not rebuilt, so SaveAsImage gives a blank white bitmap of
// the page's size at the asked resolution.
using System;
using System.Drawing;
using PdfSharp.Pdf.IO;
using Spire.Pdf.Graphics;

namespace Spire.Pdf
{
    public class PdfDocument : IDisposable
    {
        private PdfSharp.Pdf.PdfDocument _document;

        public PdfDocument()
        {
            Pages = new PdfPageCollection(this);
        }

        /// <summary>The pages of the loaded document (none before LoadFromFile).</summary>
        public PdfPageCollection Pages { get; }

        internal PdfSharp.Pdf.PdfDocument Document => _document;

        /// <summary>Reads the PDF file; throws when the file is missing or is no readable PDF.</summary>
        public void LoadFromFile(string filename)
        {
            _document?.Dispose();
            _document = PdfReader.Open(filename, PdfDocumentOpenMode.ReadOnly);
        }

        /// <summary>
        /// The image of a page (0-based) at dpiX by dpiY: a white bitmap of the page's size,
        /// turned as the page is turned.
        /// </summary>
        public Image SaveAsImage(int pageIndex, PdfImageType type, int dpiX, int dpiY)
        {
            if (_document == null || pageIndex < 0 || pageIndex >= _document.PageCount)
            {
                throw new ArgumentOutOfRangeException(nameof(pageIndex));
            }
            var page = _document.Pages[pageIndex];
            double width = page.Width.Point;
            double height = page.Height.Point;
            if (page.Rotate % 180 != 0)
            {
                (width, height) = (height, width);
            }
            var bitmap = new Bitmap(Pixels(width, dpiX), Pixels(height, dpiY));
            bitmap.SetResolution(dpiX, dpiY);
            using (var graphics = System.Drawing.Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
            }
            return bitmap;
        }

        public void Dispose()
        {
            _document?.Dispose();
            _document = null;
        }

        private static int Pixels(double points, int dpi) => Math.Max(1, (int)Math.Ceiling(points / 72.0 * dpi));
    }

    /// <summary>The pages of a <see cref="PdfDocument"/>.</summary>
    public class PdfPageCollection
    {
        private readonly PdfDocument _owner;

        internal PdfPageCollection(PdfDocument owner)
        {
            _owner = owner;
        }

        public int Count => _owner.Document?.PageCount ?? 0;
    }
}

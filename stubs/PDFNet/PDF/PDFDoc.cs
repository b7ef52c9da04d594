// Stand-in for pdftron PDFNet (PDFNet.dll): a PDF document, held as a PDFsharp document.
using System;
using pdftron.SDF;

namespace pdftron.PDF
{
    public class PDFDoc : IDisposable
    {
        public PDFDoc()
        {
            PDFNet.EnsureInitialized();
            Document = new PdfSharp.Pdf.PdfDocument();
        }

        internal PdfSharp.Pdf.PdfDocument Document { get; private set; }

        /// <summary>Writes the document to a file; a document with no page cannot be saved.</summary>
        public void Save(string path, SDFDoc.SaveOptions flags)
        {
            if (Document == null)
            {
                throw new ObjectDisposedException(nameof(PDFDoc));
            }
            Document.Save(path);
        }

        public void Dispose()
        {
            Document?.Dispose();
            Document = null;
        }
    }
}

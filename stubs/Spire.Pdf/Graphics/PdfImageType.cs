// Stand-in for Spire.Pdf (Spire.Pdf.dll): the kind of image PdfDocument.SaveAsImage makes.
namespace Spire.Pdf.Graphics
{
    public enum PdfImageType
    {
        Bitmap,
    }
}

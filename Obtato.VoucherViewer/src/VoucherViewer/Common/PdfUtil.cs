/*
 * Renders every page of a PDF to a 300 DPI JPEG in the output folder using Spire.Pdf and returns
 * the written paths in page order.
 */
using System.Collections.Generic;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using Spire.Pdf;
using Spire.Pdf.Graphics;

namespace Obtato.VoucherViewer.Common
{
    public class PdfUtil
    {
        public static List<string> ToJpeg(string sourcePath, string outputPath)
        {
            // The default pattern names files by one-based, four-digit page number; for example,
            // page 1 becomes "0001.jpg".
            return ToJpeg(sourcePath, outputPath, "{0:d4}.{1}");
        }

        /// <summary>
        /// fileName is a composite format string: {0} receives the one-based page number and {1}
        /// the jpg extension name.
        /// </summary>
        public static List<string> ToJpeg(string sourcePath, string outputPath, string fileName)
        {
            var paths = new List<string>();

            using (var document = new PdfDocument())
            {
                document.LoadFromFile(sourcePath);

                var path = string.Empty;
                for (int i = 0; i < document.Pages.Count; i++)
                {
                    path = Path.Combine(outputPath, string.Format(fileName, i + 1, Enumerated.ExtensionType.jpg));
                    // Each page is rendered at 300 DPI horizontally and vertically, and its bitmap
                    // is disposed once it has been saved.
                    using (var image = document.SaveAsImage(i, PdfImageType.Bitmap, 300, 300))
                    {
                        image.Save(path, ImageFormat.Jpeg);
                    }
                    paths.Add(path);
                }
            }

            return paths;
        }
    }
}

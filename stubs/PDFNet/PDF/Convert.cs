// Stand-in for pdftron PDFNet (PDFNet.dll): conversion into PDF. An XPS renderer is not rebuilt:
// FromXps reads the XPS package's fixed pages in order and adds one blank PDF page of each page's
// size (XPS sizes are in 1/96 inch), so the PDF written has the document's page count and sizes.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Xml.Linq;
using PdfSharp.Drawing;

namespace pdftron.PDF
{
    public static class Convert
    {
        /// <summary>Appends the pages of the XPS file to the document.</summary>
        public static void FromXps(PDFDoc doc, string xpsFile)
        {
            PDFNet.EnsureInitialized();
            using (var zip = ZipFile.OpenRead(xpsFile))
            {
                foreach (var size in PageSizes(zip))
                {
                    var page = doc.Document.AddPage();
                    page.Width = XUnit.FromPoint(size.Width * 72.0 / 96.0);
                    page.Height = XUnit.FromPoint(size.Height * 72.0 / 96.0);
                }
            }
        }

        /// <summary>The sizes of the fixed pages: sequence, then documents, then pages, in order.</summary>
        private static IEnumerable<(double Width, double Height)> PageSizes(ZipArchive zip)
        {
            string sequence = RootSequence(zip);
            foreach (var documentRef in Load(zip, sequence).Descendants().Where(e => e.Name.LocalName == "DocumentReference"))
            {
                string document = Resolve(sequence, (string)documentRef.Attribute("Source"));
                foreach (var pageContent in Load(zip, document).Descendants().Where(e => e.Name.LocalName == "PageContent"))
                {
                    double width = Number(pageContent.Attribute("Width"));
                    double height = Number(pageContent.Attribute("Height"));
                    if (width <= 0 || height <= 0)
                    {
                        var fixedPage = Load(zip, Resolve(document, (string)pageContent.Attribute("Source"))).Root;
                        width = Number(fixedPage.Attribute("Width"));
                        height = Number(fixedPage.Attribute("Height"));
                    }
                    yield return (width, height);
                }
            }
        }

        /// <summary>The fixed document sequence the package's root relationship points at.</summary>
        private static string RootSequence(ZipArchive zip)
        {
            var rels = zip.GetEntry("_rels/.rels");
            if (rels != null)
            {
                var target = Load(zip, "/_rels/.rels").Descendants()
                    .Where(e => e.Name.LocalName == "Relationship")
                    .FirstOrDefault(e => ((string)e.Attribute("Type") ?? string.Empty).EndsWith("/fixedrepresentation", StringComparison.OrdinalIgnoreCase));
                if (target != null)
                {
                    return Resolve("/", (string)target.Attribute("Target"));
                }
            }
            var entry = zip.Entries.FirstOrDefault(e => e.FullName.EndsWith(".fdseq", StringComparison.OrdinalIgnoreCase));
            if (entry == null)
            {
                throw new InvalidDataException("The file is no XPS document: it has no fixed document sequence.");
            }
            return "/" + entry.FullName;
        }

        private static XDocument Load(ZipArchive zip, string partName)
        {
            var entry = zip.GetEntry(partName.TrimStart('/'))
                ?? zip.Entries.FirstOrDefault(e => string.Equals("/" + e.FullName, partName, StringComparison.OrdinalIgnoreCase));
            if (entry == null)
            {
                throw new InvalidDataException("The XPS part " + partName + " is missing.");
            }
            using (var stream = entry.Open())
            {
                return XDocument.Load(stream);
            }
        }

        /// <summary>A part name from a reference, absolute or relative to the referring part.</summary>
        private static string Resolve(string fromPart, string source)
        {
            source = Uri.UnescapeDataString(source ?? string.Empty);
            if (source.StartsWith("/", StringComparison.Ordinal))
            {
                return source;
            }
            var baseUri = new Uri(new Uri("http://package"), fromPart);
            return Uri.UnescapeDataString(new Uri(baseUri, source).AbsolutePath);
        }

        private static double Number(XAttribute attribute)
        {
            return attribute != null && double.TryParse(attribute.Value, NumberStyles.Float, CultureInfo.InvariantCulture, out double value) ? value : 0;
        }
    }
}

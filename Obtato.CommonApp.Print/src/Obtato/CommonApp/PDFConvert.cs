/*
 * Converts an XPS file into a linearized PDF with the PDFNet library. PDFNet is initialized and
 * terminated inside each call, and any failure during conversion or saving is logged and not
 * rethrown.
 */
namespace Obtato.CommonApp
{
    using log4net;
    using pdftron;
    using pdftron.PDF;
    using pdftron.SDF;
    using System;
    using System.Diagnostics;

    public static class PDFConvert
    {
        public static void Execute(string srcXpsFile, string dstPdfFile)
        {
            Stopwatch watch = new Stopwatch();
            watch.Start();
            try
            {
                try
                {
                    PDFNet.Initialize("YOUR_PDFNET_LICENSE_KEY");
                    using (PDFDoc doc = new PDFDoc())
                    {
                        pdftron.PDF.Convert.FromXps(doc, srcXpsFile);
                        // e_linearized writes the PDF in linearized form, which lets a viewer show
                        // the first page before the whole file has been read.
                        doc.Save(dstPdfFile, SDFDoc.SaveOptions.e_linearized);
                    }
                }
                catch (Exception exc)
                {
                    CommonApp.Print.Log.Logger.Error("Convert XPS to PDF : Failed : ", exc);
                }
            }
            finally
            {
                // Runs whether or not conversion succeeded, so every Execute call ends PDFNet
                // again before returning.
                PDFNet.Terminate();
                Process currentProcess = Process.GetCurrentProcess();
                watch.Stop();
            }
        }
    }
}

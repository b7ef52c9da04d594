/*
 * Converts an XPS file into a linearized PDF with the PDFNet library. Execute initializes the
 * library, fills a new PDFDoc from the XPS source and saves it to the destination path. Any
 * exception is logged through Logger and is not rethrown, so the caller gets no failure signal.
 * Terminate runs in finally after both success and failure.
 */
using System.Diagnostics;
using Obtato.CommonApp.Print.Log;
using pdftron.PDF;
using pdftron.SDF;

namespace Obtato.CommonApp
{
    public static class PDFConvert
    {
        public static void Execute(string srcXpsFile, string dstPdfFile)
        {
            var sw = new Stopwatch();
            sw.Start();
            try
            {
                pdftron.PDFNet.Initialize("YOUR_PDFNET_LICENSE_KEY");

                using(PDFDoc doc = new PDFDoc())
                {
                    Convert.FromXps(doc, srcXpsFile);
                    doc.Save(dstPdfFile, SDFDoc.SaveOptions.e_linearized);
                }                
            }
            catch (System.Exception e)
            {
                Logger.Error("Convert XPS to PDF : Failed : ", e);
            }
            finally
            {
                pdftron.PDFNet.Terminate();
                Process p = Process.GetCurrentProcess();                
                sw.Stop();
            }
        }
    }
}

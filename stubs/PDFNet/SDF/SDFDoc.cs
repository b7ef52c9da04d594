// Stand-in for pdftron PDFNet (PDFNet.dll): the low-level document's save options.
namespace pdftron.SDF
{
    public class SDFDoc
    {
        /// <summary>How a document is saved.</summary>
        public enum SaveOptions
        {
            /// <summary>A linearized (fast web view) file; PDFsharp writes a plain one.</summary>
            e_linearized = 1,
        }
    }
}

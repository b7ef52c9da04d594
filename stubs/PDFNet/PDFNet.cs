// Stand-in for pdftron PDFNet (PDFNet.dll): the library's start and end. Documents can be made
// only between Initialize and Terminate, as with the library itself.
using System;

namespace pdftron
{
    public static class PDFNet
    {
        private static readonly object Sync = new object();
        private static bool _initialized;

        internal static bool IsInitialized
        {
            get { lock (Sync) { return _initialized; } }
        }

        /// <summary>Starts the library; the key is kept by the real library, this stand-in checks none.</summary>
        public static void Initialize(string licenseKey)
        {
            lock (Sync)
            {
                _initialized = true;
            }
        }

        public static void Terminate()
        {
            lock (Sync)
            {
                _initialized = false;
            }
        }

        internal static void EnsureInitialized()
        {
            if (!IsInitialized)
            {
                throw new InvalidOperationException("PDFNet is not initialized.");
            }
        }
    }
}

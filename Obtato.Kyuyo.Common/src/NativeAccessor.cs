/*
 * Implements INativeAccessor by forwarding to a ptools.dll export, so UrlManager can be given
 * another accessor instead.
 */
namespace Obtato.Kyuyo.Common
{
    public class NativeAccessor : INativeAccessor
    {
        public bool IsProfessionalGrade()
        {
            return NativeMethods.IsProfessionalGrade();
        }

        static class NativeMethods
        {
            /// <summary>
            /// U1 marshals the result as a one-byte bool rather than the default four-byte Win32
            /// BOOL.
            /// </summary>
            [System.Runtime.InteropServices.DllImport("ptools.dll")]
            [return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            public static extern bool IsProfessionalGrade();
        }
    }
}

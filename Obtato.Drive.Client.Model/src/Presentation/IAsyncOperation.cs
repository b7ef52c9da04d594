/*
 * Declares a COM interface, imported by GUID with an IUnknown-based layout, so managed code can
 * call the native object directly.
 */
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Obtato.Drive.Client.Model.Presentation
{
    [ComImport]
    [Guid("3D8B0590-F691-11d2-8EA9-006097DF5BD4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    interface IAsyncOperation
    {
        /// <summary>
        /// With ComImport and InterfaceIsIUnknown, the methods map to vtable slots in declaration
        /// order, so they must not be reordered.
        /// </summary>
        void SetAsyncMode([In] int fDoOpAsync);
        void GetAsyncMode(out int pfIsOpAsync);
        void StartOperation([In] IBindCtx pbcReserved);
        void InOperation(out int pfInAsyncOp);
        void EndOperation([In] int hResult, [In] IBindCtx pbcReserved, [In] uint dwEffects);
    }
}

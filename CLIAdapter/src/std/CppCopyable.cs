namespace std
{
    using System.Runtime.CompilerServices;
    using Microsoft.VisualC;

    [DebugInfoInPDB, MiscellaneousBits(0x40), NativeCppClass]
    internal struct CppCopyable
    {
        [SpecialName]
        public unsafe static void CopyFrom(CppCopyable* self, CppCopyable* other)
        {
            // Copy assignment for the native type, delegated to the native routine CopyAssign.
            Module1.CopyAssign(self, other);
        }
    }
}

namespace std
{
    using System.Runtime.CompilerServices;
    using Microsoft.VisualC;

    [DebugInfoInPDB, MiscellaneousBits(0x40), NativeCppClass]
    internal struct CppMovable
    {
        [SpecialName]
        public unsafe static void MoveFrom(CppMovable* self, CppMovable* other)
        {
            // Move assignment for the native type, delegated to the native routine MoveAssign.
            Module1.MoveAssign(self, other);
        }
    }

}

/*
 * Five-byte classification record embedded inline in SmartKamokuRecord; one-byte packing plus the
 * I1 enums keep every field at exactly one byte.
 */
using System.Runtime.InteropServices;

using Obtato.Kaikei.SmartRelation.Biz;

namespace Obtato.Kaikei.SmartRelation.Interop
{
	#region KamokuGroup

	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public struct KamokuGroup
	{
		[MarshalAs(UnmanagedType.I1)]
			public KamokuType type;
		[MarshalAs(UnmanagedType.I1)]
			public DaiKBNType daiKBN;
		public byte chuKBN;
		public byte shoKBN;
		public byte tokubetsuKBN;
	};

	#endregion
	
}

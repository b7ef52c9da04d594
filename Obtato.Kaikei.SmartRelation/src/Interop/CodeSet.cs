/*
 * Lays out three fixed nine-character string fields with no padding for native interop. Each
 * marshals as a zero-terminated buffer holding at most eight characters.
 */
using System.Runtime.InteropServices;
using Obtato.Kaikei.SmartRelation.DataDef;

namespace Obtato.Kaikei.SmartRelation.Interop
{
	#region コード取得用構造体
	/// <summary>
	/// 科目取得用構造体
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack=1)]
	public struct CodeSet
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
		public string string1;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
		public string string2;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst=9)]
		public string string3;
	}
	#endregion
}

using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.SmartRelation.Interop
{
	/// <summary>
	/// 会計本体の連携エンジン（KmSmartBiz.dll）が公開する生成関数。
	/// 返るオブジェクトは COM オブジェクトなので、使い終わったら Marshal.ReleaseComObject で解放する。
	/// </summary>
	public static class KmSmartBiz
	{
		private const string DllName = "KmSmartBiz.dll";

		[DllImport(DllName, EntryPoint = "CreateSmartManager")]
		private static extern int NativeCreateSmartManager([MarshalAs(UnmanagedType.Interface)] out ISmartManager value);

		[DllImport(DllName, EntryPoint = "CreateShiwakeCollection")]
		private static extern int NativeCreateShiwakeCollection([MarshalAs(UnmanagedType.Interface)] out IShiwakeCollection value);

		[DllImport(DllName, EntryPoint = "CreateRelationBackup")]
		private static extern int NativeCreateRelationBackup([MarshalAs(UnmanagedType.Interface)] out IRelationBackup value);

		public static ISmartManager CreateSmartManager()
		{
			ISmartManager value;
			Marshal.ThrowExceptionForHR(NativeCreateSmartManager(out value));
			return value;
		}

		public static IShiwakeCollection CreateShiwakeCollection()
		{
			IShiwakeCollection value;
			Marshal.ThrowExceptionForHR(NativeCreateShiwakeCollection(out value));
			return value;
		}

		public static IRelationBackup CreateRelationBackup()
		{
			IRelationBackup value;
			Marshal.ThrowExceptionForHR(NativeCreateRelationBackup(out value));
			return value;
		}
	}
}

using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.SmartRelation.Interop
{
	/// <summary>
	/// 会計本体の連携エンジン（KmSmartBiz.dll）が公開する生成関数。
	/// 返るオブジェクトは COM オブジェクトなので、使い終わったら ComUtil.Release で解放する。
	/// エンジンの関数（NativeCreate～）は、このビルドではエンジンのスタンドイン（stubs/KmSmartBiz）が持つ。
	/// </summary>
	public static partial class KmSmartBiz
	{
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

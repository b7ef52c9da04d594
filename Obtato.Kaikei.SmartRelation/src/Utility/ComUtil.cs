using System.Runtime.InteropServices;

namespace Obtato.Kaikei.SmartRelation.Utility
{
	/// <summary>
	/// out 引数で値を返すエンジンのメソッドを、戻り値の形で呼ぶ。
	/// </summary>
	public static class ComUtil
	{
		public delegate void OutGetter<T>(out T value);

		public delegate void OutGetter<TArg, T>(TArg arg, out T value);

		public static T GetValue<T>(OutGetter<T> getter)
		{
			T value;
			getter(out value);
			return value;
		}

		public static T GetValue<TArg, T>(OutGetter<TArg, T> getter, TArg arg)
		{
			T value;
			getter(arg, out value);
			return value;
		}

		/// <summary>
		/// エンジンが返したオブジェクトを解放する。COM オブジェクトでないもの（プロセス内のマネージドなエンジン）には解放するものがない。
		/// </summary>
		public static void Release(object value)
		{
			if (Marshal.IsComObject(value))
			{
				Marshal.ReleaseComObject(value);
			}
		}
	}
}

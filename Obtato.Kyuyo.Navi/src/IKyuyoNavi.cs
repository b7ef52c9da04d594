using System;

namespace Obtato.Kyuyo.Navi
{
	/// <summary>
	/// 給与計算ナビゲータ COMインターフェース
	/// </summary>
	[System.Runtime.InteropServices.Guid("FC869C7B-C041-4E8A-84E9-E4B782EF91B5")]
	public interface IKyuyoNavi
	{
		/// <summary>
		/// UserControlを生成
		/// </summary>
        IntPtr CreateControl(IntPtr parent, Int32 grade, int isOpenData, String regKey, IntPtr mainWnd);

		/// <summary>
		/// SizeChange
		/// </summary>
		void SizeChange();

		/// <summary>
		/// ナビ FocusIN
		/// </summary>
		void SetNaviFocus();
	}
}

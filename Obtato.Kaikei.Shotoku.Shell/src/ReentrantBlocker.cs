using System;

namespace Obtato.Kaikei.Shotoku.Main
{
	/// <summary>
	/// 指定したブロック内の再入を禁止するクラス
	/// </summary>
	class ReentrantBlocker
	{
		// 実行中を示すフラグ
		private bool _busy;

		/// <summary>
		/// actionを実行するメソッド ただし、actionの実行中の再入の場合は無視される
		/// </summary>
		/// <param name="action">実行したいメソッド</param>
		public void InvokeIfNotRunning(Action action)
		{
			// 実行中ではない場合、
			if (!_busy)
			{
				// A nested call made while the action runs returns at once without running it. The
				// flag is cleared even if the action throws.
				try
				{
					_busy = true;
					action.Invoke();	// actionを行う
				}
				finally
				{
					_busy = false;
				}
			}
		}
	}
}

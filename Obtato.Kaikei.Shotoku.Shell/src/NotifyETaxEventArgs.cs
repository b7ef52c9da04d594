/*
 * Event data holding an e-filing result's failure flag and FailureReson value.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Main
{
	/// <summary>
	/// 電子申告の結果通知イベント引数
	/// </summary>
	public class NotifyETaxEventArgs : EventArgs
	{
		public bool IsFailed { get; set; }

		public ETaxFailureReason FailureReson { get; set; }
	}
}

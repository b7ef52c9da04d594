/*
 * Event data carrying two integers, Type and Id, for an operation-log notification.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Main
{
	/// <summary>
	/// 操作ログの通知イベント引数
	/// </summary>
	public class NotifyOperationLogEventArg : EventArgs
	{
		public int Type { get; set; }

		public int Id { get; set; }
	}
}

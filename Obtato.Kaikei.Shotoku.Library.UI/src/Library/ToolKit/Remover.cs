/*
 * Holds one static, publicly writable list of Action callbacks that every caller shares.
 */
using System;
using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.Library.ToolKit
{
	/// <summary>
	/// メモリリーク対策用。
	/// </summary>
	public static class Remover
	{
		public static List<Action> List = new List<Action>();
	}
}

using System;
using System.ComponentModel.Composition;
using System.Security.Principal;
using Obtato.Kaikei.Plugin.Contract;

namespace Obtato.Kaikei.Shotoku.ShellProxy
{
	/// <summary>
	/// Shared factory whose windows boot the shell on BOOT_MODULE.B_NOGYO.
	/// </summary>
	[Export(typeof(IFrameWindowFactory))]
	[ExportMetadata("Type", typeof(青色申告決算書農業所得用))]
	[PartCreationPolicy(CreationPolicy.Shared)]
	public class 青色申告決算書農業所得用 : ShellFactory
	{
		public 青色申告決算書農業所得用()
			: base(BOOT_MODULE.B_NOGYO)
		{ }
	}
}

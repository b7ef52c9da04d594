using System;
using System.ComponentModel.Composition;
using System.Security.Principal;
using Obtato.Kaikei.Plugin.Contract;

namespace Obtato.Kaikei.Shotoku.ShellProxy
{
	/// <summary>
	/// Shared factory whose windows boot the shell on BOOT_MODULE.W_IPPAN.
	/// </summary>
	[Export(typeof(IFrameWindowFactory))]
	[ExportMetadata("Type", typeof(収支内訳書一般用))]
	[PartCreationPolicy(CreationPolicy.Shared)]
	public class 収支内訳書一般用 : ShellFactory
	{
		public 収支内訳書一般用()
			: base(BOOT_MODULE.W_IPPAN)
		{ }
	}
}

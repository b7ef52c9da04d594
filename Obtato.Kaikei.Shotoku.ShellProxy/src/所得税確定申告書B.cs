using System;
using System.ComponentModel.Composition;
using System.Security.Principal;
using Obtato.Kaikei.Plugin.Contract;

namespace Obtato.Kaikei.Shotoku.ShellProxy
{
	/// <summary>
	/// Shared factory whose windows boot the shell on BOOT_MODULE.KAKUTEI_B.
	/// </summary>
	[Export(typeof(IFrameWindowFactory))]
	[ExportMetadata("Type", typeof(所得税確定申告書B))]
	[PartCreationPolicy(CreationPolicy.Shared)]
	public class 所得税確定申告書B : ShellFactory
	{
		public 所得税確定申告書B()
			: base(BOOT_MODULE.KAKUTEI_B)
		{ }
	}
}

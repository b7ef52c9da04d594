/*
 * Abstract MEF factory; each subclass fixes a BOOT_MODULE, and Create wraps the imported shared
 * ShellProxy with that module and the caller's owner handle.
 */
using System.ComponentModel.Composition;
using Obtato.Kaikei.Plugin.Contract;

namespace Obtato.Kaikei.Shotoku.ShellProxy
{
	[Export(typeof(IFrameWindowFactory))]
	public abstract class ShellFactory : IFrameWindowFactory
	{
		[Import]
		ShellProxy _shellProxy = null;
		internal readonly BOOT_MODULE _bootVisual;

		protected ShellFactory(BOOT_MODULE bootVisual)
		{
			this._bootVisual = bootVisual;
		}

		public IFrameWindow Create(System.IntPtr hwndOwner)
		{
			return new FrameWindow(this._shellProxy, this._bootVisual, hwndOwner);
		}
	}
}

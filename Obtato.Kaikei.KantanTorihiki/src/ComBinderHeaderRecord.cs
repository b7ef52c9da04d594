/*
 * A COM-visible data holder implementing IBinderHeaderRecord, with a settable integer Id and
 * string Title and no logic.
 */
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.KantanTorihiki
{
	using Obtato.Kaikei.Dao;
	using Obtato.Kaikei.Base;

	[ComVisible(true)]
	[GuidAttribute("A3DEFE1F-EC21-4DA3-9609-004687CC4EDF")]
	public class ComBinderHeaderRecord : IBinderHeaderRecord {
		public int Id {
			set;
			get;
		}
		public string Title {
			set;
			get;
		}
	}
}

using System.Runtime.InteropServices;

namespace Obtato.Kaikei.KantanTorihiki
{
	/// <summary>
	/// COM-visible sub-account record, beside the other records the accounting program fills in.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("6C1F0B52-3E7A-4D0B-9A51-2F8C4E7D9B13")]
	public class ComHojoKamokuRecord : IHojoKamokuRecord {
		public int HojoId {
			set;
			get;
		}
		public string Name {
			set;
			get;
		}
		public string Str1 {
			set;
			get;
		}
		public string Str2 {
			set;
			get;
		}
		public string Str3 {
			set;
			get;
		}
	}
}

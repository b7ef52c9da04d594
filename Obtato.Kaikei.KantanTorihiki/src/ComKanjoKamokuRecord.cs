/*
 * A COM-visible record implementing IKanjoKamokuRecord. Its auto-properties carry an id, five
 * byte-sized codes, a name, three free strings, a KazeiKBN value and two further integer ids, with
 * no checking or conversion.
 */
using System;
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.KantanTorihiki
{
	using Obtato.Kaikei.Dao;
	using Obtato.Kaikei.Base;

	/// <summary>
	/// The fixed Guid is this class's COM class id; changing it breaks COM clients that look the
	/// class up by the old id.
	/// </summary>
	[ComVisible(true)]
	[GuidAttribute("DB6B8758-B82F-4A48-8BD6-A0EDD5266240")]
	public class ComKanjoKamokuRecord : IKanjoKamokuRecord {
		/// <summary>
		/// Nothing initializes these properties, so unset ints stay 0 and unset strings stay null.
		/// </summary>
		public int KanjoId {
			set;
			get;
		}
        public byte Type {
            set;
            get;
        }
        public byte DaiKBN {
            set;
            get;
        }
        public byte ChuKBN {
            set;
            get;
        }
        public byte ShoKBN {
            set;
            get;
        }
        public byte TokubetsuKBN {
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
        public KazeiKBN KazeiKBN {
            set;
            get;
        }
        public int OyaKanjoId {
            set;
            get;
        }
        public int KoteiKanjoId {
            set;
            get;
        }
	}
}

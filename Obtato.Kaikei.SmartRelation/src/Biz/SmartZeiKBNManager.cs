/*
 * Converts an accounting-side tax category (category, business type, rate) into a compatible-side
 * pair (code, rate) through a fixed lookup table. The static constructor fills the table once,
 * before the first call to Get, and nothing changes it afterwards; Get only reads it. Keys match
 * on all three integer fields because KaikeiZeiKBN keeps the default struct equality. A
 * combination absent from the table has no fallback: the dictionary indexer throws
 * KeyNotFoundException.
 */
using System.Collections.Generic;

namespace Obtato.Kaikei.SmartRelation.Biz
{
	/// <summary>
	/// 会計側の税区分コードを互換側の税区分コードに変換するためのクラスです。
	/// </summary>
	internal static class SmartZeiKBNManager
	{
		/// <summary>
		/// Entries are added only in the static constructor. The struct key does not override
		/// Equals or GetHashCode, so the dictionary uses the runtime's field-by-field value
		/// comparison. Two keys built from the same three numbers therefore find the same entry.
		/// </summary>
		private static Dictionary<KaikeiZeiKBN, SmartZeiKBN> _zeiKBNMap;

		/// <summary>
		/// Runs once per application domain, before the class is first used. Every Add uses a
		/// distinct key. A repeated key would make Add throw ArgumentException here, which surfaces
		/// as TypeInitializationException and leaves the whole class unusable.
		/// </summary>
		static SmartZeiKBNManager()
		{
			_zeiKBNMap = new Dictionary<KaikeiZeiKBN, SmartZeiKBN>();

			// Categories without a rate (1, 6–16 and 33–35) are keyed with jigyo 0 and rate 0, and
			// only that exact key resolves; (1, 0, 4), for example, has no entry.
			_zeiKBNMap.Add(new KaikeiZeiKBN(1, 0, 0), new SmartZeiKBN(1, 0));

			// For category 2 the business type picks the code: jigyo 0–5 map to 3–8 (code = jigyo
			// + 3) and jigyo 6 maps to 45. The rate number passes through unchanged. Each of the
			// rates 4, 5, 3 and 2 gets its own block of seven entries, and rates 0 and 1 get none,
			// so (2, 1, 1) throws in Get. Example: (2, 4, 5) gives (7, 5).
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 0, 4), new SmartZeiKBN(3, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 1, 4), new SmartZeiKBN(4, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 2, 4), new SmartZeiKBN(5, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 3, 4), new SmartZeiKBN(6, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 4, 4), new SmartZeiKBN(7, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 5, 4), new SmartZeiKBN(8, 4));
			// 45 is the ordinal of SmartZeiKbn.KazeiUriageKani6, which sits after Unknown (44), so
			// the sixth business type does not continue the 3–8 run.
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 6, 4), new SmartZeiKBN(45, 4));

			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 0, 5), new SmartZeiKBN(3, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 1, 5), new SmartZeiKBN(4, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 2, 5), new SmartZeiKBN(5, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 3, 5), new SmartZeiKBN(6, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 4, 5), new SmartZeiKBN(7, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 5, 5), new SmartZeiKBN(8, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 6, 5), new SmartZeiKBN(45, 5));

			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 0, 3), new SmartZeiKBN(3, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 1, 3), new SmartZeiKBN(4, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 2, 3), new SmartZeiKBN(5, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 3, 3), new SmartZeiKBN(6, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 4, 3), new SmartZeiKBN(7, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 5, 3), new SmartZeiKBN(8, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 6, 3), new SmartZeiKBN(45, 3));

			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 0, 2), new SmartZeiKBN(3, 2));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 1, 2), new SmartZeiKBN(4, 2));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 2, 2), new SmartZeiKBN(5, 2));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 3, 2), new SmartZeiKBN(6, 2));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 4, 2), new SmartZeiKBN(7, 2));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 5, 2), new SmartZeiKBN(8, 2));
			_zeiKBNMap.Add(new KaikeiZeiKBN(2, 6, 2), new SmartZeiKBN(45, 2));

			// Category 3 has the same shape with its own run: jigyo 0–5 give 10–15 (code = jigyo +
			// 10) and jigyo 6 gives 46, the ordinal of KazeiUriageHenkan6. Example: (3, 0, 2)
			// gives (10, 2).
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 0, 4), new SmartZeiKBN(10, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 1, 4), new SmartZeiKBN(11, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 2, 4), new SmartZeiKBN(12, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 3, 4), new SmartZeiKBN(13, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 4, 4), new SmartZeiKBN(14, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 5, 4), new SmartZeiKBN(15, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 6, 4), new SmartZeiKBN(46, 4));

			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 0, 5), new SmartZeiKBN(10, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 1, 5), new SmartZeiKBN(11, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 2, 5), new SmartZeiKBN(12, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 3, 5), new SmartZeiKBN(13, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 4, 5), new SmartZeiKBN(14, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 5, 5), new SmartZeiKBN(15, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 6, 5), new SmartZeiKBN(46, 5));

			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 0, 3), new SmartZeiKBN(10, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 1, 3), new SmartZeiKBN(11, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 2, 3), new SmartZeiKBN(12, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 3, 3), new SmartZeiKBN(13, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 4, 3), new SmartZeiKBN(14, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 5, 3), new SmartZeiKBN(15, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 6, 3), new SmartZeiKBN(46, 3));

			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 0, 2), new SmartZeiKBN(10, 2));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 1, 2), new SmartZeiKBN(11, 2));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 2, 2), new SmartZeiKBN(12, 2));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 3, 2), new SmartZeiKBN(13, 2));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 4, 2), new SmartZeiKBN(14, 2));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 5, 2), new SmartZeiKBN(15, 2));
			_zeiKBNMap.Add(new KaikeiZeiKBN(3, 6, 2), new SmartZeiKBN(46, 2));

			// Categories 4 and 5 are keyed only with jigyo 0, so any nonzero business type finds
			// no entry for them. They map to 16 and 17 for each of the rates 4, 5, 3 and 2.
			_zeiKBNMap.Add(new KaikeiZeiKBN(4, 0, 4), new SmartZeiKBN(16, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(4, 0, 5), new SmartZeiKBN(16, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(4, 0, 3), new SmartZeiKBN(16, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(4, 0, 2), new SmartZeiKBN(16, 2));

			_zeiKBNMap.Add(new KaikeiZeiKBN(5, 0, 4), new SmartZeiKBN(17, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(5, 0, 5), new SmartZeiKBN(17, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(5, 0, 3), new SmartZeiKBN(17, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(5, 0, 2), new SmartZeiKBN(17, 2));

			// Categories 6–16 map to code = category + 12 (6 → 18, 16 → 28), all with rate 0.
			_zeiKBNMap.Add(new KaikeiZeiKBN(6, 0, 0), new SmartZeiKBN(18, 0));

			_zeiKBNMap.Add(new KaikeiZeiKBN(7, 0, 0), new SmartZeiKBN(19, 0));

			_zeiKBNMap.Add(new KaikeiZeiKBN(8, 0, 0), new SmartZeiKBN(20, 0));

			_zeiKBNMap.Add(new KaikeiZeiKBN(9, 0, 0), new SmartZeiKBN(21, 0));

			_zeiKBNMap.Add(new KaikeiZeiKBN(10, 0, 0), new SmartZeiKBN(22, 0));

			_zeiKBNMap.Add(new KaikeiZeiKBN(11, 0, 0), new SmartZeiKBN(23, 0));

			_zeiKBNMap.Add(new KaikeiZeiKBN(12, 0, 0), new SmartZeiKBN(24, 0));

			_zeiKBNMap.Add(new KaikeiZeiKBN(13, 0, 0), new SmartZeiKBN(25, 0));

			_zeiKBNMap.Add(new KaikeiZeiKBN(14, 0, 0), new SmartZeiKBN(26, 0));

			_zeiKBNMap.Add(new KaikeiZeiKBN(15, 0, 0), new SmartZeiKBN(27, 0));

			_zeiKBNMap.Add(new KaikeiZeiKBN(16, 0, 0), new SmartZeiKBN(28, 0));

			// Categories 17–23 keep the +12 offset (17 → 29, 23 → 35) but carry the four rates 4,
			// 5, 3 and 2 into the result.
			_zeiKBNMap.Add(new KaikeiZeiKBN(17, 0, 4), new SmartZeiKBN(29, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(17, 0, 5), new SmartZeiKBN(29, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(17, 0, 3), new SmartZeiKBN(29, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(17, 0, 2), new SmartZeiKBN(29, 2));

			_zeiKBNMap.Add(new KaikeiZeiKBN(18, 0, 4), new SmartZeiKBN(30, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(18, 0, 5), new SmartZeiKBN(30, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(18, 0, 3), new SmartZeiKBN(30, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(18, 0, 2), new SmartZeiKBN(30, 2));

			_zeiKBNMap.Add(new KaikeiZeiKBN(19, 0, 4), new SmartZeiKBN(31, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(19, 0, 5), new SmartZeiKBN(31, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(19, 0, 3), new SmartZeiKBN(31, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(19, 0, 2), new SmartZeiKBN(31, 2));

			_zeiKBNMap.Add(new KaikeiZeiKBN(20, 0, 4), new SmartZeiKBN(32, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(20, 0, 5), new SmartZeiKBN(32, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(20, 0, 3), new SmartZeiKBN(32, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(20, 0, 2), new SmartZeiKBN(32, 2));

			_zeiKBNMap.Add(new KaikeiZeiKBN(21, 0, 4), new SmartZeiKBN(33, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(21, 0, 5), new SmartZeiKBN(33, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(21, 0, 3), new SmartZeiKBN(33, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(21, 0, 2), new SmartZeiKBN(33, 2));

			_zeiKBNMap.Add(new KaikeiZeiKBN(22, 0, 4), new SmartZeiKBN(34, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(22, 0, 5), new SmartZeiKBN(34, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(22, 0, 3), new SmartZeiKBN(34, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(22, 0, 2), new SmartZeiKBN(34, 2));

			_zeiKBNMap.Add(new KaikeiZeiKBN(23, 0, 4), new SmartZeiKBN(35, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(23, 0, 5), new SmartZeiKBN(35, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(23, 0, 3), new SmartZeiKBN(35, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(23, 0, 2), new SmartZeiKBN(35, 2));

			// The offset stops here. Categories 24, 26 and 28 have no entries, so 25, 27, 29, 30,
			// 31 and 32 map to the consecutive codes 36–41. The same three numbers are undefined
			// in the KazeiKBN enum.
			_zeiKBNMap.Add(new KaikeiZeiKBN(25, 0, 4), new SmartZeiKBN(36, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(25, 0, 5), new SmartZeiKBN(36, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(25, 0, 3), new SmartZeiKBN(36, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(25, 0, 2), new SmartZeiKBN(36, 2));

			_zeiKBNMap.Add(new KaikeiZeiKBN(27, 0, 4), new SmartZeiKBN(37, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(27, 0, 5), new SmartZeiKBN(37, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(27, 0, 3), new SmartZeiKBN(37, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(27, 0, 2), new SmartZeiKBN(37, 2));

			_zeiKBNMap.Add(new KaikeiZeiKBN(29, 0, 4), new SmartZeiKBN(38, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(29, 0, 5), new SmartZeiKBN(38, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(29, 0, 3), new SmartZeiKBN(38, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(29, 0, 2), new SmartZeiKBN(38, 2));

			_zeiKBNMap.Add(new KaikeiZeiKBN(30, 0, 4), new SmartZeiKBN(39, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(30, 0, 5), new SmartZeiKBN(39, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(30, 0, 3), new SmartZeiKBN(39, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(30, 0, 2), new SmartZeiKBN(39, 2));

			_zeiKBNMap.Add(new KaikeiZeiKBN(31, 0, 4), new SmartZeiKBN(40, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(31, 0, 5), new SmartZeiKBN(40, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(31, 0, 3), new SmartZeiKBN(40, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(31, 0, 2), new SmartZeiKBN(40, 2));

			_zeiKBNMap.Add(new KaikeiZeiKBN(32, 0, 4), new SmartZeiKBN(41, 4));
			_zeiKBNMap.Add(new KaikeiZeiKBN(32, 0, 5), new SmartZeiKBN(41, 5));
			_zeiKBNMap.Add(new KaikeiZeiKBN(32, 0, 3), new SmartZeiKBN(41, 3));
			_zeiKBNMap.Add(new KaikeiZeiKBN(32, 0, 2), new SmartZeiKBN(41, 2));

			// Categories 33–35 map to 42–44 with rate 0; 35 is KazeiKBN.ZID_K_Fumei and 44 is
			// SmartZeiKbn.Unknown.
			_zeiKBNMap.Add(new KaikeiZeiKBN(33, 0, 0), new SmartZeiKBN(42, 0));

			_zeiKBNMap.Add(new KaikeiZeiKBN(34, 0, 0), new SmartZeiKBN(43, 0));

			_zeiKBNMap.Add(new KaikeiZeiKBN(35, 0, 0), new SmartZeiKBN(44, 0));
		}

		/// <summary>
		/// Returns the entry that matches all three fields of the key exactly. There is no
		/// TryGetValue and no default, so callers must pass only combinations added above or handle
		/// KeyNotFoundException. The result is a struct returned by value, so the caller gets a
		/// copy and cannot alter the table through it.
		/// </summary>
		internal static SmartZeiKBN Get(KaikeiZeiKBN zeiKBN)
		{
			return _zeiKBNMap[zeiKBN];
		}
	}
}

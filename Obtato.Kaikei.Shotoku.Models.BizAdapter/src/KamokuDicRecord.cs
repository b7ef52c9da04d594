/*
 * Holds an account's values as plain managed fields behind get and set properties. The names match
 * those KamokuRecord reads from native memory, including order. The record owns no native block
 * and has no Dispose. Each setter stores the value or object reference as given, with no copy or
 * check, so a CodeSet, KamokuGroup or KamokuId placed here is the very object the caller holds.
 */
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
	public class KamokuDicRecord
	{
		/// <summary>
		/// This starts at 0, like every numeric field here.
		/// </summary>
		private int m_order;

		/// <summary>
		/// This defaults to No, the enum's zero member.
		/// </summary>
		private CommonDef.KamokuAddInfo m_addInfo;

		/// <summary>
		/// This is null until set. If the owner of a stored CodeSet disposes it, this reference
		/// remains but that object's Content becomes null.
		/// </summary>
		private CommonRec.CodeSet m_code;

		/// <summary>
		/// This defaults to Debit (0).
		/// </summary>
		private CommonDef.DC_Side m_dcSide;

		private CommonDef.GokeiKamokuType m_gokeiKamokuType;

		private int m_hojoCommonId;

		private bool m_hojoKeikoku;

		private int m_hojoNum;

		/// <summary>
		/// This is null until set, so reading id on a fresh record gives null rather than a
		/// KamokuId of 0 and 0.
		/// </summary>
		private CommonRec.KamokuId m_id;

		private bool m_isKanjo;

		/// <summary>
		/// This is null until set. KamokuRecord.kamokuGroup builds a new KamokuGroup on each read,
		/// so copying that property here stores one particular instance.
		/// </summary>
		private CommonRec.KamokuGroup m_kamokuGroup;

		private int m_kessanShoItemId;

		private int m_koteiKanjoId;

		private string m_name;

		private int m_oyaKanjoId;

		/// <summary>
		/// This defaults to RoundDown (0).
		/// </summary>
		private CommonDef.NUMROUND m_roundMethod;

		private bool m_showFlg;

		private bool m_shuyakuFlg;

		/// <summary>
		/// This defaults to Delete, the enum's zero member, until set.
		/// </summary>
		private CommonDef.StatusFlg m_statusFlg;

		private int m_userId;

		private byte m_useType;

		private bool m_yoyakuFlg;

		public int order
		{
			get
			{
				return m_order;
			}
			set
			{
				m_order = value;
			}
		}

		public CommonDef.KamokuAddInfo addInfo
		{
			get
			{
				return m_addInfo;
			}
			set
			{
				m_addInfo = value;
			}
		}

		public CommonRec.CodeSet code
		{
			get
			{
				return m_code;
			}
			set
			{
				m_code = value;
			}
		}

		public CommonDef.DC_Side dcSide
		{
			get
			{
				return m_dcSide;
			}
			set
			{
				m_dcSide = value;
			}
		}

		public CommonDef.GokeiKamokuType gokeiKamokuType
		{
			get
			{
				return m_gokeiKamokuType;
			}
			set
			{
				m_gokeiKamokuType = value;
			}
		}

		public int hojoCommonId
		{
			get
			{
				return m_hojoCommonId;
			}
			set
			{
				m_hojoCommonId = value;
			}
		}

		public bool hojoKeikoku
		{
			// The flag is marked to marshal as a one-byte value, like the matching KamokuRecord
			// getters.
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_hojoKeikoku;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				m_hojoKeikoku = value;
			}
		}

		public int hojoNum
		{
			get
			{
				return m_hojoNum;
			}
			set
			{
				m_hojoNum = value;
			}
		}

		public CommonRec.KamokuId id
		{
			get
			{
				return m_id;
			}
			set
			{
				m_id = value;
			}
		}

		public bool isKanjo
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_isKanjo;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				m_isKanjo = value;
			}
		}

		public CommonRec.KamokuGroup kamokuGroup
		{
			get
			{
				return m_kamokuGroup;
			}
			set
			{
				m_kamokuGroup = value;
			}
		}

		public int kessanShoItemId
		{
			get
			{
				return m_kessanShoItemId;
			}
			set
			{
				m_kessanShoItemId = value;
			}
		}

		public int koteiKanjoId
		{
			get
			{
				return m_koteiKanjoId;
			}
			set
			{
				m_koteiKanjoId = value;
			}
		}

		public string name
		{
			get
			{
				return m_name;
			}
			set
			{
				m_name = value;
			}
		}

		public int oyaKanjoId
		{
			get
			{
				return m_oyaKanjoId;
			}
			set
			{
				m_oyaKanjoId = value;
			}
		}

		public CommonDef.NUMROUND roundMethod
		{
			get
			{
				return m_roundMethod;
			}
			set
			{
				m_roundMethod = value;
			}
		}

		public bool showFlg
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_showFlg;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				m_showFlg = value;
			}
		}

		public bool shuyakuFlg
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_shuyakuFlg;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				m_shuyakuFlg = value;
			}
		}

		public CommonDef.StatusFlg statusFlg
		{
			get
			{
				return m_statusFlg;
			}
			set
			{
				m_statusFlg = value;
			}
		}

		public int userId
		{
			get
			{
				return m_userId;
			}
			set
			{
				m_userId = value;
			}
		}

		public byte useType
		{
			get
			{
				return m_useType;
			}
			set
			{
				m_useType = value;
			}
		}

		public bool yoyakuFlg
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				return m_yoyakuFlg;
			}
			[param: MarshalAs(UnmanagedType.U1)]
			set
			{
				m_yoyakuFlg = value;
			}
		}

		/// <summary>
		/// Every field keeps its default: numbers are 0, flags false, enums at their zero member
		/// and object fields null.
		/// </summary>
		public KamokuDicRecord()
		{
		}
	}
}

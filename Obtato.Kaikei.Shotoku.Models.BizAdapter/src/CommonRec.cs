/*
 * Wraps native account records as managed objects whose properties read fixed byte offsets of the
 * block held by their handle base class. KamokuRecord reads a 160-byte record and builds KamokuId,
 * KamokuGroup and CodeSet objects from its ranges at offsets 0, 34 and 64. KamokuGroup reads and
 * writes five single bytes, and CodeSet reads three 9-byte text slots. No property checks for a
 * null block, so each one needs a live, undisposed handle.
 */
using System.Runtime.InteropServices;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter
{
	public class CommonRec
	{
		public class KamokuId
		{
			public int kanjoId;

			public int hojoId;

			public KamokuId(int kanjoId, int hojoId)
			{
				this.kanjoId = kanjoId;
				this.hojoId = hojoId;
			}

			public KamokuId(int kanjoId)
			{
				this.kanjoId = kanjoId;
				hojoId = 0;
			}

			public KamokuId()
			{
				kanjoId = 0;
				hojoId = 0;
			}
		}

		public class KamokuGroup : KamokuGroupHandle
		{
			public unsafe CommonDef.KamokuType type
			{
				get
				{
					// The kind is in byte 0. The constructor stores it as a signed byte, so Ignore
					// (255) is written as -1 and reads back here as 255.
					return (CommonDef.KamokuType)(*(byte*)pContent);
				}
			}

			public unsafe CommonDef.DaiKBNType daiKBN
			{
				get
				{
					global::KamokuGroup* pContent = this.pContent;
					if (*(byte*)pContent != 9)
					{
						return (CommonDef.DaiKBNType)(*((byte*)pContent + 1));
					}
					return (CommonDef.DaiKBNType)(*((byte*)pContent + 1));
				}
			}

			public unsafe int chuKBN
			{
				get
				{
					return *((byte*)pContent + 2);
				}
			}

			public unsafe int shoKBN
			{
				get
				{
					return *((byte*)pContent + 3);
				}
			}

			public unsafe int tokubetsuKBN
			{
				get
				{
					return *((byte*)pContent + 4);
				}
			}

			public unsafe int gokeiKBN
			{
				get
				{
					// This reads byte 2, the same byte as chuKBN, so for any group the two values
					// are equal.
					return *((byte*)pContent + 2);
				}
			}

			public unsafe KamokuGroup(CommonDef.KamokuType type, CommonDef.DaiKBNType daiKBN, int chuKBN, int shoKBN, int shoKBN_SP)
			{
				// The flag stays false if any write throws, and the finally block then frees the
				// block of the half-built group.
				bool flag = false;
				try
				{
					// Each argument is cut to a signed byte at offsets 0 to 4. For example, 200 is
					// stored as -56 and the byte getters read it back as 200, while values above
					// 255 lose their high bits.
					global::KamokuGroup* pContent = this.pContent;
					*(sbyte*)pContent = (sbyte)type;
					*((sbyte*)pContent + 1) = (sbyte)daiKBN;
					*((sbyte*)pContent + 2) = (sbyte)chuKBN;
					*((sbyte*)pContent + 3) = (sbyte)shoKBN;
					*((sbyte*)pContent + 4) = (sbyte)shoKBN_SP;
					flag = true;
				}
				finally
				{
					if (!flag)
					{
						base.Dispose(true);
					}
				}
			}

			public unsafe KamokuGroup(global::KamokuGroup* pContent)
				: base(pContent)
			{
			}

			public KamokuGroup()
			{
			}

			[return: MarshalAs(UnmanagedType.U1)]
			public unsafe bool IsEqualKBN(KamokuGroup @ref)
			{
				// This compares daiKBN and the raw bytes 2 to 4 but not the kind in byte 0, so a
				// Gokei group and a Kamoku group with equal bytes count as equal.
				if (daiKBN != @ref.daiKBN)
				{
					return false;
				}
				byte* ptr = (byte*)pContent;
				byte* ptr2 = (byte*)@ref.pContent;
				return ptr[2] == ptr2[2] && ptr[3] == ptr2[3] && ptr[4] == ptr2[4];
			}
		}

		public class CodeSet : CodeSetHandle
		{
			public unsafe CodeSet(global::CodeSet* pContent)
				: base(pContent)
			{
			}

			public CodeSet()
			{
			}

			public unsafe string GetString(CommonDef.CodeType type)
			{
				switch (type)
				{
				case CommonDef.CodeType.Romaji:
				case CommonDef.CodeType.Kana:
				case CommonDef.CodeType.Code:
					// The slots are 9 bytes apart: Romaji reads from offset 0, Kana from 9 and
					// Code from 18, each up to its null terminator. Num and Error fall through to
					// an empty string.
					return new string((sbyte*)pContent + (int)type * 9);
				}
				return "";
			}
		}

		public class KamokuRecord : KamokuRecordHandle
		{
			/// <summary>
			/// This lives only on the managed object, not in the native block. InitExtendValues
			/// sets it to 0 when the parameterless base constructor runs.
			/// </summary>
			public int order;

			public unsafe CommonRec.KamokuId id
			{
				get
				{
					global::KamokuRecord* pContent = this.pContent;
					return new CommonRec.KamokuId(*(int*)pContent, *(int*)((byte*)pContent + 4));
				}
			}

			public unsafe bool isKanjo
			{
				[return: MarshalAs(UnmanagedType.U1)]
				get
				{
					return *(int*)((byte*)pContent + 8) != 0;
				}
			}

			public unsafe CommonDef.StatusFlg statusFlg
			{
				get
				{
					return (CommonDef.StatusFlg)(*((byte*)pContent + 12));
				}
			}

			public unsafe int userId
			{
				get
				{
					// This reads four bytes from offset 13, straight after the one-byte status at
					// 12, so the int is not 4-byte aligned.
					return *(int*)((byte*)pContent + 13);
				}
			}

			public unsafe byte useType
			{
				get
				{
					return *((byte*)pContent + 33);
				}
			}

			public unsafe CommonRec.KamokuGroup kamokuGroup
			{
				get
				{
					// The five group bytes are at offsets 34 to 38, between useType at 33 and the
					// name text that starts at 39.
					return new CommonRec.KamokuGroup((global::KamokuGroup*)((byte*)pContent + 34));
				}
			}

			public unsafe string name
			{
				get
				{
					return new string((sbyte*)pContent + 39);
				}
			}

			public unsafe CommonRec.CodeSet code
			{
				get
				{
					// The code set spans 27 bytes (three 9-byte slots) from offset 64 and ends
					// just before dcSide at 91.
					return new CommonRec.CodeSet((global::CodeSet*)((byte*)pContent + 64));
				}
			}

			public unsafe CommonDef.DC_Side dcSide
			{
				get
				{
					return (CommonDef.DC_Side)(*((byte*)pContent + 91));
				}
			}

			public unsafe bool hojoKeikoku
			{
				[return: MarshalAs(UnmanagedType.U1)]
				get
				{
					return *(int*)((byte*)pContent + 108) != 0;
				}
			}

			public unsafe int oyaKanjoId
			{
				get
				{
					return *(int*)((byte*)pContent + 112);
				}
			}

			public unsafe int hojoNum
			{
				get
				{
					return *(int*)((byte*)pContent + 116);
				}
			}

			public unsafe int hojoCommonId
			{
				get
				{
					return *(int*)((byte*)pContent + 120);
				}
			}

			public unsafe int koteiKanjoId
			{
				get
				{
					return *(int*)((byte*)pContent + 124);
				}
			}

			public unsafe CommonDef.NUMROUND roundMethod
			{
				get
				{
					return (CommonDef.NUMROUND)(*(int*)((byte*)pContent + 128));
				}
			}

			public unsafe bool showFlg
			{
				[return: MarshalAs(UnmanagedType.U1)]
				get
				{
					return *(int*)((byte*)pContent + 132) != 0;
				}
			}

			public unsafe CommonDef.KamokuAddInfo addInfo
			{
				get
				{
					return (CommonDef.KamokuAddInfo)(*((byte*)pContent + 136));
				}
			}

			public unsafe CommonDef.GokeiKamokuType gokeiKamokuType
			{
				get
				{
					return (CommonDef.GokeiKamokuType)(*((byte*)pContent + 137));
				}
			}

			public unsafe bool yoyakuFlg
			{
				[return: MarshalAs(UnmanagedType.U1)]
				get
				{
					return *(int*)((byte*)pContent + 138) != 0;
				}
			}

			public unsafe bool shuyakuFlg
			{
				[return: MarshalAs(UnmanagedType.U1)]
				get
				{
					return *(int*)((byte*)pContent + 142) != 0;
				}
			}

			public unsafe int kessanShoItemId
			{
				get
				{
					// The last field read, at 152 to 155, still fits inside the 160 bytes that
					// KamokuRecordHandle allocates.
					return *(int*)((byte*)pContent + 152);
				}
			}

			protected override void InitExtendValues()
			{
				order = 0;
			}

			public unsafe KamokuRecord(global::KamokuRecord* pContent)
				: base(pContent)
			{
			}

			public KamokuRecord()
			{
			}
		}
	}
}

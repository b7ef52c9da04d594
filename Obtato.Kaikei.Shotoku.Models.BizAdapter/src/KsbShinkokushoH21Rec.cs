/*
 * Maps named properties onto fixed byte offsets inside the native tables owned by
 * ShinkokushoOneBuffer and FuyoJohoBuffer, reading and writing through pContent. Strings are read
 * as null-terminated byte strings from their offset and have getters only. One-byte fields hold
 * enum values, flags are 4-byte ints, often at unaligned offsets, and dates are 4-byte ints passed
 * through TypeConverter. FuyoJohoRec also exposes ten-slot arrays through index methods and an
 * indexer, each slot at base plus index times width. Every accessor dereferences pContent, so the
 * buffer must still be allocated.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter {
	public  class KsbShinkokushoH21Rec {
	    public  class Shinkokusho1Rec:ShinkokushoOneBuffer{

	        public unsafe string KSB_1HDR_ZEIMUSHO{
	            // This string starts at offset 0 and the next field begins at 17, so it spans at
	            // most 17 bytes with its terminator.
	            get { return new string((sbyte *)pContent) ;}
	        }

	        public unsafe KakuteibDef.KsbAddrType KSB_1HDR_ADDRTYPE{
	            // The getter reads the byte unsigned and the setter writes it signed; the enum
	            // values 1 to 4 are the same either way.
	            get { return (KakuteibDef.KsbAddrType) ((byte *)pContent)[17] ;}
	            set { ((sbyte *)pContent)[17] = (sbyte) value ;}
	        }

	        public unsafe string KSB_1HDR_ZIPCODE_1{
	            // Postal code part 1 occupies bytes 18 to 21 and part 2 bytes 22 to 26, before
	            // ADDR_1 at 27.
	            get { return new string((sbyte *)pContent + 18) ;}
	        }

	        public unsafe string KSB_1HDR_ZIPCODE_2{
	            get { return new string((sbyte *)pContent + 22) ;}
	        }

	        public unsafe string KSB_1HDR_ADDR_1{
	            // The four address lines sit 31 bytes apart (27, 58, 89, 120), ending where the
	            // 4-byte flag at 151 begins.
	            get { return new string((sbyte *)pContent + 27) ;}
	        }

	        public unsafe string KSB_1HDR_ADDR_2{
	            get { return new string((sbyte *)pContent + 58) ;}
	        }

	        public unsafe string KSB_1HDR_ADDR_3{
	            get { return new string((sbyte *)pContent + 89) ;}
	        }

	        public unsafe string KSB_1HDR_ADDR_4{
	            get { return new string((sbyte *)pContent + 120) ;}
	        }

	        public unsafe bool KSB_1HDR_BOPADDR_EQU{
	            // Any nonzero int reads as true; the setter stores exactly 1 or 0.
	            get { return *(int *)((byte *)pContent + 151) != 0 ? true : false ;}
	            set { var nativeValue = value ? 1 : 0 ; *(int *)((byte *)pContent + 151) = nativeValue ;}
	        }

	        public unsafe string KSB_1HDR_BOPADDR_1{
	            get { return new string((sbyte *)pContent + 155) ;}
	        }

	        public unsafe string KSB_1HDR_BOPADDR_2{
	            get { return new string((sbyte *)pContent + 186) ;}
	        }

	        public unsafe string KSB_1HDR_FURIGANA{
	            get { return new string((sbyte *)pContent + 217) ;}
	        }

	        public unsafe string KSB_1HDR_NAME{
	            get { return new string((sbyte *)pContent + 232) ;}
	        }

	        public unsafe KakuteibDef.KsbSexType KSB_1HDR_SEX{
	            get { return (KakuteibDef.KsbSexType) ((byte *)pContent)[253] ;}
	            set { ((sbyte *)pContent)[253] = (sbyte) value ;}
	        }

	        public unsafe string KSB_1HDR_SHOKUGYOU{
	            get { return new string((sbyte *)pContent + 254) ;}
	        }

	        public unsafe string KSB_1HDR_YAGOU{
	            get { return new string((sbyte *)pContent + 275) ;}
	        }

	        public unsafe string KSB_1HDR_SETAINUSHI{
	            get { return new string((sbyte *)pContent + 306) ;}
	        }

	        public unsafe string KSB_1HDR_TSUZUKIGARA{
	            get { return new string((sbyte *)pContent + 327) ;}
	        }

	        public unsafe System.Nullable<System.DateTime> KSB_1HDR_BIRTHDAY{
	            // TypeConverter.Managed and Native convert between the int stored at 336 and a
	            // nullable DateTime.
	            get { return TypeConverter.Managed(*(int *)((byte *)pContent + 336)) ;}
	            set { *(int *)((byte *)pContent + 336) = TypeConverter.Native(value) ;}
	        }

	        public unsafe KakuteibDef.KsbTelType KSB_1HDR_TELKBN{
	            get { return (KakuteibDef.KsbTelType) ((byte *)pContent)[340] ;}
	            set { ((sbyte *)pContent)[340] = (sbyte) value ;}
	        }

	        public unsafe string KSB_1HDR_TEL_1{
	            // Phone parts start at 341, 348 and 353, giving widths of 7, 5 and 5 bytes before
	            // NUMBER at 358.
	            get { return new string((sbyte *)pContent + 341) ;}
	        }

	        public unsafe string KSB_1HDR_TEL_2{
	            get { return new string((sbyte *)pContent + 348) ;}
	        }

	        public unsafe string KSB_1HDR_TEL_3{
	            get { return new string((sbyte *)pContent + 353) ;}
	        }

	        public unsafe string KSB_1HDR_NUMBER{
	            get { return new string((sbyte *)pContent + 358) ;}
	        }

	        public unsafe string KSB_1ZEIRISHI_NAME{
	            get { return new string((sbyte *)pContent + 902) ;}
	        }

	        public unsafe string KSB_1ZEIRISHI_TEL_1{
	            get { return new string((sbyte *)pContent + 923) ;}
	        }

	        public unsafe string KSB_1ZEIRISHI_TEL_2{
	            get { return new string((sbyte *)pContent + 930) ;}
	        }

	        public unsafe string KSB_1ZEIRISHI_TEL_3{
	            get { return new string((sbyte *)pContent + 935) ;}
	        }

	        public unsafe bool KSB_1ZEIRISHI_SHOMEN_30{
	            // The flags at 940 and 944 end the table; the second ends at byte 947, the last
	            // byte of the 948-byte block.
	            get { return *(int *)((byte *)pContent + 940) != 0 ? true : false ;}
	            set { var nativeValue = value ? 1 : 0 ; *(int *)((byte *)pContent + 940) = nativeValue ;}
	        }

	        public unsafe bool KSB_1ZEIRISHI_SHOMEN_33_2{
	            get { return *(int *)((byte *)pContent + 944) != 0 ? true : false ;}
	            set { var nativeValue = value ? 1 : 0 ; *(int *)((byte *)pContent + 944) = nativeValue ;}
	        }
	    }
	    public  class FuyoJohoRec:FuyoJohoBuffer{

	        public unsafe bool KSB_FUYOU_1_KAFU{
	            // This int flag is at offset 0; the YOUIN byte follows at 4, and the int flags at
	            // 5 and 9 are unaligned.
	            get { return *(int *)pContent != 0 ? true : false ;}
	            set { var nativeValue = value ? 1 : 0 ; *(int *)pContent = nativeValue ;}
	        }

	        public unsafe KakuteibDef.KsbKyType KSB_FUYOU_1_YOUIN{
	            get { return (KakuteibDef.KsbKyType) ((byte *)pContent)[4] ;}
	            set { ((sbyte *)pContent)[4] = (sbyte) value ;}
	        }

	        public unsafe bool KSB_FUYOU_1_TOKUTEIKAFU{
	            get { return *(int *)((byte *)pContent + 5) != 0 ? true : false ;}
	            set { var nativeValue = value ? 1 : 0 ; *(int *)((byte *)pContent + 5) = nativeValue ;}
	        }

	        public unsafe bool KSB_FUYOU_1_GAKUSEI{
	            get { return *(int *)((byte *)pContent + 9) != 0 ? true : false ;}
	            set { var nativeValue = value ? 1 : 0 ; *(int *)((byte *)pContent + 9) = nativeValue ;}
	        }

	        public unsafe string KSB_FUYOU_1_GAKKOU{
	            // GAKKOU spans bytes 13 to 37, ending at the disability-type byte at 38.
	            get { return new string((sbyte *)pContent + 13) ;}
	        }

	        public unsafe KakuteibDef.KsbShougaiType KSB_FUYOU_1_SHOUGAITYPE{
	            get { return (KakuteibDef.KsbShougaiType) ((byte *)pContent)[38] ;}
	            set { ((sbyte *)pContent)[38] = (sbyte) value ;}
	        }

	        public unsafe string KSB_FUYOU_2_NAME{
	            get { return new string((sbyte *)pContent + 39) ;}
	        }

	        public unsafe System.Nullable<System.DateTime> KSB_FUYOU_2_BIRTHDAY{
	            get { return TypeConverter.Managed(*(int *)((byte *)pContent + 60)) ;}
	            set { *(int *)((byte *)pContent + 60) = TypeConverter.Native(value) ;}
	        }

	        public unsafe bool KSB_FUYOU_2_DOUKYO{
	            get { return *(int *)((byte *)pContent + 64) != 0 ? true : false ;}
	            set { var nativeValue = value ? 1 : 0 ; *(int *)((byte *)pContent + 64) = nativeValue ;}
	        }

	        public unsafe bool KSB_FUYOU_2_KOJO{
	            get { return *(int *)((byte *)pContent + 68) != 0 ? true : false ;}
	            set { var nativeValue = value ? 1 : 0 ; *(int *)((byte *)pContent + 68) = nativeValue ;}
	        }

	        public unsafe KakuteibDef.KsbShougaiType KSB_FUYOU_2_SHOUGAITYPE{
	            get { return (KakuteibDef.KsbShougaiType) ((byte *)pContent)[82] ;}
	            set { ((sbyte *)pContent)[82] = (sbyte) value ;}
	        }

	        /// <summary>
	        /// Names use 21-byte slots from 83; index 2 starts at 83 + 42 = 125, and ten slots fill
	        /// bytes 83 to 292, up to the birthday array at 293.
	        /// </summary>
	        public unsafe string get_KSB_FUYOU_3_NAME(int index)
	        	{return new string((sbyte *)pContent + index * 21 + 83);}

	        /// <summary>
	        /// Birthdays use 4-byte slots from 293, so index 9 reads bytes 329 to 332.
	        /// </summary>
	        public unsafe System.Nullable<System.DateTime> get_KSB_FUYOU_3_BIRTHDAY(int index)
	        	{ return TypeConverter.Managed(*(int *)((byte *)pContent + index * 4 + 293)) ;}

	        public unsafe void set_KSB_FUYOU_3_BIRTHDAY(int index, System.Nullable<System.DateTime> value)
		        {*(int *)((byte *)pContent + index * 4 + 293) = TypeConverter.Native(value) ;}

	        /// <summary>
	        /// TSUZUKIGARA uses 7-byte slots from 333; ten slots end at 402, just before the DOUKYO
	        /// array.
	        /// </summary>
	        public unsafe string get_KSB_FUYOU_3_TSUZUKIGARA(int index)
	        	{return new string((sbyte *)pContent + index * 7 + 333);}

	        /// <summary>
	        /// DOUKYO and ROUSHIN are 4-byte flag arrays at 403 and 443; each slot reads true for
	        /// any nonzero value.
	        /// </summary>
	        public unsafe bool get_KSB_FUYOU_3_DOUKYO(int index)
	        	{ return *(int *)((byte *)pContent + index * 4 + 403) != 0 ? true : false ;}

	        public unsafe void set_KSB_FUYOU_3_DOUKYO(int index, bool value)
		        {var nativeValue = value ? 1 : 0 ; *(int *)((byte *)pContent + index * 4 + 403) = nativeValue ;}

	        public unsafe bool get_KSB_FUYOU_3_ROUSHIN(int index)
	        	{ return *(int *)((byte *)pContent + index * 4 + 443) != 0 ? true : false ;}

	        public unsafe void set_KSB_FUYOU_3_ROUSHIN(int index, bool value)
		        {var nativeValue = value ? 1 : 0 ; *(int *)((byte *)pContent + index * 4 + 443) = nativeValue ;}


	        /// <summary>
	        /// IndexerName gives the indexer the metadata name KSB_FUYOU_3_SHOUGAITYPE instead of
	        /// Item; C# callers still write record[index].
	        /// </summary>
	        [System.Runtime.CompilerServices.IndexerName("KSB_FUYOU_3_SHOUGAITYPE")]
	        public unsafe KakuteibDef.KsbShougaiType this[int index] {
	                // One byte per slot from 483; index 9 is byte 492, the last byte of the
	                // 493-byte block.
	                get { return (KakuteibDef.KsbShougaiType) ((byte *)pContent)[index + 483] ;}
	                set { ((sbyte *)pContent)[index + 483] = (sbyte) value ;}
	        }
	    }
	}
}

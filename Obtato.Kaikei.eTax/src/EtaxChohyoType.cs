/*
 * Six form kinds numbered 1 to 6; ShiroIppan is implicitly 2, and the Aoshin values follow 3 as 4,
 * 5 and 6.
 */
namespace Obtato.Kaikei.eTax
{
	public enum EtaxChohyoType
	{
		/// <summary>Bちょうひょう</summary>
		BHyo = 1,
		/// <summary>しろIppan</summary>
		ShiroIppan,
		/// <summary>しろ不動産</summary>
		ShiroFudosan = 3,
		/// <summary>あおIppan</summary>
		AoshinIppan,
		/// <summary>あおNogyo</summary>
		AoshinNogyo,
		/// <summary>あお不動産</summary>
		AoshinFudosan,
	}
}

using System.Runtime.InteropServices;

namespace Obtato.Kyuyo.Util.Managed.Cryptography
{
	/// <summary>
	/// ICryptoUtil の概要の説明です
	/// </summary>
	[Guid("FAD9E49F-A4E1-4ff7-A98B-D7D8EDA2812F")]
	public interface ICryptoUtil
	{
		/// <summary>
		/// 暗号・復号用の鍵を生成する
		/// </summary>
		/// <param name="key"></param>
		/// <param name="iv"></param>
		void GenerateKey(out byte[] key, byte[] iv);

		/// <summary>
		/// パスワードを元にMD5ハッシュを生成する
		/// </summary>
		/// <param name="password"></param>
		/// <returns></returns>
		byte[] GenerateKeyFromMD5(string password);

		/// <summary>
		/// データを、キーと IV を使用して、暗号化する
		/// </summary>
		/// <param name="cipherData"></param>
		/// <param name="plainData"></param>
		/// <param name="key"></param>
		/// <param name="iv"></param>
		bool Encrypt(out byte[] cipherData, byte[] plainData, byte[] key, byte[] iv);

		/// <summary>
		/// データを、キーと IV を使用して、復号する
		/// </summary>
		/// <param name="plainData"></param>
		/// <param name="cipherData"></param>
		/// <param name="key"></param>
		/// <param name="iv"></param>
		bool Decrypt(out byte[] plainData, byte[] cipherData, byte[] key, byte[] iv);
	}
}

using System.Runtime.InteropServices;

namespace Obtato.Kyuyo.Util.Managed.Cryptography
{
	/// <summary>
	/// IHashUtil の概要の説明です
	/// </summary>
	[Guid("773D844D-12F3-4ddf-86FA-743440E84BB4")]
	public interface IHashUtil
	{
		/// <summary>
		/// ソルトを生成する
		/// </summary>
		/// <param name="salt"></param>
		void GenerateSalt(out byte[] salt);

		/// <summary>
		/// パスワードのハッシュ値を生成する
		/// </summary>
		/// <param name="salt"></param>
		/// <param name="plainTextPassword"></param>
		/// <returns></returns>
		bool GeneratePasswordHash(out byte[] passwordHash, string plainTextPassword, byte[] salt);
	}
}

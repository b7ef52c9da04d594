/*
 * Produces random salts and salted HMAC-SHA256 password hashes. A caller takes a 20-byte salt from
 * GenerateSalt, keeps it, and passes it with the password to GeneratePasswordHash. The same
 * password and salt always give the same 32-byte result.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using Obtato.Kyuyo.Common;

namespace Obtato.Kyuyo.Util.Managed.Cryptography
{
	/// <summary>
	/// HashUtil の概要の説明です
	/// </summary>
	[Guid("82E139D9-C938-4cea-B39E-6B7B37C93BFB")]
	public class HashUtil : IHashUtil
	{
		/// <summary>
		/// 暗号論的乱数生成器
		/// </summary>
		private static RandomNumberGenerator rand = new RNGCryptoServiceProvider();

		/// <summary>
		/// ソルト生成処理に渡すバイト数
		/// </summary>
		private const int SALT_LENGTH = 20;

		/// <summary>
		/// バッファが0で埋められているかチェックする
		/// </summary>
		/// <param name="buf"></param>
		/// <returns></returns>
		private bool IsZero(byte[] buf)
		{
			// buf[]に含まれる要素がすべて0ならば、trueを返す
			for (int i = 0; i < buf.Length; i++)
			{
				// 0でなければ
				if (buf[i] != 0)
				{
					// 0で埋められていない
					return false;
				}
			}

			// すべての要素が0
			return true;
		}

		/// <summary>
		/// ソルトを生成する
		/// </summary>
		/// <param name="salt"></param>
		public void GenerateSalt(out byte[] salt)
		{
			salt = new byte[SALT_LENGTH];
			// Redraws from the shared static generator until some byte is non-zero.
			do
			{
				rand.GetBytes(salt);
			}
			// ソルトは0で埋められていてはいけない
			while (IsZero(salt));
		}

		/// <summary>
		/// パスワードのハッシュ値を生成する
		/// </summary>
		/// <param name="passwordHash"></param>
		/// <param name="plainTextPassword"></param>
		/// <param name="salt"></param>
		/// <returns></returns>
		public bool GeneratePasswordHash(out byte[] passwordHash, string plainTextPassword, byte[] salt)
		{
			try
			{
				// The HMAC key is the same fixed 64-byte array on every call.
				HMACSHA256 hmac = new HMACSHA256(new byte[64]);
				byte[] basePwd = Encoding.ASCII.GetBytes(plainTextPassword);

				// パスワードとソルトを結合する
				byte[] passwordAndSalt = new byte[basePwd.Length + salt.Length];
				basePwd.CopyTo(passwordAndSalt, 0);
				// With a 5-character password the input is 25 bytes, with the salt at offsets 5 to
				// 24.
				salt.CopyTo(passwordAndSalt, basePwd.Length);

				// 引数で指定したパスワード文字列のハッシュ値を計算する
				passwordHash = hmac.ComputeHash(passwordAndSalt);
			}
			catch (Exception)
			{
				Logger.Instance.Debug("ハッシュ生成時にエラー発生");
				// Same length as a real hash, e.g. when the password or salt is null.
				passwordHash = new byte[32];
				return false;
			}
			return true;
		}
	}
}

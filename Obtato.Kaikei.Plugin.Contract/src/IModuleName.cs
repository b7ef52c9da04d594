using System;

namespace Obtato.Kaikei.Plugin.Contract
{
	/// <summary>
	/// メンテナンスモジュールの名前を表現するインターフェース
	/// </summary>
	public interface IModuleName : IComparable<IModuleName>
	{
		/// <summary>
		/// 完全名を表す文字列を取得します。
		/// </summary>
		string FullName { get; }

		/// <summary>
		/// メンテナンスモジュールにつける年度を除いた名前を取得します。
		/// </summary>
		string BaseName { get; }

		/// <summary>
		/// メンテナンスモジュールにつける年度を表す文字列を取得します。
		/// </summary>
		string NendoName { get; }

		/// <summary>
		/// メンテナンスモジュールの年度の数値を取得します。
		/// </summary>
		int Nendo { get; }

	}
}

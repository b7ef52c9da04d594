using System;
using System.Collections.Generic;

namespace Obtato.Kaikei.Plugin.Contract
{
	/// <summary>
	/// メンテナンスモジュールの識別情報を表現します。
	/// </summary>
	public interface IModule : IModuleName, IComparable<IModuleName>
	{
		/// <summary>
		/// 対応する会計のバージョンを取得します。
		/// </summary>
		int CompliantKaikeiVersion { get; }

		/// <summary>
		/// このメンテナンスモジュールが使っている AppDomain への参照を取得します。
		/// </summary>
		AppDomain AppDomain { get; }

	}

	/// <summary>
	/// メンテナンスモジュールの実行環境を表現します。
	/// </summary>
	public interface IModuleEnvironment
	{
		/// <summary>
		/// すべてのメンテナンスモジュールへの参照を取得します。
		/// </summary>
		IEnumerable<IModule> Modules { get; }

		/// <summary>
		/// デフォルトのアプリケーションドメインへの参照を取得します。
		/// </summary>
		AppDomain DefaultDomain { get; }

	}
}

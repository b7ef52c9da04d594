using System;

namespace Obtato.Kaikei.Plugin.Contract
{
	/// <summary>
	/// プラグインの識別情報を表現します
	/// </summary>
	public interface IPluginMetadata
	{
		/// <summary>
		/// 本質的な型オブジェクトを取得します。
		/// </summary>
		Type Type { get; }

	}
}

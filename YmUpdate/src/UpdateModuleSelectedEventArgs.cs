using System;
using Obtato.NorviTor.UpdateFireworks;

namespace Obtato.YmUpdate {
	/// <summary>
	/// アップデートモジュールが選択されたときのイベントデータです。
	/// </summary>
	public class UpdateModuleSelectedEventArgs :EventArgs {
		/// <summary>
		/// 指定されたアップデートモジュールコレクションで、
		/// このクラスのインスタンスを初期化します。
		/// </summary>
		/// <param name="collection">アップデートモジュールコレクション</param>
		public UpdateModuleSelectedEventArgs(ProductModuleCollection collection) {
			// Stored as given, with no null check.
			Collection = collection;
		}

		/// <summary>
		/// アップデートモジュールコレクションを取得します。
		/// </summary>
		public ProductModuleCollection Collection { get; private set; }
	}
}

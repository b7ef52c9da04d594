using System;

namespace Obtato.Kaikei.Plugin.Contract
{
	/// <summary>
	/// 申告書類を作成するフレームワークを表現します。
	/// </summary>
	public interface IFrameWindow
	{
		/// <summary>
		/// フレームワークを表示します。
		/// </summary>
		void Show();

		/// <summary>
		/// フレームワークをアクティベートします。
		/// </summary>
		void Activate();

		/// <summary>
		/// フレームワークの終了を試みます。
		/// </summary>
		/// <returns><c>true</c>は終了可能。<c>false</c>は終了不可能な時。</returns>
		bool CanClose(bool supressQuery);

		/// <summary>
		/// フレームワークを強制的に終了させます。
		/// </summary>
		void ForceClose();

		/// <summary>
		/// IsWindow API 相当であることを示します。
		/// </summary>
		bool IsWindow { get; }

		/// <summary>
		/// フレームワークが終了(破棄)した時に発生します。
		/// </summary>
		event EventHandler Closed;
	}

}

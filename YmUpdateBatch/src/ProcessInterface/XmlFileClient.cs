using System;
using System.IO;
using Obtato.NorviTor.Services;
using Obtato.NorviTor.UpdateFireworks;

namespace Obtato.YmUpdateBatch.ProcessInterface
{
	/// <summary>
	/// 選択処理が書いた一時ファイルからアップデート処理状態を受け取ります。ファイルは読んだ後に削除します。
	/// </summary>
	internal class XmlFileClient : IDisposable
	{
		private readonly string path;
		private readonly string token;

		/// <summary>
		/// 指定した一時ファイルを読みます。
		/// </summary>
		public XmlFileClient(string path)
		{
			this.path = path;
			Context = ContextSerializer.Deserialize(path, out this.token);
		}

		/// <summary>
		/// アップデート処理状態を取得します。
		/// </summary>
		public UpdateBatchContext Context { get; private set; }

		/// <summary>
		/// 選択処理と同じセキュリティトークンで通信するよう設定します。
		/// </summary>
		public void InitializeNetworkSecurityToken()
		{
			WCFSecurityToken.SetToken(this.token);
		}

		/// <summary>
		/// 一時ファイルを削除します。
		/// </summary>
		public void Dispose()
		{
			File.Delete(this.path);
		}
	}
}

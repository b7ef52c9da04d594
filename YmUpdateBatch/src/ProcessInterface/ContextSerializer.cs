using System.IO;
using System.Runtime.Serialization;
using System.Xml;
using Obtato.NorviTor.Services;
using Obtato.NorviTor.UpdateFireworks;

namespace Obtato.YmUpdateBatch.ProcessInterface
{
	/// <summary>
	/// 選択処理 (YmUpdate) から実行処理へ渡すアップデート処理状態を一時ファイルに読み書きします。
	/// ファイルには通信用のセキュリティトークンも入ります。
	/// </summary>
	public static class ContextSerializer
	{
		private const string RootName = "UpdateBatchParameters";
		private const string TokenName = "NetworkSecurityToken";

		private static readonly DataContractSerializer serializer = new DataContractSerializer(typeof(UpdateBatchContext));

		/// <summary>
		/// アップデート処理状態と、このプロセスのセキュリティトークンを書き込みます。
		/// </summary>
		public static void Serialize(string path, UpdateBatchContext context)
		{
			using (var writer = XmlWriter.Create(path))
			{
				writer.WriteStartElement(RootName);
				writer.WriteElementString(TokenName, WCFSecurityToken.GetToken());
				serializer.WriteObject(writer, context);
				writer.WriteEndElement();
			}
		}

		/// <summary>
		/// アップデート処理状態とセキュリティトークンを読みます。
		/// </summary>
		public static UpdateBatchContext Deserialize(string path, out string token)
		{
			using (var reader = XmlReader.Create(path))
			{
				reader.ReadStartElement(RootName);
				token = reader.ReadElementString(TokenName);
				var context = (UpdateBatchContext)serializer.ReadObject(reader);
				reader.ReadEndElement();
				return context;
			}
		}
	}
}

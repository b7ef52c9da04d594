using System;
using System.IO;
using System.Runtime.Serialization;

namespace Obtato.YmUpdateBatch
{
	/// <summary>
	/// メジャーバージョンアップのモジュール (YM-DLM) へ渡す製品情報です。YmProduct.dat に書き込みます。
	/// </summary>
	[DataContract]
	internal class YmProduct
	{
		[DataMember] public int AccountNo { get; set; }
		[DataMember] public string Password { get; set; }
		[DataMember] public int ProductID { get; set; }
		[DataMember] public string ProductRegistry { get; set; }
		[DataMember] public long ModuleID { get; set; }
		[DataMember] public int RequiredValue { get; set; }
		[DataMember] public int SourceValue { get; set; }
		[DataMember] public string Segment { get; set; }
		/// <summary>インストール完了を通知する URL</summary>
		[DataMember] public string OUCompletedUrl { get; set; }
		[DataMember] public Version ProductVersion { get; set; }
		[DataMember] public string[] GatheringCategory { get; set; }
		[DataMember] public int Generation { get; set; }
		/// <summary>DLM が起動の完了を知らせる名前付きイベント</summary>
		[DataMember] public string OUWaitEventName { get; set; }
	}

	/// <summary>
	/// <see cref="YmProduct"/> をファイルに書き込みます。
	/// </summary>
	internal static class YmProductSerializer
	{
		public static void Serialize(YmProduct product, string path)
		{
			using (var stream = File.Create(path))
			{
				new DataContractSerializer(typeof(YmProduct)).WriteObject(stream, product);
			}
		}
	}
}

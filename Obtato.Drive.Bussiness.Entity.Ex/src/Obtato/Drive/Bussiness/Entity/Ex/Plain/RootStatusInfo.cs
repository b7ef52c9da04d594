/*
 * Reports storage usage for an area as four sizes that are each set separately. TotalSize is
 * derived from them on each read and is not serialized, since it carries no DataMember.
 */
using System;
using System.Runtime.Serialization;

using Torrera.Business.Entity;

namespace Obtato.Drive.Bussiness.Entity.Ex.Plain
{
	[Serializable]
	[DataContract]
	public class RootStatusInfo : PlainBase
	{
		/// <summary>
		/// 通常のファイルリソース使用量（ファイル所有者と通常の権限を持つ共有者による利用分。トラッキングリソースを除く。）
		/// </summary>
		[DataMember(Order=1)]
		public Int64 FileSize { get; set; }
		/// <summary>
		/// 通常のトラッキング情報リソース使用量（すべてのトラッキングファイルのリソースが含まれる。）
		/// </summary>
		[DataMember(Order=2)]
		public Int64 HistorySize { get; set; }
		/// <summary>
		/// 通常のごみ箱ファイルリソース使用量（ファイル所有者と通常の権限を持つ共有者による利用分。トラッキングリソースを除く。）
		/// </summary>
		[DataMember(Order=3)]
		public Int64 RecycleFileSize { get; set; }
		/// <summary>
		/// 通常のごみ箱トラッキング情報リソース使用量（すべてのトラッキングファイルのリソースが含まれる。）
		/// </summary>
		[DataMember(Order=4)]
		public Int64 RecycleHistorySize { get; set; }

		/// <summary>
		/// 対象領域のすべてのリソース使用量
		/// </summary>
		public Int64 TotalSize
		{
			get
			{
				// A plain sum with no stored result; for example, 100 + 20 + 30 + 5 gives 155, and
				// a change to any part shows on the next read.
				return FileSize + HistorySize + RecycleFileSize + RecycleHistorySize;
			}
		}
	}
}

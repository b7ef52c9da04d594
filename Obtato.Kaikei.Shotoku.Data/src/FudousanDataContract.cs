/*
 * Serializable record whose properties are all marked DataMember, so DataContractSerializer writes
 * and reads all nineteen of them under their own member names. It holds no logic of its own.
 */
using System;
using System.Runtime.Serialization;
using Obtato.Kaikei.Shotoku;

namespace Obtato.Kaikei.Shotoku.Data
{
	[DataContract]
	public class FudousanDataContract
	{
		[DataMember]
		public string bukkenName	{ get; set; }
		[DataMember]
		public string code	{ get; set; }
		/// <summary>
		/// The dates and amounts are nullable, so an unset value is serialized as null rather than
		/// as DateTime.MinValue or 0.
		/// </summary>
		[DataMember]
		public DateTime? end	{ get; set; }
		[DataMember]
		public double? hoshoAmount	{ get; set; }
		[DataMember]
		public int id	{ get; set; }
		[DataMember]
		public bool isEqualShozaichi	{ get; set; }
		[DataMember]
		public string jusho	{ get; set; }
		[DataMember]
		public double? kakikaeAmount	{ get; set; }
		[DataMember]
		public string kind	{ get; set; }
		[DataMember]
		public string menseki	{ get; set; }
		[DataMember]
		public double? monthAmount	{ get; set; }
		[DataMember]
		public string name	{ get; set; }
		[DataMember]
		public int order	{ get; set; }
		[DataMember]
		public string shozaichi	{ get; set; }
		[DataMember]
		public DateTime? start	{ get; set; }
		[DataMember]
		public double? yachinAmount	{ get; set; }
		[DataMember]
		public int yachinKBN	{ get; set; }
		[DataMember]
		public double? yearAmount	{ get; set; }
		[DataMember]
		public string youto	{ get; set; }
	}
}

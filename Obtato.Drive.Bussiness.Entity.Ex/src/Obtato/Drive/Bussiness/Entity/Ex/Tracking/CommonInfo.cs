/*
 * Describes one entry of dbo.CommonInfo, keyed by a file id together with an Obtato id. Each entry
 * holds a name, an authority level, the user it belongs to, and who created and last updated it.
 * The class is mapped for LINQ to SQL through Column attributes and is also a data contract, so
 * the same object can be loaded from the table and sent through a service. Each mapped setter
 * skips equal values and wraps the store in SendPropertyChanging and SendPropertyChanged calls;
 * IsRegisterd is the only member that is serialized but has no column.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;

namespace Obtato.Drive.Bussiness.Entity.Ex.Tracking
{
	[global::System.Serializable()]
	[global::System.Runtime.Serialization.DataContract()]
	[Table(Name="dbo.CommonInfo")]
	public class CommonInfo : Torrera.Business.Entity.TrackingBase
	{
		public CommonInfo()
		{
		}
		
		private long _FileId;
		
		private string _ObtatoId;
		
		private string _CommonName;
		
		private Obtato.Drive.Bussiness.Entity.Ex.EnumType.AuthorityType _Authority;
		
		private System.DateTime _CreateDateTime;
		
		private string _CreateUserId;
		
		private System.DateTime _UpdateDateTime;
		
		private string _UpdateUserId;
		
		private string _UserId;
		
		/// <summary>
		/// DataMember Order fixes each member's position in the serialized form, counting 1 through
		/// 9 here and then 11 for IsRegisterd.
		/// </summary>
		[global::System.Runtime.Serialization.DataMember(Order=1)]
		[Column(Storage="_FileId", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long FileId
		{
			get
			{
				return this._FileId;
			}
			set
			{
				if ((this._FileId != value))
				{
					this.SendPropertyChanging();
					this._FileId = value;
					this.SendPropertyChanged("FileId");
				}
			}
		}
		
		/// <summary>
		/// ObtatoId is the second half of the composite key, so the same FileId can appear once for
		/// each distinct Obtato id.
		/// </summary>
		[global::System.Runtime.Serialization.DataMember(Order=2)]
		[Column(Storage="_ObtatoId", DbType="VarChar(128) NOT NULL", IsPrimaryKey=true, CanBeNull=false)]
		public string ObtatoId
		{
			get
			{
				return this._ObtatoId;
			}
			set
			{
				if ((this._ObtatoId != value))
				{
					this.SendPropertyChanging();
					this._ObtatoId = value;
					this.SendPropertyChanged("ObtatoId");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMember(Order=3)]
		[Column(Storage="_CommonName", DbType="NVarChar(256)", CanBeNull=false)]
		public string CommonName
		{
			get
			{
				return this._CommonName;
			}
			set
			{
				if ((this._CommonName != value))
				{
					this.SendPropertyChanging();
					this._CommonName = value;
					this.SendPropertyChanged("CommonName");
				}
			}
		}
		
		/// <summary>
		/// The enum is written as its number into a TinyInt column, which holds only 0 to 255.
		/// </summary>
		[global::System.Runtime.Serialization.DataMember(Order=4)]
		[Column(Storage="_Authority", DbType="TinyInt NOT NULL")]
		public Obtato.Drive.Bussiness.Entity.Ex.EnumType.AuthorityType Authority
		{
			get
			{
				return this._Authority;
			}
			set
			{
				if ((this._Authority != value))
				{
					this.SendPropertyChanging();
					this._Authority = value;
					this.SendPropertyChanged("Authority");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMember(Order=5)]
		[Column(Storage="_CreateDateTime", DbType="DateTime2 NOT NULL")]
		public System.DateTime CreateDateTime
		{
			get
			{
				return this._CreateDateTime;
			}
			set
			{
				if ((this._CreateDateTime != value))
				{
					this.SendPropertyChanging();
					this._CreateDateTime = value;
					this.SendPropertyChanged("CreateDateTime");
				}
			}
		}
		
		/// <summary>
		/// Creator and updater are stored here as string ids of up to 256 characters, unlike the
		/// BigInt user keys used by the other tracking entities in this namespace.
		/// </summary>
		[global::System.Runtime.Serialization.DataMember(Order=6)]
		[Column(Storage="_CreateUserId", DbType="VarChar(256) NOT NULL", CanBeNull=false)]
		public string CreateUserId
		{
			get
			{
				return this._CreateUserId;
			}
			set
			{
				if ((this._CreateUserId != value))
				{
					this.SendPropertyChanging();
					this._CreateUserId = value;
					this.SendPropertyChanged("CreateUserId");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMember(Order=7)]
		[Column(Storage="_UpdateDateTime", DbType="DateTime2 NOT NULL")]
		public System.DateTime UpdateDateTime
		{
			get
			{
				return this._UpdateDateTime;
			}
			set
			{
				if ((this._UpdateDateTime != value))
				{
					this.SendPropertyChanging();
					this._UpdateDateTime = value;
					this.SendPropertyChanged("UpdateDateTime");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMember(Order=8)]
		[Column(Storage="_UpdateUserId", DbType="VarChar(256) NOT NULL", CanBeNull=false)]
		public string UpdateUserId
		{
			get
			{
				return this._UpdateUserId;
			}
			set
			{
				if ((this._UpdateUserId != value))
				{
					this.SendPropertyChanging();
					this._UpdateUserId = value;
					this.SendPropertyChanged("UpdateUserId");
				}
			}
		}
		
		[global::System.Runtime.Serialization.DataMember(Order=9)]
		[Column(Storage="_UserId", DbType="VarChar(128) NOT NULL", CanBeNull=false)]
		public string UserId
		{
			get
			{
				return this._UserId;
			}
			set
			{
				if ((this._UserId != value))
				{
					this.SendPropertyChanging();
					this._UserId = value;
					this.SendPropertyChanged("UserId");
				}
			}
		}
		
		/// <summary>
		/// With no Column attribute, IsRegisterd is never read from or written to the table; it
		/// only travels in the data contract and is false on a newly constructed instance.
		/// </summary>
		[global::System.Runtime.Serialization.DataMember(Order=11)]
		public bool IsRegisterd
		{
			get;
			set;
		}
	}
}

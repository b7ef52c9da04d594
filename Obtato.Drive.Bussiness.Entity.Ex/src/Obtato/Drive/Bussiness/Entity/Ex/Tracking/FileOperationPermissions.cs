/*
 * Maps dbo.FileOperationPermissions. Each row grants one permission code to one user on one file
 * and carries audit columns recording creation and last update by numeric user key. The setters
 * follow the same skip-if-equal pattern as the other tracking entities: they call
 * SendPropertyChanging before the store and SendPropertyChanged with the property name after it.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;

namespace Obtato.Drive.Bussiness.Entity.Ex.Tracking
{
	[Table(Name = "dbo.FileOperationPermissions")]
	public class FileOperationPermissions : Torrera.Business.Entity.TrackingBase
	{
		
		private long _UserKey;
		
		private long _FileId;
		
		private string _PermissionCode;
		
		private System.DateTime _CreatedDateTime;
		
		private long _CreatedByUserKey;
		
		private System.DateTime _UpdatedDateTime;
		
		private long _UpdatedByUserKey;

		/// <summary>
		/// UserKey and FileId together form the primary key, so a user holds at most one
		/// PermissionCode per file; giving a different code means changing that row rather than
		/// adding another.
		/// </summary>
		[Column(Storage="_UserKey", DbType="BigInt NOT NULL", IsPrimaryKey=true)]
		public long UserKey
		{
			get
			{
				return this._UserKey;
			}
			set
			{
				if ((this._UserKey != value))
				{
					this.SendPropertyChanging();
					this._UserKey = value;
					this.SendPropertyChanged("UserKey");
				}
			}
		}
		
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
		/// PermissionCode is not part of the key, so changing it updates the existing row; it is
		/// limited to 20 characters and may not be null.
		/// </summary>
		[Column(Storage="_PermissionCode", DbType="NVarChar(20) NOT NULL", CanBeNull=false)]
		public string PermissionCode
		{
			get
			{
				return this._PermissionCode;
			}
			set
			{
				if ((this._PermissionCode != value))
				{
					this.SendPropertyChanging();
					this._PermissionCode = value;
					this.SendPropertyChanged("PermissionCode");
				}
			}
		}
		
		[Column(Storage="_CreatedDateTime", DbType="DateTime2 NOT NULL")]
		public System.DateTime CreatedDateTime
		{
			get
			{
				return this._CreatedDateTime;
			}
			set
			{
				if ((this._CreatedDateTime != value))
				{
					this.SendPropertyChanging();
					this._CreatedDateTime = value;
					this.SendPropertyChanged("CreatedDateTime");
				}
			}
		}
		
		/// <summary>
		/// The audit user columns are BigInt keys, matching UserKey rather than the string ids used
		/// by CommonInfo.
		/// </summary>
		[Column(Storage="_CreatedByUserKey", DbType="BigInt NOT NULL")]
		public long CreatedByUserKey
		{
			get
			{
				return this._CreatedByUserKey;
			}
			set
			{
				if ((this._CreatedByUserKey != value))
				{
					this.SendPropertyChanging();
					this._CreatedByUserKey = value;
					this.SendPropertyChanged("CreatedByUserKey");
				}
			}
		}
		
		[Column(Storage="_UpdatedDateTime", DbType="DateTime2 NOT NULL")]
		public System.DateTime UpdatedDateTime
		{
			get
			{
				return this._UpdatedDateTime;
			}
			set
			{
				if ((this._UpdatedDateTime != value))
				{
					this.SendPropertyChanging();
					this._UpdatedDateTime = value;
					this.SendPropertyChanged("UpdatedDateTime");
				}
			}
		}
		
		[Column(Storage="_UpdatedByUserKey", DbType="BigInt NOT NULL")]
		public long UpdatedByUserKey
		{
			get
			{
				return this._UpdatedByUserKey;
			}
			set
			{
				if ((this._UpdatedByUserKey != value))
				{
					this.SendPropertyChanging();
					this._UpdatedByUserKey = value;
					this.SendPropertyChanged("UpdatedByUserKey");
				}
			}
		}
	}
}

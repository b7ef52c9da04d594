/*
 * Maps one row of dbo.AdminMenuDisplaySettingsMaster to an object LINQ to SQL can read and write.
 * Each row is keyed by a role code and menu id pair and carries audit columns for who created and
 * last updated it, and when. Every setter follows one pattern: it ignores a value equal to the
 * current one; otherwise it calls SendPropertyChanging, stores the value, then calls
 * SendPropertyChanged with the property name.
 */
using System;
using System.Data.Linq.Mapping;
using System.Data.Linq;

namespace Obtato.Drive.Bussiness.Entity.Ex.Tracking
{
	[Table(Name = "dbo.AdminMenuDisplaySettingsMaster")]
	public class AdminMenu : Torrera.Business.Entity.TrackingBase
	{
		private string _RoleCode;
		
		private string _MenuId;
		
		private System.DateTime _CreatedDateTime;
		
		private long _CreatedByUserKey;
		
		private System.DateTime _UpdatedDateTime;
		
		private long _UpdatedByUserKey;

		/// <summary>
		/// RoleCode and MenuId together form the primary key, so there is at most one row per role
		/// and menu pair; this column holds up to 20 characters and may not be null.
		/// </summary>
		[Column(Storage="_RoleCode", DbType="NVarChar(20) NOT NULL", IsPrimaryKey=true, CanBeNull=false)]
		public string RoleCode
		{
			get
			{
				return this._RoleCode;
			}
			set
			{
				// String != compares text, not references, so assigning the same text again, or
				// null over null, calls neither hook.
				if ((this._RoleCode != value))
				{
					// The changing hook runs before the field is overwritten, so anything it
					// records still sees the old value.
					this.SendPropertyChanging();
					this._RoleCode = value;
					this.SendPropertyChanged("RoleCode");
				}
			}
		}
		
		[Column(Storage="_MenuId", DbType="NVarChar(10) NOT NULL", IsPrimaryKey=true, CanBeNull=false)]
		public string MenuId
		{
			get
			{
				return this._MenuId;
			}
			set
			{
				if ((this._MenuId != value))
				{
					this.SendPropertyChanging();
					this._MenuId = value;
					this.SendPropertyChanged("MenuId");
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

/*
 * Maps rows of the dbo.Division table through LINQ to SQL inheritance, with the Division column as
 * the discriminator. Each row is materialized as the code subclass registered for its
 * discriminator value. The same seven members are also exposed to DataContract serialization in a
 * fixed order 1 to 7. The subclasses add no members and differ only in which discriminator value
 * selects them.
 */
using System;
using System.Runtime.Serialization;
using System.Data.Linq.Mapping;
using Torrera.Business.Entity;

namespace Obtato.Drive.Bussiness.Entity.Ex.Division
{
	/// <summary>
	/// Discriminator 0 yields DefaultCode, 1 AttributeCode, 2 FileLockCode, 3 ShareStatusCode and 4
	/// AuthorityCode. Because DefaultCode is marked IsDefault, LINQ to SQL also uses it for a value
	/// that has no mapping, such as 9.
	/// </summary>
	[Serializable]
	[DataContract]
	[Table(Name = "dbo.Division")]
	[InheritanceMapping
		(
			 Code = (byte)0
			,IsDefault = true
			,Type = typeof(DefaultCode)
		)]
	[InheritanceMapping
		(
			 Code = (byte)1
			,Type = typeof(AttributeCode)
		)]
	[InheritanceMapping
		(
			 Code = (byte)2
			,Type = typeof(FileLockCode)
		)]
	[InheritanceMapping
		(
			 Code = (byte)3
			,Type = typeof(ShareStatusCode)
		)]
	[InheritanceMapping
		(
			 Code = (byte)4
			,Type = typeof(AuthorityCode)
		)]
	public class CodeBase : PlainBase
	{
		#region private

		private byte _Division;
		private int _Code;
		private string _CodeName;
		private DateTime _CreateDateTime;
		private string _CreateUserId;
		private DateTime _UpdateDateTime;
		private string _UpdateUserId;

		#endregion private

		#region Public

		/// <summary>CodeBaseを初期化する。</summary>
		public CodeBase()
		{
		}

		/// <summary>
		/// Division and Code together form the primary key, so a Code number may repeat across
		/// divisions but not within one; rows (2, 5) and (3, 5) are distinct entities.
		/// </summary>
		[DataMember(Order = 1)]
		[Column
			(
				 Name="Division"
				,Storage="_Division"
				,DbType="TinyInt NOT NULL"
				,IsPrimaryKey=true
				,IsDiscriminator=true
			)]
		public byte Division
		{
			get
			{
				return this._Division;
			}
			set
			{
				// Assigns only when the value differs; like every setter here, it raises no change
				// notification of its own.
				if ((this._Division != value))
				{
					this._Division = value;
				}
			}
		}

		[DataMember(Order = 2)]
		[Column
			(
				 Storage="_Code"
				,DbType="Int NOT NULL"
				,IsPrimaryKey=true
			)]
		public int Code
		{
			get
			{
				return this._Code;
			}
			set
			{
				if ((this._Code != value))
				{
					this._Code = value;
				}
			}
		}

		/// <summary>
		/// The only string column mapped as non-nullable; CreateUserId and UpdateUserId have no NOT
		/// NULL and may hold null.
		/// </summary>
		[DataMember(Order = 3)]
		[Column
			(
				 Storage="_CodeName"
				,DbType="NVarChar(256) NOT NULL"
				,CanBeNull=false
			)]
		public string CodeName
		{
			get
			{
				return this._CodeName;
			}
			set
			{
				if ((this._CodeName != value))
				{
					this._CodeName = value;
				}
			}
		}

		/// <summary>
		/// Both timestamps map to DateTime2 NOT NULL; an unset DateTime holds DateTime.MinValue,
		/// which lies inside the DateTime2 range.
		/// </summary>
		[DataMember(Order = 4)]
		[Column
			(
				 Storage="_CreateDateTime"
				,DbType="DateTime2 NOT NULL"
			)]
		public DateTime CreateDateTime
		{
			get
			{
				return this._CreateDateTime;
			}
			set
			{
				if ((this._CreateDateTime != value))
				{
					this._CreateDateTime = value;
				}
			}
		}

		[DataMember(Order = 5)]
		[Column
			(
				 Storage="_CreateUserId"
				,DbType="VarChar(256)"
			)]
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
					this._CreateUserId = value;
				}
			}
		}

		[DataMember(Order = 6)]
		[Column
			(
				 Storage="_UpdateDateTime"
				,DbType="DateTime2 NOT NULL"
			)]
		public DateTime UpdateDateTime
		{
			get
			{
				return this._UpdateDateTime;
			}
			set
			{
				if ((this._UpdateDateTime != value))
				{
					this._UpdateDateTime = value;
				}
			}
		}

		[DataMember(Order = 7)]
		[Column
			(
				 Storage="_UpdateUserId"
				,DbType="VarChar(256)"
			)]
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
					this._UpdateUserId = value;
				}
			}
		}

		#endregion Public
	}
}

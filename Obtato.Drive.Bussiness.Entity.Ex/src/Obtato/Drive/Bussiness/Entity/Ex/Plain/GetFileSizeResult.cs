/*
 * Row shape for a LINQ to SQL query returning a file's id, name, size and attribute byte. Columns
 * bind through their Storage fields, and each setter assigns only when the value changes.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Obtato.Drive.Bussiness.Entity.Ex.Plain
{
	public class GetFileSizeResult
	{
		private Nullable<long> _FileId;
		
		private string _FileName;
		
		private Nullable<long> _FileSize;
		
		private Nullable<byte> _FileAttribute;
		
		public GetFileSizeResult()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileId", DbType="BigInt")]
		public Nullable<long> FileId
		{
			get
			{
				return this._FileId;
			}
			set
			{
				if ((this._FileId != value))
				{
					this._FileId = value;
				}
			}
		}
		
		/// <summary>
		/// The only column marked NOT NULL with CanBeNull=false; the other three use Nullable
		/// types, so a NULL column maps to null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileName", DbType="NVarChar(256) NOT NULL", CanBeNull=false)]
		public string FileName
		{
			get
			{
				return this._FileName;
			}
			set
			{
				if ((this._FileName != value))
				{
					this._FileName = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileSize", DbType="Int")]
		public Nullable<long> FileSize
		{
			get
			{
				return this._FileSize;
			}
			set
			{
				if ((this._FileSize != value))
				{
					this._FileSize = value;
				}
			}
		}
		
		/// <summary>
		/// Holds the raw TinyInt value, 0 to 255, without conversion; a NULL column leaves it null.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileAttribute", DbType="TinyInt")]
		public Nullable<byte> FileAttribute
		{
			get
			{
				return this._FileAttribute;
			}
			set
			{
				if ((this._FileAttribute != value))
				{
					this._FileAttribute = value;
				}
			}
		}

	}
}

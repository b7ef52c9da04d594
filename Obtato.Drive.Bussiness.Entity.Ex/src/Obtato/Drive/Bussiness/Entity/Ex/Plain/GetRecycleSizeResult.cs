/*
 * Row shape for a LINQ to SQL query returning a file's name, parent id, file id, size and
 * attribute byte. Each column binds through its Storage field, and each setter assigns only when
 * the value changes.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace Obtato.Drive.Bussiness.Entity.Ex.Plain
{
	public class GetRecycleSizeResult
	{
		private string _FileName;
		/// <summary>
		/// Nullable like every column in this row, so a row without a parent value maps to null
		/// rather than 0.
		/// </summary>
		private Nullable<long> _ParentId;
		private Nullable<long> _FileId;
		private Nullable<long> _FileSize;
		/// <summary>
		/// The raw TinyInt attribute, 0 to 255, kept without conversion to any code type.
		/// </summary>
		private Nullable<byte> _FileAttribute;
		
		public GetRecycleSizeResult()
		{
		}

		/// <summary>
		/// Unlike the file name in GetFileSizeResult, this column carries no NOT NULL constraint,
		/// so FileName may be null here.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileName", DbType="NVarChar(256)")]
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

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_ParentId", DbType="BigInt")]
		public Nullable<long> ParentId
		{
			get
			{
				return this._ParentId;
			}
			set
			{
				if ((this._ParentId != value))
				{
					this._ParentId = value;
				}
			}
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

/*
 * Holds one result row of a LINQ to SQL query returning a root name with a file id and a file
 * size. Columns bind through their Storage fields, and every column is nullable, so a SQL NULL
 * arrives as null.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

using Torrera.Common;


namespace Obtato.Drive.Bussiness.Entity.Ex.Plain
{
	public class GetAllSizeResult
	{
		private string _RootName;

		private Nullable<long> _FileId;

		private Nullable<long> _FileSize;

		public GetAllSizeResult()
		{
		}

		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_RootName", DbType="NVarChar(256)")]
		public string RootName
		{
			get
			{
				return this._RootName;
			}
			set
			{
				if ((this._RootName != value))
				{
					this._RootName = value;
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
		
		/// <summary>
		/// Null rather than zero when the size column is NULL, so code that sums these rows must
		/// decide how to treat it.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_FileSize", DbType="BigInt")]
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

	}
}

/*
 * Row shape for a LINQ to SQL query returning a file id, parent id, file name and common id. Every
 * column is nullable, so SQL NULL values arrive as null.
 */
using System;
using System.Data.Linq;
using System.Data.Linq.Mapping;

using Torrera.Common;


namespace Obtato.Drive.Bussiness.Entity.Ex.Plain
{
	public class GetRootInfoResult
	{
		private Nullable<long> _FileId;

		/// <summary>
		/// A NULL parent column maps to null, not 0, so callers compare against null.
		/// </summary>
		private Nullable<long> _ParentId;

		private string _FileName;

		/// <summary>
		/// Bound to the CommonId BigInt column; like the rest it is null when the column is NULL.
		/// </summary>
		private Nullable<long> _CommonId;

		public GetRootInfoResult()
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_CommonId", DbType="BigInt")]
		public Nullable<long> CommonId
		{
			get
			{
				return this._CommonId;
			}
			set
			{
				if ((this._CommonId != value))
				{
					this._CommonId = value;
				}
			}
		}
	}
}

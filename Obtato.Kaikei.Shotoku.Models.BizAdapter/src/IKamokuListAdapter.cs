/*
 * Three views of one query, each filtered by a KamokuMask: raw records by id, dictionary records
 * by id, or a plain array.
 */
using System;
using System.Collections.Generic;

namespace Obtato.Kaikei.Shotoku.Models.BizAdapter{
	using static CommonRec;
	using static CommonDef;
	public interface IKamokuListAdapter : IDisposable
	{

		IDictionary<int, KamokuRecord> QueryOrigin(KamokuMask kamokuMask);
		
		IDictionary<int, KamokuDicRecord> Query(KamokuMask kamokuMask);

		KamokuRecord[] QueryArray(KamokuMask kamokuMask);
	}
}

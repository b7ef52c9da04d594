/*
 * Helpers over native progress and employee records. GetBeginOfYearIndex takes the index of the
 * first progress unit record and shifts it by the summary range into a slot from 0 to 11.
 * IsEmployeeInBonusTerm checks an employee against a bonus using the hire date, the payment and
 * retirement flags, and the working status.
 */
using System;
using System.Runtime.InteropServices;
using Obtato.Kyuyo.DataContract;

internal static class ProgressUtil
{
	// 年初の給与のインデックスを取得
	// (※XXXIndex()で得られる値は、決算の範囲の計算が加味されていて、それに加えて、年初の給与のインデックスなので、
	//    通常、暦年で処理を行っていると考えた際の1月の給与のインデックスは返されなくなる。)
	unsafe public static int GetBeginOfYearIndex(ProgressDataAccessor* accessor, Int16 nSummaryRange)
	{
		CLIProgressUnitKeyRec* origKey = ObtatoKyuyoSystemLogic.FindProgressUnitRecord(accessor, 0, true);
		if (origKey == null)
		{
			// 計算期間外給与が存在しなかった場合
			return -1;
		}

		Int32 accuralIndex = ObtatoKyuyoSystemLogic.GetProgressUnitIndex(accessor, origKey);
		// Worked examples: index 3 with range 1 gives 3-1-1=1, and with range -1 gives 3+1-1=3.
		// Index 0 with range 0 gives -1, which wraps to 11, and any result of 12 or more falls
		// back to 0.
		int nIndex = accuralIndex - nSummaryRange - 1;

		if (nIndex >= 12)
		{
			nIndex = 0;	// ただの保険
		}
		else if (nIndex <= -1)
		{
			nIndex = 11;	// 決算の跨り処為
		}
		return nIndex;
	}

	[return: MarshalAsAttribute(UnmanagedType.U1)]
	unsafe public static bool IsEmployeeInBonusTerm(EmployeeTableData* empData, CLIBonusInfo* bonusInfo)
	{
		// 入社日が支給日より大きい場合は除外
		if (empData->hireDate > BizAdapterUtil.DateToSerialize(*(CLIDate*)bonusInfo))
		{
			return false;
		}

		// 賞与支給区分がFALSE かつ 定年退職者有無がFALSEの場合は除外
		if (bonusInfo->isPayment == false && empData->retiredFlag == false)
		{
			return false;
		}

		Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.就業状況区分 empStatus = EmployeeUtil.CnvToWorkingStatus(empData->workingCondition);
		if (empStatus == Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.就業状況区分.退職_普通)
		{
			// 退職者で退職日が計算基準日よりも前の場合は除外
			if (empData->retireDate < BizAdapterUtil.DateToSerialize(*(CLIDate*)bonusInfo))
			{
				return false;
			}
		}
		else if (empStatus == Obtato.Kyuyo.DataContract.EmployeeBasicInfoData.就業状況区分.休職_給与有り)
		{
			// 退職日が計算基準日以降なら対象
			if (empData->retireDate >= BizAdapterUtil.DateToSerialize(*(CLIDate*)bonusInfo))
			{
				return true;
			}

			// 退職日の範囲指定がない場合は除外
			if (bonusInfo->hasRetireDate == false)
			{
				return false;
			}

			// 退職日が範囲外の場合は除外
			if (BizAdapterUtil.DateToSerialize(bonusInfo->retireDateStart) > empData->retireDate)
			{
				return false;
			}
			if (BizAdapterUtil.DateToSerialize(bonusInfo->retireDateEnd) < empData->retireDate)
			{
				return false;
			}
		}

		return true;
	}
}

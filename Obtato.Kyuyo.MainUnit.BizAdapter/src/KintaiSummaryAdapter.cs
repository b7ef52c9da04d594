/*
 * Builds and fills the attendance summary container. `GenerateInitialData` appends one 勤怠情報 per
 * employee ID, each with twelve new 勤怠集計情報 entries. `GenerateYukyuData` then fills paid-leave data
 * for every entry, and `GenerateKintaiData` fills the one monthly slot chosen by nIndex for every
 * entry. Both fill methods only walk entries already in 勤怠情報リスト, and the public method rethrows
 * failures as `SystemException`.
 */
using System;
using Obtato.Kyuyo.DataContract;
using System.Collections.Generic;

public static partial class KintaiSummaryAdapter
{
    private static void GenerateInitialData(KintaiSummaryContainerData data, List<long> employeeIdList)
    {
        勤怠情報 ヘッダーInfo;
        勤怠集計情報 月Info;
        
        int i = 0;
        
        if (0 < employeeIdList.Count)
        {
            do
            {
                ヘッダーInfo = new 勤怠情報();
                
                System.UInt32 cse0;
                // k counts down from 12 to 1, so each employee gets exactly twelve entries,
                // indexed 0 to 11. This fixes the valid nIndex range for `GenerateKintaiData`.
                cse0 = 12;
                System.UInt32 k;
                k = cse0;
                
                if (k > 0)
                {
                    do
                    {
                        月Info = new 勤怠集計情報();
                        
                        ヘッダーInfo.勤怠集計情報リスト.Add(月Info);
                        
                        System.UInt32 cse1;
                        cse1 = unchecked(k - 1);
                        k = cse1;
                    }
                    while (k > 0);
                }
                
                // Entries are appended in employeeIdList order, so 勤怠情報リスト[i] matches
                // employeeIdList[i] when the list starts empty. An empty employeeIdList adds
                // nothing.
                ヘッダーInfo.従業員ID = employeeIdList[i];
                
                int cse2;
                cse2 = i + 1;
                i = cse2;
                data.勤怠情報リスト.Add(ヘッダーInfo);
            }
            while (i < employeeIdList.Count);
        }
    }

    private static void GenerateYukyuData(KintaiSummaryContainerData containerData)
    {
        int m;
        int p;
        m = 0;
        勤怠情報 q;
        int cse0;
        // Count is read once before the loop, so any entries added to the list while it runs would
        // not be visited.
        cse0 = containerData.勤怠情報リスト.Count;
        p = cse0;
        
        if (0 < p)
        {
            do
            {
                q = containerData.勤怠情報リスト[m];
                q.従業員ID = q.従業員ID;
                Fill有給休暇情報(q.有給休暇情報, (int)q.従業員ID);
                
                int cse1;
                cse1 = m + 1;
                m = cse1;
            }
            while (m < p);
        }
    }

    private static unsafe void GenerateKintaiData(KintaiSummaryContainerData containerData, int nIndex, SorcererAccessor* sorcererAccessor, CLIProgressUnitKeyRec* pProgKey)
    {
        int u;
        int x;
        勤怠情報 y;
        
        int cse0;
        cse0 = containerData.勤怠情報リスト.Count;
        x = cse0;
        u = 0;
        
        if (0 < x)
        {
            do
            {
                y = containerData.勤怠情報リスト[u];
                // The accessor is set to this employee's ID before `Fill勤怠集計情報` runs with that
                // same accessor, so these two calls must keep this order.
                ObtatoKyuyoSystemLogic.SetSorcererIndex(sorcererAccessor, (int)y.従業員ID);
                y.従業員ID = y.従業員ID;
                勤怠集計情報 cse1;
                // nIndex picks one slot in the employee's list. Outside 0..Count-1, which is 0..11
                // after `GenerateInitialData`, the List indexer throws
                // `ArgumentOutOfRangeException`.
                cse1 = y.勤怠集計情報リスト[nIndex];
                Fill勤怠集計情報(cse1, sorcererAccessor, (int)y.従業員ID, pProgKey);
                
                int cse2;
                cse2 = u + 1;
                u = cse2;
            }
            while (u < x);
        }
    }

    /// <summary>
    /// 勤怠集計を取得する
    /// </summary>
    public static KintaiSummaryContainerData GetKintaiSummaryContainerData(List<long> employeeIdList)
    {
        try
        {
            // Any failure is rethrown as `SystemException` with the message DBの読み込みに失敗 and the
            // original as `InnerException`.
            return GetKintaiSummaryContainerDataInternal(employeeIdList);
        }
        catch (Exception e)
        {
            throw new SystemException("DBの読み込みに失敗", e);
        }
    }
}

/*
 * Rebuilds the e-Tax copy of the medical-expense statement by splitting the active set of detail
 * rows into pages. The statement's self-medication flag picks either the self-medication rows or
 * the ordinary-deduction rows. SumUp clears IryouhiEtax and asks IsNeedOutputEtax whether anything
 * is emitted. It then sizes the pages with GetPageCount and GetMeisaiMaxPerPage and writes one
 * entry per page. The first entry is a deep copy of the whole source statement with its rows
 * replaced, and later entries are fresh objects holding only their slice of rows. Counting and
 * slicing both take page sizes from the same helper, so they agree.
 */
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Collections.ObjectModel;
    using Obtato.Kaikei.Shotoku.Data;
    using Obtato.Kaikei.Shotoku.Contract;

    /// <summary>
    /// 申告書Bの所得VMの集計を行う。
    /// </summary>
    public class Etax出力_医療費の明細書Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// Gives the row capacity of one page. With the second argument true it is 16, or 18 under
        /// self-medication; with it false it is 25 in both cases. GetPageCount and SumUp pass true
        /// only for the first page, so the first page is the smaller one.
        /// </summary>
        private int GetMeisaiMaxPerPage(bool isSelfMedication, bool isShoyo)
        {
            var ret = 0;

            if (isShoyo)
            {
                // 書面提出用の024帳票では、帳票の項目数が通常時に16、セルフメディケーション税制利用時に18となっているため、それに合わせて値をセットする。
                if (isSelfMedication == false)
                {
                    ret = 16;
                }
                else
                {
                    ret = 18;
                }
            }
            else
            {
                if (isSelfMedication == false)
                {
                    ret = 25;
                }
                else
                {
                    ret = 25;
                }
            }

            return ret;
        }

        /// <summary>
        /// Counts one first page plus enough 25-row pages for the rest, rounding up. Without
        /// self-medication, 40 rows leave 24 after the first 16, and 24 / 25 is 0 with remainder
        /// 24, so there are 2 pages. 42 rows leave 26, giving 1 + 1 + 1 = 3 pages. Zero rows still
        /// give 1 page.
        /// </summary>
        private int GetPageCount(int meisaiCount, bool isSelfMedication)
        {
            var pageCount = 1;

            var countFirst = GetMeisaiMaxPerPage(isSelfMedication, true);

            if (meisaiCount <= countFirst)
            {
                return pageCount;
            }

            var remain = meisaiCount - countFirst;

            var countSecond = GetMeisaiMaxPerPage(isSelfMedication, false);

            pageCount += remain / countSecond;

            if ((remain % countSecond) > 0)
            {
                pageCount++;
            }

            return pageCount;
        }

        /// <summary>
        /// 内部データから対象の値を取り出します。
        /// </summary>
        /// <param name="data">申告書B</param>
        /// <param name="kessanData">所定のデータ</param>
        /// <returns>処理結果</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // e-taxではこの値を使うので、再度値を集計する。
            if (data.IryouhiEtax == null)
            {
                data.IryouhiEtax = new ObservableCollection<申告書BIryouhi>();
            }
            var target = data.IryouhiEtax;
            // Cleared on every run so a repeated SumUp never appends pages to an earlier result;
            // when no output is needed the collection stays empty.
            target.Clear();
            var source = data.Iryouhi.AsV70();

            // Only the row set matching the selected scheme is paged; the other set is ignored
            // here.
            var 明細集約 = source.セルフメディケーション税制の適用を受ける ?
                 source.Enumセルフメディケーション税制の明細() :
                 source.Enum医療費控除の明細();

            var meisaiCount = 明細集約.Count();
            if (IsNeedOutputEtax(kessanData.isEtax, source, meisaiCount) == false)
            {
                return SumupResult.NoError;
            }

            var pageCount = GetPageCount(meisaiCount, source.セルフメディケーション税制の適用を受ける);

            var splittedMeisaiList = new List<List<申告書BIryouhi明細_V7_0>>();

            var remainMeisaiCount = meisaiCount;
            for (int i = 0; i < pageCount; i++)
            {
                var isFirstPage = (i == 0);
                var meisaiMax = GetMeisaiMaxPerPage(source.セルフメディケーション税制の適用を受ける, isFirstPage);
                // startIndex is the number of rows already placed. With 40 rows, the second page
                // starts at 16 and takes Math.Min(24, 25) = 24 rows. With zero rows, GetRange(0,
                // 0) yields an empty first page.
                var startIndex = meisaiCount - remainMeisaiCount;
                int count = Math.Min(remainMeisaiCount, meisaiMax);
                splittedMeisaiList.Add(明細集約.ToList().GetRange(startIndex, count));
                remainMeisaiCount -= count;
            }

            for (int i = 0; i < pageCount; i++)
            {
                target.Add(new 申告書BIryouhi_V7_0());
                // Page 0 is replaced by a deep copy of the source, so it carries the name,
                // address, notification amounts and totals. Its copied rows are cleared so that it
                // receives only its own slice. Later pages keep the blank object added above.
                if (i == 0)
                {
                    target[i] = DataContractUtil.DeepCopy(source);
                    target[i].明細.Clear();
                }
                for (int j = 0; j < splittedMeisaiList[i].Count; j++)
                {
                    // Rows are deep-copied, so the e-Tax pages share no row objects with
                    // data.Iryouhi.
                    target[i].明細.Add(DataContractUtil.DeepCopy(splittedMeisaiList[i][j]));
                }
            }
            return SumupResult.NoError;
        }

        /// <summary>
        /// Output is produced only for e-Tax. When rows exist it is always produced. When there are
        /// none, it is produced only in ordinary-deduction mode and only if a notification amount
        /// is positive.
        /// </summary>
        private bool IsNeedOutputEtax(bool isEtax, 申告書BIryouhi_V7_0 iryohi, int meisaiCount)
        {
            if (isEtax == false)
            {
                // e-Taxを使用しないなら、医療費控除の明細書を追加しない
                return false;
            }
            if (meisaiCount == 0)
            {
                if (iryohi.セルフメディケーション税制の適用を受ける == true)
                {
                    // セルフメディケーション税制の明細がないときは、医療費控除の明細書を追加しない
                    return false;
                }
                else
                {
                    // 医療費控除の明細がないときは、医療費通知の情報が入っているか確認し、入っていればe-Taxに医療費控除の明細書を追加する
                    if (HasIryohiTsuchiAmount(iryohi) == false)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// A null, zero or negative value counts as absent; any one of the three being positive is
        /// enough.
        /// </summary>
        private bool HasIryohiTsuchiAmount(申告書BIryouhi_V7_0 iryohi)
        {
            if ((iryohi.医療費通知_額.HasValue && iryohi.医療費通知_額.Value > 0) ||
                (iryohi.医療費通知_支払った額.HasValue && iryohi.医療費通知_支払った額.Value > 0) ||
                (iryohi.医療費通知_補填される金額.HasValue && iryohi.医療費通知_補填される金額.Value > 0))
            {
                return true;
            }
            return false;
        }
    }
}

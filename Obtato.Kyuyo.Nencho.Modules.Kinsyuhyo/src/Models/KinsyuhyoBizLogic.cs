/*
 * Builds the rows of a cash denomination table for year-end adjustment refunds. Do現金支給額の取得 reloads
 * every employee and keeps those with 精算形態 現金精算 who pass Is年調対象 and whose two TaxCalculator
 * results give a positive difference; the kept records go into allList, keyed by employee Id.
 * Do金種内訳の計算 then splits each amount into counts of the selected denominations. Do従業員のソート絞り込み fills
 * targetEmployeeList from EmployeeSelector, and the grouping step turns both lists into flat,
 * department or 支給形態 rows plus a grand total. Each Update method reruns the pipeline from its own
 * stage onward and reuses the state that the earlier stages left behind.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.DataContract.EmployeeInfoData;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Models.PaymentSummary;
using static Obtato.Kyuyo.DataContract.CommonMasterContainerData;
using static Obtato.Kyuyo.DataContract.EmployeeBasicInfoData;

namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Models
{
    public class KinsyuhyoBizLogic
    {
        /// <summary>
        /// Read only by Do金種内訳の計算, and it must be set before Update現金支給額 or Update金種内訳 runs.
        /// </summary>
        public KinsyuSentakuModel KinsyuSentakuModel { get; set; }
        /// <summary>
        /// Decides which employees are shown and in what order; the grouping methods list records
        /// in the order of targetEmployeeList.
        /// </summary>
        public IEmployeeSelector EmployeeSelector { get; set; }
        /// <summary>
        /// Only None, Department and PaymentType are handled; any other value makes Doグループ集計 throw
        /// InvalidOperationException.
        /// </summary>
        public KinsyuhyoSummaryMode SummaryMode { get; set; }
        protected readonly IUnityContainer _container;
        /// <summary>
        /// False before the first fetch, after Clear, or when no employee had a positive amount.
        /// </summary>
        public bool Exists現金支給額
        {
            get
            {
                return allList.Count > 0;
            }
        }

        /// <summary>
        /// Pairs a denomination's unit value with its selected flag and a setter that writes the
        /// count into that denomination's field on a record.
        /// </summary>
        class 金種内訳CalcInfo
        {
            public long UnitValue { get; private set; }
            public Action<KinsyuhyoRecordModel, long> SetProc { get; private set; }
            public bool IsSelected { get; private set; }

            public 金種内訳CalcInfo(bool isSelected, Action<KinsyuhyoRecordModel, long> setProc, long unitValue)
            {
                this.UnitValue = unitValue;
                this.SetProc = setProc;
                this.IsSelected = isSelected;
            }
        }

        /// <summary>
        /// Holds only employees with a positive amount. The grouping results contain these same
        /// record instances, so recalculating denominations updates them in place.
        /// </summary>
        protected readonly IDictionary<long, KinsyuhyoRecordModel> allList =
            new Dictionary<long, KinsyuhyoRecordModel>();
        /// <summary>
        /// An employee produces a row only if present both here and in allList.
        /// </summary>
        protected readonly List<EmployeeModel> targetEmployeeList =
            new List<EmployeeModel>();

        public KinsyuhyoBizLogic(IUnityContainer container)
        {
            this._container = container;
        }

        public void Clear()
        {
            allList.Clear();
            targetEmployeeList.Clear();
        }

        #region データ更新

        /// <summary>
        /// Full refresh: refetch amounts, recalculate denominations, reselect employees, then
        /// regroup.
        /// </summary>
        public IList<KinsyuhyoRecordModel> Update現金支給額()
        {
            this.Do現金支給額の取得();
            this.Do金種内訳の計算();
            this.Do従業員のソート絞り込み();
            return this.Doグループ集計();
        }

        /// <summary>
        /// Keeps the fetched amounts and only reapplies the denomination selection and the later
        /// stages.
        /// </summary>
        public IList<KinsyuhyoRecordModel> Update金種内訳()
        {
            this.Do金種内訳の計算();
            this.Do従業員のソート絞り込み();
            return this.Doグループ集計();
        }

        public IList<KinsyuhyoRecordModel> Updateソート絞り込み()
        {
            this.Do従業員のソート絞り込み();
            return this.Doグループ集計();
        }

        public IList<KinsyuhyoRecordModel> Updateグループ集計()
        {
            return this.Doグループ集計();
        }
        #endregion

        protected virtual void Do現金支給額の取得()
        {
            //（　年調対象　かつ　精算形態が現金　）　の職員を
            //【 源泉徴収税額 ー 確定年調税額 ＞0　＞ 】
            //　　　＞　現金支給額　として　現金支給額リスト　作成

            this.allList.Clear();
            var empMgr = _container.Resolve<IEmployeeModelManager>();

            foreach (var emp in empMgr.GetEmployeeModelsAll())
            {
                // Runs for every employee, including non-targets, so the tax figures below use
                // freshly loaded summaries.
                this.ReloadPaymentNenchoSummary(emp);
                if (this.Is現金支給額の取得対象(emp))
                {
                    var 過納税額 = this.Calc過納税額(emp);

                    // Zero or negative differences produce no record, so such employees never
                    // appear in the table.
                    if (過納税額 > 0)
                    {
                        var rec = new KinsyuhyoRecordModel(KinsyuhyoRecordModel.RecordKind.Data) { 氏名 = emp.FullName, 支給形態区分 = emp.EmployeeBasicInfoData.支給形態, 現金支給額 = 過納税額, };
                        // Dictionary.Add throws if the manager returns the same Id twice.
                        this.allList.Add(emp.Id, rec);
                    }
                }
            }
        }

        private void ReloadPaymentNenchoSummary(EmployeeModel emp)
        {
            emp.LoadPaymentSummaryData();
            emp.LoadNenchoSummaryData();
        }

        private bool Is現金支給額の取得対象(EmployeeModel emp)
        {
            return emp.EmployeeNenchoStatusData.精算形態 == AdjustmentType.現金精算
                   && EmployeeBizLogic.Is年調対象(emp);
        }

        /// <summary>
        /// Example: 源泉徴収税額 120,000 and 確定年税額 95,000 give 25,000.
        /// </summary>
        private decimal Calc過納税額(EmployeeModel emp)
        {
            var 源泉徴収税額 = TaxCalculator.源泉徴収税額の計算(emp.PaymentSummaryData);
            var 確定年税額 = TaxCalculator.確定年税額の計算(emp.NenchoSummaryData);
            return 源泉徴収税額 - 確定年税額;
        }

        protected virtual void Do金種内訳の計算()
        {
            // Ordered from largest to smallest unit; the greedy split below depends on this order.
            var calcInfoList = new List<金種内訳CalcInfo>()
            {
                new 金種内訳CalcInfo(KinsyuSentakuModel.IsSelected一万, (item, value) => item.一万_枚数 = value, 10000L),
                new 金種内訳CalcInfo(KinsyuSentakuModel.IsSelected五千, (item, value) => item.五千_枚数 = value, 5000L),
                new 金種内訳CalcInfo(KinsyuSentakuModel.IsSelected二千, (item, value) => item.二千_枚数 = value, 2000L),
                new 金種内訳CalcInfo(KinsyuSentakuModel.IsSelected一千, (item, value) => item.一千_枚数 = value, 1000L),
                new 金種内訳CalcInfo(KinsyuSentakuModel.IsSelected五百, (item, value) => item.五百_枚数 = value, 500L),
                new 金種内訳CalcInfo(KinsyuSentakuModel.IsSelected百, (item, value) => item.百_枚数 = value, 100L),
                new 金種内訳CalcInfo(KinsyuSentakuModel.IsSelected五十, (item, value) => item.五十_枚数 = value, 50L),
                new 金種内訳CalcInfo(KinsyuSentakuModel.IsSelected十, (item, value) => item.十_枚数 = value, 10L),
                new 金種内訳CalcInfo(KinsyuSentakuModel.IsSelected五, (item, value) => item.五_枚数 = value, 5L),
                new 金種内訳CalcInfo(KinsyuSentakuModel.IsSelected一, (item, value) => item.一_枚数 = value, 1L),
            };

            foreach (var record in this.allList.Values)
            {
                // The cast drops any fractional part of the decimal amount.
                var currentMonyValue = (long)record.現金支給額;

                foreach (var clacInfo in calcInfoList)
                {
                    if (clacInfo.IsSelected)
                    {
                        // Example: 17,350 with every unit selected except 二千 gives 一万 1, 五千 1, 二千
                        // 0, 一千 2, 五百 0, 百 3, 五十 1, and the rest 0, leaving a remainder of 0.
                        var unitCount = Math.DivRem(currentMonyValue, clacInfo.UnitValue, out currentMonyValue);
                        clacInfo.SetProc(record, unitCount);
                    }
                    else
                    {
                        // Writing 0 explicitly overwrites counts left from an earlier selection.
                        clacInfo.SetProc(record, 0);
                    }
                }

                // Whatever the selected units could not cover. Example: 1,234 with only 一千 and 百
                // selected gives 1 and 2, leaving 34.
                record.現金残高 = currentMonyValue;
            }

        }

        protected virtual void Do従業員のソート絞り込み()
        {
            targetEmployeeList.Clear();

            var empMgr = _container.Resolve<IEmployeeModelManager>();
            var emps = empMgr.GetEmployeeModelsBySelector(this.EmployeeSelector);

            targetEmployeeList.AddRange(emps);

        }

        /// <summary>
        /// Dispatches on SummaryMode; each branch appends one GrandTotal record last.
        /// </summary>
        protected virtual IList<KinsyuhyoRecordModel> Doグループ集計()
        {
            switch (SummaryMode)
            {
                case KinsyuhyoSummaryMode.None:
                    return this.Doグループ集計_なし();
                case KinsyuhyoSummaryMode.Department:
                    return this.Doグループ集計_所属部門();
                case KinsyuhyoSummaryMode.PaymentType:
                    return this.Doグループ集計_支給形態();
                default:
                    throw new InvalidOperationException("グループ集計方法が不正です:" + SummaryMode);
            }
        }

        /// <summary>
        /// Rows follow targetEmployeeList order. The total is appended even when no employee
        /// matched, so the result is never empty.
        /// </summary>
        protected virtual IList<KinsyuhyoRecordModel> Doグループ集計_なし()
        {
            var totalRecord = new KinsyuhyoRecordModel(KinsyuhyoRecordModel.RecordKind.GrandTotal);
            var result = new KinsyuhyoRecordModelCollection();

            foreach (var emp in targetEmployeeList)
            {
                var id = emp.Id;
                if (this.allList.ContainsKey(id))
                {
                    var record = this.allList[id];
                    result.Add(record);
                    totalRecord.AddValues(record);
                }
            }
            result.Add(totalRecord);
            return result;
        }

        /// <summary>
        /// The recursive lambda is declared as null first so that its body can call itself. Only
        /// departments whose 子部門 is null are matched against employee DepartmentId. A parent
        /// department becomes a Subtotal only when at least one descendant returned a record. Only
        /// leaf subtotals add to totalRecord, so nested subtotals do not double-count the grand
        /// total.
        /// </summary>
        protected virtual IList<KinsyuhyoRecordModel> Doグループ集計_所属部門()
        {
            var totalRecord = new KinsyuhyoRecordModel(KinsyuhyoRecordModel.RecordKind.GrandTotal);

            var dep = this._container.Resolve<CommonMasterModel>().DepartmentInfo;

            Func<DepartmentInfoData, KinsyuhyoRecordModel> proc = null;
            proc =
                (department) =>
                {
                    if (department.子部門 != null)
                    {
                        KinsyuhyoRecordModel subDepRecord = null;
                        foreach (var subDep in department.子部門)
                        {
                            var 現金支給額サマリーリスト = proc(subDep);
                            if (現金支給額サマリーリスト != null)
                            {
                                if (subDepRecord == null)
                                {
                                    subDepRecord = new KinsyuhyoRecordModel(KinsyuhyoRecordModel.RecordKind.Subtotal)
                                                       {
                                                           部門 = department.部門名称
                                                       };
                                }
                                subDepRecord.AddChild(現金支給額サマリーリスト);
                                subDepRecord.AddValues(現金支給額サマリーリスト);
                            }
                        }
                        return subDepRecord;
                    }
                    else
                    {
                        return this.CreateDepartmentSubTotalRecord(department, totalRecord);
                    }
                };

            // The root's own subtotal is never returned; its children become the top-level rows.
            var subDepRecordRoot = proc(dep);

            KinsyuhyoRecordModelCollection records = new KinsyuhyoRecordModelCollection();
            // Null when no leaf department had a matching employee, leaving only the grand total.
            if (subDepRecordRoot != null)
            {
                subDepRecordRoot.Children.ForEach(
                        record =>
                        {
                            records.Add(record);
                            // Cleared so that top-level rows do not point at the discarded root
                            // record.
                            record.ParentRecord = null;
                        }
                    );
            }
            records.Add(totalRecord);

            return records;

        }

        /// <summary>
        /// Returns null for departments with no targeted employee holding a record, which removes
        /// empty departments from the tree; it also adds each record to the grand total.
        /// </summary>
        private KinsyuhyoRecordModel CreateDepartmentSubTotalRecord(DepartmentInfoData department,
                                                                    KinsyuhyoRecordModel totalRecord)
        {
            var emps =
                targetEmployeeList.Where(
                        e => e.DepartmentId == department.ID && this.allList.ContainsKey(e.Id))
                    .ToList();

            if (emps.Count == 0)
            {
                return null;
            }

            var subDepartemntRecord = new KinsyuhyoRecordModel(KinsyuhyoRecordModel.RecordKind.Subtotal)
                                                                         {
                                                                             部門 = department.部門名称
                                                                         };
            foreach (var emp in emps)
            {
                var record = this.allList[emp.Id];
                subDepartemntRecord.AddChild(record);
                subDepartemntRecord.AddValues(record);
                totalRecord.AddValues(record);
            }
            return subDepartemntRecord;

        }

        /// <summary>
        /// Builds one Subtotal per 支給形態区分 value, with children in targetEmployeeList order; each
        /// record is added to the grand total once.
        /// </summary>
        protected virtual IList<KinsyuhyoRecordModel> Doグループ集計_支給形態()
        {
            var totalRecord = new KinsyuhyoRecordModel(KinsyuhyoRecordModel.RecordKind.GrandTotal);
            var result = new KinsyuhyoRecordModelCollection();

            // Groups appear in enum value order, and kinds with no matching employee are skipped.
            foreach (支給形態区分 kbn in Enum.GetValues(typeof(支給形態区分)))
            {
                KinsyuhyoRecordModel subRecord = null;
                // Groups by the employee's current EmployeeBasicInfoData.支給形態, not by the 支給形態区分
                // copied into the record at fetch time.
                var emps =
                    targetEmployeeList.Where(
                            e => e.EmployeeBasicInfoData.支給形態 == kbn && this.allList.ContainsKey(e.Id))
                        .ToList();

                if (emps.Count == 0)
                {
                    continue;
                }

                subRecord = new KinsyuhyoRecordModel(KinsyuhyoRecordModel.RecordKind.Subtotal)
                                    {支給形態区分 = kbn};
                // Added before its values are accumulated; the values still appear because the
                // list holds the same instance.
                result.Add(subRecord);

                foreach (var emp in emps)
                {
                    var record = this.allList[emp.Id];
                    subRecord.AddChild(record);
                    subRecord.AddValues(record);
                    totalRecord.AddValues(record);
                }
            }
            result.Add(totalRecord);
            return result;
        }
    }
}

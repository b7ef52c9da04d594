using System;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// 住宅借入金等特別控除申告書のモデル。従業員モデルが保持する申告書データを読み書きする。
    /// </summary>
    public class JutakuLoanModel : ShinkokushoModelBase
    {
        /// <summary>入力できる居住開始の回数</summary>
        public const int 最大適用数 = 6;

        public JutakuLoanModel(EmployeeModel employModel, IEventAggregator eventAggregator,
            CommonMasterModel commonMasterModel, LabelFilterModelCollection labelFilterModelCollection)
            : base(eventAggregator, employModel, commonMasterModel, labelFilterModelCollection)
        {
        }

        /// <summary>住宅借入金等特別控除の入力内容</summary>
        public JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData JutakuLoanData
        {
            get
            {
                var container = EmployeeModel.JutakuLoanShinkokushoContainerData;
                if (container.JutakuLoanData == null)
                {
                    container.JutakuLoanData = new JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData();
                }
                return container.JutakuLoanData;
            }
        }

        /// <summary>住宅借入金等特別控除適用数 (the year-end detail list, part 010, reads and sets it here)</summary>
        public int? 住宅借入金特別控除適用数
        {
            get { return JutakuLoanData.住宅借入金等特別控除適用数; }
            set { JutakuLoanData.住宅借入金等特別控除適用数 = value ?? 0; Modified(() => 住宅借入金特別控除適用数); }
        }

        /// <summary>住宅借入金等特別控除額の合計</summary>
        public decimal 住宅借入金等特別控除額_合計
        {
            get { return JutakuLoanData.住宅借入金等特別控除額_合計; }
            set { JutakuLoanData.住宅借入金等特別控除額_合計 = value; Modified(() => 住宅借入金等特別控除額_合計); }
        }

        /// <summary>居住開始年月日(1回目)。未入力はnull。</summary>
        public DateTime? 居住開始年月日_1回目
        {
            get { return ToNullable(JutakuLoanData.居住開始年月日_1回目); }
            set { JutakuLoanData.居住開始年月日_1回目 = value ?? NullDate; Modified(() => 居住開始年月日_1回目); }
        }

        /// <summary>居住開始年月日(2回目)。未入力はnull。</summary>
        public DateTime? 居住開始年月日_2回目
        {
            get { return ToNullable(JutakuLoanData.居住開始年月日_2回目); }
            set { JutakuLoanData.居住開始年月日_2回目 = value ?? NullDate; Modified(() => 居住開始年月日_2回目); }
        }

        /// <summary>
        /// 入力漏れがあるか。適用数が範囲外のとき、または適用数までの回に居住開始年月日がないとき。
        /// </summary>
        public bool HasError
        {
            get
            {
                var data = JutakuLoanData;
                if (data.住宅借入金等特別控除適用数 < 0 || data.住宅借入金等特別控除適用数 > 最大適用数)
                {
                    return true;
                }
                var dates = 居住開始年月日(data);
                for (int i = 0; i < data.住宅借入金等特別控除適用数; i++)
                {
                    if (IsNullDate(dates[i]))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>申告書データを読み込む。</summary>
        public virtual void LoadJutakuLoanInfo()
        {
            EmployeeModel.LoadJutakuLoanShinkokusho();
            IsDirty = false;
            NotifyPropertyChanged(() => JutakuLoanData);
        }

        /// <summary>
        /// 申告書データを保存する。全件未入力のときはFalseを返す（保存は行う）。
        /// </summary>
        public virtual bool SaveJutakuLoanInfo()
        {
            EmployeeModel.SaveJutakuLoanShinkokusho();
            IsDirty = false;
            return !IsAllBlank(JutakuLoanData);
        }

        private void Modified<T>(System.Linq.Expressions.Expression<Func<T>> property)
        {
            IsDirty = true;
            NotifyPropertyChanged(property);
        }

        private static DateTime? ToNullable(DateTime date)
        {
            return IsNullDate(date) ? (DateTime?)null : date;
        }

        private static DateTime[] 居住開始年月日(JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData d)
        {
            return new[] { d.居住開始年月日_1回目, d.居住開始年月日_2回目, d.居住開始年月日_3回目,
                           d.居住開始年月日_4回目, d.居住開始年月日_5回目, d.居住開始年月日_6回目 };
        }

        private static bool IsAllBlank(JutakuLoanShinkokushoContainerData.JutakuLoanSpecialDeductInfoData d)
        {
            decimal[] balances = { d.住宅借入金等年末残高_1回目, d.住宅借入金等年末残高_2回目, d.住宅借入金等年末残高_3回目,
                                   d.住宅借入金等年末残高_4回目, d.住宅借入金等年末残高_5回目, d.住宅借入金等年末残高_6回目 };
            int[] kinds = { d.住宅借入金等特別控除区分_1回目, d.住宅借入金等特別控除区分_2回目, d.住宅借入金等特別控除区分_3回目,
                            d.住宅借入金等特別控除区分_4回目, d.住宅借入金等特別控除区分_5回目, d.住宅借入金等特別控除区分_6回目 };
            return d.住宅借入金等特別控除適用数 == 0 && d.住宅借入金等特別控除額_合計 == 0m
                && Array.TrueForAll(居住開始年月日(d), IsNullDate)
                && Array.TrueForAll(balances, b => b == 0m)
                && Array.TrueForAll(kinds, k => k == 0);
        }
    }
}

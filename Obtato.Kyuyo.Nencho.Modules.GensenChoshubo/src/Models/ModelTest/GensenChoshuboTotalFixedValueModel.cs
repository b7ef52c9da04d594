/*
 * Builds a total model with all three constructor dependencies null. It replaces the Hisago
 * initial values so that each listed pay, deduction and tax total holds the same fixed
 * twelve-digit value instead of computed figures.
 */
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Report.ReportUtil.Source;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Config;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models.BizLogics;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models.ModelTest.Logics;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models.ModelTest {
    public class GensenChoshuboTotalFixedValueModel : GensenChoshuboTotalModel {
        public GensenChoshuboTotalFixedValueModel()
            : base(null, null, null) {
        }

        protected override void SetHisagoInitialValue() {
            // This is 999,999,999,999, which has twelve digits.
            long maxLength = 999999999999;
            _基本給_合計TA = maxLength;
            _ユーザー定義_支給1_合計TA = maxLength;
            _ユーザー定義_支給2_合計TA = maxLength;
            _ユーザー定義_支給3_合計TA = maxLength;
            _ユーザー定義_支給4_合計TA = maxLength;
            _ユーザー定義_支給5_合計TA = maxLength;
            _その他支給_合計TA = maxLength;
            _課税対象額_合計TA = maxLength;
            _支給額計_合計TA = maxLength;
            _健康保険料_合計TDA = maxLength;
            _厚生年金保険料_合計TDA = maxLength;
            _雇用保険料_合計TDA = maxLength;
            _社会保険料合計_合計TDA = maxLength;
            _所得税_合計TTxA = maxLength;
            _住民税_合計TTxA = maxLength;
            _その他の控除_合計TDA = maxLength;
            _控除額計_合計TDA = maxLength;
            _差引支給額_合計TA = maxLength;
        }
    }
}

/*
 * Builds a paid-leave model with a null dependency. It replaces the Hisago initial values so that
 * all seven day-count fields hold 999.99, which Get日数String's "F2" format prints as "999.99".
 */
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Config;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.Report.ReportUtil.Source;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models.ModelTest.Logics;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models.ModelTest {
    public class GensenChoshuboYukyuFixedValueModel : GensenChoshuboYukyuModel {
        public GensenChoshuboYukyuFixedValueModel()
            : base(null) {
        }

        protected override void SetHisagoInitialValue() {
            // decimal.Parse reads this text using the current culture's number format.
            this._有給休暇付与日数Amt = decimal.Parse("999.99");
            this._前年繰越日数Amt = decimal.Parse("999.99");
            this._本年付与日数Amt = decimal.Parse("999.99");
            this._合計付与日数Amt = decimal.Parse("999.99");
            this._前年分消化日数Amt = decimal.Parse("999.99");
            this._本年分消化日数Amt = decimal.Parse("999.99");
            this._残日数Amt = decimal.Parse("999.99");
        }
    }
}

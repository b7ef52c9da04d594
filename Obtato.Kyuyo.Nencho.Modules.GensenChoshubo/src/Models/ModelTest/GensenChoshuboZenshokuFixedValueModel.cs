/*
 * Builds the previous-employment model with null base arguments and fills three of its fields with
 * one large fixed value.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models.ModelTest
{
    public class GensenChoshuboZenshokuFixedValueModel : GensenChoshuboZenshokuModel
    {
        public GensenChoshuboZenshokuFixedValueModel()
            : base(null, null)
        {

        }

        /// <summary>
        /// Overrides the base initial values without calling the base version.
        /// </summary>
        protected override void SetHisagoInitialValue()
        {
            long testValue = 99999999999;
            this._社会保険料合計_前職TDA = testValue;
            this._所得税_前職TTxA = testValue;
            this._課税対象額_前職TA = testValue;
        }
    }
}

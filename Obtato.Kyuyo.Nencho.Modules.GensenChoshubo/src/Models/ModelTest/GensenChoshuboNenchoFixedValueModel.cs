/*
 * A test version of GensenChoshuboNenchoModel that replaces the input values with fixed values at
 * the maximum digit width, so each field holds its longest possible number. SetInitialProperties
 * fills the year-end adjustment amounts, mostly with twelve nines and some with ten. It then calls
 * SetHisagoInitialValue, which fills the withheld tax and insurance premium fields.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models.ModelTest
{
    /// <summary>
    /// 源泉徴収簿のModel用テストクラス
    /// </summary>
    /// <remarks>
    /// 給与_年調_源泉徴収簿の入力ソフト内にあるものをすべて桁数MAXの値で固定しています
    /// </remarks>
    public class GensenChoshuboNenchoFixedValueModel : GensenChoshuboNenchoModel
    {
        /// <summary>
        /// Passes null for each of the five base constructor arguments.
        /// </summary>
        public GensenChoshuboNenchoFixedValueModel()
            : base(null, null, null, null, null)
        {
        }

        /// <summary> 入力項目を全帳票の桁数MAXに設定します </summary>
        protected override void SetInitialProperties()
        {
            //年調
            _給料手当の金額Amt = 999999999999m;
            _給料手当の税額TxA = 999999999999m;
            _賞与等の金額Amt = 999999999999m;
            _賞与等の税額TxA = 999999999999m;
            _給料賞与の合計金額TA = 999999999999m;
            _給料賞与の合計税額TxA = 999999999999m;
            _給与所得控除後の給与等の金額Amt = 999999999999m;
            _給与等からの社会保険料控除分DA = 999999999999m;
            _申告した社会保険料の控除分DA = 999999999999m;
            _申告した小規模企業共済掛金等の控除額DA = 999999999999m;
            _生命保険料の控除額DA = 999999999999m;
            _地震保険料の控除額DA = 999999999999m;

            _配偶者特別控除額DA = 999999999999m;
            _配偶者基礎等の控除額の合計TDA = 999999999999m;
            _合計控除額TDA = 999999999999m;
            _差引課税給与所得金額Amt = 999999999999m;

            _算出年税額TxA = 999999999999m;
            // This field and the four after it use 9999999999m, a ten-digit maximum instead of the
            // twelve digits used elsewhere.
            _配偶者の合計所得金額TA = 9999999999m;
            _個人年金保険料支払額Amt = 9999999999m;
            _旧長期損害保険料支払額Amt = 9999999999m;
            _小規模企業共済掛金の金額Amt = 9999999999m;
            _国民年金保険の金額Amt = 9999999999m;
            _住宅借入金等特別控除額DA = 999999999999m;
            _年調所得税額TxA = 999999999999m;
            _差引超過額または不足額Amt = 999999999999m;

            _復興税含む年調年税額TxA = 999999999999m;

            _配偶者特別控除額H30DA = 999999999999m;
            _扶養基礎等の控除額の合計H30TDA = 999999999999m;
            _合計控除額H30TDA = 999999999999m;
            _差引課税給与所得金額H30Amt = 999999999999m;
            _基礎控除額R02Amt = 999999999999m;
            _所得金額調整控除額Amt = 999999999999m;

            // The applied flag and its _無 counterpart are both set to true together, not one
            // chosen over the other.
            _所得金額調整控除額適用 = true;
            _所得金額調整控除額適用_無 = true;

            _給与所得控除後の給与等_調整控除後Amt = 999999999999m;
            _扶養_障害者等控除額の合計R02TDA = 999999999999m;
            _差引課税給与所得金額R02Amt = 999999999999m;

            // Runs last, so the hisago fields are filled after the year-end amounts above.
            SetHisagoInitialValue();
        }

        /// <summary> 入力項目を全帳票の桁数MAXに設定します </summary>
        protected override void SetHisagoInitialValue()
        {
            // The limits are held as long values and cast to decimal for each field: 999999999999
            // has twelve digits and 9999999999 has ten. The trailing comments give each field's
            // digit count.
            long marginal = 999999999999L;
            long marginal10 = 9999999999L;

            _徴収税額 = (decimal)marginal;                  //12
            _新生命保険料 = (decimal)marginal10;             //10
            _新個人年金保険料 = (decimal)marginal10;         //10
            _旧長期損害保険料 = (decimal)marginal10;         //10
            _旧生命保険料 = (decimal)marginal10;             //10
            _旧個人年金保険料 = (decimal)marginal10;         //10
            _介護医療保険料 = (decimal)marginal10;           //10
        }
    }
}

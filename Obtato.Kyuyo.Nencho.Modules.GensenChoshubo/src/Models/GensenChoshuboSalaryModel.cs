/*
 * Builds a read-only view of one employee's salary rows for a withholding ledger. It holds twelve
 * monthly rows of tax figures, a row for pay from a previous job, a year-end adjustment row and
 * column totals. It also holds a second, more detailed set of twelve monthly columns with five
 * user-defined pay items. The constructor stores its inputs and runs SetInitialProperties once;
 * every public property is a getter over a protected field filled during that run. List position,
 * not the date inside an element, decides which month slot an element fills, and missing or
 * non-Is支給対象 elements leave their slot null. The previous-job and adjustment rows depend on
 * Is前職分印字 and 給与か現金で精算された, which SetTotal checks again so that rows and totals agree.
 */
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models.BizLogics;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models
{
    /// <summary>
    /// Every property is get-only, and each backing field is assigned only during the
    /// SetInitialProperties run that the constructor starts, so values are complete once
    /// construction returns. The fields are protected and SetInitialProperties, SetHeader and
    /// SetHisagoInitialValue are virtual, which is the route for a subclass to change what is
    /// shown. Because these virtual methods are called from the base constructor, an override runs
    /// before the subclass's own constructor body and must not rely on anything that body assigns.
    /// </summary>
    public class GensenChoshuboSalaryModel : NotifyPropertyChangedObject
    {
        /// <summary>
        /// Source of the twelve tax rows and of the tax totals. SetKyuyo sends element i to month
        /// slot i+1, while SetTotal walks the whole list again. Held by reference and read only
        /// during construction.
        /// </summary>
        List<給与手当等支給> _給与手当等支給List;
        /// <summary>
        /// Source of the detailed monthly columns, the _ヒサゴ members: element i feeds
        /// Set月区分(i+1)_ヒサゴ. Its elements are 給与賞与等明細, a different type from _給与手当等支給List, and the
        /// two lists are indexed independently, so slot N of one need not describe the same payment
        /// as slot N of the other.
        /// </summary>
        List<給与賞与等明細> _給与手当等支給明細List;
        /// <summary>
        /// Read only by 給与か現金で精算された, which passes it to EmployeeBizLogic.Is年調対象 as the first of its
        /// gates.
        /// </summary>
        EmployeeModel _employeeModel;
        /// <summary>
        /// Passed together with _nenchoSummaryData to TaxCalculator.差引過不足税額の計算 and read nowhere
        /// else here. That call is made up to three times per construction: twice in Set過不足税額給与 and
        /// once in SetTotal, always with the same two arguments.
        /// </summary>
        PaymentSummaryData _paymentSummaryData;
        /// <summary>
        /// Partner of _paymentSummaryData in every TaxCalculator.差引過不足税額の計算 call. It is reached
        /// only when 給与か現金で精算された returns true.
        /// </summary>
        NenchoSummaryData _nenchoSummaryData;
        /// <summary>
        /// Drives both halves of the previous-job logic. EmployeeEntranceInfo decides whether that
        /// row is shown, through Is前職分印字, and PreviousJobInfo supplies its amounts in Set前職分 and in
        /// SetTotal.
        /// </summary>
        ZenshokuInfoContainerData _zenshokuInfoContainerData;
        /// <summary>
        /// Settlement state read by 給与か現金で精算された: whether a settlement was recorded and which 精算形態
        /// it used. It is read only after the employee passes EmployeeBizLogic.Is年調対象.
        /// </summary>
        EmployeeNenchoStatusData _employeeNenchoStatusData;
        /// <summary>
        /// Answers which of the user-defined pay items 支給1 to 支給5 exist. SetHeader takes the column
        /// names from it, the Get支給NTotal methods return null for a missing item, and it is handed
        /// to the GensenChoshuboBizLogic helpers that pick the per-month item and その他支給 amounts.
        /// </summary>
        MeisaiKomokuModelManager _meisaiModelManager;
        /// <summary>
        /// Only its NenchoYear is read, in Is前職分印字, where it is compared with the year of the
        /// employee's entrance date.
        /// </summary>
        CommonMasterModel _commonMasterModel;        

        #region プロパティ

        #region 給与データ
        /// <summary>
        /// Month number of slot 1's first row, taken from 支給月日 of element 0 of _給与手当等支給List. It
        /// stays null when that element is missing or not Is支給対象, and in that case the whole first
        /// row of slot 1 stays null.
        /// </summary>
        protected int? _支給月日の月_月区分1_1行目;
        public int? 支給月日の月_月区分1_1行目
        {
            get
            {
                return _支給月日の月_月区分1_1行目;
            }
        }
        /// <summary>
        /// Day of month from the same 支給月日. It is assigned in the same call as the month, so the
        /// two are either both null or both filled.
        /// </summary>
        protected int? _支給月日の日_月区分1_1行目;
        public int? 支給月日の日_月区分1_1行目
        {
            get
            {
                return _支給月日の日_月区分1_1行目;
            }
        }
        /// <summary>
        /// Copied from the element's 総支給金額. It does not feed _総支給金額_計TA: SetTotal reads the list
        /// again instead of adding up these row fields.
        /// </summary>
        protected decimal? _総支給金額_月区分1_1行目Amt;
        public decimal? 総支給金額_月区分1_1行目Amt
        {
            get
            {
                return _総支給金額_月区分1_1行目Amt;
            }
        }
        /// <summary>
        /// Copied from 社会保険料等の控除額 as stored. Nothing here checks it against the gross amount or
        /// against the after-deduction amount; each of the three values is copied on its own.
        /// </summary>
        protected decimal? _社会保険等の控除額_月区分1_1行目DA;
        public decimal? 社会保険等の控除額_月区分1_1行目DA
        {
            get
            {
                return _社会保険等の控除額_月区分1_1行目DA;
            }
        }
        /// <summary>
        /// Taken as given from 社会保険料等控除後の給与等の金額, not computed. Only the previous-job row derives
        /// its after-deduction value by subtraction.
        /// </summary>
        protected decimal? _社会保険等の控除後の額_月区分1_1行目Amt;
        public decimal? 社会保険等の控除後の額_月区分1_1行目Amt
        {
            get
            {
                return _社会保険等の控除後の額_月区分1_1行目Amt;
            }
        }
        /// <summary>
        /// Set through an explicit (int) conversion of 扶養親族等の数. That makes it int? while the
        /// amounts beside it are decimal?, and it is the only converted value in the row copy.
        /// </summary>
        protected int? _扶養親族等の人数_月区分1_1行目;
        public int? 扶養親族等の人数_月区分1_1行目
        {
            get
            {
                return _扶養親族等の人数_月区分1_1行目;
            }
        }
        /// <summary>
        /// 算出税額 of slot 1. The matching total _算出税額_計TxA takes this kind of value from the list
        /// plus the previous-job tax, but never the year-end adjustment.
        /// </summary>
        protected decimal? _算出税額_月区分1_1行目TxA;
        public decimal? 算出税額_月区分1_1行目TxA
        {
            get
            {
                return _算出税額_月区分1_1行目TxA;
            }
        }
        /// <summary>
        /// 差引徴収税額 of slot 1. Unlike 算出税額, the total for this column can also include the year-end
        /// adjustment amount.
        /// </summary>
        protected decimal? _差引徴収税額_月区分1_1行目TxA;
        public decimal? 差引徴収税額_月区分1_1行目TxA
        {
            get
            {
                return _差引徴収税額_月区分1_1行目TxA;
            }
        }
        /// <summary>
        /// A string, unlike the int month of the first row, because Set前職分 writes the literal "前"
        /// here. Together with "職" in the day field it labels the previous-job row, and it stays
        /// null when Is前職分印字 is false.
        /// </summary>
        protected string _支給月日の月_月区分1_2行目;
        public string 支給月日の月_月区分1_2行目
        {
            get
            {
                return _支給月日の月_月区分1_2行目;
            }
        }
        /// <summary>
        /// Receives the second label character "職" from Set前職分. It is set only together with the
        /// month field above.
        /// </summary>
        protected string _支給月日の日_月区分1_2行目;
        public string 支給月日の日_月区分1_2行目
        {
            get
            {
                return _支給月日の日_月区分1_2行目;
            }
        }
        /// <summary>
        /// PreviousJobInfo.TotalPaymentAmount. SetTotal adds the same value to the 総支給金額 total
        /// under the same Is前職分印字 check, so the row and the total agree.
        /// </summary>
        protected decimal? _総支給金額_月区分1_2行目Amt;
        public decimal? 総支給金額_月区分1_2行目Amt
        {
            get
            {
                return _総支給金額_月区分1_2行目Amt;
            }
        }
        /// <summary>
        /// PreviousJobInfo.TotalSocialInsAmount for the previous-job row.
        /// </summary>
        protected decimal? _社会保険等の控除額_月区分1_2行目DA;
        public decimal? 社会保険等の控除額_月区分1_2行目DA
        {
            get
            {
                return _社会保険等の控除額_月区分1_2行目DA;
            }
        }
        /// <summary>
        /// The only derived value in the tax rows: TotalPaymentAmount minus TotalSocialInsAmount.
        /// For example, 2,000,000 paid and 300,000 of insurance give 1,700,000, and SetTotal puts
        /// that same 1,700,000 into the after-deduction total.
        /// </summary>
        protected decimal? _社会保険等の控除後の額_月区分1_2行目Amt;
        public decimal? 社会保険等の控除後の額_月区分1_2行目Amt
        {
            get
            {
                return _社会保険等の控除後の額_月区分1_2行目Amt;
            }
        }
        /// <summary>
        /// PreviousJobInfo.IncomeTax. The same value is written to the 差引徴収税額 field below, so on
        /// this row the calculated tax and the withheld tax always match.
        /// </summary>
        protected decimal? _算出税額_月区分1_2行目TxA;
        public decimal? 算出税額_月区分1_2行目TxA
        {
            get
            {
                return _算出税額_月区分1_2行目TxA;
            }
        }
        /// <summary>
        /// Holds the same IncomeTax as the 算出税額 field above. This second row has no 扶養親族等の人数 field,
        /// so a caller showing it has no dependant count for the previous job.
        /// </summary>
        protected decimal? _差引徴収税額_月区分1_2行目TxA;
        public decimal? 差引徴収税額_月区分1_2行目TxA
        {
            get
            {
                return _差引徴収税額_月区分1_2行目TxA;
            }
        }
        /// <summary>
        /// Slot 2's first row is filled by Set月区分2 from element 1 of _給与手当等支給List. With fewer than
        /// two elements, ElementAtOrDefault yields null and every slot-2 field stays null.
        /// </summary>
        protected int? _支給月日の月_月区分2_1行目;
        public int? 支給月日の月_月区分2_1行目
        {
            get
            {
                return _支給月日の月_月区分2_1行目;
            }
        }
        protected int? _支給月日の日_月区分2_1行目;
        public int? 支給月日の日_月区分2_1行目
        {
            get
            {
                return _支給月日の日_月区分2_1行目;
            }
        }
        protected decimal? _総支給金額_月区分2_1行目Amt;
        public decimal? 総支給金額_月区分2_1行目Amt
        {
            get
            {
                return _総支給金額_月区分2_1行目Amt;
            }
        }
        protected decimal? _社会保険等の控除額_月区分2_1行目DA;
        public decimal? 社会保険等の控除額_月区分2_1行目DA
        {
            get
            {
                return _社会保険等の控除額_月区分2_1行目DA;
            }
        }
        protected decimal? _社会保険等の控除後の額_月区分2_1行目Amt;
        public decimal? 社会保険等の控除後の額_月区分2_1行目Amt
        {
            get
            {
                return _社会保険等の控除後の額_月区分2_1行目Amt;
            }
        }
        protected int? _扶養親族等の人数_月区分2_1行目;
        public int? 扶養親族等の人数_月区分2_1行目
        {
            get
            {
                return _扶養親族等の人数_月区分2_1行目;
            }
        }
        protected decimal? _算出税額_月区分2_1行目TxA;
        public decimal? 算出税額_月区分2_1行目TxA
        {
            get
            {
                return _算出税額_月区分2_1行目TxA;
            }
        }
        protected decimal? _差引徴収税額_月区分2_1行目TxA;
        public decimal? 差引徴収税額_月区分2_1行目TxA
        {
            get
            {
                return _差引徴収税額_月区分2_1行目TxA;
            }
        }
        /// <summary>
        /// Slot 3 reads element 2. A gap is not closed up: if element 2 is not Is支給対象, slot 3 stays
        /// blank while the later slots still follow their own list positions.
        /// </summary>
        protected int? _支給月日の月_月区分3_1行目;
        public int? 支給月日の月_月区分3_1行目
        {
            get
            {
                return _支給月日の月_月区分3_1行目;
            }
        }
        protected int? _支給月日の日_月区分3_1行目;
        public int? 支給月日の日_月区分3_1行目
        {
            get
            {
                return _支給月日の日_月区分3_1行目;
            }
        }
        protected decimal? _総支給金額_月区分3_1行目Amt;
        public decimal? 総支給金額_月区分3_1行目Amt
        {
            get
            {
                return _総支給金額_月区分3_1行目Amt;
            }
        }
        protected decimal? _社会保険等の控除額_月区分3_1行目DA;
        public decimal? 社会保険等の控除額_月区分3_1行目DA
        {
            get
            {
                return _社会保険等の控除額_月区分3_1行目DA;
            }
        }
        protected decimal? _社会保険等の控除後の額_月区分3_1行目Amt;
        public decimal? 社会保険等の控除後の額_月区分3_1行目Amt
        {
            get
            {
                return _社会保険等の控除後の額_月区分3_1行目Amt;
            }
        }
        protected int? _扶養親族等の人数_月区分3_1行目;
        public int? 扶養親族等の人数_月区分3_1行目
        {
            get
            {
                return _扶養親族等の人数_月区分3_1行目;
            }
        }
        protected decimal? _算出税額_月区分3_1行目TxA;
        public decimal? 算出税額_月区分3_1行目TxA
        {
            get
            {
                return _算出税額_月区分3_1行目TxA;
            }
        }
        protected decimal? _差引徴収税額_月区分3_1行目TxA;
        public decimal? 差引徴収税額_月区分3_1行目TxA
        {
            get
            {
                return _差引徴収税額_月区分3_1行目TxA;
            }
        }
        /// <summary>
        /// Slot 4 reads element 3. The list order, not 支給月日, decides the slot, so a list that is
        /// not sorted by payment date gives rows whose dates are out of order.
        /// </summary>
        protected int? _支給月日の月_月区分4_1行目;
        public int? 支給月日の月_月区分4_1行目
        {
            get
            {
                return _支給月日の月_月区分4_1行目;
            }
        }
        protected int? _支給月日の日_月区分4_1行目;
        public int? 支給月日の日_月区分4_1行目
        {
            get
            {
                return _支給月日の日_月区分4_1行目;
            }
        }
        protected decimal? _総支給金額_月区分4_1行目Amt;
        public decimal? 総支給金額_月区分4_1行目Amt
        {
            get
            {
                return _総支給金額_月区分4_1行目Amt;
            }
        }
        protected decimal? _社会保険等の控除額_月区分4_1行目DA;
        public decimal? 社会保険等の控除額_月区分4_1行目DA
        {
            get
            {
                return _社会保険等の控除額_月区分4_1行目DA;
            }
        }
        protected decimal? _社会保険等の控除後の額_月区分4_1行目Amt;
        public decimal? 社会保険等の控除後の額_月区分4_1行目Amt
        {
            get
            {
                return _社会保険等の控除後の額_月区分4_1行目Amt;
            }
        }
        protected int? _扶養親族等の人数_月区分4_1行目;
        public int? 扶養親族等の人数_月区分4_1行目
        {
            get
            {
                return _扶養親族等の人数_月区分4_1行目;
            }
        }
        protected decimal? _算出税額_月区分4_1行目TxA;
        public decimal? 算出税額_月区分4_1行目TxA
        {
            get
            {
                return _算出税額_月区分4_1行目TxA;
            }
        }
        protected decimal? _差引徴収税額_月区分4_1行目TxA;
        public decimal? 差引徴収税額_月区分4_1行目TxA
        {
            get
            {
                return _差引徴収税額_月区分4_1行目TxA;
            }
        }
        /// <summary>
        /// Slot 5 reads element 4. The month shown here comes from that element's 支給月日 and does not
        /// have to be 5.
        /// </summary>
        protected int? _支給月日の月_月区分5_1行目;
        public int? 支給月日の月_月区分5_1行目
        {
            get
            {
                return _支給月日の月_月区分5_1行目;
            }
        }
        protected int? _支給月日の日_月区分5_1行目;
        public int? 支給月日の日_月区分5_1行目
        {
            get
            {
                return _支給月日の日_月区分5_1行目;
            }
        }
        protected decimal? _総支給金額_月区分5_1行目Amt;
        public decimal? 総支給金額_月区分5_1行目Amt
        {
            get
            {
                return _総支給金額_月区分5_1行目Amt;
            }
        }
        protected decimal? _社会保険等の控除額_月区分5_1行目DA;
        public decimal? 社会保険等の控除額_月区分5_1行目DA
        {
            get
            {
                return _社会保険等の控除額_月区分5_1行目DA;
            }
        }
        protected decimal? _社会保険等の控除後の額_月区分5_1行目Amt;
        public decimal? 社会保険等の控除後の額_月区分5_1行目Amt
        {
            get
            {
                return _社会保険等の控除後の額_月区分5_1行目Amt;
            }
        }
        protected int? _扶養親族等の人数_月区分5_1行目;
        public int? 扶養親族等の人数_月区分5_1行目
        {
            get
            {
                return _扶養親族等の人数_月区分5_1行目;
            }
        }
        protected decimal? _算出税額_月区分5_1行目TxA;
        public decimal? 算出税額_月区分5_1行目TxA
        {
            get
            {
                return _算出税額_月区分5_1行目TxA;
            }
        }
        protected decimal? _差引徴収税額_月区分5_1行目TxA;
        public decimal? 差引徴収税額_月区分5_1行目TxA
        {
            get
            {
                return _差引徴収税額_月区分5_1行目TxA;
            }
        }
        /// <summary>
        /// Slot 6 reads element 5. Its eight first-row fields are written in one Set月区分6 call, so
        /// either all eight are set or none are.
        /// </summary>
        protected int? _支給月日の月_月区分6_1行目;
        public int? 支給月日の月_月区分6_1行目
        {
            get
            {
                return _支給月日の月_月区分6_1行目;
            }
        }
        protected int? _支給月日の日_月区分6_1行目;
        public int? 支給月日の日_月区分6_1行目
        {
            get
            {
                return _支給月日の日_月区分6_1行目;
            }
        }
        protected decimal? _総支給金額_月区分6_1行目Amt;
        public decimal? 総支給金額_月区分6_1行目Amt
        {
            get
            {
                return _総支給金額_月区分6_1行目Amt;
            }
        }
        protected decimal? _社会保険等の控除額_月区分6_1行目DA;
        public decimal? 社会保険等の控除額_月区分6_1行目DA
        {
            get
            {
                return _社会保険等の控除額_月区分6_1行目DA;
            }
        }
        protected decimal? _社会保険等の控除後の額_月区分6_1行目Amt;
        public decimal? 社会保険等の控除後の額_月区分6_1行目Amt
        {
            get
            {
                return _社会保険等の控除後の額_月区分6_1行目Amt;
            }
        }
        protected int? _扶養親族等の人数_月区分6_1行目;
        public int? 扶養親族等の人数_月区分6_1行目
        {
            get
            {
                return _扶養親族等の人数_月区分6_1行目;
            }
        }
        protected decimal? _算出税額_月区分6_1行目TxA;
        public decimal? 算出税額_月区分6_1行目TxA
        {
            get
            {
                return _算出税額_月区分6_1行目TxA;
            }
        }
        protected decimal? _差引徴収税額_月区分6_1行目TxA;
        public decimal? 差引徴収税額_月区分6_1行目TxA
        {
            get
            {
                return _差引徴収税額_月区分6_1行目TxA;
            }
        }
        /// <summary>
        /// Slot 7 reads element 6. Nothing in this class clears a slot after the fact: the fields
        /// start null and are assigned at most once.
        /// </summary>
        protected int? _支給月日の月_月区分7_1行目;
        public int? 支給月日の月_月区分7_1行目
        {
            get
            {
                return _支給月日の月_月区分7_1行目;
            }
        }
        protected int? _支給月日の日_月区分7_1行目;
        public int? 支給月日の日_月区分7_1行目
        {
            get
            {
                return _支給月日の日_月区分7_1行目;
            }
        }
        protected decimal? _総支給金額_月区分7_1行目Amt;
        public decimal? 総支給金額_月区分7_1行目Amt
        {
            get
            {
                return _総支給金額_月区分7_1行目Amt;
            }
        }
        protected decimal? _社会保険等の控除額_月区分7_1行目DA;
        public decimal? 社会保険等の控除額_月区分7_1行目DA
        {
            get
            {
                return _社会保険等の控除額_月区分7_1行目DA;
            }
        }
        protected decimal? _社会保険等の控除後の額_月区分7_1行目Amt;
        public decimal? 社会保険等の控除後の額_月区分7_1行目Amt
        {
            get
            {
                return _社会保険等の控除後の額_月区分7_1行目Amt;
            }
        }
        protected int? _扶養親族等の人数_月区分7_1行目;
        public int? 扶養親族等の人数_月区分7_1行目
        {
            get
            {
                return _扶養親族等の人数_月区分7_1行目;
            }
        }
        protected decimal? _算出税額_月区分7_1行目TxA;
        public decimal? 算出税額_月区分7_1行目TxA
        {
            get
            {
                return _算出税額_月区分7_1行目TxA;
            }
        }
        protected decimal? _差引徴収税額_月区分7_1行目TxA;
        public decimal? 差引徴収税額_月区分7_1行目TxA
        {
            get
            {
                return _差引徴収税額_月区分7_1行目TxA;
            }
        }
        /// <summary>
        /// Slot 8 reads element 7. The month and day come from separate .Month and .Day reads of
        /// one 支給月日 value.
        /// </summary>
        protected int? _支給月日の月_月区分8_1行目;
        public int? 支給月日の月_月区分8_1行目
        {
            get
            {
                return _支給月日の月_月区分8_1行目;
            }
        }
        protected int? _支給月日の日_月区分8_1行目;
        public int? 支給月日の日_月区分8_1行目
        {
            get
            {
                return _支給月日の日_月区分8_1行目;
            }
        }
        protected decimal? _総支給金額_月区分8_1行目Amt;
        public decimal? 総支給金額_月区分8_1行目Amt
        {
            get
            {
                return _総支給金額_月区分8_1行目Amt;
            }
        }
        protected decimal? _社会保険等の控除額_月区分8_1行目DA;
        public decimal? 社会保険等の控除額_月区分8_1行目DA
        {
            get
            {
                return _社会保険等の控除額_月区分8_1行目DA;
            }
        }
        protected decimal? _社会保険等の控除後の額_月区分8_1行目Amt;
        public decimal? 社会保険等の控除後の額_月区分8_1行目Amt
        {
            get
            {
                return _社会保険等の控除後の額_月区分8_1行目Amt;
            }
        }
        protected int? _扶養親族等の人数_月区分8_1行目;
        public int? 扶養親族等の人数_月区分8_1行目
        {
            get
            {
                return _扶養親族等の人数_月区分8_1行目;
            }
        }
        protected decimal? _算出税額_月区分8_1行目TxA;
        public decimal? 算出税額_月区分8_1行目TxA
        {
            get
            {
                return _算出税額_月区分8_1行目TxA;
            }
        }
        protected decimal? _差引徴収税額_月区分8_1行目TxA;
        public decimal? 差引徴収税額_月区分8_1行目TxA
        {
            get
            {
                return _差引徴収税額_月区分8_1行目TxA;
            }
        }
        /// <summary>
        /// Slot 9 is filled from element 8 of _給与手当等支給List.
        /// </summary>
        protected int? _支給月日の月_月区分9_1行目;
        public int? 支給月日の月_月区分9_1行目
        {
            get
            {
                return _支給月日の月_月区分9_1行目;
            }
        }
        protected int? _支給月日の日_月区分9_1行目;
        public int? 支給月日の日_月区分9_1行目
        {
            get
            {
                return _支給月日の日_月区分9_1行目;
            }
        }
        protected decimal? _総支給金額_月区分9_1行目Amt;
        public decimal? 総支給金額_月区分9_1行目Amt
        {
            get
            {
                return _総支給金額_月区分9_1行目Amt;
            }
        }
        protected decimal? _社会保険等の控除額_月区分9_1行目DA;
        public decimal? 社会保険等の控除額_月区分9_1行目DA
        {
            get
            {
                return _社会保険等の控除額_月区分9_1行目DA;
            }
        }
        protected decimal? _社会保険等の控除後の額_月区分9_1行目Amt;
        public decimal? 社会保険等の控除後の額_月区分9_1行目Amt
        {
            get
            {
                return _社会保険等の控除後の額_月区分9_1行目Amt;
            }
        }
        protected int? _扶養親族等の人数_月区分9_1行目;
        public int? 扶養親族等の人数_月区分9_1行目
        {
            get
            {
                return _扶養親族等の人数_月区分9_1行目;
            }
        }
        protected decimal? _算出税額_月区分9_1行目TxA;
        public decimal? 算出税額_月区分9_1行目TxA
        {
            get
            {
                return _算出税額_月区分9_1行目TxA;
            }
        }
        protected decimal? _差引徴収税額_月区分9_1行目TxA;
        public decimal? 差引徴収税額_月区分9_1行目TxA
        {
            get
            {
                return _差引徴収税額_月区分9_1行目TxA;
            }
        }
        /// <summary>
        /// Slot 10 is filled from element 9.
        /// </summary>
        protected int? _支給月日の月_月区分10_1行目;
        public int? 支給月日の月_月区分10_1行目
        {
            get
            {
                return _支給月日の月_月区分10_1行目;
            }
        }
        protected int? _支給月日の日_月区分10_1行目;
        public int? 支給月日の日_月区分10_1行目
        {
            get
            {
                return _支給月日の日_月区分10_1行目;
            }
        }
        protected decimal? _総支給金額_月区分10_1行目Amt;
        public decimal? 総支給金額_月区分10_1行目Amt
        {
            get
            {
                return _総支給金額_月区分10_1行目Amt;
            }
        }
        protected decimal? _社会保険等の控除額_月区分10_1行目DA;
        public decimal? 社会保険等の控除額_月区分10_1行目DA
        {
            get
            {
                return _社会保険等の控除額_月区分10_1行目DA;
            }
        }
        protected decimal? _社会保険等の控除後の額_月区分10_1行目Amt;
        public decimal? 社会保険等の控除後の額_月区分10_1行目Amt
        {
            get
            {
                return _社会保険等の控除後の額_月区分10_1行目Amt;
            }
        }
        protected int? _扶養親族等の人数_月区分10_1行目;
        public int? 扶養親族等の人数_月区分10_1行目
        {
            get
            {
                return _扶養親族等の人数_月区分10_1行目;
            }
        }
        protected decimal? _算出税額_月区分10_1行目TxA;
        public decimal? 算出税額_月区分10_1行目TxA
        {
            get
            {
                return _算出税額_月区分10_1行目TxA;
            }
        }
        protected decimal? _差引徴収税額_月区分10_1行目TxA;
        public decimal? 差引徴収税額_月区分10_1行目TxA
        {
            get
            {
                return _差引徴収税額_月区分10_1行目TxA;
            }
        }
        /// <summary>
        /// Slot 11 is filled from element 10.
        /// </summary>
        protected int? _支給月日の月_月区分11_1行目;
        public int? 支給月日の月_月区分11_1行目
        {
            get
            {
                return _支給月日の月_月区分11_1行目;
            }
        }
        protected int? _支給月日の日_月区分11_1行目;
        public int? 支給月日の日_月区分11_1行目
        {
            get
            {
                return _支給月日の日_月区分11_1行目;
            }
        }
        protected decimal? _総支給金額_月区分11_1行目Amt;
        public decimal? 総支給金額_月区分11_1行目Amt
        {
            get
            {
                return _総支給金額_月区分11_1行目Amt;
            }
        }
        protected decimal? _社会保険等の控除額_月区分11_1行目DA;
        public decimal? 社会保険等の控除額_月区分11_1行目DA
        {
            get
            {
                return _社会保険等の控除額_月区分11_1行目DA;
            }
        }
        protected decimal? _社会保険等の控除後の額_月区分11_1行目Amt;
        public decimal? 社会保険等の控除後の額_月区分11_1行目Amt
        {
            get
            {
                return _社会保険等の控除後の額_月区分11_1行目Amt;
            }
        }
        protected int? _扶養親族等の人数_月区分11_1行目;
        public int? 扶養親族等の人数_月区分11_1行目
        {
            get
            {
                return _扶養親族等の人数_月区分11_1行目;
            }
        }
        protected decimal? _算出税額_月区分11_1行目TxA;
        public decimal? 算出税額_月区分11_1行目TxA
        {
            get
            {
                return _算出税額_月区分11_1行目TxA;
            }
        }
        protected decimal? _差引徴収税額_月区分11_1行目TxA;
        public decimal? 差引徴収税額_月区分11_1行目TxA
        {
            get
            {
                return _差引徴収税額_月区分11_1行目TxA;
            }
        }
        /// <summary>
        /// Slot 12 is the last slot and reads element 11. Elements from index 12 onward get no row
        /// but are still counted by SetTotal.
        /// </summary>
        protected int? _支給月日の月_月区分12_1行目;
        public int? 支給月日の月_月区分12_1行目
        {
            get
            {
                return _支給月日の月_月区分12_1行目;
            }
        }
        protected int? _支給月日の日_月区分12_1行目;
        public int? 支給月日の日_月区分12_1行目
        {
            get
            {
                return _支給月日の日_月区分12_1行目;
            }
        }
        protected decimal? _総支給金額_月区分12_1行目Amt;
        public decimal? 総支給金額_月区分12_1行目Amt
        {
            get
            {
                return _総支給金額_月区分12_1行目Amt;
            }
        }
        protected decimal? _社会保険等の控除額_月区分12_1行目DA;
        public decimal? 社会保険等の控除額_月区分12_1行目DA
        {
            get
            {
                return _社会保険等の控除額_月区分12_1行目DA;
            }
        }
        protected decimal? _社会保険等の控除後の額_月区分12_1行目Amt;
        public decimal? 社会保険等の控除後の額_月区分12_1行目Amt
        {
            get
            {
                return _社会保険等の控除後の額_月区分12_1行目Amt;
            }
        }
        protected int? _扶養親族等の人数_月区分12_1行目;
        public int? 扶養親族等の人数_月区分12_1行目
        {
            get
            {
                return _扶養親族等の人数_月区分12_1行目;
            }
        }
        protected decimal? _算出税額_月区分12_1行目TxA;
        public decimal? 算出税額_月区分12_1行目TxA
        {
            get
            {
                return _算出税額_月区分12_1行目TxA;
            }
        }
        protected decimal? _差引徴収税額_月区分12_1行目TxA;
        public decimal? 差引徴収税額_月区分12_1行目TxA
        {
            get
            {
                return _差引徴収税額_月区分12_1行目TxA;
            }
        }
        /// <summary>
        /// Second row of slot 12, the year-end adjustment row. Set過不足税額給与 fills it with the result
        /// of TaxCalculator.差引過不足税額の計算 when 給与か現金で精算された is true, and assigns null otherwise.
        /// </summary>
        protected decimal? _年末調整による過不足税額_月区分12_2行目TxA;
        public decimal? 年末調整による過不足税額_月区分12_2行目TxA
        {
            get
            {
                return _年末調整による過不足税額_月区分12_2行目TxA;
            }
        }
        /// <summary>
        /// Receives the same calculated value as the field above, so the adjustment row shows one
        /// amount in two columns.
        /// </summary>
        protected decimal? _差引徴収税額_月区分12_2行目TxA;
        public decimal? 差引徴収税額_月区分12_2行目TxA
        {
            get
            {
                return _差引徴収税額_月区分12_2行目TxA;
            }
        }
        /// <summary>
        /// Non-nullable, unlike the row fields, because SetTotal always assigns each total from
        /// CommonBizLogic.合計. With an empty list and neither extra row, the call still receives an
        /// empty array.
        /// </summary>
        protected decimal _総支給金額_計TA;
        public decimal 総支給金額_計TA
        {
            get
            {
                return _総支給金額_計TA;
            }
        }
        protected decimal _社会保険等の控除額_計TDA;
        public decimal 社会保険等の控除額_計TDA
        {
            get
            {
                return _社会保険等の控除額_計TDA;
            }
        }
        /// <summary>
        /// Built from each element's 社会保険料等控除後の給与等の金額 plus the previous-job difference. It is not
        /// computed as _総支給金額_計TA minus _社会保険等の控除額_計TDA.
        /// </summary>
        protected decimal _社会保険等の控除後の額_計TA;
        public decimal 社会保険等の控除後の額_計TA
        {
            get
            {
                return _社会保険等の控除後の額_計TA;
            }
        }
        /// <summary>
        /// Never includes the year-end adjustment; compare _差引徴収税額_計TxA.
        /// </summary>
        protected decimal _算出税額_計TxA;
        public decimal 算出税額_計TxA
        {
            get
            {
                return _算出税額_計TxA;
            }
        }
        /// <summary>
        /// The one tax total that can include the adjustment. Example: 10,000 withheld in each of
        /// twelve elements, a previous-job IncomeTax of 40,000 and an adjustment of -15,000 give
        /// fourteen values: twelve of 10,000, then 40,000, then -15,000.
        /// </summary>
        protected decimal _差引徴収税額_計TxA;
        public decimal 差引徴収税額_計TxA
        {
            get
            {
                return _差引徴収税額_計TxA;
            }
        }
        #endregion // 給与データ

        #region ヒサゴ様式データ
        /// <summary>
        /// ユーザー定義_支給1のヘッダ
        /// </summary>
        protected string _ユーザー定義_支給1_Header;
        /// <summary>
        /// Filled by SetHeader from 明細項目名 of the 支給1 item. It stays null when the manager has no
        /// such item, which is the same condition under which ユーザー定義_支給1_給与計TA is null.
        /// </summary>
        public string ユーザー定義_支給1_Header
        {
            get
            {
                return _ユーザー定義_支給1_Header;
            }
        }
        /// <summary>
        /// ユーザー定義_支給2のヘッダ
        /// </summary>
        protected string _ユーザー定義_支給2_Header;
        /// <summary>
        /// Same rule for the 支給2 item: null when the manager has no definition for it.
        /// </summary>
        public string ユーザー定義_支給2_Header
        {
            get
            {
                return _ユーザー定義_支給2_Header;
            }
        }
        /// <summary>
        /// ユーザー定義_支給3のヘッダ
        /// </summary>
        protected string _ユーザー定義_支給3_Header;
        public string ユーザー定義_支給3_Header
        {
            get
            {
                return _ユーザー定義_支給3_Header;
            }
        }
        /// <summary>
        /// ユーザー定義_支給4のヘッダ
        /// </summary>
        protected string _ユーザー定義_支給4_Header;
        /// <summary>
        /// The 支給4 header; it is filled by the fourth lookup in SetHeader.
        /// </summary>
        public string ユーザー定義_支給4_Header
        {
            get
            {
                return _ユーザー定義_支給4_Header;
            }
        }
        /// <summary>
        /// ユーザー定義_支給5のヘッダ
        /// </summary>
        protected string _ユーザー定義_支給5_Header;
        /// <summary>
        /// Last of the five header slots. その他支給 has no header field and no item lookup of its own
        /// here.
        /// </summary>
        public string ユーザー定義_支給5_Header
        {
            get
            {
                return _ユーザー定義_支給5_Header;
            }
        }

        #region 給与月分1
        /// <summary>
        /// 支給月日（月区分1）
        /// </summary>
        protected string _支給月日_月区分1;
        /// <summary>
        /// Unlike the int month and day of the tax rows, the detailed columns carry the payment
        /// date as one string. GensenChoshuboBizLogic.Get支給月日String_ヒサゴ builds it from 支給月日 of
        /// element 0 of _給与手当等支給明細List.
        /// </summary>
        public string 支給月日_月区分1
        {
            get
            {
                return _支給月日_月区分1;
            }
        }
        /// <summary>
        /// 基本給（月区分1）
        /// </summary>
        protected decimal? _基本給_月区分1Amt;
        /// <summary>
        /// 基本給 is copied directly from the element. Only the five user items, その他支給, 健康保険料, 厚生年金保険料
        /// and その他の控除 go through GensenChoshuboBizLogic helpers.
        /// </summary>
        public decimal? 基本給_月区分1Amt
        {
            get
            {
                return _基本給_月区分1Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給1（月区分1）
        /// </summary>
        protected decimal? _ユーザー定義_支給1_月区分1Amt;
        /// <summary>
        /// Value from GensenChoshuboBizLogic.Get支給1, which receives the item manager as well as the
        /// element. It is added up by Get支給1Total only while the 支給1 item exists.
        /// </summary>
        public decimal? ユーザー定義_支給1_月区分1Amt
        {
            get
            {
                return _ユーザー定義_支給1_月区分1Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給2（月区分1）
        /// </summary>
        protected decimal? _ユーザー定義_支給2_月区分1Amt;
        public decimal? ユーザー定義_支給2_月区分1Amt
        {
            get
            {
                return _ユーザー定義_支給2_月区分1Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給3（月区分1）
        /// </summary>
        protected decimal? _ユーザー定義_支給3_月区分1Amt;
        public decimal? ユーザー定義_支給3_月区分1Amt
        {
            get
            {
                return _ユーザー定義_支給3_月区分1Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給4（月区分1）
        /// </summary>
        protected decimal? _ユーザー定義_支給4_月区分1Amt;
        public decimal? ユーザー定義_支給4_月区分1Amt
        {
            get
            {
                return _ユーザー定義_支給4_月区分1Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給5（月区分1）
        /// </summary>
        protected decimal? _ユーザー定義_支給5_月区分1Amt;
        public decimal? ユーザー定義_支給5_月区分1Amt
        {
            get
            {
                return _ユーザー定義_支給5_月区分1Amt;
            }
        }
        /// <summary>
        /// その他支給（月区分1）
        /// </summary>
        protected decimal? _その他支給_月区分1Amt;
        /// <summary>
        /// From Getその他支給Amt_給与, which, like the user-item getters, takes _meisaiModelManager. It is
        /// the only non-user pay column whose value depends on the manager.
        /// </summary>
        public decimal? その他支給_月区分1Amt
        {
            get
            {
                return _その他支給_月区分1Amt;
            }
        }
        /// <summary>
        /// 課税対象額（月区分1）
        /// </summary>
        protected decimal? _課税対象額_月区分1Amt;
        /// <summary>
        /// Copied from 課税対象額; it is not recomputed from the pay columns beside it.
        /// </summary>
        public decimal? 課税対象額_月区分1Amt
        {
            get
            {
                return _課税対象額_月区分1Amt;
            }
        }
        /// <summary>
        /// 支給額計（月区分1）
        /// </summary>
        protected decimal? _支給額計_月区分1TA;
        /// <summary>
        /// Copied from the element's 支給額計. Nothing here ties it to the pay columns beside it.
        /// </summary>
        public decimal? 支給額計_月区分1TA
        {
            get
            {
                return _支給額計_月区分1TA;
            }
        }
        /// <summary>
        /// 健康保険料（月区分1）
        /// </summary>
        protected decimal? _健康保険料_月区分1DA;
        /// <summary>
        /// From Get健康保険料DA_給与, which takes only the element and not the item manager.
        /// </summary>
        public decimal? 健康保険料_月区分1DA
        {
            get
            {
                return _健康保険料_月区分1DA;
            }
        }
        /// <summary>
        /// 厚生年金保険料（月区分1）
        /// </summary>
        protected decimal? _厚生年金保険料_月区分1DA;
        /// <summary>
        /// From Get厚生年金保険料DA, the only deduction helper here without the _給与 suffix.
        /// </summary>
        public decimal? 厚生年金保険料_月区分1DA
        {
            get
            {
                return _厚生年金保険料_月区分1DA;
            }
        }
        /// <summary>
        /// 雇用保険料（月区分1）
        /// </summary>
        protected decimal? _雇用保険料_月区分1DA;
        /// <summary>
        /// Copied as stored. 社会保険料合計 below is also copied, not rebuilt from the three insurance
        /// columns.
        /// </summary>
        public decimal? 雇用保険料_月区分1DA
        {
            get
            {
                return _雇用保険料_月区分1DA;
            }
        }
        /// <summary>
        /// 社会保険料合計（月区分1）
        /// </summary>
        protected decimal? _社会保険料合計_月区分1DA;
        public decimal? 社会保険料合計_月区分1DA
        {
            get
            {
                return _社会保険料合計_月区分1DA;
            }
        }
        /// <summary>
        /// 所得税（月区分1）
        /// </summary>
        protected decimal? _所得税_月区分1TxA;
        /// <summary>
        /// 所得税 as stored on the detail element. It is separate from the 算出税額 and 差引徴収税額 of the tax
        /// rows, which come from the other list.
        /// </summary>
        public decimal? 所得税_月区分1TxA
        {
            get
            {
                return _所得税_月区分1TxA;
            }
        }
        /// <summary>
        /// 住民税（月区分1）
        /// </summary>
        protected decimal? _住民税_月区分1TxA;
        public decimal? 住民税_月区分1TxA
        {
            get
            {
                return _住民税_月区分1TxA;
            }
        }
        /// <summary>
        /// その他の控除（月区分1）
        /// </summary>
        protected decimal? _その他の控除_月区分1DA;
        /// <summary>
        /// From Getその他の控除DA_給与, which receives only the element.
        /// </summary>
        public decimal? その他の控除_月区分1DA
        {
            get
            {
                return _その他の控除_月区分1DA;
            }
        }
        /// <summary>
        /// 控除額計（月区分1）
        /// </summary>
        protected decimal? _控除額計_月区分1TDA;
        /// <summary>
        /// Copied 控除額計. Together with 支給額計 and 差引支給額, these come from the element and not from
        /// arithmetic in this class.
        /// </summary>
        public decimal? 控除額計_月区分1TDA
        {
            get
            {
                return _控除額計_月区分1TDA;
            }
        }
        /// <summary>
        /// 差引支給額（月区分1）
        /// </summary>
        protected decimal? _差引支給額_月区分1TA;
        /// <summary>
        /// Copied 差引支給額, the last of the nineteen values Set月区分1_ヒサゴ writes for slot 1.
        /// </summary>
        public decimal? 差引支給額_月区分1TA
        {
            get
            {
                return _差引支給額_月区分1TA;
            }
        }
        #endregion // 給与月分1
        #region 給与月分2
        /// <summary>
        /// 支給月日（月区分2）
        /// </summary>
        protected string _支給月日_月区分2;
        /// <summary>
        /// Slot 2 of the detailed columns takes element 1 of _給与手当等支給明細List. This date string stays
        /// null when that element is missing or not Is支給対象.
        /// </summary>
        public string 支給月日_月区分2
        {
            get
            {
                return _支給月日_月区分2;
            }
        }
        /// <summary>
        /// 基本給（月区分2）
        /// </summary>
        protected decimal? _基本給_月区分2Amt;
        public decimal? 基本給_月区分2Amt
        {
            get
            {
                return _基本給_月区分2Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給1（月区分2）
        /// </summary>
        protected decimal? _ユーザー定義_支給1_月区分2Amt;
        /// <summary>
        /// User item 1 for slot 2. Get支給1Total counts it as 0 when it is null.
        /// </summary>
        public decimal? ユーザー定義_支給1_月区分2Amt
        {
            get
            {
                return _ユーザー定義_支給1_月区分2Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給2（月区分2）
        /// </summary>
        protected decimal? _ユーザー定義_支給2_月区分2Amt;
        public decimal? ユーザー定義_支給2_月区分2Amt
        {
            get
            {
                return _ユーザー定義_支給2_月区分2Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給3（月区分2）
        /// </summary>
        protected decimal? _ユーザー定義_支給3_月区分2Amt;
        public decimal? ユーザー定義_支給3_月区分2Amt
        {
            get
            {
                return _ユーザー定義_支給3_月区分2Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給4（月区分2）
        /// </summary>
        protected decimal? _ユーザー定義_支給4_月区分2Amt;
        public decimal? ユーザー定義_支給4_月区分2Amt
        {
            get
            {
                return _ユーザー定義_支給4_月区分2Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給5（月区分2）
        /// </summary>
        protected decimal? _ユーザー定義_支給5_月区分2Amt;
        public decimal? ユーザー定義_支給5_月区分2Amt
        {
            get
            {
                return _ユーザー定義_支給5_月区分2Amt;
            }
        }
        /// <summary>
        /// その他支給（月区分2）
        /// </summary>
        protected decimal? _その他支給_月区分2Amt;
        public decimal? その他支給_月区分2Amt
        {
            get
            {
                return _その他支給_月区分2Amt;
            }
        }
        /// <summary>
        /// 課税対象額（月区分2）
        /// </summary>
        protected decimal? _課税対象額_月区分2Amt;
        public decimal? 課税対象額_月区分2Amt
        {
            get
            {
                return _課税対象額_月区分2Amt;
            }
        }
        /// <summary>
        /// 支給額計（月区分2）
        /// </summary>
        protected decimal? _支給額計_月区分2TA;
        public decimal? 支給額計_月区分2TA
        {
            get
            {
                return _支給額計_月区分2TA;
            }
        }
        /// <summary>
        /// 健康保険料（月区分2）
        /// </summary>
        protected decimal? _健康保険料_月区分2DA;
        public decimal? 健康保険料_月区分2DA
        {
            get
            {
                return _健康保険料_月区分2DA;
            }
        }
        /// <summary>
        /// 厚生年金保険料（月区分2）
        /// </summary>
        protected decimal? _厚生年金保険料_月区分2DA;
        public decimal? 厚生年金保険料_月区分2DA
        {
            get
            {
                return _厚生年金保険料_月区分2DA;
            }
        }
        /// <summary>
        /// 雇用保険料（月区分2）
        /// </summary>
        protected decimal? _雇用保険料_月区分2DA;
        public decimal? 雇用保険料_月区分2DA
        {
            get
            {
                return _雇用保険料_月区分2DA;
            }
        }
        /// <summary>
        /// 社会保険料合計（月区分2）
        /// </summary>
        protected decimal? _社会保険料合計_月区分2DA;
        public decimal? 社会保険料合計_月区分2DA
        {
            get
            {
                return _社会保険料合計_月区分2DA;
            }
        }
        /// <summary>
        /// 所得税（月区分2）
        /// </summary>
        protected decimal? _所得税_月区分2TxA;
        public decimal? 所得税_月区分2TxA
        {
            get
            {
                return _所得税_月区分2TxA;
            }
        }
        /// <summary>
        /// 住民税（月区分2）
        /// </summary>
        protected decimal? _住民税_月区分2TxA;
        public decimal? 住民税_月区分2TxA
        {
            get
            {
                return _住民税_月区分2TxA;
            }
        }

        /// <summary>
        /// その他の控除（月区分2）
        /// </summary>
        protected decimal? _その他の控除_月区分2DA;
        public decimal? その他の控除_月区分2DA
        {
            get
            {
                return _その他の控除_月区分2DA;
            }
        }
        /// <summary>
        /// 控除額計（月区分2）
        /// </summary>
        protected decimal? _控除額計_月区分2TDA;
        public decimal? 控除額計_月区分2TDA
        {
            get
            {
                return _控除額計_月区分2TDA;
            }
        }
        /// <summary>
        /// 差引支給額（月区分2）
        /// </summary>
        protected decimal? _差引支給額_月区分2TA;
        public decimal? 差引支給額_月区分2TA
        {
            get
            {
                return _差引支給額_月区分2TA;
            }
        }
        #endregion // 給与月分2
        #region 給与月分3
        /// <summary>
        /// 支給月日（月区分3）
        /// </summary>
        protected string _支給月日_月区分3;
        /// <summary>
        /// Slot 3 of the detailed columns reads element 2 of the detail list. It is filled
        /// independently of slot 3 of the tax rows.
        /// </summary>
        public string 支給月日_月区分3
        {
            get
            {
                return _支給月日_月区分3;
            }
        }
        /// <summary>
        /// 基本給（月区分3）
        /// </summary>
        protected decimal? _基本給_月区分3Amt;
        public decimal? 基本給_月区分3Amt
        {
            get
            {
                return _基本給_月区分3Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給1（月区分3）
        /// </summary>
        protected decimal? _ユーザー定義_支給1_月区分3Amt;
        public decimal? ユーザー定義_支給1_月区分3Amt
        {
            get
            {
                return _ユーザー定義_支給1_月区分3Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給2（月区分3）
        /// </summary>
        protected decimal? _ユーザー定義_支給2_月区分3Amt;
        public decimal? ユーザー定義_支給2_月区分3Amt
        {
            get
            {
                return _ユーザー定義_支給2_月区分3Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給3（月区分3）
        /// </summary>
        protected decimal? _ユーザー定義_支給3_月区分3Amt;
        public decimal? ユーザー定義_支給3_月区分3Amt
        {
            get
            {
                return _ユーザー定義_支給3_月区分3Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給4（月区分3）
        /// </summary>
        protected decimal? _ユーザー定義_支給4_月区分3Amt;
        public decimal? ユーザー定義_支給4_月区分3Amt
        {
            get
            {
                return _ユーザー定義_支給4_月区分3Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給5（月区分3）
        /// </summary>
        protected decimal? _ユーザー定義_支給5_月区分3Amt;
        public decimal? ユーザー定義_支給5_月区分3Amt
        {
            get
            {
                return _ユーザー定義_支給5_月区分3Amt;
            }
        }
        /// <summary>
        /// その他支給（月区分3）
        /// </summary>
        protected decimal? _その他支給_月区分3Amt;
        public decimal? その他支給_月区分3Amt
        {
            get
            {
                return _その他支給_月区分3Amt;
            }
        }
        /// <summary>
        /// 課税対象額（月区分3）
        /// </summary>
        protected decimal? _課税対象額_月区分3Amt;
        public decimal? 課税対象額_月区分3Amt
        {
            get
            {
                return _課税対象額_月区分3Amt;
            }
        }
        /// <summary>
        /// 支給額計（月区分3）
        /// </summary>
        protected decimal? _支給額計_月区分3TA;
        public decimal? 支給額計_月区分3TA
        {
            get
            {
                return _支給額計_月区分3TA;
            }
        }
        /// <summary>
        /// 健康保険料（月区分3）
        /// </summary>
        protected decimal? _健康保険料_月区分3DA;
        public decimal? 健康保険料_月区分3DA
        {
            get
            {
                return _健康保険料_月区分3DA;
            }
        }
        /// <summary>
        /// 厚生年金保険料（月区分3）
        /// </summary>
        protected decimal? _厚生年金保険料_月区分3DA;
        public decimal? 厚生年金保険料_月区分3DA
        {
            get
            {
                return _厚生年金保険料_月区分3DA;
            }
        }
        /// <summary>
        /// 雇用保険料（月区分3）
        /// </summary>
        protected decimal? _雇用保険料_月区分3DA;
        public decimal? 雇用保険料_月区分3DA
        {
            get
            {
                return _雇用保険料_月区分3DA;
            }
        }
        /// <summary>
        /// 社会保険料合計（月区分3）
        /// </summary>
        protected decimal? _社会保険料合計_月区分3DA;
        public decimal? 社会保険料合計_月区分3DA
        {
            get
            {
                return _社会保険料合計_月区分3DA;
            }
        }
        /// <summary>
        /// 所得税（月区分3）
        /// </summary>
        protected decimal? _所得税_月区分3TxA;
        public decimal? 所得税_月区分3TxA
        {
            get
            {
                return _所得税_月区分3TxA;
            }
        }
        /// <summary>
        /// 住民税（月区分3）
        /// </summary>
        protected decimal? _住民税_月区分3TxA;
        public decimal? 住民税_月区分3TxA
        {
            get
            {
                return _住民税_月区分3TxA;
            }
        }
        /// <summary>
        /// その他の控除（月区分3）
        /// </summary>
        protected decimal? _その他の控除_月区分3DA;
        public decimal? その他の控除_月区分3DA
        {
            get
            {
                return _その他の控除_月区分3DA;
            }
        }
        /// <summary>
        /// 控除額計（月区分3）
        /// </summary>
        protected decimal? _控除額計_月区分3TDA;
        public decimal? 控除額計_月区分3TDA
        {
            get
            {
                return _控除額計_月区分3TDA;
            }
        }
        /// <summary>
        /// 差引支給額（月区分3）
        /// </summary>
        protected decimal? _差引支給額_月区分3TA;
        public decimal? 差引支給額_月区分3TA
        {
            get
            {
                return _差引支給額_月区分3TA;
            }
        }
        #endregion // 給与月分3
        #region 給与月分4
        /// <summary>
        /// 支給月日（月区分4）
        /// </summary>
        protected string _支給月日_月区分4;
        /// <summary>
        /// Slot 4 of the detailed columns reads element 3 of the detail list.
        /// </summary>
        public string 支給月日_月区分4
        {
            get
            {
                return _支給月日_月区分4;
            }
        }
        /// <summary>
        /// 基本給（月区分4）
        /// </summary>
        protected decimal? _基本給_月区分4Amt;
        public decimal? 基本給_月区分4Amt
        {
            get
            {
                return _基本給_月区分4Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給1（月区分4）
        /// </summary>
        protected decimal? _ユーザー定義_支給1_月区分4Amt;
        public decimal? ユーザー定義_支給1_月区分4Amt
        {
            get
            {
                return _ユーザー定義_支給1_月区分4Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給2（月区分4）
        /// </summary>
        protected decimal? _ユーザー定義_支給2_月区分4Amt;
        public decimal? ユーザー定義_支給2_月区分4Amt
        {
            get
            {
                return _ユーザー定義_支給2_月区分4Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給3（月区分4）
        /// </summary>
        protected decimal? _ユーザー定義_支給3_月区分4Amt;
        public decimal? ユーザー定義_支給3_月区分4Amt
        {
            get
            {
                return _ユーザー定義_支給3_月区分4Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給4（月区分4）
        /// </summary>
        protected decimal? _ユーザー定義_支給4_月区分4Amt;
        public decimal? ユーザー定義_支給4_月区分4Amt
        {
            get
            {
                return _ユーザー定義_支給4_月区分4Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給5（月区分4）
        /// </summary>
        protected decimal? _ユーザー定義_支給5_月区分4Amt;
        public decimal? ユーザー定義_支給5_月区分4Amt
        {
            get
            {
                return _ユーザー定義_支給5_月区分4Amt;
            }
        }
        /// <summary>
        /// その他支給（月区分4）
        /// </summary>
        protected decimal? _その他支給_月区分4Amt;
        public decimal? その他支給_月区分4Amt
        {
            get
            {
                return _その他支給_月区分4Amt;
            }
        }
        /// <summary>
        /// 課税対象額（月区分4）
        /// </summary>
        protected decimal? _課税対象額_月区分4Amt;
        public decimal? 課税対象額_月区分4Amt
        {
            get
            {
                return _課税対象額_月区分4Amt;
            }
        }
        /// <summary>
        /// 支給額計（月区分4）
        /// </summary>
        protected decimal? _支給額計_月区分4TA;
        public decimal? 支給額計_月区分4TA
        {
            get
            {
                return _支給額計_月区分4TA;
            }
        }
        /// <summary>
        /// 健康保険料（月区分4）
        /// </summary>
        protected decimal? _健康保険料_月区分4DA;
        public decimal? 健康保険料_月区分4DA
        {
            get
            {
                return _健康保険料_月区分4DA;
            }
        }
        /// <summary>
        /// 厚生年金保険料（月区分4）
        /// </summary>
        protected decimal? _厚生年金保険料_月区分4DA;
        public decimal? 厚生年金保険料_月区分4DA
        {
            get
            {
                return _厚生年金保険料_月区分4DA;
            }
        }
        /// <summary>
        /// 雇用保険料（月区分4）
        /// </summary>
        protected decimal? _雇用保険料_月区分4DA;
        public decimal? 雇用保険料_月区分4DA
        {
            get
            {
                return _雇用保険料_月区分4DA;
            }
        }
        /// <summary>
        /// 社会保険料合計（月区分4）
        /// </summary>
        protected decimal? _社会保険料合計_月区分4DA;
        public decimal? 社会保険料合計_月区分4DA
        {
            get
            {
                return _社会保険料合計_月区分4DA;
            }
        }
        /// <summary>
        /// 所得税（月区分4）
        /// </summary>
        protected decimal? _所得税_月区分4TxA;
        public decimal? 所得税_月区分4TxA
        {
            get
            {
                return _所得税_月区分4TxA;
            }
        }
        /// <summary>
        /// 住民税（月区分4）
        /// </summary>
        protected decimal? _住民税_月区分4TxA;
        public decimal? 住民税_月区分4TxA
        {
            get
            {
                return _住民税_月区分4TxA;
            }
        }
        /// <summary>
        /// その他の控除（月区分4）
        /// </summary>
        protected decimal? _その他の控除_月区分4DA;
        public decimal? その他の控除_月区分4DA
        {
            get
            {
                return _その他の控除_月区分4DA;
            }
        }
        /// <summary>
        /// 控除額計（月区分4）
        /// </summary>
        protected decimal? _控除額計_月区分4TDA;
        public decimal? 控除額計_月区分4TDA
        {
            get
            {
                return _控除額計_月区分4TDA;
            }
        }
        /// <summary>
        /// 差引支給額（月区分4）
        /// </summary>
        protected decimal? _差引支給額_月区分4TA;
        public decimal? 差引支給額_月区分4TA
        {
            get
            {
                return _差引支給額_月区分4TA;
            }
        }
        #endregion // 給与月分4
        #region 給与月分5
        /// <summary>
        /// 支給月日（月区分5）
        /// </summary>
        protected string _支給月日_月区分5;
        /// <summary>
        /// Slot 5 of the detailed columns reads element 4. As with the tax rows, list order rather
        /// than the date decides the slot.
        /// </summary>
        public string 支給月日_月区分5
        {
            get
            {
                return _支給月日_月区分5;
            }
        }
        /// <summary>
        /// 基本給（月区分5）
        /// </summary>
        protected decimal? _基本給_月区分5Amt;
        public decimal? 基本給_月区分5Amt
        {
            get
            {
                return _基本給_月区分5Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給1（月区分5）
        /// </summary>
        protected decimal? _ユーザー定義_支給1_月区分5Amt;
        public decimal? ユーザー定義_支給1_月区分5Amt
        {
            get
            {
                return _ユーザー定義_支給1_月区分5Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給2（月区分5）
        /// </summary>
        protected decimal? _ユーザー定義_支給2_月区分5Amt;
        public decimal? ユーザー定義_支給2_月区分5Amt
        {
            get
            {
                return _ユーザー定義_支給2_月区分5Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給3（月区分5）
        /// </summary>
        protected decimal? _ユーザー定義_支給3_月区分5Amt;
        public decimal? ユーザー定義_支給3_月区分5Amt
        {
            get
            {
                return _ユーザー定義_支給3_月区分5Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給4（月区分5）
        /// </summary>
        protected decimal? _ユーザー定義_支給4_月区分5Amt;
        public decimal? ユーザー定義_支給4_月区分5Amt
        {
            get
            {
                return _ユーザー定義_支給4_月区分5Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給5（月区分5）
        /// </summary>
        protected decimal? _ユーザー定義_支給5_月区分5Amt;
        public decimal? ユーザー定義_支給5_月区分5Amt
        {
            get
            {
                return _ユーザー定義_支給5_月区分5Amt;
            }
        }
        /// <summary>
        /// その他支給（月区分5）
        /// </summary>
        protected decimal? _その他支給_月区分5Amt;
        public decimal? その他支給_月区分5Amt
        {
            get
            {
                return _その他支給_月区分5Amt;
            }
        }
        /// <summary>
        /// 課税対象額（月区分5）
        /// </summary>
        protected decimal? _課税対象額_月区分5Amt;
        public decimal? 課税対象額_月区分5Amt
        {
            get
            {
                return _課税対象額_月区分5Amt;
            }
        }
        /// <summary>
        /// 支給額計（月区分5）
        /// </summary>
        protected decimal? _支給額計_月区分5TA;
        public decimal? 支給額計_月区分5TA
        {
            get
            {
                return _支給額計_月区分5TA;
            }
        }
        /// <summary>
        /// 健康保険料（月区分5）
        /// </summary>
        protected decimal? _健康保険料_月区分5DA;
        public decimal? 健康保険料_月区分5DA
        {
            get
            {
                return _健康保険料_月区分5DA;
            }
        }
        /// <summary>
        /// 厚生年金保険料（月区分5）
        /// </summary>
        protected decimal? _厚生年金保険料_月区分5DA;
        public decimal? 厚生年金保険料_月区分5DA
        {
            get
            {
                return _厚生年金保険料_月区分5DA;
            }
        }
        /// <summary>
        /// 雇用保険料（月区分5）
        /// </summary>
        protected decimal? _雇用保険料_月区分5DA;
        public decimal? 雇用保険料_月区分5DA
        {
            get
            {
                return _雇用保険料_月区分5DA;
            }
        }
        /// <summary>
        /// 社会保険料合計（月区分5）
        /// </summary>
        protected decimal? _社会保険料合計_月区分5DA;
        public decimal? 社会保険料合計_月区分5DA
        {
            get
            {
                return _社会保険料合計_月区分5DA;
            }
        }
        /// <summary>
        /// 所得税（月区分5）
        /// </summary>
        protected decimal? _所得税_月区分5TxA;
        public decimal? 所得税_月区分5TxA
        {
            get
            {
                return _所得税_月区分5TxA;
            }
        }
        /// <summary>
        /// 住民税（月区分5）
        /// </summary>
        protected decimal? _住民税_月区分5TxA;
        public decimal? 住民税_月区分5TxA
        {
            get
            {
                return _住民税_月区分5TxA;
            }
        }

        /// <summary>
        /// その他の控除（月区分5）
        /// </summary>
        protected decimal? _その他の控除_月区分5DA;
        public decimal? その他の控除_月区分5DA
        {
            get
            {
                return _その他の控除_月区分5DA;
            }
        }
        /// <summary>
        /// 控除額計（月区分5）
        /// </summary>
        protected decimal? _控除額計_月区分5TDA;
        public decimal? 控除額計_月区分5TDA
        {
            get
            {
                return _控除額計_月区分5TDA;
            }
        }
        /// <summary>
        /// 差引支給額（月区分5）
        /// </summary>
        protected decimal? _差引支給額_月区分5TA;
        public decimal? 差引支給額_月区分5TA
        {
            get
            {
                return _差引支給額_月区分5TA;
            }
        }
        #endregion // 給与月分5
        #region 給与月分6
        /// <summary>
        /// 支給月日（月区分6）
        /// </summary>
        protected string _支給月日_月区分6;
        /// <summary>
        /// Slot 6 of the detailed columns reads element 5. Either all nineteen slot-6 fields are
        /// set in one call or all stay null.
        /// </summary>
        public string 支給月日_月区分6
        {
            get
            {
                return _支給月日_月区分6;
            }
        }
        /// <summary>
        /// 基本給（月区分6）
        /// </summary>
        protected decimal? _基本給_月区分6Amt;
        public decimal? 基本給_月区分6Amt
        {
            get
            {
                return _基本給_月区分6Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給1（月区分6）
        /// </summary>
        protected decimal? _ユーザー定義_支給1_月区分6Amt;
        public decimal? ユーザー定義_支給1_月区分6Amt
        {
            get
            {
                return _ユーザー定義_支給1_月区分6Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給2（月区分6）
        /// </summary>
        protected decimal? _ユーザー定義_支給2_月区分6Amt;
        public decimal? ユーザー定義_支給2_月区分6Amt
        {
            get
            {
                return _ユーザー定義_支給2_月区分6Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給3（月区分6）
        /// </summary>
        protected decimal? _ユーザー定義_支給3_月区分6Amt;
        public decimal? ユーザー定義_支給3_月区分6Amt
        {
            get
            {
                return _ユーザー定義_支給3_月区分6Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給4（月区分6）
        /// </summary>
        protected decimal? _ユーザー定義_支給4_月区分6Amt;
        public decimal? ユーザー定義_支給4_月区分6Amt
        {
            get
            {
                return _ユーザー定義_支給4_月区分6Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給5（月区分6）
        /// </summary>
        protected decimal? _ユーザー定義_支給5_月区分6Amt;
        public decimal? ユーザー定義_支給5_月区分6Amt
        {
            get
            {
                return _ユーザー定義_支給5_月区分6Amt;
            }
        }
        /// <summary>
        /// その他支給（月区分6）
        /// </summary>
        protected decimal? _その他支給_月区分6Amt;
        public decimal? その他支給_月区分6Amt
        {
            get
            {
                return _その他支給_月区分6Amt;
            }
        }
        /// <summary>
        /// 課税対象額（月区分6）
        /// </summary>
        protected decimal? _課税対象額_月区分6Amt;
        public decimal? 課税対象額_月区分6Amt
        {
            get
            {
                return _課税対象額_月区分6Amt;
            }
        }
        /// <summary>
        /// 支給額計（月区分6）
        /// </summary>
        protected decimal? _支給額計_月区分6TA;
        public decimal? 支給額計_月区分6TA
        {
            get
            {
                return _支給額計_月区分6TA;
            }
        }
        /// <summary>
        /// 健康保険料（月区分6）
        /// </summary>
        protected decimal? _健康保険料_月区分6DA;
        public decimal? 健康保険料_月区分6DA
        {
            get
            {
                return _健康保険料_月区分6DA;
            }
        }
        /// <summary>
        /// 厚生年金保険料（月区分6）
        /// </summary>
        protected decimal? _厚生年金保険料_月区分6DA;
        public decimal? 厚生年金保険料_月区分6DA
        {
            get
            {
                return _厚生年金保険料_月区分6DA;
            }
        }
        /// <summary>
        /// 雇用保険料（月区分6）
        /// </summary>
        protected decimal? _雇用保険料_月区分6DA;
        public decimal? 雇用保険料_月区分6DA
        {
            get
            {
                return _雇用保険料_月区分6DA;
            }
        }
        /// <summary>
        /// 社会保険料合計（月区分6）
        /// </summary>
        protected decimal? _社会保険料合計_月区分6DA;
        public decimal? 社会保険料合計_月区分6DA
        {
            get
            {
                return _社会保険料合計_月区分6DA;
            }
        }
        /// <summary>
        /// 所得税（月区分6）
        /// </summary>
        protected decimal? _所得税_月区分6TxA;
        public decimal? 所得税_月区分6TxA
        {
            get
            {
                return _所得税_月区分6TxA;
            }
        }
        /// <summary>
        /// 住民税（月区分6）
        /// </summary>
        protected decimal? _住民税_月区分6TxA;
        public decimal? 住民税_月区分6TxA
        {
            get
            {
                return _住民税_月区分6TxA;
            }
        }

        /// <summary>
        /// その他の控除（月区分6）
        /// </summary>
        protected decimal? _その他の控除_月区分6DA;
        public decimal? その他の控除_月区分6DA
        {
            get
            {
                return _その他の控除_月区分6DA;
            }
        }
        /// <summary>
        /// 控除額計（月区分6）
        /// </summary>
        protected decimal? _控除額計_月区分6TDA;
        public decimal? 控除額計_月区分6TDA
        {
            get
            {
                return _控除額計_月区分6TDA;
            }
        }
        /// <summary>
        /// 差引支給額（月区分6）
        /// </summary>
        protected decimal? _差引支給額_月区分6TA;
        public decimal? 差引支給額_月区分6TA
        {
            get
            {
                return _差引支給額_月区分6TA;
            }
        }
        #endregion // 給与月分6
        #region 給与月分7
        /// <summary>
        /// 支給月日（月区分7）
        /// </summary>
        protected string _支給月日_月区分7;
        /// <summary>
        /// Slot 7 of the detailed columns reads element 6 of the detail list.
        /// </summary>
        public string 支給月日_月区分7
        {
            get
            {
                return _支給月日_月区分7;
            }
        }
        /// <summary>
        /// 基本給（月区分7）
        /// </summary>
        protected decimal? _基本給_月区分7Amt;
        public decimal? 基本給_月区分7Amt
        {
            get
            {
                return _基本給_月区分7Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給1（月区分7）
        /// </summary>
        protected decimal? _ユーザー定義_支給1_月区分7Amt;
        public decimal? ユーザー定義_支給1_月区分7Amt
        {
            get
            {
                return _ユーザー定義_支給1_月区分7Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給2（月区分7）
        /// </summary>
        protected decimal? _ユーザー定義_支給2_月区分7Amt;
        public decimal? ユーザー定義_支給2_月区分7Amt
        {
            get
            {
                return _ユーザー定義_支給2_月区分7Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給3（月区分7）
        /// </summary>
        protected decimal? _ユーザー定義_支給3_月区分7Amt;
        public decimal? ユーザー定義_支給3_月区分7Amt
        {
            get
            {
                return _ユーザー定義_支給3_月区分7Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給4（月区分7）
        /// </summary>
        protected decimal? _ユーザー定義_支給4_月区分7Amt;
        public decimal? ユーザー定義_支給4_月区分7Amt
        {
            get
            {
                return _ユーザー定義_支給4_月区分7Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給5（月区分7）
        /// </summary>
        protected decimal? _ユーザー定義_支給5_月区分7Amt;
        public decimal? ユーザー定義_支給5_月区分7Amt
        {
            get
            {
                return _ユーザー定義_支給5_月区分7Amt;
            }
        }
        /// <summary>
        /// その他支給（月区分7）
        /// </summary>
        protected decimal? _その他支給_月区分7Amt;
        public decimal? その他支給_月区分7Amt
        {
            get
            {
                return _その他支給_月区分7Amt;
            }
        }
        /// <summary>
        /// 課税対象額（月区分7）
        /// </summary>
        protected decimal? _課税対象額_月区分7Amt;
        public decimal? 課税対象額_月区分7Amt
        {
            get
            {
                return _課税対象額_月区分7Amt;
            }
        }
        /// <summary>
        /// 支給額計（月区分7）
        /// </summary>
        protected decimal? _支給額計_月区分7TA;
        public decimal? 支給額計_月区分7TA
        {
            get
            {
                return _支給額計_月区分7TA;
            }
        }
        /// <summary>
        /// 健康保険料（月区分7）
        /// </summary>
        protected decimal? _健康保険料_月区分7DA;
        public decimal? 健康保険料_月区分7DA
        {
            get
            {
                return _健康保険料_月区分7DA;
            }
        }
        /// <summary>
        /// 厚生年金保険料（月区分7）
        /// </summary>
        protected decimal? _厚生年金保険料_月区分7DA;
        public decimal? 厚生年金保険料_月区分7DA
        {
            get
            {
                return _厚生年金保険料_月区分7DA;
            }
        }
        /// <summary>
        /// 雇用保険料（月区分7）
        /// </summary>
        protected decimal? _雇用保険料_月区分7DA;
        public decimal? 雇用保険料_月区分7DA
        {
            get
            {
                return _雇用保険料_月区分7DA;
            }
        }
        /// <summary>
        /// 社会保険料合計（月区分7）
        /// </summary>
        protected decimal? _社会保険料合計_月区分7DA;
        public decimal? 社会保険料合計_月区分7DA
        {
            get
            {
                return _社会保険料合計_月区分7DA;
            }
        }
        /// <summary>
        /// 所得税（月区分7）
        /// </summary>
        protected decimal? _所得税_月区分7TxA;
        public decimal? 所得税_月区分7TxA
        {
            get
            {
                return _所得税_月区分7TxA;
            }
        }
        /// <summary>
        /// 住民税（月区分7）
        /// </summary>
        protected decimal? _住民税_月区分7TxA;
        public decimal? 住民税_月区分7TxA
        {
            get
            {
                return _住民税_月区分7TxA;
            }
        }

        /// <summary>
        /// その他の控除（月区分7）
        /// </summary>
        protected decimal? _その他の控除_月区分7DA;
        public decimal? その他の控除_月区分7DA
        {
            get
            {
                return _その他の控除_月区分7DA;
            }
        }
        /// <summary>
        /// 控除額計（月区分7）
        /// </summary>
        protected decimal? _控除額計_月区分7TDA;
        public decimal? 控除額計_月区分7TDA
        {
            get
            {
                return _控除額計_月区分7TDA;
            }
        }
        /// <summary>
        /// 差引支給額（月区分7）
        /// </summary>
        protected decimal? _差引支給額_月区分7TA;
        public decimal? 差引支給額_月区分7TA
        {
            get
            {
                return _差引支給額_月区分7TA;
            }
        }
        #endregion // 給与月分7
        #region 給与月分8
        /// <summary>
        /// 支給月日（月区分8）
        /// </summary>
        protected string _支給月日_月区分8;
        /// <summary>
        /// Slot 8 of the detailed columns reads element 7 of the detail list.
        /// </summary>
        public string 支給月日_月区分8
        {
            get
            {
                return _支給月日_月区分8;
            }
        }
        /// <summary>
        /// 基本給（月区分8）
        /// </summary>
        protected decimal? _基本給_月区分8Amt;
        public decimal? 基本給_月区分8Amt
        {
            get
            {
                return _基本給_月区分8Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給1（月区分8）
        /// </summary>
        protected decimal? _ユーザー定義_支給1_月区分8Amt;
        public decimal? ユーザー定義_支給1_月区分8Amt
        {
            get
            {
                return _ユーザー定義_支給1_月区分8Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給2（月区分8）
        /// </summary>
        protected decimal? _ユーザー定義_支給2_月区分8Amt;
        public decimal? ユーザー定義_支給2_月区分8Amt
        {
            get
            {
                return _ユーザー定義_支給2_月区分8Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給3（月区分8）
        /// </summary>
        protected decimal? _ユーザー定義_支給3_月区分8Amt;
        public decimal? ユーザー定義_支給3_月区分8Amt
        {
            get
            {
                return _ユーザー定義_支給3_月区分8Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給4（月区分8）
        /// </summary>
        protected decimal? _ユーザー定義_支給4_月区分8Amt;
        public decimal? ユーザー定義_支給4_月区分8Amt
        {
            get
            {
                return _ユーザー定義_支給4_月区分8Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給5（月区分8）
        /// </summary>
        protected decimal? _ユーザー定義_支給5_月区分8Amt;
        public decimal? ユーザー定義_支給5_月区分8Amt
        {
            get
            {
                return _ユーザー定義_支給5_月区分8Amt;
            }
        }
        /// <summary>
        /// その他支給（月区分8）
        /// </summary>
        protected decimal? _その他支給_月区分8Amt;
        public decimal? その他支給_月区分8Amt
        {
            get
            {
                return _その他支給_月区分8Amt;
            }
        }
        /// <summary>
        /// 課税対象額（月区分8）
        /// </summary>
        protected decimal? _課税対象額_月区分8Amt;
        public decimal? 課税対象額_月区分8Amt
        {
            get
            {
                return _課税対象額_月区分8Amt;
            }
        }
        /// <summary>
        /// 支給額計（月区分8）
        /// </summary>
        protected decimal? _支給額計_月区分8TA;
        public decimal? 支給額計_月区分8TA
        {
            get
            {
                return _支給額計_月区分8TA;
            }
        }
        /// <summary>
        /// 健康保険料（月区分8）
        /// </summary>
        protected decimal? _健康保険料_月区分8DA;
        public decimal? 健康保険料_月区分8DA
        {
            get
            {
                return _健康保険料_月区分8DA;
            }
        }
        /// <summary>
        /// 厚生年金保険料（月区分8）
        /// </summary>
        protected decimal? _厚生年金保険料_月区分8DA;
        public decimal? 厚生年金保険料_月区分8DA
        {
            get
            {
                return _厚生年金保険料_月区分8DA;
            }
        }
        /// <summary>
        /// 雇用保険料（月区分8）
        /// </summary>
        protected decimal? _雇用保険料_月区分8DA;
        public decimal? 雇用保険料_月区分8DA
        {
            get
            {
                return _雇用保険料_月区分8DA;
            }
        }
        /// <summary>
        /// 社会保険料合計（月区分8）
        /// </summary>
        protected decimal? _社会保険料合計_月区分8DA;
        public decimal? 社会保険料合計_月区分8DA
        {
            get
            {
                return _社会保険料合計_月区分8DA;
            }
        }
        /// <summary>
        /// 所得税（月区分8）
        /// </summary>
        protected decimal? _所得税_月区分8TxA;
        public decimal? 所得税_月区分8TxA
        {
            get
            {
                return _所得税_月区分8TxA;
            }
        }
        /// <summary>
        /// 住民税（月区分8）
        /// </summary>
        protected decimal? _住民税_月区分8TxA;
        public decimal? 住民税_月区分8TxA
        {
            get
            {
                return _住民税_月区分8TxA;
            }
        }

        /// <summary>
        /// その他の控除（月区分8）
        /// </summary>
        protected decimal? _その他の控除_月区分8DA;
        public decimal? その他の控除_月区分8DA
        {
            get
            {
                return _その他の控除_月区分8DA;
            }
        }
        /// <summary>
        /// 控除額計（月区分8）
        /// </summary>
        protected decimal? _控除額計_月区分8TDA;
        public decimal? 控除額計_月区分8TDA
        {
            get
            {
                return _控除額計_月区分8TDA;
            }
        }
        /// <summary>
        /// 差引支給額（月区分8）
        /// </summary>
        protected decimal? _差引支給額_月区分8TA;
        public decimal? 差引支給額_月区分8TA
        {
            get
            {
                return _差引支給額_月区分8TA;
            }
        }
        #endregion // 給与月分8
        #region 給与月分9
        /// <summary>
        /// 支給月日（月区分9）
        /// </summary>
        protected string _支給月日_月区分9;
        /// <summary>
        /// Slot 9 of the detailed columns reads element 8 of the detail list.
        /// </summary>
        public string 支給月日_月区分9
        {
            get
            {
                return _支給月日_月区分9;
            }
        }
        /// <summary>
        /// 基本給（月区分9）
        /// </summary>
        protected decimal? _基本給_月区分9Amt;
        public decimal? 基本給_月区分9Amt
        {
            get
            {
                return _基本給_月区分9Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給1（月区分9）
        /// </summary>
        protected decimal? _ユーザー定義_支給1_月区分9Amt;
        public decimal? ユーザー定義_支給1_月区分9Amt
        {
            get
            {
                return _ユーザー定義_支給1_月区分9Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給2（月区分9）
        /// </summary>
        protected decimal? _ユーザー定義_支給2_月区分9Amt;
        public decimal? ユーザー定義_支給2_月区分9Amt
        {
            get
            {
                return _ユーザー定義_支給2_月区分9Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給3（月区分9）
        /// </summary>
        protected decimal? _ユーザー定義_支給3_月区分9Amt;
        public decimal? ユーザー定義_支給3_月区分9Amt
        {
            get
            {
                return _ユーザー定義_支給3_月区分9Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給4（月区分9）
        /// </summary>
        protected decimal? _ユーザー定義_支給4_月区分9Amt;
        public decimal? ユーザー定義_支給4_月区分9Amt
        {
            get
            {
                return _ユーザー定義_支給4_月区分9Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給5（月区分9）
        /// </summary>
        protected decimal? _ユーザー定義_支給5_月区分9Amt;
        public decimal? ユーザー定義_支給5_月区分9Amt
        {
            get
            {
                return _ユーザー定義_支給5_月区分9Amt;
            }
        }
        /// <summary>
        /// その他支給（月区分9）
        /// </summary>
        protected decimal? _その他支給_月区分9Amt;
        public decimal? その他支給_月区分9Amt
        {
            get
            {
                return _その他支給_月区分9Amt;
            }
        }
        /// <summary>
        /// 課税対象額（月区分9）
        /// </summary>
        protected decimal? _課税対象額_月区分9Amt;
        public decimal? 課税対象額_月区分9Amt
        {
            get
            {
                return _課税対象額_月区分9Amt;
            }
        }
        /// <summary>
        /// 支給額計（月区分9）
        /// </summary>
        protected decimal? _支給額計_月区分9TA;
        public decimal? 支給額計_月区分9TA
        {
            get
            {
                return _支給額計_月区分9TA;
            }
        }
        /// <summary>
        /// 健康保険料（月区分9）
        /// </summary>
        protected decimal? _健康保険料_月区分9DA;
        public decimal? 健康保険料_月区分9DA
        {
            get
            {
                return _健康保険料_月区分9DA;
            }
        }
        /// <summary>
        /// 厚生年金保険料（月区分9）
        /// </summary>
        protected decimal? _厚生年金保険料_月区分9DA;
        public decimal? 厚生年金保険料_月区分9DA
        {
            get
            {
                return _厚生年金保険料_月区分9DA;
            }
        }
        /// <summary>
        /// 雇用保険料（月区分9）
        /// </summary>
        protected decimal? _雇用保険料_月区分9DA;
        public decimal? 雇用保険料_月区分9DA
        {
            get
            {
                return _雇用保険料_月区分9DA;
            }
        }
        /// <summary>
        /// 社会保険料合計（月区分9）
        /// </summary>
        protected decimal? _社会保険料合計_月区分9DA;
        public decimal? 社会保険料合計_月区分9DA
        {
            get
            {
                return _社会保険料合計_月区分9DA;
            }
        }
        /// <summary>
        /// 所得税（月区分9）
        /// </summary>
        protected decimal? _所得税_月区分9TxA;
        public decimal? 所得税_月区分9TxA
        {
            get
            {
                return _所得税_月区分9TxA;
            }
        }
        /// <summary>
        /// 住民税（月区分9）
        /// </summary>
        protected decimal? _住民税_月区分9TxA;
        public decimal? 住民税_月区分9TxA
        {
            get
            {
                return _住民税_月区分9TxA;
            }
        }

        /// <summary>
        /// その他の控除（月区分9）
        /// </summary>
        protected decimal? _その他の控除_月区分9DA;
        public decimal? その他の控除_月区分9DA
        {
            get
            {
                return _その他の控除_月区分9DA;
            }
        }
        /// <summary>
        /// 控除額計（月区分9）
        /// </summary>
        protected decimal? _控除額計_月区分9TDA;
        public decimal? 控除額計_月区分9TDA
        {
            get
            {
                return _控除額計_月区分9TDA;
            }
        }
        /// <summary>
        /// 差引支給額（月区分9）
        /// </summary>
        protected decimal? _差引支給額_月区分9TA;
        public decimal? 差引支給額_月区分9TA
        {
            get
            {
                return _差引支給額_月区分9TA;
            }
        }
        #endregion // 給与月分9
        #region 給与月分10
        /// <summary>
        /// 支給月日（月区分10）
        /// </summary>
        protected string _支給月日_月区分10;
        /// <summary>
        /// Slot 10 of the detailed columns reads element 9 of the detail list.
        /// </summary>
        public string 支給月日_月区分10
        {
            get
            {
                return _支給月日_月区分10;
            }
        }
        /// <summary>
        /// 基本給（月区分10）
        /// </summary>
        protected decimal? _基本給_月区分10Amt;
        public decimal? 基本給_月区分10Amt
        {
            get
            {
                return _基本給_月区分10Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給1（月区分10）
        /// </summary>
        protected decimal? _ユーザー定義_支給1_月区分10Amt;
        public decimal? ユーザー定義_支給1_月区分10Amt
        {
            get
            {
                return _ユーザー定義_支給1_月区分10Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給2（月区分10）
        /// </summary>
        protected decimal? _ユーザー定義_支給2_月区分10Amt;
        public decimal? ユーザー定義_支給2_月区分10Amt
        {
            get
            {
                return _ユーザー定義_支給2_月区分10Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給3（月区分10）
        /// </summary>
        protected decimal? _ユーザー定義_支給3_月区分10Amt;
        public decimal? ユーザー定義_支給3_月区分10Amt
        {
            get
            {
                return _ユーザー定義_支給3_月区分10Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給4（月区分10）
        /// </summary>
        protected decimal? _ユーザー定義_支給4_月区分10Amt;
        public decimal? ユーザー定義_支給4_月区分10Amt
        {
            get
            {
                return _ユーザー定義_支給4_月区分10Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給5（月区分10）
        /// </summary>
        protected decimal? _ユーザー定義_支給5_月区分10Amt;
        public decimal? ユーザー定義_支給5_月区分10Amt
        {
            get
            {
                return _ユーザー定義_支給5_月区分10Amt;
            }
        }
        /// <summary>
        /// その他支給（月区分10）
        /// </summary>
        protected decimal? _その他支給_月区分10Amt;
        public decimal? その他支給_月区分10Amt
        {
            get
            {
                return _その他支給_月区分10Amt;
            }
        }
        /// <summary>
        /// 課税対象額（月区分10）
        /// </summary>
        protected decimal? _課税対象額_月区分10Amt;
        public decimal? 課税対象額_月区分10Amt
        {
            get
            {
                return _課税対象額_月区分10Amt;
            }
        }
        /// <summary>
        /// 支給額計（月区分10）
        /// </summary>
        protected decimal? _支給額計_月区分10TA;
        public decimal? 支給額計_月区分10TA
        {
            get
            {
                return _支給額計_月区分10TA;
            }
        }
        /// <summary>
        /// 健康保険料（月区分10）
        /// </summary>
        protected decimal? _健康保険料_月区分10DA;
        public decimal? 健康保険料_月区分10DA
        {
            get
            {
                return _健康保険料_月区分10DA;
            }
        }
        /// <summary>
        /// 厚生年金保険料（月区分10）
        /// </summary>
        protected decimal? _厚生年金保険料_月区分10DA;
        public decimal? 厚生年金保険料_月区分10DA
        {
            get
            {
                return _厚生年金保険料_月区分10DA;
            }
        }
        /// <summary>
        /// 雇用保険料（月区分10）
        /// </summary>
        protected decimal? _雇用保険料_月区分10DA;
        public decimal? 雇用保険料_月区分10DA
        {
            get
            {
                return _雇用保険料_月区分10DA;
            }
        }
        /// <summary>
        /// 社会保険料合計（月区分10）
        /// </summary>
        protected decimal? _社会保険料合計_月区分10DA;
        public decimal? 社会保険料合計_月区分10DA
        {
            get
            {
                return _社会保険料合計_月区分10DA;
            }
        }
        /// <summary>
        /// 所得税（月区分10）
        /// </summary>
        protected decimal? _所得税_月区分10TxA;
        public decimal? 所得税_月区分10TxA
        {
            get
            {
                return _所得税_月区分10TxA;
            }
        }
        /// <summary>
        /// 住民税（月区分10）
        /// </summary>
        protected decimal? _住民税_月区分10TxA;
        public decimal? 住民税_月区分10TxA
        {
            get
            {
                return _住民税_月区分10TxA;
            }
        }

        /// <summary>
        /// その他の控除（月区分10）
        /// </summary>
        protected decimal? _その他の控除_月区分10DA;
        public decimal? その他の控除_月区分10DA
        {
            get
            {
                return _その他の控除_月区分10DA;
            }
        }
        /// <summary>
        /// 控除額計（月区分10）
        /// </summary>
        protected decimal? _控除額計_月区分10TDA;
        public decimal? 控除額計_月区分10TDA
        {
            get
            {
                return _控除額計_月区分10TDA;
            }
        }
        /// <summary>
        /// 差引支給額（月区分10）
        /// </summary>
        protected decimal? _差引支給額_月区分10TA;
        public decimal? 差引支給額_月区分10TA
        {
            get
            {
                return _差引支給額_月区分10TA;
            }
        }
        #endregion // 給与月分10
        #region 給与月分11
        /// <summary>
        /// 支給月日（月区分11）
        /// </summary>
        protected string _支給月日_月区分11;
        /// <summary>
        /// Slot 11 of the detailed columns reads element 10 of the detail list.
        /// </summary>
        public string 支給月日_月区分11
        {
            get
            {
                return _支給月日_月区分11;
            }
        }
        /// <summary>
        /// 基本給（月区分11）
        /// </summary>
        protected decimal? _基本給_月区分11Amt;
        public decimal? 基本給_月区分11Amt
        {
            get
            {
                return _基本給_月区分11Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給1（月区分11）
        /// </summary>
        protected decimal? _ユーザー定義_支給1_月区分11Amt;
        public decimal? ユーザー定義_支給1_月区分11Amt
        {
            get
            {
                return _ユーザー定義_支給1_月区分11Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給2（月区分11）
        /// </summary>
        protected decimal? _ユーザー定義_支給2_月区分11Amt;
        public decimal? ユーザー定義_支給2_月区分11Amt
        {
            get
            {
                return _ユーザー定義_支給2_月区分11Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給3（月区分11）
        /// </summary>
        protected decimal? _ユーザー定義_支給3_月区分11Amt;
        public decimal? ユーザー定義_支給3_月区分11Amt
        {
            get
            {
                return _ユーザー定義_支給3_月区分11Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給4（月区分11）
        /// </summary>
        protected decimal? _ユーザー定義_支給4_月区分11Amt;
        public decimal? ユーザー定義_支給4_月区分11Amt
        {
            get
            {
                return _ユーザー定義_支給4_月区分11Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給5（月区分11）
        /// </summary>
        protected decimal? _ユーザー定義_支給5_月区分11Amt;
        public decimal? ユーザー定義_支給5_月区分11Amt
        {
            get
            {
                return _ユーザー定義_支給5_月区分11Amt;
            }
        }
        /// <summary>
        /// その他支給（月区分11）
        /// </summary>
        protected decimal? _その他支給_月区分11Amt;
        public decimal? その他支給_月区分11Amt
        {
            get
            {
                return _その他支給_月区分11Amt;
            }
        }
        /// <summary>
        /// 課税対象額（月区分11）
        /// </summary>
        protected decimal? _課税対象額_月区分11Amt;
        public decimal? 課税対象額_月区分11Amt
        {
            get
            {
                return _課税対象額_月区分11Amt;
            }
        }
        /// <summary>
        /// 支給額計（月区分11）
        /// </summary>
        protected decimal? _支給額計_月区分11TA;
        public decimal? 支給額計_月区分11TA
        {
            get
            {
                return _支給額計_月区分11TA;
            }
        }
        /// <summary>
        /// 健康保険料（月区分11）
        /// </summary>
        protected decimal? _健康保険料_月区分11DA;
        public decimal? 健康保険料_月区分11DA
        {
            get
            {
                return _健康保険料_月区分11DA;
            }
        }
        /// <summary>
        /// 厚生年金保険料（月区分11）
        /// </summary>
        protected decimal? _厚生年金保険料_月区分11DA;
        public decimal? 厚生年金保険料_月区分11DA
        {
            get
            {
                return _厚生年金保険料_月区分11DA;
            }
        }
        /// <summary>
        /// 雇用保険料（月区分11）
        /// </summary>
        protected decimal? _雇用保険料_月区分11DA;
        public decimal? 雇用保険料_月区分11DA
        {
            get
            {
                return _雇用保険料_月区分11DA;
            }
        }
        /// <summary>
        /// 社会保険料合計（月区分11）
        /// </summary>
        protected decimal? _社会保険料合計_月区分11DA;
        public decimal? 社会保険料合計_月区分11DA
        {
            get
            {
                return _社会保険料合計_月区分11DA;
            }
        }
        /// <summary>
        /// 所得税（月区分11）
        /// </summary>
        protected decimal? _所得税_月区分11TxA;
        public decimal? 所得税_月区分11TxA
        {
            get
            {
                return _所得税_月区分11TxA;
            }
        }
        /// <summary>
        /// 住民税（月区分11）
        /// </summary>
        protected decimal? _住民税_月区分11TxA;
        public decimal? 住民税_月区分11TxA
        {
            get
            {
                return _住民税_月区分11TxA;
            }
        }

        /// <summary>
        /// その他の控除（月区分11）
        /// </summary>
        protected decimal? _その他の控除_月区分11DA;
        public decimal? その他の控除_月区分11DA
        {
            get
            {
                return _その他の控除_月区分11DA;
            }
        }
        /// <summary>
        /// 控除額計（月区分11）
        /// </summary>
        protected decimal? _控除額計_月区分11TDA;
        public decimal? 控除額計_月区分11TDA
        {
            get
            {
                return _控除額計_月区分11TDA;
            }
        }
        /// <summary>
        /// 差引支給額（月区分11）
        /// </summary>
        protected decimal? _差引支給額_月区分11TA;
        public decimal? 差引支給額_月区分11TA
        {
            get
            {
                return _差引支給額_月区分11TA;
            }
        }
        #endregion // 給与月分11
        #region 給与月分12
        /// <summary>
        /// 支給月日（月区分12）
        /// </summary>
        protected string _支給月日_月区分12;
        /// <summary>
        /// Slot 12, the last of the detailed columns, reads element 11. Later detail elements reach
        /// neither the columns nor their totals.
        /// </summary>
        public string 支給月日_月区分12
        {
            get
            {
                return _支給月日_月区分12;
            }
        }
        /// <summary>
        /// 基本給（月区分12）
        /// </summary>
        protected decimal? _基本給_月区分12Amt;
        public decimal? 基本給_月区分12Amt
        {
            get
            {
                return _基本給_月区分12Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給1（月区分12）
        /// </summary>
        protected decimal? _ユーザー定義_支給1_月区分12Amt;
        public decimal? ユーザー定義_支給1_月区分12Amt
        {
            get
            {
                return _ユーザー定義_支給1_月区分12Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給2（月区分12）
        /// </summary>
        protected decimal? _ユーザー定義_支給2_月区分12Amt;
        public decimal? ユーザー定義_支給2_月区分12Amt
        {
            get
            {
                return _ユーザー定義_支給2_月区分12Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給3（月区分12）
        /// </summary>
        protected decimal? _ユーザー定義_支給3_月区分12Amt;
        public decimal? ユーザー定義_支給3_月区分12Amt
        {
            get
            {
                return _ユーザー定義_支給3_月区分12Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給4（月区分12）
        /// </summary>
        protected decimal? _ユーザー定義_支給4_月区分12Amt;
        public decimal? ユーザー定義_支給4_月区分12Amt
        {
            get
            {
                return _ユーザー定義_支給4_月区分12Amt;
            }
        }
        /// <summary>
        /// ユーザー定義_支給5（月区分12）
        /// </summary>
        protected decimal? _ユーザー定義_支給5_月区分12Amt;
        public decimal? ユーザー定義_支給5_月区分12Amt
        {
            get
            {
                return _ユーザー定義_支給5_月区分12Amt;
            }
        }
        /// <summary>
        /// その他支給（月区分12）
        /// </summary>
        protected decimal? _その他支給_月区分12Amt;
        public decimal? その他支給_月区分12Amt
        {
            get
            {
                return _その他支給_月区分12Amt;
            }
        }
        /// <summary>
        /// 課税対象額（月区分12）
        /// </summary>
        protected decimal? _課税対象額_月区分12Amt;
        public decimal? 課税対象額_月区分12Amt
        {
            get
            {
                return _課税対象額_月区分12Amt;
            }
        }
        /// <summary>
        /// 支給額計（月区分12）
        /// </summary>
        protected decimal? _支給額計_月区分12TA;
        public decimal? 支給額計_月区分12TA
        {
            get
            {
                return _支給額計_月区分12TA;
            }
        }
        /// <summary>
        /// 健康保険料（月区分12）
        /// </summary>
        protected decimal? _健康保険料_月区分12DA;
        public decimal? 健康保険料_月区分12DA
        {
            get
            {
                return _健康保険料_月区分12DA;
            }
        }
        /// <summary>
        /// 厚生年金保険料（月区分12）
        /// </summary>
        protected decimal? _厚生年金保険料_月区分12DA;
        public decimal? 厚生年金保険料_月区分12DA
        {
            get
            {
                return _厚生年金保険料_月区分12DA;
            }
        }
        /// <summary>
        /// 雇用保険料（月区分12）
        /// </summary>
        protected decimal? _雇用保険料_月区分12DA;
        public decimal? 雇用保険料_月区分12DA
        {
            get
            {
                return _雇用保険料_月区分12DA;
            }
        }
        /// <summary>
        /// 社会保険料合計（月区分12）
        /// </summary>
        protected decimal? _社会保険料合計_月区分12DA;
        public decimal? 社会保険料合計_月区分12DA
        {
            get
            {
                return _社会保険料合計_月区分12DA;
            }
        }
        /// <summary>
        /// 所得税（月区分12）
        /// </summary>
        protected decimal? _所得税_月区分12TxA;
        public decimal? 所得税_月区分12TxA
        {
            get
            {
                return _所得税_月区分12TxA;
            }
        }
        /// <summary>
        /// 住民税（月区分12）
        /// </summary>
        protected decimal? _住民税_月区分12TxA;
        public decimal? 住民税_月区分12TxA
        {
            get
            {
                return _住民税_月区分12TxA;
            }
        }

        /// <summary>
        /// その他の控除（月区分12）
        /// </summary>
        protected decimal? _その他の控除_月区分12DA;
        public decimal? その他の控除_月区分12DA
        {
            get
            {
                return _その他の控除_月区分12DA;
            }
        }
        /// <summary>
        /// 控除額計（月区分12）
        /// </summary>
        protected decimal? _控除額計_月区分12TDA;
        public decimal? 控除額計_月区分12TDA
        {
            get
            {
                return _控除額計_月区分12TDA;
            }
        }
        /// <summary>
        /// 差引支給額（月区分12）
        /// </summary>
        protected decimal? _差引支給額_月区分12TA;
        public decimal? 差引支給額_月区分12TA
        {
            get
            {
                return _差引支給額_月区分12TA;
            }
        }
        #endregion // 給与月分12

        #region 給与計
        /// <summary>
        /// 基本給（給与計）
        /// </summary>
        protected decimal? _基本給_給与計TA;
        /// <summary>
        /// The twelve 基本給 slot fields combined with missing months as 0. SetHisagoInitialValue
        /// first sets it to 0, and SetTotal_ヒサゴ replaces that when it runs later in
        /// SetInitialProperties.
        /// </summary>
        public decimal? 基本給_給与計TA
        {
            get
            {
                return _基本給_給与計TA;
            }
        }
        /// <summary>
        /// ユーザー定義_支給1（給与計）
        /// </summary>
        protected decimal? _ユーザー定義_支給1_給与計TA;
        /// <summary>
        /// Null, not 0, when the 支給1 item is undefined, so the total stays empty alongside its
        /// empty header. Otherwise it covers the twelve monthly amounts, with null months counted
        /// as 0.
        /// </summary>
        public decimal? ユーザー定義_支給1_給与計TA
        {
            get
            {
                return _ユーザー定義_支給1_給与計TA;
            }
        }
        /// <summary>
        /// ユーザー定義_支給2（給与計）
        /// </summary>
        protected decimal? _ユーザー定義_支給2_給与計TA;
        public decimal? ユーザー定義_支給2_給与計TA
        {
            get
            {
                return _ユーザー定義_支給2_給与計TA;
            }
        }
        /// <summary>
        /// ユーザー定義_支給3（給与計）
        /// </summary>
        protected decimal? _ユーザー定義_支給3_給与計TA;
        public decimal? ユーザー定義_支給3_給与計TA
        {
            get
            {
                return _ユーザー定義_支給3_給与計TA;
            }
        }
        /// <summary>
        /// ユーザー定義_支給4（給与計）
        /// </summary>
        protected decimal? _ユーザー定義_支給4_給与計TA;
        public decimal? ユーザー定義_支給4_給与計TA
        {
            get
            {
                return _ユーザー定義_支給4_給与計TA;
            }
        }
        /// <summary>
        /// ユーザー定義_支給5（給与計）
        /// </summary>
        protected decimal? _ユーザー定義_支給5_給与計TA;
        public decimal? ユーザー定義_支給5_給与計TA
        {
            get
            {
                return _ユーザー定義_支給5_給与計TA;
            }
        }
        /// <summary>
        /// その他支給（給与計）
        /// </summary>
        protected decimal? _その他支給_給与計TA;
        /// <summary>
        /// Always a number after construction, because SetTotal_ヒサゴ has no undefined-item check for
        /// その他支給.
        /// </summary>
        public decimal? その他支給_給与計TA
        {
            get
            {
                return _その他支給_給与計TA;
            }
        }
        /// <summary>
        /// 課税対象額（給与計）
        /// </summary>
        protected decimal? _課税対象額_給与計TA;
        /// <summary>
        /// Combined from the twelve stored 課税対象額 values.
        /// </summary>
        public decimal? 課税対象額_給与計TA
        {
            get
            {
                return _課税対象額_給与計TA;
            }
        }
        /// <summary>
        /// 支給額計（給与計）
        /// </summary>
        protected decimal? _支給額計_給与計TA;
        /// <summary>
        /// Combined from the twelve stored 支給額計 values, not from the pay-column totals above.
        /// </summary>
        public decimal? 支給額計_給与計TA
        {
            get
            {
                return _支給額計_給与計TA;
            }
        }
        /// <summary>
        /// 健康保険料（給与計）
        /// </summary>
        protected decimal? _健康保険料_給与計TDA;
        /// <summary>
        /// Health insurance total over the twelve helper-derived monthly values.
        /// </summary>
        public decimal? 健康保険料_給与計TDA
        {
            get
            {
                return _健康保険料_給与計TDA;
            }
        }
        /// <summary>
        /// 厚生年金保険料（給与計）
        /// </summary>
        protected decimal? _厚生年金保険料_給与計TDA;
        public decimal? 厚生年金保険料_給与計TDA
        {
            get
            {
                return _厚生年金保険料_給与計TDA;
            }
        }
        /// <summary>
        /// 雇用保険料（給与計）
        /// </summary>
        protected decimal? _雇用保険料_給与計TDA;
        public decimal? 雇用保険料_給与計TDA
        {
            get
            {
                return _雇用保険料_給与計TDA;
            }
        }
        /// <summary>
        /// 社会保険料合計（給与計）
        /// </summary>
        protected decimal? _社会保険料合計_給与計TDA;
        /// <summary>
        /// Built from the stored monthly 社会保険料合計, not from the three insurance totals above it.
        /// </summary>
        public decimal? 社会保険料合計_給与計TDA
        {
            get
            {
                return _社会保険料合計_給与計TDA;
            }
        }
        /// <summary>
        /// 所得税（給与計）
        /// </summary>
        protected decimal? _所得税_給与計TTxA;
        /// <summary>
        /// Covers only the detail list's 所得税 and does not include the previous-job tax or the
        /// adjustment, unlike the tax-row totals.
        /// </summary>
        public decimal? 所得税_給与計TTxA
        {
            get
            {
                return _所得税_給与計TTxA;
            }
        }
        /// <summary>
        /// 住民税（給与計）
        /// </summary>
        protected decimal? _住民税_給与計TTxA;
        public decimal? 住民税_給与計TTxA
        {
            get
            {
                return _住民税_給与計TTxA;
            }
        }

        /// <summary>
        /// その他の控除（給与計）
        /// </summary>
        protected decimal? _その他の控除_給与計TDA;
        public decimal? その他の控除_給与計TDA
        {
            get
            {
                return _その他の控除_給与計TDA;
            }
        }
        /// <summary>
        /// 控除額計（給与計）
        /// </summary>
        protected decimal? _控除額計_給与計TDA;
        /// <summary>
        /// Built from the stored monthly 控除額計 values.
        /// </summary>
        public decimal? 控除額計_給与計TDA
        {
            get
            {
                return _控除額計_給与計TDA;
            }
        }
        /// <summary>
        /// 差引支給額（給与計）
        /// </summary>
        protected decimal? _差引支給額_給与計TA;
        /// <summary>
        /// Built from the stored monthly 差引支給額 values, not as 支給額計 total minus 控除額計 total.
        /// </summary>
        public decimal? 差引支給額_給与計TA
        {
            get
            {
                return _差引支給額_給与計TA;
            }
        }
        #endregion // 給与計

        #endregion // ヒサゴ様式データ

        #endregion // プロパティ

        /// <summary>
        /// A field initializer, so it runs before the constructor body and the helper already
        /// exists when SetInitialProperties calls the _ヒサゴ setters.
        /// </summary>
        GensenChoshuboBizLogic _gensenchoshuboBizLogic = new GensenChoshuboBizLogic();

        /// <summary>
        /// Stores the inputs and builds every value in one pass. The two lists, the item manager
        /// and the previous-job container are always dereferenced during that pass; the status data
        /// and master model are reached only on some branches. Values are computed once, so later
        /// changes to the passed lists do not reach the properties.
        /// </summary>
        public GensenChoshuboSalaryModel(long empID, EmployeeModel employeeModel, List<給与手当等支給> 給与手当等支給List, List<給与賞与等明細> 給与手当等支給明細List, ZenshokuInfoContainerData zenshokuInfoContainerData, PaymentSummaryData paymentSummaryData,
            NenchoSummaryData nenchoSummaryData, EmployeeNenchoStatusData employeeNenchoStatusData, CommonMasterModel commonMasterModel, MeisaiKomokuModelManager meisaiModelManager)
        {
            // The lists are kept by reference, not copied. Only the SetInitialProperties run reads
            // them.
            this._給与手当等支給List = 給与手当等支給List;
            _給与手当等支給明細List = 給与手当等支給明細List;
            this._employeeModel = employeeModel;
            this._zenshokuInfoContainerData = zenshokuInfoContainerData;
            this._paymentSummaryData = paymentSummaryData;
            this._nenchoSummaryData = nenchoSummaryData;
            this._employeeNenchoStatusData = employeeNenchoStatusData;
            _commonMasterModel = commonMasterModel;
            _meisaiModelManager = meisaiModelManager;
            // Must stay after all the assignments above, because the steps it runs read those
            // fields.
            SetInitialProperties();
        }

        /// <summary>
        /// Order matters mainly between SetHisagoInitialValue and SetTotal_ヒサゴ: the totals read the
        /// slot fields the former fills and replace the zeros it writes. SetTotal does not depend
        /// on SetKyuyo, because it rereads the list and evaluates both predicates itself.
        /// </summary>
        protected virtual void SetInitialProperties()
        {
            // Independent of the later steps; headers depend only on the item manager.
            SetHeader();
            SetKyuyo();
            SetHisagoInitialValue();
            // Tax-row totals, taken from the list directly rather than from the fields SetKyuyo
            // filled.
            SetTotal();
            // Must run after SetHisagoInitialValue, since it overwrites the 給与計 zeros that method
            // set and reads its slot fields.
            SetTotal_ヒサゴ();
        }

        /// <summary>
        /// Looks up the five item definitions in turn. A null item leaves its header null, so a
        /// caller sees a missing column name rather than an empty string.
        /// </summary>
        protected virtual void SetHeader()
        {
            // The Get支給NTotal methods ask the manager again for the same kinds. The header and the
            // total therefore agree on which items exist as long as the manager gives the same
            // answer both times.
            MeisaiKomokuModel kyuyo1 = _meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.支給1);
            if (kyuyo1 != null)
            {
                this._ユーザー定義_支給1_Header = kyuyo1.明細項目名;
            }
            MeisaiKomokuModel kyuyo2 = _meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.支給2);
            if (kyuyo2 != null)
            {
                this._ユーザー定義_支給2_Header = kyuyo2.明細項目名;
            }
            MeisaiKomokuModel kyuyo3 = _meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.支給3);
            if (kyuyo3 != null)
            {
                this._ユーザー定義_支給3_Header = kyuyo3.明細項目名;
            }
            MeisaiKomokuModel kyuyo4 = _meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.支給4);
            if (kyuyo4 != null)
            {
                this._ユーザー定義_支給4_Header = kyuyo4.明細項目名;
            }
            MeisaiKomokuModel kyuyo5 = _meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.支給5);
            if (kyuyo5 != null)
            {
                this._ユーザー定義_支給5_Header = kyuyo5.明細項目名;
            }
        }

        /// <summary>
        /// ヒサゴ様式の初期値
        /// </summary>
        protected virtual void SetHisagoInitialValue()
        {
            //月区分1-12
            Set月区分1_ヒサゴ(_給与手当等支給明細List.ElementAtOrDefault(0));
            // Element 1 goes to slot 2. Each call is guarded separately, so a missing element
            // blanks only its own slot.
            Set月区分2_ヒサゴ(_給与手当等支給明細List.ElementAtOrDefault(1));
            Set月区分3_ヒサゴ(_給与手当等支給明細List.ElementAtOrDefault(2));
            Set月区分4_ヒサゴ(_給与手当等支給明細List.ElementAtOrDefault(3));
            Set月区分5_ヒサゴ(_給与手当等支給明細List.ElementAtOrDefault(4));
            Set月区分6_ヒサゴ(_給与手当等支給明細List.ElementAtOrDefault(5));
            Set月区分7_ヒサゴ(_給与手当等支給明細List.ElementAtOrDefault(6));
            Set月区分8_ヒサゴ(_給与手当等支給明細List.ElementAtOrDefault(7));
            Set月区分9_ヒサゴ(_給与手当等支給明細List.ElementAtOrDefault(8));
            Set月区分10_ヒサゴ(_給与手当等支給明細List.ElementAtOrDefault(9));
            Set月区分11_ヒサゴ(_給与手当等支給明細List.ElementAtOrDefault(10));
            // Index 11 is the last one read. Further detail elements do not appear in the detailed
            // columns or their totals, because SetTotal_ヒサゴ adds up only the twelve slot fields.
            Set月区分12_ヒサゴ(_給与手当等支給明細List.ElementAtOrDefault(11));

            //合計欄初期化
            _基本給_給与計TA = 0;
            // These zeros are not final values. SetTotal_ヒサゴ runs after this method and assigns
            // each field again, turning a user-item total back to null when its item is undefined.
            _ユーザー定義_支給1_給与計TA = 0;
            _ユーザー定義_支給2_給与計TA = 0;
            _ユーザー定義_支給3_給与計TA = 0;
            _ユーザー定義_支給4_給与計TA = 0;
            _ユーザー定義_支給5_給与計TA = 0;
            _その他支給_給与計TA = 0;
            _課税対象額_給与計TA = 0;
            _支給額計_給与計TA = 0;
            _健康保険料_給与計TDA = 0;
            _厚生年金保険料_給与計TDA = 0;
            _雇用保険料_給与計TDA = 0;
            _社会保険料合計_給与計TDA = 0;
            _所得税_給与計TTxA = 0;
            _住民税_給与計TTxA = 0;
            _その他の控除_給与計TDA = 0;
            _控除額計_給与計TDA = 0;
            _差引支給額_給与計TA = 0;
        }

        /// <summary>
        /// Fills the tax rows: twelve month slots from list positions 0 to 11, then the
        /// previous-job row, then the adjustment row. The last two write only fields that no month
        /// slot touches, so their order relative to the slots does not change the result.
        /// </summary>
        private void SetKyuyo()
        {
            // ElementAtOrDefault returns null past the end of the list, so a short list leaves the
            // trailing slots empty. For example, with nine elements, slots 10 to 12 stay null.
            Set月区分1(_給与手当等支給List.ElementAtOrDefault(0));
            Set月区分2(_給与手当等支給List.ElementAtOrDefault(1));
            Set月区分3(_給与手当等支給List.ElementAtOrDefault(2));
            Set月区分4(_給与手当等支給List.ElementAtOrDefault(3));
            Set月区分5(_給与手当等支給List.ElementAtOrDefault(4));
            Set月区分6(_給与手当等支給List.ElementAtOrDefault(5));
            Set月区分7(_給与手当等支給List.ElementAtOrDefault(6));
            Set月区分8(_給与手当等支給List.ElementAtOrDefault(7));
            Set月区分9(_給与手当等支給List.ElementAtOrDefault(8));
            Set月区分10(_給与手当等支給List.ElementAtOrDefault(9));
            Set月区分11(_給与手当等支給List.ElementAtOrDefault(10));
            Set月区分12(_給与手当等支給List.ElementAtOrDefault(11));
            // Writes only the second-row fields of slot 1.
            Set前職分();
            // Writes only the second-row fields of slot 12.
            Set過不足税額給与();
        }

        /// <summary>
        /// Mirrors the previous-job entries that SetTotal adds. Both use Is前職分印字, so the row
        /// appears exactly when its amounts are part of the totals.
        /// </summary>
        private void Set前職分()
        {
            if (Is前職分印字())
            {
                // The month and day cells carry these two label characters instead of a date,
                // which is why the second-row month and day fields are strings.
                this._支給月日の月_月区分1_2行目 = "前";
                this._支給月日の日_月区分1_2行目 = "職";
                this._総支給金額_月区分1_2行目Amt = this._zenshokuInfoContainerData.PreviousJobInfo.TotalPaymentAmount;
                this._社会保険等の控除額_月区分1_2行目DA = this._zenshokuInfoContainerData.PreviousJobInfo.TotalSocialInsAmount;
                // Computed here from the two previous-job totals, using the same subtraction
                // SetTotal applies.
                this._社会保険等の控除後の額_月区分1_2行目Amt =
                    this._zenshokuInfoContainerData.PreviousJobInfo.TotalPaymentAmount -
                    this._zenshokuInfoContainerData.PreviousJobInfo.TotalSocialInsAmount;
                this._算出税額_月区分1_2行目TxA = this._zenshokuInfoContainerData.PreviousJobInfo.IncomeTax;
                // Withheld tax is set to the same IncomeTax as the calculated tax.
                this._差引徴収税額_月区分1_2行目TxA = this._zenshokuInfoContainerData.PreviousJobInfo.IncomeTax;
            }
        }

        /// <summary>
        /// Decides whether previous-job pay belongs in this year's rows. Example: with
        /// IsTaxedOnPreviousJob true and an entrance date in year Y, it returns true only when
        /// NenchoYear is Y. With no entrance date (IsNullDate true) it returns true for any year.
        /// </summary>
        private bool Is前職分印字()
        {
            // The flag is checked first, so the entrance date and NenchoYear are not read when it
            // is false.
            if (!this._zenshokuInfoContainerData.EmployeeEntranceInfo.IsTaxedOnPreviousJob)
            {
                return false;
            }
            // A null date counts as printable rather than as a reason to leave the row out.
            if (CommonBizLogic.IsNullDate(this._zenshokuInfoContainerData.EmployeeEntranceInfo.EntranceDate))
            {
                return true;
            }
            // Only the year part of EntranceDate is compared; its month and day play no part.
            return this._commonMasterModel.NenchoYear == this._zenshokuInfoContainerData.EmployeeEntranceInfo.EntranceDate.Year;
        }

        private void Setヘッダー_ヒサゴ()
        {
        }

        /// <summary>
        /// Copies one 給与手当等支給 element into slot 1's first row. Set月区分2 to Set月区分12 are the same
        /// code aimed at their own slot fields, so a change to one normally has to be repeated in
        /// all twelve.
        /// </summary>
        private void Set月区分1(給与手当等支給 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }

            // Month and day are split from the element's date here; the second-row label fields
            // are the only place strings stand in for them.
            _支給月日の月_月区分1_1行目 = kyuyo.支給月日.Month;
            _支給月日の日_月区分1_1行目 = kyuyo.支給月日.Day;
            _総支給金額_月区分1_1行目Amt = kyuyo.総支給金額;
            _社会保険等の控除額_月区分1_1行目DA = kyuyo.社会保険料等の控除額;
            _社会保険等の控除後の額_月区分1_1行目Amt = kyuyo.社会保険料等控除後の給与等の金額;
            // The (int) conversion is the only transformation in this copy; every other value is
            // assigned as stored.
            _扶養親族等の人数_月区分1_1行目 = (int)kyuyo.扶養親族等の数;
            _算出税額_月区分1_1行目TxA = kyuyo.算出税額;
            _差引徴収税額_月区分1_1行目TxA = kyuyo.差引徴収税額;
        }
        /// <summary>
        /// Fills slot 1 of the detailed columns from one 給与賞与等明細 element, mixing direct copies with
        /// GensenChoshuboBizLogic lookups. Set月区分2_ヒサゴ to Set月区分12_ヒサゴ repeat the same nineteen
        /// assignments for their slots.
        /// </summary>
        private void Set月区分1_ヒサゴ(給与賞与等明細 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }
            // The date becomes a preformatted string here, so the detailed columns never expose
            // separate month and day numbers.
            _支給月日_月区分1 = _gensenchoshuboBizLogic.Get支給月日String_ヒサゴ(kyuyo.支給月日);
            _基本給_月区分1Amt = kyuyo.基本給;
            // Each user-item getter receives the item manager as well as the element. Even when
            // these monthly values are set, the item's total is null if the manager has no
            // definition for it.
            _ユーザー定義_支給1_月区分1Amt = _gensenchoshuboBizLogic.Get支給1(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給2_月区分1Amt = _gensenchoshuboBizLogic.Get支給2(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給3_月区分1Amt = _gensenchoshuboBizLogic.Get支給3(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給4_月区分1Amt = _gensenchoshuboBizLogic.Get支給4(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給5_月区分1Amt = _gensenchoshuboBizLogic.Get支給5(_meisaiModelManager, kyuyo);
            // その他支給 is also taken with the manager, unlike the deduction helpers below, which see
            // only the element.
            _その他支給_月区分1Amt = _gensenchoshuboBizLogic.Getその他支給Amt_給与(_meisaiModelManager, kyuyo);
            _課税対象額_月区分1Amt = kyuyo.課税対象額;
            _支給額計_月区分1TA = kyuyo.支給額計;
            // Health and pension insurance come from helpers, while employment insurance is copied
            // straight from the element.
            _健康保険料_月区分1DA = _gensenchoshuboBizLogic.Get健康保険料DA_給与(kyuyo);
            _厚生年金保険料_月区分1DA = _gensenchoshuboBizLogic.Get厚生年金保険料DA(kyuyo);
            _雇用保険料_月区分1DA = kyuyo.雇用保険料;
            _社会保険料合計_月区分1DA = kyuyo.社会保険料合計;
            _所得税_月区分1TxA = kyuyo.所得税;
            _住民税_月区分1TxA = kyuyo.住民税;
            // The one derived deduction after the taxes; 控除額計 below is still copied, not rebuilt
            // from these parts.
            _その他の控除_月区分1DA = _gensenchoshuboBizLogic.Getその他の控除DA_給与(kyuyo);
            _控除額計_月区分1TDA = kyuyo.控除額計;
            _差引支給額_月区分1TA = kyuyo.差引支給額;
        }


        /// <summary>
        /// Same row copy for slot 2, fed by element 1 of _給与手当等支給List.
        /// </summary>
        private void Set月区分2(給与手当等支給 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }

            _支給月日の月_月区分2_1行目 = kyuyo.支給月日.Month;
            _支給月日の日_月区分2_1行目 = kyuyo.支給月日.Day;
            _総支給金額_月区分2_1行目Amt = kyuyo.総支給金額;
            _社会保険等の控除額_月区分2_1行目DA = kyuyo.社会保険料等の控除額;
            _社会保険等の控除後の額_月区分2_1行目Amt = kyuyo.社会保険料等控除後の給与等の金額;
            _扶養親族等の人数_月区分2_1行目 = (int)kyuyo.扶養親族等の数;
            _算出税額_月区分2_1行目TxA = kyuyo.算出税額;
            _差引徴収税額_月区分2_1行目TxA = kyuyo.差引徴収税額;
        }
        /// <summary>
        /// Detailed columns for slot 2, fed by element 1 of _給与手当等支給明細List.
        /// </summary>
        private void Set月区分2_ヒサゴ(給与賞与等明細 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }
            _支給月日_月区分2 = _gensenchoshuboBizLogic.Get支給月日String_ヒサゴ(kyuyo.支給月日);
            _基本給_月区分2Amt = kyuyo.基本給;
            _ユーザー定義_支給1_月区分2Amt = _gensenchoshuboBizLogic.Get支給1(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給2_月区分2Amt = _gensenchoshuboBizLogic.Get支給2(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給3_月区分2Amt = _gensenchoshuboBizLogic.Get支給3(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給4_月区分2Amt = _gensenchoshuboBizLogic.Get支給4(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給5_月区分2Amt = _gensenchoshuboBizLogic.Get支給5(_meisaiModelManager, kyuyo);
            _その他支給_月区分2Amt = _gensenchoshuboBizLogic.Getその他支給Amt_給与(_meisaiModelManager, kyuyo);
            _課税対象額_月区分2Amt = kyuyo.課税対象額;
            _支給額計_月区分2TA = kyuyo.支給額計;
            _健康保険料_月区分2DA = _gensenchoshuboBizLogic.Get健康保険料DA_給与(kyuyo);
            _厚生年金保険料_月区分2DA = _gensenchoshuboBizLogic.Get厚生年金保険料DA(kyuyo);
            _雇用保険料_月区分2DA = kyuyo.雇用保険料;
            _社会保険料合計_月区分2DA = kyuyo.社会保険料合計;
            _所得税_月区分2TxA = kyuyo.所得税;
            _住民税_月区分2TxA = kyuyo.住民税;
            _その他の控除_月区分2DA = _gensenchoshuboBizLogic.Getその他の控除DA_給与(kyuyo);
            _控除額計_月区分2TDA = kyuyo.控除額計;
            _差引支給額_月区分2TA = kyuyo.差引支給額;
        }

        /// <summary>
        /// Row copy for slot 3, fed by element 2.
        /// </summary>
        private void Set月区分3(給与手当等支給 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }

            _支給月日の月_月区分3_1行目 = kyuyo.支給月日.Month;
            _支給月日の日_月区分3_1行目 = kyuyo.支給月日.Day;
            _総支給金額_月区分3_1行目Amt = kyuyo.総支給金額;
            _社会保険等の控除額_月区分3_1行目DA = kyuyo.社会保険料等の控除額;
            _社会保険等の控除後の額_月区分3_1行目Amt = kyuyo.社会保険料等控除後の給与等の金額;
            _扶養親族等の人数_月区分3_1行目 = (int)kyuyo.扶養親族等の数;
            _算出税額_月区分3_1行目TxA = kyuyo.算出税額;
            _差引徴収税額_月区分3_1行目TxA = kyuyo.差引徴収税額;
        }
        /// <summary>
        /// Detailed columns for slot 3, fed by element 2 of the detail list.
        /// </summary>
        private void Set月区分3_ヒサゴ(給与賞与等明細 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }
            _支給月日_月区分3 = _gensenchoshuboBizLogic.Get支給月日String_ヒサゴ(kyuyo.支給月日);
            _基本給_月区分3Amt = kyuyo.基本給;
            _ユーザー定義_支給1_月区分3Amt = _gensenchoshuboBizLogic.Get支給1(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給2_月区分3Amt = _gensenchoshuboBizLogic.Get支給2(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給3_月区分3Amt = _gensenchoshuboBizLogic.Get支給3(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給4_月区分3Amt = _gensenchoshuboBizLogic.Get支給4(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給5_月区分3Amt = _gensenchoshuboBizLogic.Get支給5(_meisaiModelManager, kyuyo);
            _その他支給_月区分3Amt = _gensenchoshuboBizLogic.Getその他支給Amt_給与(_meisaiModelManager, kyuyo);
            _課税対象額_月区分3Amt = kyuyo.課税対象額;
            _支給額計_月区分3TA = kyuyo.支給額計;
            _健康保険料_月区分3DA = _gensenchoshuboBizLogic.Get健康保険料DA_給与(kyuyo);
            _厚生年金保険料_月区分3DA = _gensenchoshuboBizLogic.Get厚生年金保険料DA(kyuyo);
            _雇用保険料_月区分3DA = kyuyo.雇用保険料;
            _社会保険料合計_月区分3DA = kyuyo.社会保険料合計;
            _所得税_月区分3TxA = kyuyo.所得税;
            _住民税_月区分3TxA = kyuyo.住民税;
            _その他の控除_月区分3DA = _gensenchoshuboBizLogic.Getその他の控除DA_給与(kyuyo);
            _控除額計_月区分3TDA = kyuyo.控除額計;
            _差引支給額_月区分3TA = kyuyo.差引支給額;
        }


        /// <summary>
        /// Row copy for slot 4, fed by element 3.
        /// </summary>
        private void Set月区分4(給与手当等支給 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }

            _支給月日の月_月区分4_1行目 = kyuyo.支給月日.Month;
            _支給月日の日_月区分4_1行目 = kyuyo.支給月日.Day;
            _総支給金額_月区分4_1行目Amt = kyuyo.総支給金額;
            _社会保険等の控除額_月区分4_1行目DA = kyuyo.社会保険料等の控除額;
            _社会保険等の控除後の額_月区分4_1行目Amt = kyuyo.社会保険料等控除後の給与等の金額;
            _扶養親族等の人数_月区分4_1行目 = (int)kyuyo.扶養親族等の数;
            _算出税額_月区分4_1行目TxA = kyuyo.算出税額;
            _差引徴収税額_月区分4_1行目TxA = kyuyo.差引徴収税額;
        }
        /// <summary>
        /// Detailed columns for slot 4, fed by element 3 of the detail list.
        /// </summary>
        private void Set月区分4_ヒサゴ(給与賞与等明細 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }
            _支給月日_月区分4 = _gensenchoshuboBizLogic.Get支給月日String_ヒサゴ(kyuyo.支給月日);
            _基本給_月区分4Amt = kyuyo.基本給;
            _ユーザー定義_支給1_月区分4Amt = _gensenchoshuboBizLogic.Get支給1(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給2_月区分4Amt = _gensenchoshuboBizLogic.Get支給2(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給3_月区分4Amt = _gensenchoshuboBizLogic.Get支給3(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給4_月区分4Amt = _gensenchoshuboBizLogic.Get支給4(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給5_月区分4Amt = _gensenchoshuboBizLogic.Get支給5(_meisaiModelManager, kyuyo);
            _その他支給_月区分4Amt = _gensenchoshuboBizLogic.Getその他支給Amt_給与(_meisaiModelManager, kyuyo);
            _課税対象額_月区分4Amt = kyuyo.課税対象額;
            _支給額計_月区分4TA = kyuyo.支給額計;
            _健康保険料_月区分4DA = _gensenchoshuboBizLogic.Get健康保険料DA_給与(kyuyo);
            _厚生年金保険料_月区分4DA = _gensenchoshuboBizLogic.Get厚生年金保険料DA(kyuyo);
            _雇用保険料_月区分4DA = kyuyo.雇用保険料;
            _社会保険料合計_月区分4DA = kyuyo.社会保険料合計;
            _所得税_月区分4TxA = kyuyo.所得税;
            _住民税_月区分4TxA = kyuyo.住民税;
            _その他の控除_月区分4DA = _gensenchoshuboBizLogic.Getその他の控除DA_給与(kyuyo);
            _控除額計_月区分4TDA = kyuyo.控除額計;
            _差引支給額_月区分4TA = kyuyo.差引支給額;
        }

        /// <summary>
        /// Row copy for slot 5, fed by element 4.
        /// </summary>
        private void Set月区分5(給与手当等支給 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }

            _支給月日の月_月区分5_1行目 = kyuyo.支給月日.Month;
            _支給月日の日_月区分5_1行目 = kyuyo.支給月日.Day;
            _総支給金額_月区分5_1行目Amt = kyuyo.総支給金額;
            _社会保険等の控除額_月区分5_1行目DA = kyuyo.社会保険料等の控除額;
            _社会保険等の控除後の額_月区分5_1行目Amt = kyuyo.社会保険料等控除後の給与等の金額;
            _扶養親族等の人数_月区分5_1行目 = (int)kyuyo.扶養親族等の数;
            _算出税額_月区分5_1行目TxA = kyuyo.算出税額;
            _差引徴収税額_月区分5_1行目TxA = kyuyo.差引徴収税額;
        }
        /// <summary>
        /// Detailed columns for slot 5, fed by element 4 of the detail list.
        /// </summary>
        private void Set月区分5_ヒサゴ(給与賞与等明細 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }
            _支給月日_月区分5 = _gensenchoshuboBizLogic.Get支給月日String_ヒサゴ(kyuyo.支給月日);
            _基本給_月区分5Amt = kyuyo.基本給;
            _ユーザー定義_支給1_月区分5Amt = _gensenchoshuboBizLogic.Get支給1(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給2_月区分5Amt = _gensenchoshuboBizLogic.Get支給2(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給3_月区分5Amt = _gensenchoshuboBizLogic.Get支給3(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給4_月区分5Amt = _gensenchoshuboBizLogic.Get支給4(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給5_月区分5Amt = _gensenchoshuboBizLogic.Get支給5(_meisaiModelManager, kyuyo);
            _その他支給_月区分5Amt = _gensenchoshuboBizLogic.Getその他支給Amt_給与(_meisaiModelManager, kyuyo);
            _課税対象額_月区分5Amt = kyuyo.課税対象額;
            _支給額計_月区分5TA = kyuyo.支給額計;
            _健康保険料_月区分5DA = _gensenchoshuboBizLogic.Get健康保険料DA_給与(kyuyo);
            _厚生年金保険料_月区分5DA = _gensenchoshuboBizLogic.Get厚生年金保険料DA(kyuyo);
            _雇用保険料_月区分5DA = kyuyo.雇用保険料;
            _社会保険料合計_月区分5DA = kyuyo.社会保険料合計;
            _所得税_月区分5TxA = kyuyo.所得税;
            _住民税_月区分5TxA = kyuyo.住民税;
            _その他の控除_月区分5DA = _gensenchoshuboBizLogic.Getその他の控除DA_給与(kyuyo);
            _控除額計_月区分5TDA = kyuyo.控除額計;
            _差引支給額_月区分5TA = kyuyo.差引支給額;
        }


        /// <summary>
        /// Row copy for slot 6, fed by element 5.
        /// </summary>
        private void Set月区分6(給与手当等支給 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }

            _支給月日の月_月区分6_1行目 = kyuyo.支給月日.Month;
            _支給月日の日_月区分6_1行目 = kyuyo.支給月日.Day;
            _総支給金額_月区分6_1行目Amt = kyuyo.総支給金額;
            _社会保険等の控除額_月区分6_1行目DA = kyuyo.社会保険料等の控除額;
            _社会保険等の控除後の額_月区分6_1行目Amt = kyuyo.社会保険料等控除後の給与等の金額;
            _扶養親族等の人数_月区分6_1行目 = (int)kyuyo.扶養親族等の数;
            _算出税額_月区分6_1行目TxA = kyuyo.算出税額;
            _差引徴収税額_月区分6_1行目TxA = kyuyo.差引徴収税額;
        }
        /// <summary>
        /// Detailed columns for slot 6, fed by element 5 of the detail list.
        /// </summary>
        private void Set月区分6_ヒサゴ(給与賞与等明細 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }
            _支給月日_月区分6 = _gensenchoshuboBizLogic.Get支給月日String_ヒサゴ(kyuyo.支給月日);
            _基本給_月区分6Amt = kyuyo.基本給;
            _ユーザー定義_支給1_月区分6Amt = _gensenchoshuboBizLogic.Get支給1(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給2_月区分6Amt = _gensenchoshuboBizLogic.Get支給2(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給3_月区分6Amt = _gensenchoshuboBizLogic.Get支給3(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給4_月区分6Amt = _gensenchoshuboBizLogic.Get支給4(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給5_月区分6Amt = _gensenchoshuboBizLogic.Get支給5(_meisaiModelManager, kyuyo);
            _その他支給_月区分6Amt = _gensenchoshuboBizLogic.Getその他支給Amt_給与(_meisaiModelManager, kyuyo);
            _課税対象額_月区分6Amt = kyuyo.課税対象額;
            _支給額計_月区分6TA = kyuyo.支給額計;
            _健康保険料_月区分6DA = _gensenchoshuboBizLogic.Get健康保険料DA_給与(kyuyo);
            _厚生年金保険料_月区分6DA = _gensenchoshuboBizLogic.Get厚生年金保険料DA(kyuyo);
            _雇用保険料_月区分6DA = kyuyo.雇用保険料;
            _社会保険料合計_月区分6DA = kyuyo.社会保険料合計;
            _所得税_月区分6TxA = kyuyo.所得税;
            _住民税_月区分6TxA = kyuyo.住民税;
            _その他の控除_月区分6DA = _gensenchoshuboBizLogic.Getその他の控除DA_給与(kyuyo);
            _控除額計_月区分6TDA = kyuyo.控除額計;
            _差引支給額_月区分6TA = kyuyo.差引支給額;
        }


        /// <summary>
        /// Row copy for slot 7, fed by element 6.
        /// </summary>
        private void Set月区分7(給与手当等支給 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }

            _支給月日の月_月区分7_1行目 = kyuyo.支給月日.Month;
            _支給月日の日_月区分7_1行目 = kyuyo.支給月日.Day;
            _総支給金額_月区分7_1行目Amt = kyuyo.総支給金額;
            _社会保険等の控除額_月区分7_1行目DA = kyuyo.社会保険料等の控除額;
            _社会保険等の控除後の額_月区分7_1行目Amt = kyuyo.社会保険料等控除後の給与等の金額;
            _扶養親族等の人数_月区分7_1行目 = (int)kyuyo.扶養親族等の数;
            _算出税額_月区分7_1行目TxA = kyuyo.算出税額;
            _差引徴収税額_月区分7_1行目TxA = kyuyo.差引徴収税額;
        }
        /// <summary>
        /// Detailed columns for slot 7, fed by element 6 of the detail list.
        /// </summary>
        private void Set月区分7_ヒサゴ(給与賞与等明細 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }
            _支給月日_月区分7 = _gensenchoshuboBizLogic.Get支給月日String_ヒサゴ(kyuyo.支給月日);
            _基本給_月区分7Amt = kyuyo.基本給;
            _ユーザー定義_支給1_月区分7Amt = _gensenchoshuboBizLogic.Get支給1(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給2_月区分7Amt = _gensenchoshuboBizLogic.Get支給2(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給3_月区分7Amt = _gensenchoshuboBizLogic.Get支給3(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給4_月区分7Amt = _gensenchoshuboBizLogic.Get支給4(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給5_月区分7Amt = _gensenchoshuboBizLogic.Get支給5(_meisaiModelManager, kyuyo);
            _その他支給_月区分7Amt = _gensenchoshuboBizLogic.Getその他支給Amt_給与(_meisaiModelManager, kyuyo);
            _課税対象額_月区分7Amt = kyuyo.課税対象額;
            _支給額計_月区分7TA = kyuyo.支給額計;
            _健康保険料_月区分7DA = _gensenchoshuboBizLogic.Get健康保険料DA_給与(kyuyo);
            _厚生年金保険料_月区分7DA = _gensenchoshuboBizLogic.Get厚生年金保険料DA(kyuyo);
            _雇用保険料_月区分7DA = kyuyo.雇用保険料;
            _社会保険料合計_月区分7DA = kyuyo.社会保険料合計;
            _所得税_月区分7TxA = kyuyo.所得税;
            _住民税_月区分7TxA = kyuyo.住民税;
            _その他の控除_月区分7DA = _gensenchoshuboBizLogic.Getその他の控除DA_給与(kyuyo);
            _控除額計_月区分7TDA = kyuyo.控除額計;
            _差引支給額_月区分7TA = kyuyo.差引支給額;
        }

        /// <summary>
        /// Row copy for slot 8, fed by element 7.
        /// </summary>
        private void Set月区分8(給与手当等支給 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }

            _支給月日の月_月区分8_1行目 = kyuyo.支給月日.Month;
            _支給月日の日_月区分8_1行目 = kyuyo.支給月日.Day;
            _総支給金額_月区分8_1行目Amt = kyuyo.総支給金額;
            _社会保険等の控除額_月区分8_1行目DA = kyuyo.社会保険料等の控除額;
            _社会保険等の控除後の額_月区分8_1行目Amt = kyuyo.社会保険料等控除後の給与等の金額;
            _扶養親族等の人数_月区分8_1行目 = (int)kyuyo.扶養親族等の数;
            _算出税額_月区分8_1行目TxA = kyuyo.算出税額;
            _差引徴収税額_月区分8_1行目TxA = kyuyo.差引徴収税額;
        }
        /// <summary>
        /// Detailed columns for slot 8, fed by element 7 of the detail list.
        /// </summary>
        private void Set月区分8_ヒサゴ(給与賞与等明細 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }
            _支給月日_月区分8 = _gensenchoshuboBizLogic.Get支給月日String_ヒサゴ(kyuyo.支給月日);
            _基本給_月区分8Amt = kyuyo.基本給;
            _ユーザー定義_支給1_月区分8Amt = _gensenchoshuboBizLogic.Get支給1(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給2_月区分8Amt = _gensenchoshuboBizLogic.Get支給2(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給3_月区分8Amt = _gensenchoshuboBizLogic.Get支給3(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給4_月区分8Amt = _gensenchoshuboBizLogic.Get支給4(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給5_月区分8Amt = _gensenchoshuboBizLogic.Get支給5(_meisaiModelManager, kyuyo);
            _その他支給_月区分8Amt = _gensenchoshuboBizLogic.Getその他支給Amt_給与(_meisaiModelManager, kyuyo);
            _課税対象額_月区分8Amt = kyuyo.課税対象額;
            _支給額計_月区分8TA = kyuyo.支給額計;
            _健康保険料_月区分8DA = _gensenchoshuboBizLogic.Get健康保険料DA_給与(kyuyo);
            _厚生年金保険料_月区分8DA = _gensenchoshuboBizLogic.Get厚生年金保険料DA(kyuyo);
            _雇用保険料_月区分8DA = kyuyo.雇用保険料;
            _社会保険料合計_月区分8DA = kyuyo.社会保険料合計;
            _所得税_月区分8TxA = kyuyo.所得税;
            _住民税_月区分8TxA = kyuyo.住民税;
            _その他の控除_月区分8DA = _gensenchoshuboBizLogic.Getその他の控除DA_給与(kyuyo);
            _控除額計_月区分8TDA = kyuyo.控除額計;
            _差引支給額_月区分8TA = kyuyo.差引支給額;
        }


        /// <summary>
        /// Row copy for slot 9, fed by element 8.
        /// </summary>
        private void Set月区分9(給与手当等支給 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }

            _支給月日の月_月区分9_1行目 = kyuyo.支給月日.Month;
            _支給月日の日_月区分9_1行目 = kyuyo.支給月日.Day;
            _総支給金額_月区分9_1行目Amt = kyuyo.総支給金額;
            _社会保険等の控除額_月区分9_1行目DA = kyuyo.社会保険料等の控除額;
            _社会保険等の控除後の額_月区分9_1行目Amt = kyuyo.社会保険料等控除後の給与等の金額;
            _扶養親族等の人数_月区分9_1行目 = (int)kyuyo.扶養親族等の数;
            _算出税額_月区分9_1行目TxA = kyuyo.算出税額;
            _差引徴収税額_月区分9_1行目TxA = kyuyo.差引徴収税額;
        }
        /// <summary>
        /// Detailed columns for slot 9, fed by element 8 of the detail list.
        /// </summary>
        private void Set月区分9_ヒサゴ(給与賞与等明細 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }
            _支給月日_月区分9 = _gensenchoshuboBizLogic.Get支給月日String_ヒサゴ(kyuyo.支給月日);
            _基本給_月区分9Amt = kyuyo.基本給;
            _ユーザー定義_支給1_月区分9Amt = _gensenchoshuboBizLogic.Get支給1(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給2_月区分9Amt = _gensenchoshuboBizLogic.Get支給2(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給3_月区分9Amt = _gensenchoshuboBizLogic.Get支給3(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給4_月区分9Amt = _gensenchoshuboBizLogic.Get支給4(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給5_月区分9Amt = _gensenchoshuboBizLogic.Get支給5(_meisaiModelManager, kyuyo);
            _その他支給_月区分9Amt = _gensenchoshuboBizLogic.Getその他支給Amt_給与(_meisaiModelManager, kyuyo);
            _課税対象額_月区分9Amt = kyuyo.課税対象額;
            _支給額計_月区分9TA = kyuyo.支給額計;
            _健康保険料_月区分9DA = _gensenchoshuboBizLogic.Get健康保険料DA_給与(kyuyo);
            _厚生年金保険料_月区分9DA = _gensenchoshuboBizLogic.Get厚生年金保険料DA(kyuyo);
            _雇用保険料_月区分9DA = kyuyo.雇用保険料;
            _社会保険料合計_月区分9DA = kyuyo.社会保険料合計;
            _所得税_月区分9TxA = kyuyo.所得税;
            _住民税_月区分9TxA = kyuyo.住民税;
            _その他の控除_月区分9DA = _gensenchoshuboBizLogic.Getその他の控除DA_給与(kyuyo);
            _控除額計_月区分9TDA = kyuyo.控除額計;
            _差引支給額_月区分9TA = kyuyo.差引支給額;
        }


        /// <summary>
        /// Row copy for slot 10, fed by element 9.
        /// </summary>
        private void Set月区分10(給与手当等支給 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }

            _支給月日の月_月区分10_1行目 = kyuyo.支給月日.Month;
            _支給月日の日_月区分10_1行目 = kyuyo.支給月日.Day;
            _総支給金額_月区分10_1行目Amt = kyuyo.総支給金額;
            _社会保険等の控除額_月区分10_1行目DA = kyuyo.社会保険料等の控除額;
            _社会保険等の控除後の額_月区分10_1行目Amt = kyuyo.社会保険料等控除後の給与等の金額;
            _扶養親族等の人数_月区分10_1行目 = (int)kyuyo.扶養親族等の数;
            _算出税額_月区分10_1行目TxA = kyuyo.算出税額;
            _差引徴収税額_月区分10_1行目TxA = kyuyo.差引徴収税額;
        }
        /// <summary>
        /// Detailed columns for slot 10, fed by element 9 of the detail list.
        /// </summary>
        private void Set月区分10_ヒサゴ(給与賞与等明細 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }
            _支給月日_月区分10 = _gensenchoshuboBizLogic.Get支給月日String_ヒサゴ(kyuyo.支給月日);
            _基本給_月区分10Amt = kyuyo.基本給;
            _ユーザー定義_支給1_月区分10Amt = _gensenchoshuboBizLogic.Get支給1(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給2_月区分10Amt = _gensenchoshuboBizLogic.Get支給2(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給3_月区分10Amt = _gensenchoshuboBizLogic.Get支給3(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給4_月区分10Amt = _gensenchoshuboBizLogic.Get支給4(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給5_月区分10Amt = _gensenchoshuboBizLogic.Get支給5(_meisaiModelManager, kyuyo);
            _その他支給_月区分10Amt = _gensenchoshuboBizLogic.Getその他支給Amt_給与(_meisaiModelManager, kyuyo);
            _課税対象額_月区分10Amt = kyuyo.課税対象額;
            _支給額計_月区分10TA = kyuyo.支給額計;
            _健康保険料_月区分10DA = _gensenchoshuboBizLogic.Get健康保険料DA_給与(kyuyo);
            _厚生年金保険料_月区分10DA = _gensenchoshuboBizLogic.Get厚生年金保険料DA(kyuyo);
            _雇用保険料_月区分10DA = kyuyo.雇用保険料;
            _社会保険料合計_月区分10DA = kyuyo.社会保険料合計;
            _所得税_月区分10TxA = kyuyo.所得税;
            _住民税_月区分10TxA = kyuyo.住民税;
            _その他の控除_月区分10DA = _gensenchoshuboBizLogic.Getその他の控除DA_給与(kyuyo);
            _控除額計_月区分10TDA = kyuyo.控除額計;
            _差引支給額_月区分10TA = kyuyo.差引支給額;
        }


        /// <summary>
        /// Row copy for slot 11, fed by element 10.
        /// </summary>
        private void Set月区分11(給与手当等支給 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }

            _支給月日の月_月区分11_1行目 = kyuyo.支給月日.Month;
            _支給月日の日_月区分11_1行目 = kyuyo.支給月日.Day;
            _総支給金額_月区分11_1行目Amt = kyuyo.総支給金額;
            _社会保険等の控除額_月区分11_1行目DA = kyuyo.社会保険料等の控除額;
            _社会保険等の控除後の額_月区分11_1行目Amt = kyuyo.社会保険料等控除後の給与等の金額;
            _扶養親族等の人数_月区分11_1行目 = (int)kyuyo.扶養親族等の数;
            _算出税額_月区分11_1行目TxA = kyuyo.算出税額;
            _差引徴収税額_月区分11_1行目TxA = kyuyo.差引徴収税額;
        }
        /// <summary>
        /// Detailed columns for slot 11, fed by element 10 of the detail list.
        /// </summary>
        private void Set月区分11_ヒサゴ(給与賞与等明細 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }
            _支給月日_月区分11 = _gensenchoshuboBizLogic.Get支給月日String_ヒサゴ(kyuyo.支給月日);
            _基本給_月区分11Amt = kyuyo.基本給;
            _ユーザー定義_支給1_月区分11Amt = _gensenchoshuboBizLogic.Get支給1(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給2_月区分11Amt = _gensenchoshuboBizLogic.Get支給2(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給3_月区分11Amt = _gensenchoshuboBizLogic.Get支給3(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給4_月区分11Amt = _gensenchoshuboBizLogic.Get支給4(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給5_月区分11Amt = _gensenchoshuboBizLogic.Get支給5(_meisaiModelManager, kyuyo);
            _その他支給_月区分11Amt = _gensenchoshuboBizLogic.Getその他支給Amt_給与(_meisaiModelManager, kyuyo);
            _課税対象額_月区分11Amt = kyuyo.課税対象額;
            _支給額計_月区分11TA = kyuyo.支給額計;
            _健康保険料_月区分11DA = _gensenchoshuboBizLogic.Get健康保険料DA_給与(kyuyo);
            _厚生年金保険料_月区分11DA = _gensenchoshuboBizLogic.Get厚生年金保険料DA(kyuyo);
            _雇用保険料_月区分11DA = kyuyo.雇用保険料;
            _社会保険料合計_月区分11DA = kyuyo.社会保険料合計;
            _所得税_月区分11TxA = kyuyo.所得税;
            _住民税_月区分11TxA = kyuyo.住民税;
            _その他の控除_月区分11DA = _gensenchoshuboBizLogic.Getその他の控除DA_給与(kyuyo);
            _控除額計_月区分11TDA = kyuyo.控除額計;
            _差引支給額_月区分11TA = kyuyo.差引支給額;
        }


        /// <summary>
        /// Row copy for slot 12, fed by element 11. Its first row sits above the adjustment row
        /// that Set過不足税額給与 writes into the same slot.
        /// </summary>
        private void Set月区分12(給与手当等支給 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }

            _支給月日の月_月区分12_1行目 = kyuyo.支給月日.Month;
            _支給月日の日_月区分12_1行目 = kyuyo.支給月日.Day;
            _総支給金額_月区分12_1行目Amt = kyuyo.総支給金額;
            _社会保険等の控除額_月区分12_1行目DA = kyuyo.社会保険料等の控除額;
            _社会保険等の控除後の額_月区分12_1行目Amt = kyuyo.社会保険料等控除後の給与等の金額;
            _扶養親族等の人数_月区分12_1行目 = (int)kyuyo.扶養親族等の数;
            _算出税額_月区分12_1行目TxA = kyuyo.算出税額;
            _差引徴収税額_月区分12_1行目TxA = kyuyo.差引徴収税額;
        }
        /// <summary>
        /// Detailed columns for slot 12, the last detail element that reaches any field.
        /// </summary>
        private void Set月区分12_ヒサゴ(給与賞与等明細 kyuyo)
        {
            //データがない場合、値をセットしない
            if (kyuyo == null || (kyuyo.Is支給対象 == false))
            {
                return;
            }
            _支給月日_月区分12 = _gensenchoshuboBizLogic.Get支給月日String_ヒサゴ(kyuyo.支給月日);
            _基本給_月区分12Amt = kyuyo.基本給;
            _ユーザー定義_支給1_月区分12Amt = _gensenchoshuboBizLogic.Get支給1(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給2_月区分12Amt = _gensenchoshuboBizLogic.Get支給2(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給3_月区分12Amt = _gensenchoshuboBizLogic.Get支給3(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給4_月区分12Amt = _gensenchoshuboBizLogic.Get支給4(_meisaiModelManager, kyuyo);
            _ユーザー定義_支給5_月区分12Amt = _gensenchoshuboBizLogic.Get支給5(_meisaiModelManager, kyuyo);
            _その他支給_月区分12Amt = _gensenchoshuboBizLogic.Getその他支給Amt_給与(_meisaiModelManager, kyuyo);
            _課税対象額_月区分12Amt = kyuyo.課税対象額;
            _支給額計_月区分12TA = kyuyo.支給額計;
            _健康保険料_月区分12DA = _gensenchoshuboBizLogic.Get健康保険料DA_給与(kyuyo);
            _厚生年金保険料_月区分12DA = _gensenchoshuboBizLogic.Get厚生年金保険料DA(kyuyo);
            _雇用保険料_月区分12DA = kyuyo.雇用保険料;
            _社会保険料合計_月区分12DA = kyuyo.社会保険料合計;
            _所得税_月区分12TxA = kyuyo.所得税;
            _住民税_月区分12TxA = kyuyo.住民税;
            _その他の控除_月区分12DA = _gensenchoshuboBizLogic.Getその他の控除DA_給与(kyuyo);
            _控除額計_月区分12TDA = kyuyo.控除額計;
            _差引支給額_月区分12TA = kyuyo.差引支給額;
        }

        /// <summary>
        /// Assigns the adjustment row in both branches, so it ends up null whenever no salary or
        /// cash settlement applies.
        /// </summary>
        private void Set過不足税額給与()
        {
            //過不足欄
            if (給与か現金で精算された())
            {
                // TaxCalculator.差引過不足税額の計算 is called once for each of the two fields, with the
                // same arguments. SetTotal makes the same call again for the 差引徴収税額 total.
                _年末調整による過不足税額_月区分12_2行目TxA = TaxCalculator.差引過不足税額の計算(_nenchoSummaryData, _paymentSummaryData);
                _差引徴収税額_月区分12_2行目TxA = TaxCalculator.差引過不足税額の計算(_nenchoSummaryData, _paymentSummaryData);
            }
            else
            {
                // Explicit nulls, so the row stays blank rather than showing 0 when the predicate
                // fails.
                _年末調整による過不足税額_月区分12_2行目TxA = null;
                _差引徴収税額_月区分12_2行目TxA = null;
            }
        }

        /// <summary>
        /// Three gates, checked in order. The employee must be a year-end adjustment target per
        /// EmployeeBizLogic.Is年調対象, a settlement must have been recorded, and its 精算形態 must be
        /// 給与精算 or 現金精算. Failing any gate returns false, and the adjustment is then neither
        /// printed nor added to the 差引徴収税額 total.
        /// </summary>
        private bool 給与か現金で精算された()
        {
            //対象か
            if (EmployeeBizLogic.Is年調対象(this._employeeModel) == false)
            {
                return false;
            }
            //精算が行われているか
            if (_employeeNenchoStatusData.Has精算が行われた == false)
            {
                return false;
            }
            //給与or現金で精算形態か
            var keisei = _employeeNenchoStatusData.精算形態;
            if (keisei == AdjustmentType.給与精算
            ||  keisei == AdjustmentType.現金精算)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the five tax totals from the source list instead of from the slot fields. It
        /// then appends the previous-job and adjustment values under the same predicates that
        /// Set前職分 and Set過不足税額給与 use.
        /// </summary>
        private void SetTotal()
        {
            // One list per total. Each list collects all its contributions before a single 合計
            // call.
            List<decimal> 総支給金額List = new List<decimal>();
            List<decimal> 社会保険料等の控除額List = new List<decimal>();
            List<decimal> 社会保険料等控除後の給与等の金額List = new List<decimal>();
            List<decimal> 算出税額List = new List<decimal>();
            List<decimal> 差引徴収税額List = new List<decimal>();
            // Every element is added here, with no Is支給対象 check and no limit of twelve, so these
            // totals also take in elements that the slot setters leave out.
            foreach (var kyuyo in _給与手当等支給List)
            {
                総支給金額List.Add(kyuyo.総支給金額);
                社会保険料等の控除額List.Add(kyuyo.社会保険料等の控除額);
                社会保険料等控除後の給与等の金額List.Add(kyuyo.社会保険料等控除後の給与等の金額);
                算出税額List.Add(kyuyo.算出税額);
                差引徴収税額List.Add(kyuyo.差引徴収税額);
            }

            // Adds one entry to each of the five lists, matching the five amount fields of the
            // previous-job row.
            if (Is前職分印字())
            {
                総支給金額List.Add(this._zenshokuInfoContainerData.PreviousJobInfo.TotalPaymentAmount);
                社会保険料等の控除額List.Add(this._zenshokuInfoContainerData.PreviousJobInfo.TotalSocialInsAmount);
                // The same subtraction as the previous-job row's after-deduction field, so the row
                // and the total see the same number.
                社会保険料等控除後の給与等の金額List.Add(
                    this._zenshokuInfoContainerData.PreviousJobInfo.TotalPaymentAmount -
                    this._zenshokuInfoContainerData.PreviousJobInfo.TotalSocialInsAmount);
                算出税額List.Add(this._zenshokuInfoContainerData.PreviousJobInfo.IncomeTax);
                差引徴収税額List.Add(this._zenshokuInfoContainerData.PreviousJobInfo.IncomeTax);
            }

            // Only the 差引徴収税額 list gets the adjustment; the other four totals never include it.
            if (給与か現金で精算された())
            {
                差引徴収税額List.Add(TaxCalculator.差引過不足税額の計算(_nenchoSummaryData, _paymentSummaryData));
            }

            // 合計 receives each list as an array. For example, twelve 総支給金額 values of 250,000 plus
            // a previous-job TotalPaymentAmount of 600,000 reach it as thirteen values.
            _総支給金額_計TA = CommonBizLogic.合計(総支給金額List.ToArray());
            _社会保険等の控除額_計TDA = CommonBizLogic.合計(社会保険料等の控除額List.ToArray());
            _社会保険等の控除後の額_計TA = CommonBizLogic.合計(社会保険料等控除後の給与等の金額List.ToArray());
            _算出税額_計TxA = CommonBizLogic.合計(算出税額List.ToArray());
            // Receives up to one more value than the 算出税額 list, the adjustment.
            _差引徴収税額_計TxA = CommonBizLogic.合計(差引徴収税額List.ToArray());
        }

        /// <summary>
        /// Returns null when the 支給1 item is undefined, so the 給与計 cell can stay blank beside a
        /// blank header. Otherwise missing months count as 0: amounts of 8,000 in slots 1 and 2 and
        /// nothing elsewhere pass 8,000, 8,000 and ten zeros to 合計.
        /// </summary>
        private decimal? Get支給1Total()
        {
            // Asks the manager again rather than testing the header field, so a subclass that
            // changes only the header does not change this result.
            if (_meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.支給1) == null)
            {
                return null;
            }
            // Null slots become 0 before 合計, so a slot skipped for a missing or non-Is支給対象 element
            // adds nothing.
            return CommonBizLogic.合計(
                    _ユーザー定義_支給1_月区分1Amt ?? 0,
                    _ユーザー定義_支給1_月区分2Amt ?? 0,
                    _ユーザー定義_支給1_月区分3Amt ?? 0,
                    _ユーザー定義_支給1_月区分4Amt ?? 0,
                    _ユーザー定義_支給1_月区分5Amt ?? 0,
                    _ユーザー定義_支給1_月区分6Amt ?? 0,
                    _ユーザー定義_支給1_月区分7Amt ?? 0,
                    _ユーザー定義_支給1_月区分8Amt ?? 0,
                    _ユーザー定義_支給1_月区分9Amt ?? 0,
                    _ユーザー定義_支給1_月区分10Amt ?? 0,
                    _ユーザー定義_支給1_月区分11Amt ?? 0,
                    _ユーザー定義_支給1_月区分12Amt ?? 0
            );
        }
        /// <summary>
        /// Same rule as Get支給1Total, applied to item 支給2 and its twelve slot fields.
        /// </summary>
        private decimal? Get支給2Total()
        {
            if (_meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.支給2) == null)
            {
                return null;
            }
            return CommonBizLogic.合計(
                    _ユーザー定義_支給2_月区分1Amt ?? 0,
                    _ユーザー定義_支給2_月区分2Amt ?? 0,
                    _ユーザー定義_支給2_月区分3Amt ?? 0,
                    _ユーザー定義_支給2_月区分4Amt ?? 0,
                    _ユーザー定義_支給2_月区分5Amt ?? 0,
                    _ユーザー定義_支給2_月区分6Amt ?? 0,
                    _ユーザー定義_支給2_月区分7Amt ?? 0,
                    _ユーザー定義_支給2_月区分8Amt ?? 0,
                    _ユーザー定義_支給2_月区分9Amt ?? 0,
                    _ユーザー定義_支給2_月区分10Amt ?? 0,
                    _ユーザー定義_支給2_月区分11Amt ?? 0,
                    _ユーザー定義_支給2_月区分12Amt ?? 0
            );
        }
        /// <summary>
        /// Same rule for item 支給3.
        /// </summary>
        private decimal? Get支給3Total()
        {
            if (_meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.支給3) == null)
            {
                return null;
            }
            return CommonBizLogic.合計(
                    _ユーザー定義_支給3_月区分1Amt ?? 0,
                    _ユーザー定義_支給3_月区分2Amt ?? 0,
                    _ユーザー定義_支給3_月区分3Amt ?? 0,
                    _ユーザー定義_支給3_月区分4Amt ?? 0,
                    _ユーザー定義_支給3_月区分5Amt ?? 0,
                    _ユーザー定義_支給3_月区分6Amt ?? 0,
                    _ユーザー定義_支給3_月区分7Amt ?? 0,
                    _ユーザー定義_支給3_月区分8Amt ?? 0,
                    _ユーザー定義_支給3_月区分9Amt ?? 0,
                    _ユーザー定義_支給3_月区分10Amt ?? 0,
                    _ユーザー定義_支給3_月区分11Amt ?? 0,
                    _ユーザー定義_支給3_月区分12Amt ?? 0
            );
        }
        /// <summary>
        /// Same rule for item 支給4.
        /// </summary>
        private decimal? Get支給4Total()
        {
            if (_meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.支給4) == null)
            {
                return null;
            }
            return CommonBizLogic.合計(
                    _ユーザー定義_支給4_月区分1Amt ?? 0,
                    _ユーザー定義_支給4_月区分2Amt ?? 0,
                    _ユーザー定義_支給4_月区分3Amt ?? 0,
                    _ユーザー定義_支給4_月区分4Amt ?? 0,
                    _ユーザー定義_支給4_月区分5Amt ?? 0,
                    _ユーザー定義_支給4_月区分6Amt ?? 0,
                    _ユーザー定義_支給4_月区分7Amt ?? 0,
                    _ユーザー定義_支給4_月区分8Amt ?? 0,
                    _ユーザー定義_支給4_月区分9Amt ?? 0,
                    _ユーザー定義_支給4_月区分10Amt ?? 0,
                    _ユーザー定義_支給4_月区分11Amt ?? 0,
                    _ユーザー定義_支給4_月区分12Amt ?? 0
            );
        }
        /// <summary>
        /// Same rule for item 支給5, the last user-defined item.
        /// </summary>
        private decimal? Get支給5Total()
        {
            if (_meisaiModelManager.Get明細項目(MeisaiKomokuModelManager.MeisaiKomokuKind.支給5) == null)
            {
                return null;
            }
            return CommonBizLogic.合計(
                    _ユーザー定義_支給5_月区分1Amt ?? 0,
                    _ユーザー定義_支給5_月区分2Amt ?? 0,
                    _ユーザー定義_支給5_月区分3Amt ?? 0,
                    _ユーザー定義_支給5_月区分4Amt ?? 0,
                    _ユーザー定義_支給5_月区分5Amt ?? 0,
                    _ユーザー定義_支給5_月区分6Amt ?? 0,
                    _ユーザー定義_支給5_月区分7Amt ?? 0,
                    _ユーザー定義_支給5_月区分8Amt ?? 0,
                    _ユーザー定義_支給5_月区分9Amt ?? 0,
                    _ユーザー定義_支給5_月区分10Amt ?? 0,
                    _ユーザー定義_支給5_月区分11Amt ?? 0,
                    _ユーザー定義_支給5_月区分12Amt ?? 0
            );
        }

        /// <summary>
        /// Builds every 給与計 field from the twelve slot fields of its column, with null slots
        /// counted as 0. The five user-item totals come from Get支給1Total to Get支給5Total, so they
        /// alone can be null. No column total is checked against another, for example 支給額計 against
        /// the pay columns.
        /// </summary>
        private void SetTotal_ヒサゴ()
        {
            // Example: 基本給 of 200,000 in slots 1 to 10 and nothing in slots 11 and 12 passes ten
            // values of 200,000 and two zeros.
            _基本給_給与計TA = CommonBizLogic.合計(
                _基本給_月区分1Amt ?? 0,
                _基本給_月区分2Amt ?? 0,
                _基本給_月区分3Amt ?? 0,
                _基本給_月区分4Amt ?? 0,
                _基本給_月区分5Amt ?? 0,
                _基本給_月区分6Amt ?? 0,
                _基本給_月区分7Amt ?? 0,
                _基本給_月区分8Amt ?? 0,
                _基本給_月区分9Amt ?? 0,
                _基本給_月区分10Amt ?? 0,
                _基本給_月区分11Amt ?? 0,
                _基本給_月区分12Amt ?? 0
            );
            // The only totals that can end up null; the other assignments in this method always
            // produce a number.
            _ユーザー定義_支給1_給与計TA = Get支給1Total();
            _ユーザー定義_支給2_給与計TA = Get支給2Total();
            _ユーザー定義_支給3_給与計TA = Get支給3Total();
            _ユーザー定義_支給4_給与計TA = Get支給4Total();
            _ユーザー定義_支給5_給与計TA = Get支給5Total();
            // No undefined-item check here, unlike the five user items, so this total is always a
            // number.
            _その他支給_給与計TA = CommonBizLogic.合計(
                _その他支給_月区分1Amt ?? 0,
                _その他支給_月区分2Amt ?? 0,
                _その他支給_月区分3Amt ?? 0,
                _その他支給_月区分4Amt ?? 0,
                _その他支給_月区分5Amt ?? 0,
                _その他支給_月区分6Amt ?? 0,
                _その他支給_月区分7Amt ?? 0,
                _その他支給_月区分8Amt ?? 0,
                _その他支給_月区分9Amt ?? 0,
                _その他支給_月区分10Amt ?? 0,
                _その他支給_月区分11Amt ?? 0,
                _その他支給_月区分12Amt ?? 0
            );
            // Combined from the stored monthly 課税対象額 values, with null months counted as 0.
            _課税対象額_給与計TA = CommonBizLogic.合計(
                _課税対象額_月区分1Amt ?? 0,
                _課税対象額_月区分2Amt ?? 0,
                _課税対象額_月区分3Amt ?? 0,
                _課税対象額_月区分4Amt ?? 0,
                _課税対象額_月区分5Amt ?? 0,
                _課税対象額_月区分6Amt ?? 0,
                _課税対象額_月区分7Amt ?? 0,
                _課税対象額_月区分8Amt ?? 0,
                _課税対象額_月区分9Amt ?? 0,
                _課税対象額_月区分10Amt ?? 0,
                _課税対象額_月区分11Amt ?? 0,
                _課税対象額_月区分12Amt ?? 0
            );
            // Uses the stored monthly 支給額計, not the pay-column totals above.
            _支給額計_給与計TA = CommonBizLogic.合計(
                _支給額計_月区分1TA ?? 0,
                _支給額計_月区分2TA ?? 0,
                _支給額計_月区分3TA ?? 0,
                _支給額計_月区分4TA ?? 0,
                _支給額計_月区分5TA ?? 0,
                _支給額計_月区分6TA ?? 0,
                _支給額計_月区分7TA ?? 0,
                _支給額計_月区分8TA ?? 0,
                _支給額計_月区分9TA ?? 0,
                _支給額計_月区分10TA ?? 0,
                _支給額計_月区分11TA ?? 0,
                _支給額計_月区分12TA ?? 0
            );

            // Health insurance over the twelve helper-derived values.
            _健康保険料_給与計TDA = CommonBizLogic.合計(
                _健康保険料_月区分1DA ?? 0,
                _健康保険料_月区分2DA ?? 0,
                _健康保険料_月区分3DA ?? 0,
                _健康保険料_月区分4DA ?? 0,
                _健康保険料_月区分5DA ?? 0,
                _健康保険料_月区分6DA ?? 0,
                _健康保険料_月区分7DA ?? 0,
                _健康保険料_月区分8DA ?? 0,
                _健康保険料_月区分9DA ?? 0,
                _健康保険料_月区分10DA ?? 0,
                _健康保険料_月区分11DA ?? 0,
                _健康保険料_月区分12DA ?? 0
            );
            // Pension insurance over the twelve helper-derived values.
            _厚生年金保険料_給与計TDA = CommonBizLogic.合計(
                _厚生年金保険料_月区分1DA ?? 0,
                _厚生年金保険料_月区分2DA ?? 0,
                _厚生年金保険料_月区分3DA ?? 0,
                _厚生年金保険料_月区分4DA ?? 0,
                _厚生年金保険料_月区分5DA ?? 0,
                _厚生年金保険料_月区分6DA ?? 0,
                _厚生年金保険料_月区分7DA ?? 0,
                _厚生年金保険料_月区分8DA ?? 0,
                _厚生年金保険料_月区分9DA ?? 0,
                _厚生年金保険料_月区分10DA ?? 0,
                _厚生年金保険料_月区分11DA ?? 0,
                _厚生年金保険料_月区分12DA ?? 0
            );
            // Employment insurance over the twelve copied values.
            _雇用保険料_給与計TDA = CommonBizLogic.合計(
                _雇用保険料_月区分1DA ?? 0,
                _雇用保険料_月区分2DA ?? 0,
                _雇用保険料_月区分3DA ?? 0,
                _雇用保険料_月区分4DA ?? 0,
                _雇用保険料_月区分5DA ?? 0,
                _雇用保険料_月区分6DA ?? 0,
                _雇用保険料_月区分7DA ?? 0,
                _雇用保険料_月区分8DA ?? 0,
                _雇用保険料_月区分9DA ?? 0,
                _雇用保険料_月区分10DA ?? 0,
                _雇用保険料_月区分11DA ?? 0,
                _雇用保険料_月区分12DA ?? 0
            );
            // Uses the stored monthly 社会保険料合計 values, not the three insurance totals just
            // computed.
            _社会保険料合計_給与計TDA = CommonBizLogic.合計(
                _社会保険料合計_月区分1DA ?? 0,
                _社会保険料合計_月区分2DA ?? 0,
                _社会保険料合計_月区分3DA ?? 0,
                _社会保険料合計_月区分4DA ?? 0,
                _社会保険料合計_月区分5DA ?? 0,
                _社会保険料合計_月区分6DA ?? 0,
                _社会保険料合計_月区分7DA ?? 0,
                _社会保険料合計_月区分8DA ?? 0,
                _社会保険料合計_月区分9DA ?? 0,
                _社会保険料合計_月区分10DA ?? 0,
                _社会保険料合計_月区分11DA ?? 0,
                _社会保険料合計_月区分12DA ?? 0
            );
            // 所得税 from the detail list. It is not tied to the 算出税額 or 差引徴収税額 totals of the tax
            // rows, which come from _給与手当等支給List.
            _所得税_給与計TTxA = CommonBizLogic.合計(
                _所得税_月区分1TxA ?? 0,
                _所得税_月区分2TxA ?? 0,
                _所得税_月区分3TxA ?? 0,
                _所得税_月区分4TxA ?? 0,
                _所得税_月区分5TxA ?? 0,
                _所得税_月区分6TxA ?? 0,
                _所得税_月区分7TxA ?? 0,
                _所得税_月区分8TxA ?? 0,
                _所得税_月区分9TxA ?? 0,
                _所得税_月区分10TxA ?? 0,
                _所得税_月区分11TxA ?? 0,
                _所得税_月区分12TxA ?? 0
            );
            // 住民税 over the twelve detail slots. There is no tax-row counterpart for it.
            _住民税_給与計TTxA = CommonBizLogic.合計(
                _住民税_月区分1TxA ?? 0,
                _住民税_月区分2TxA ?? 0,
                _住民税_月区分3TxA ?? 0,
                _住民税_月区分4TxA ?? 0,
                _住民税_月区分5TxA ?? 0,
                _住民税_月区分6TxA ?? 0,
                _住民税_月区分7TxA ?? 0,
                _住民税_月区分8TxA ?? 0,
                _住民税_月区分9TxA ?? 0,
                _住民税_月区分10TxA ?? 0,
                _住民税_月区分11TxA ?? 0,
                _住民税_月区分12TxA ?? 0
            );
            // Adds up the helper-derived その他の控除 values.
            _その他の控除_給与計TDA = CommonBizLogic.合計(
                _その他の控除_月区分1DA ?? 0,
                _その他の控除_月区分2DA ?? 0,
                _その他の控除_月区分3DA ?? 0,
                _その他の控除_月区分4DA ?? 0,
                _その他の控除_月区分5DA ?? 0,
                _その他の控除_月区分6DA ?? 0,
                _その他の控除_月区分7DA ?? 0,
                _その他の控除_月区分8DA ?? 0,
                _その他の控除_月区分9DA ?? 0,
                _その他の控除_月区分10DA ?? 0,
                _その他の控除_月区分11DA ?? 0,
                _その他の控除_月区分12DA ?? 0
            );
            // Uses the stored monthly 控除額計 values.
            _控除額計_給与計TDA = CommonBizLogic.合計(
                _控除額計_月区分1TDA ?? 0,
                _控除額計_月区分2TDA ?? 0,
                _控除額計_月区分3TDA ?? 0,
                _控除額計_月区分4TDA ?? 0,
                _控除額計_月区分5TDA ?? 0,
                _控除額計_月区分6TDA ?? 0,
                _控除額計_月区分7TDA ?? 0,
                _控除額計_月区分8TDA ?? 0,
                _控除額計_月区分9TDA ?? 0,
                _控除額計_月区分10TDA ?? 0,
                _控除額計_月区分11TDA ?? 0,
                _控除額計_月区分12TDA ?? 0
            );
            // The last total. Its parts are each element's 差引支給額, not 支給額計 minus 控除額計.
            _差引支給額_給与計TA = CommonBizLogic.合計(
                _差引支給額_月区分1TA ?? 0,
                _差引支給額_月区分2TA ?? 0,
                _差引支給額_月区分3TA ?? 0,
                _差引支給額_月区分4TA ?? 0,
                _差引支給額_月区分5TA ?? 0,
                _差引支給額_月区分6TA ?? 0,
                _差引支給額_月区分7TA ?? 0,
                _差引支給額_月区分8TA ?? 0,
                _差引支給額_月区分9TA ?? 0,
                _差引支給額_月区分10TA ?? 0,
                _差引支給額_月区分11TA ?? 0,
                _差引支給額_月区分12TA ?? 0
            );
        }
    }
}

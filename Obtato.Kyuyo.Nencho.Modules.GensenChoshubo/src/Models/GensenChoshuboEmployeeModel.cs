/*
 * Builds one employee's values for a form from four inputs: basic employee data, declaration basic
 * data, dependant deduction data and a department. The constructor stores the inputs and calls
 * SetInitialProperties. That method copies names, address, postcode parts and birthday parts, then
 * calls Set扶養控除_該当区分InitialProperties. That method fills the era-calendar dates, gender and
 * tax-table flags, then either zeroes every dependant field or calls Set扶養親族設定系Properties to
 * derive flags, counts and totals. Afterwards the public properties read the fields, turning flags
 * into "*" or an empty string and zero counts into null.
 */
using System;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models
{
    /// <summary>
    /// 源泉徴収簿のモデルクラスです。
    /// ※【重要】
    /// このモデルクラスでは、従業員預かり情報と年末調整申告書登録情報を細く利用することを期待しています。
    /// （扶養控除等申告書登録情報も利用することになるかもしれません）
    /// ・このクラスの全ての値は、一度クライアント側に通知（DTO）をし、帳票に出力されます。
    ///   配列に入れたものは群項目となるので利用しないでください。
    ///   解析はこの帳票モデルで行い、出力として何かの形を持っておく必要がある物であれば、Surface面にくるんで利用してください。
    /// ・Propertyでは同じものを大量に参照できるようにしてください。Fieldへの値の代入は初期化時のみにしてください
    /// ・Propertyでは計算は行わず、外側で値の計算を加工します
    /// </summary>
    public class GensenChoshuboEmployeeModel : NotifyPropertyChangedObject
    {
        #region コンストラクタ
        /// <summary>
        /// 源泉徴収簿モデルクラスのインスタンスを生成します。
        /// </summary>
        public GensenChoshuboEmployeeModel(long NenchoYear, EmployeeBasicInfoData employeeBasicInfoData, ShinkokushoEmployeeInfoContainerData.EmployeeShinkokushoBasicInfoData employeeShinkokushoBasicInfoData, FuyoKojoShinkokushoContainerData fuyoshinkokuData, DepartmentModel department, bool isNenchoTaisho)
        {
            // Every field is assigned here or in the initialisers called below; the properties
            // only read fields and never compute, so values are fixed once construction ends.
            this._nenchoYear = NenchoYear;
            this._employeeBasicInfoData = employeeBasicInfoData;

            // Supplies the postcode, address, birthday and gender, and is passed to the widow and
            // disability-total checks.
            this._employeeShinkokushoBasicInfoData = employeeShinkokushoBasicInfoData;
            // PersonalInfo is read in every construction to test DoDependDeductConfig, so this
            // container and its PersonalInfo must be non-null even when the setting is off.
            this._fuyoshinkokuData = fuyoshinkokuData;
            // Only IsNullDepartment and 部門名 are read from the department.
            this._department = department;

            // Read only by the Count障害者等_計_令和2年 call. It has no effect on any other field.
            this._nenchoTaisho = isNenchoTaisho;

            // This virtual call runs before any derived constructor body, so an override must not
            // rely on fields that a derived class sets in its own constructor. The _fuyoBizLogic
            // field initialiser has already run at this point, so the overrides can use it.
            this.SetInitialProperties();
        }
        #endregion

        #region インスタンス初期化系
        /// <summary>
        /// プロパティの初期化処理を行います。
        /// 初期化処理が必要あれば、オーバーライドしてボディを記述してください。
        /// </summary>
        protected virtual void SetInitialProperties()
        {
            // Only the matching column gets "***"; any other tax category leaves both official-use
            // columns null.
            if (this._employeeBasicInfoData.税区分 == EmployeeBasicInfoData.従業員税区分.甲)
            {
                // The official-use columns hold the literal string or null. They do not go through
                // ConvertBoolToAsterisk, so the unmatched column reads as null rather than an
                // empty string.
                this._税額表_甲欄_官庁用 = "***";
            }
            else if (this._employeeBasicInfoData.税区分 == EmployeeBasicInfoData.従業員税区分.乙)
            {
                this._税額表_乙欄_官庁用 = "***";
            }

            // For a null department, _所属 stays null rather than an empty string.
            if (!this._department.IsNullDepartment())
            {
                // The department name is copied as is, with no trimming or fallback text.
                this._所属 = this._department.部門名;
            }


            // The job title is copied directly, so a null 役職名 leaves 職名 null.
            this._職名 = this._employeeBasicInfoData.役職名;


            //----郵便番号
            string[] zip = CommonBizLogic.郵便番号分割(this._employeeShinkokushoBasicInfoData.ZipCode);
            // Only elements 0 and 1 are read, so 郵便番号分割 must return an array of at least two
            // entries. 郵便番号 and 郵便番号H30 later join these two parts.
            this._郵便番号_上位 = zip[0];
            this._郵便番号_下位 = zip[1];


            // The address is copied verbatim.
            this._住所 = this._employeeShinkokushoBasicInfoData.Address;


            // One StringUtil instance serves both name joins below.
            StringUtil su = new StringUtil();
            // The kana name and the plain name are joined with the same false flag, so both come
            // out in the same layout.
            this._ふりがな = su.CombineName(this._employeeBasicInfoData.氏フリガナ, this._employeeBasicInfoData.名フリガナ, false);
            this._氏名 = su.CombineName(this._employeeBasicInfoData.氏, this._employeeBasicInfoData.名, false);

            // Without a birthday, the numeric year, month and day stay null and 生年月日 keeps
            // DateTime's default value.
            if (!ShinkokushoModelBase.IsNullDate(this._employeeShinkokushoBasicInfoData.Birthday))
            {
                //----生年月日
                this._生年月日 = this._employeeShinkokushoBasicInfoData.Birthday;
                // These are the numeric parts. The era-based string versions for the ヒサゴ columns
                // are built separately in Set扶養控除_該当区分InitialProperties from the same Birthday.
                this._生年月日の年 = CommonBizLogic.生年月日の年の取得(this._生年月日);
                this._生年月日の月 = CommonBizLogic.生年月日の月の取得(this._生年月日);
                this._生年月日の日 = CommonBizLogic.生年月日の日の取得(this._生年月日);
            }

            // The reference number shown on the form is the employee code.
            this._整理番号 = this._employeeBasicInfoData.従業員コード;


            // This must run after the fields above are set, because an override may read them.
            this.Set扶養控除_該当区分InitialProperties();
        }

        /// <summary>
        /// 扶養控除等（異動）申告書の初期化処理を行います。
        /// </summary>
        protected virtual void Set扶養控除_該当区分InitialProperties()
        {
            #region 【源泉徴収簿】
            // The tax category is read again here to set the booleans behind the ヒサゴ columns and
            // 申告の有無. A category that is neither 甲 nor 乙 leaves both booleans false.
            if (this._employeeBasicInfoData.税区分 == EmployeeBasicInfoData.従業員税区分.甲)
            {
                this._税額表_乙欄 = false;
                this._税額表_甲欄 = true;
            }
            else if (this._employeeBasicInfoData.税区分 == EmployeeBasicInfoData.従業員税区分.乙)
            {
                this._税額表_乙欄 = true;
                this._税額表_甲欄 = false;
            }


            //----生年月日
            if (!CommonBizLogic.IsNullDate(new DateTime?(this._employeeShinkokushoBasicInfoData.Birthday)))
            {
                // Month and day go through plain ToString, so single digits get no leading zero.
                // For example, March 3 gives "3" and "3". Without a birthday, all three ヒサゴ
                // strings stay null.
                JapaneseCalendarBindHelper calendarFrom1 = new JapaneseCalendarBindHelper(this._employeeShinkokushoBasicInfoData.Birthday);

                // The era name and the era year are joined into one string. For example, an era
                // name plus 5 gives the name followed by "5", with no padding.
                this._生年月日の年_ヒサゴ用 = calendarFrom1.Get年号() + calendarFrom1.年.ToString();
                this._生年月日の月_ヒサゴ用 = calendarFrom1.月.ToString();
                this._生年月日の日_ヒサゴ用 = calendarFrom1.日.ToString();
            }

            //----入社年月日
            if (!CommonBizLogic.IsNullDate(new DateTime?(this._employeeBasicInfoData.入社年月日)))
            {
                // The hire date follows the same era conversion. If there is no hire date, the
                // three strings stay null and print empty.
                JapaneseCalendarBindHelper calendarFrom2 = new JapaneseCalendarBindHelper(this._employeeBasicInfoData.入社年月日);

                this._入社年月日の年 = calendarFrom2.Get年号() + calendarFrom2.年.ToString();
                this._入社年月日の月 = calendarFrom2.月.ToString();
                this._入社年月日の日 = calendarFrom2.日.ToString();
            }

            //----退職年月日（退職済みの場合）
            if (!EmployeeBizLogic.Is在籍中(this._employeeBasicInfoData.就業状況))
            {
                // The retirement date is read only when Is在籍中 is false. A 退職年月日 recorded for an
                // employee who is still working is ignored.
                if (!CommonBizLogic.IsNullDate(new DateTime?(this._employeeBasicInfoData.退職年月日)))
                {
                    JapaneseCalendarBindHelper calendarFrom3 = new JapaneseCalendarBindHelper(this._employeeBasicInfoData.退職年月日);

                    // The 退社 fields are filled from 退職年月日 through the same era conversion used for
                    // the hire date.
                    this._退社年月日の年 = calendarFrom3.Get年号() + calendarFrom3.年.ToString();
                    this._退社年月日の月 = calendarFrom3.月.ToString();
                    this._退社年月日の日 = calendarFrom3.日.ToString();
                }
            }

            //----性別
            if (this._employeeShinkokushoBasicInfoData.Gender == ShinkokushoEmployeeInfoContainerData.EmployeeShinkokushoBasicInfoData.GenderType.Male)
            {
                // Only the Male value sets 男. Every other Gender value falls into the else branch.
                this._性別_男 = true;
                this._性別_女 = false;
            }
            else
            {
                // Any non-Male value, including an unset one, marks the 女 box, so exactly one
                // gender box is always true.
                this._性別_男 = false;
                this._性別_女 = true;
            }

            // Death retirement is judged from the full basic info record and is set whether or not
            // the dependant deduction setting is on.
            this._本人_死亡退職 = EmployeeBizLogic.Is死亡退職である(this._employeeBasicInfoData);

            // The birthday is passed here even when it is a null date, so Is従業員本人は未成年である must
            // accept that value.
            this._本人_未成年 = EmployeeBizLogic.Is従業員本人は未成年である(this._employeeShinkokushoBasicInfoData.Birthday, this._nenchoYear);

            #endregion

            #region 【源泉徴収簿】
            // When the dependant deduction setting is off, every status flag and count is forced
            // to false or 0, so the ledger prints no asterisks and no counts. The deduction totals
            // become 0 as well.
            if (!this._fuyoshinkokuData.PersonalInfo.DoDependDeductConfig)
            {
                //扶養配偶者設定チェックが”しない”の場合はすべて０、ふらぐはfalseとする。
                this._本人_寡婦_一般 = false;
                this._本人_障害者_その他 = false;
                this._本人_障害者_特別 = false;
                this._本人_勤労学生 = false;
                // Both 勤労学生 flags are false here, unlike the configured branch, where exactly one
                // of them is true.
                this._本人_勤労学生_無 = false;
                this._本人_ひとり親 = false;
                // A zero count later prints as a blank cell through GetNumberOrNull.
                this._本人_16歳未満扶養親族 = 0;
                this._本人_災害者 = false;
                this._本人_外国人 = false;
                this._配偶者の有無_有 = false;
                this._配偶者の有無_無 = false;

                // With the setting off, neither the 有 nor the 無 spouse box is marked, which
                // differs from the configured branch, where the two are complements.
                this._控除対象配偶者_有 = false;
                this._控除対象配偶者_無 = false;
                this._控除対象配偶者_ヒサゴ = false;
                this._控除対象配偶者_一般_有 = false;
                this._控除対象配偶者_一般_無 = false;
                this._控除対象配偶者_老人_有 = false;
                this._控除対象配偶者_老人_無 = false;
                this._配偶者_障害者_その他 = false;
                this._配偶者_障害者_特別 = false;
                this._配偶者_障害者_同居特別 = false;
                this._扶養親族数_その他 = 0;
                this._扶養親族数_特定 = 0;
                this._扶養親族数_老人_その他 = 0;
                this._扶養親族数_老人_内同居 = 0;
                this._扶養親族数_老人_計 = 0;
                this._障害者等_計 = 0;
                this._障害者数_特別 = 0;
                this._障害者数_その他 = 0;
                this._扶養_障害者_その他 = 0;
                this._扶養_障害者_特別 = 0;
                this._扶養_障害者_同居特別 = 0;
                this._一般の障害者_計 = 0;
                this._特別障害者_計 = 0;
                this._同居特別障害者_計 = 0;

                // These totals are exposed without GetNumberOrNull, so with the setting off each
                // of them prints as 0.
                this._一般の控除対象扶養親族_控除額合計 = 0;
                this._特定扶養親族_控除額合計 = 0;
                this._老人扶養親族_同居老親等_控除額合計 = 0;
                this._老人扶養親族_その他_控除額合計 = 0;
                this._一般の障害者_控除額合計 = 0;
                this._特別障害者_控除額合計 = 0;
                this._同居特別障害者_控除額合計 = 0;
                this._寡婦又はひとり親_控除額合計 = 0;
                this._勤労学生_控除額合計 = 0;
            }
            else
            {
                // The dependant data is read only on this path, so PersonalInfo, SpouseInfo and
                // Dependants must be non-null when the setting is on.
                this.Set扶養親族設定系Properties();
            }

            #endregion
        }

        /// <summary>
        /// This sets the status flags, the head counts, and the deduction totals derived from them.
        /// The totals depend on the flags and counts set earlier in this method, so the order of
        /// steps matters.
        /// </summary>
        protected virtual void Set扶養親族設定系Properties()
        {
            //＊本人が一般の障害者かどうか
            this._本人_障害者_その他 = this._fuyoBizLogic.Is一般の障害者(this._fuyoshinkokuData.PersonalInfo);

            //＊本人が特別障害者かどうか
            this._本人_障害者_特別 = this._fuyoBizLogic.Is特別障害者(this._fuyoshinkokuData.PersonalInfo);

            //＊本人が勤労学生かどうか
            this._本人_勤労学生 = this._fuyoBizLogic.Is勤労学生(this._fuyoshinkokuData.PersonalInfo);
            // 障害者_本人_勤労学生_無 exposes this same field as a raw bool.
            this._本人_勤労学生_無 = !this._本人_勤労学生;

            //扶養親族16歳未満の人数
            this._本人_16歳未満扶養親族 = this._fuyoBizLogic.Count年少扶養親族(this._fuyoshinkokuData.Dependants);

            //＊本人が災害者かどうか
            this._本人_災害者 = EmployeeBizLogic.Is災害者である(this._fuyoshinkokuData);

            //＊本人が外国人かどうか
            this._本人_外国人 = EmployeeBizLogic.Is外国人である(this._fuyoshinkokuData);

            //＊本人が寡婦で一般の寡婦かどうか
            this._本人_寡婦_一般 = this._fuyoBizLogic.Is寡婦(this._fuyoshinkokuData.PersonalInfo, this._employeeShinkokushoBasicInfoData);

            //＊本人がひとり親である
            this._本人_ひとり親 = this._fuyoBizLogic.Isひとり親(this._fuyoshinkokuData.PersonalInfo);

            //＊本人に配偶者がいますか？
            bool hasSpouse = this._fuyoBizLogic.Is配偶者(this._fuyoshinkokuData.PersonalInfo);
            // With the setting on, exactly one of 有 and 無 is true.
            this._配偶者の有無_有 = hasSpouse;
            this._配偶者の有無_無 = !hasSpouse;
            // Under the 2018 law, both 有 and 無 stay false so that neither box prints an asterisk.
            // 控除対象配偶者_無_ヒサゴ repeats this condition for the same reason.
            if (!this._fuyoshinkokuData.SpouseInfo.IsLawOf2018Applied)
            {
                //＊配偶者が年調年税額計算上の控除対象配偶者かどうか
                bool isSpouse = this._fuyoBizLogic.Is控除対象配偶者(this._fuyoshinkokuData.SpouseInfo, this._fuyoshinkokuData.PersonalInfo);
                // Before the 2018 law, the same isSpouse value feeds 有, the inverse 無 and the ヒサゴ
                // flag.
                this._控除対象配偶者_有 = isSpouse;
                this._控除対象配偶者_無 = !isSpouse;

                //＊配偶者が年調年税額計算上の控除対象配偶者かどうか
                this._控除対象配偶者_ヒサゴ = isSpouse;
            }
            else
            {
                //2018年税制法改正時は”*”表示出ない為、false
                this._控除対象配偶者_有 = false;
                this._控除対象配偶者_無 = false;
                this._控除対象配偶者_ヒサゴ = false;
            }

            //＊配偶者がいる場合
            if (this._配偶者の有無_有)
            {
                // The same IsLawOf2018Applied test as above decides whether the general and
                // elderly spouse flags are computed at all.
                if (!this._fuyoshinkokuData.SpouseInfo.IsLawOf2018Applied)
                {
                    //＊配偶者が“源泉控除対象配偶者”かどうか
                    bool isGeneralSpouse = this._fuyoBizLogic.Is一般控除対象配偶者(this._fuyoshinkokuData.SpouseInfo, this._fuyoshinkokuData.PersonalInfo);
                    // 一般_有 and 一般_無 are complements only on this pre-2018 path with a spouse
                    // present.
                    this._控除対象配偶者_一般_有 = isGeneralSpouse;
                    this._控除対象配偶者_一般_無 = !isGeneralSpouse;

                    //＊配偶者が老人控除対象配偶者かどうか
                    isGeneralSpouse = this._fuyoBizLogic.Is老人控除対象配偶者(this._fuyoshinkokuData.SpouseInfo, this._fuyoshinkokuData.PersonalInfo);
                    // The isGeneralSpouse variable is reused here to hold the elderly-spouse
                    // result, and it overwrites the earlier value only after that value has been
                    // stored.
                    this._控除対象配偶者_老人_有 = isGeneralSpouse;
                    this._控除対象配偶者_老人_無 = !isGeneralSpouse;
                }
                else
                {
                    //2018年税制法改正時は”*”表示出ない為、false
                    this._控除対象配偶者_一般_有 = false;
                    this._控除対象配偶者_一般_無 = false;
                    this._控除対象配偶者_老人_有 = false;
                    this._控除対象配偶者_老人_無 = false;
                }
            }
            else
            {
                // Without a spouse, all four flags are false, so neither the 有 nor the 無 box is
                // marked for either spouse type.
                this._控除対象配偶者_一般_有 = false;
                this._控除対象配偶者_一般_無 = false;
                this._控除対象配偶者_老人_有 = false;
                this._控除対象配偶者_老人_無 = false;
            }

            //＊配偶者が一般の障害者かどうか
            this._配偶者_障害者_その他 = this._fuyoBizLogic.Is一般の障害者(this._fuyoshinkokuData.SpouseInfo, this._fuyoshinkokuData.PersonalInfo);

            //＊配偶者が特別障害者かどうか
            this._配偶者_障害者_特別 = this._fuyoBizLogic.Is非同居特別障害者(this._fuyoshinkokuData.SpouseInfo, this._fuyoshinkokuData.PersonalInfo);

            //＊配偶者が同居特別障害者かどうか
            this._配偶者_障害者_同居特別 = this._fuyoBizLogic.Is同居特別障害者(this._fuyoshinkokuData.SpouseInfo, this._fuyoshinkokuData.PersonalInfo);

            #region 自分以外人数チェック
            //＊扶養親族に含まれる、一般の控除対象扶養親族の人数
            this._扶養親族数_その他 = this._fuyoBizLogic.Count一般扶養親族(this._fuyoshinkokuData.Dependants);

            //＊扶養親族に含まれる、特定扶養親族の人数
            this._扶養親族数_特定 = this._fuyoBizLogic.Count特定扶養親族(this._fuyoshinkokuData.Dependants);

            //＊扶養親族に含まれる、老人扶養親族の人数
            this._扶養親族数_老人_その他 = this._fuyoBizLogic.Count老人扶養親族(this._fuyoshinkokuData.Dependants);

            //＊扶養親族に含まれる、同居老親等の人数
            this._扶養親族数_老人_内同居 = this._fuyoBizLogic.Count同居老親等(this._fuyoshinkokuData.Dependants);

            //＊老人扶養親族が何人か
            this._扶養親族数_老人_計 = this._fuyoBizLogic.Count老人扶養親族(this._fuyoshinkokuData.Dependants) + this._fuyoBizLogic.Count同居老親等(this._fuyoshinkokuData.Dependants);

            //＊本人、配偶者を除いた、特別障害者を含む人数
            this._障害者数_特別 = this._fuyoBizLogic.Count特別障害者_本人除く(
                this._fuyoshinkokuData.PersonalInfo,
                this._fuyoshinkokuData.SpouseInfo,
                this._fuyoshinkokuData.Dependants);

            //＊本人、配偶者を除いた、一般の障害者を含む人数
            this._障害者数_その他 = this._fuyoBizLogic.Count一般の障害者_本人除く(
                this._fuyoshinkokuData.PersonalInfo,
                this._fuyoshinkokuData.SpouseInfo,
                this._fuyoshinkokuData.Dependants);
            #endregion

            //＊障害者等の人数が何人か
            this._障害者等_計 = this._fuyoBizLogic.Count障害者等_計(
                this._fuyoshinkokuData.PersonalInfo,
                this._fuyoshinkokuData.SpouseInfo,
                _employeeShinkokushoBasicInfoData,
                this._fuyoshinkokuData.Dependants);

            //＊障害者等の人数が何人か2020
            this._障害者等_計_令和2年 = this._fuyoBizLogic.Count障害者等_計_令和2年(
                this._fuyoshinkokuData.PersonalInfo,
                this._fuyoshinkokuData.SpouseInfo,
                _employeeShinkokushoBasicInfoData,
                this._fuyoshinkokuData.Dependants,
                _nenchoTaisho);

            //＊扶養親族のうち一般の障害者が何人いるか
            this._扶養_障害者_その他 = this._fuyoBizLogic.Count一般の障害者(this._fuyoshinkokuData.Dependants);

            //＊扶養親族のうち特別障害者が何人いるか
            this._扶養_障害者_特別 = this._fuyoBizLogic.Count非同居特別障害者(this._fuyoshinkokuData.Dependants);

            //＊扶養親族のうち同居特別障害者が何人いるか
            this._扶養_障害者_同居特別 = this._fuyoBizLogic.Count同居特別障害者(this._fuyoshinkokuData.Dependants);

            //＊一般の障害者計
            this._一般の障害者_計 = this._扶養_障害者_その他 + (this._本人_障害者_その他 ? 1 : 0) + (this._配偶者_障害者_その他 ? 1 : 0);

            //＊特別障害者計
            this._特別障害者_計 = this._扶養_障害者_特別 + (this._本人_障害者_特別 ? 1 : 0) + (this._配偶者_障害者_特別 ? 1 : 0);

            //＊同居特別障害者計
            this._同居特別障害者_計 = this._扶養_障害者_同居特別 + (this._配偶者_障害者_同居特別 ? 1 : 0);

            //＊扶養親族数（一般の控除対象）*38
            this._一般の控除対象扶養親族_控除額合計 = this._扶養親族数_その他 * 38;

            //＊扶養親族数（特定）*63
            this._特定扶養親族_控除額合計 = this._扶養親族数_特定 * 63;

            //＊扶養親族数（老人、同居老親等）*58
            this._老人扶養親族_同居老親等_控除額合計 = this._扶養親族数_老人_内同居 * 58;

            //＊扶養親族数（老人扶養親族、その他の老人扶養親族）*48
            this._老人扶養親族_その他_控除額合計 = this._扶養親族数_老人_その他 * 48;

            //＊障害者数（一般障害者）*27
            this._一般の障害者_控除額合計 = this._一般の障害者_計 * 27;

            //＊障害者数（特別障害者）*40
            this._特別障害者_控除額合計 = this._特別障害者_計 * 40;

            //＊障害者数（同居特別障害者）*75
            this._同居特別障害者_控除額合計 = this._同居特別障害者_計 * 75;

            //＊寡婦ならば27、ひとり親ならば35
            this._寡婦又はひとり親_控除額合計 = this._本人_寡婦_一般 ? 27 : this._本人_ひとり親 ? 35 : 0;


            //＊勤労学生
            this._勤労学生_控除額合計 = this._本人_勤労学生 ? 27 : 0;

        }
        #endregion


        #region　プロパティ

        /// <summary>
        /// Gender flags print as "*" or an empty string, never as true or false.
        /// </summary>
        public string 性別_男 { get { return this.ConvertBoolToAsterisk(this._性別_男); } }
        /// <summary>
        /// The 女 box is the complement of 男, because SetInitialProperties assigns both together.
        /// </summary>
        public string 性別_女 { get { return this.ConvertBoolToAsterisk(this._性別_女); } }

        public string 税額表_甲欄_官庁用
        {
            get { return this._税額表_甲欄_官庁用; }
        }

        public string 税額表_乙欄_官庁用
        {
            // Holds "***" only for category 乙, otherwise null.
            get { return this._税額表_乙欄_官庁用; }
        }

        public string 所属
        {
            // Null when the department is a null department.
            get { return this._所属; }
        }

        public string 職名
        {
            get { return this._職名; }
        }

        public string 郵便番号_上位
        {
            get { return this._郵便番号_上位; }
        }

        public string 郵便番号_下位
        {
            // Any value produced by 郵便番号分割 for the lower part is returned unchanged.
            get { return this._郵便番号_下位; }
        }

        public string 住所
        {
            get { return this._住所; }
        }

        public string ふりがな
        {
            get { return this._ふりがな; }
        }

        public string 氏名
        {
            get { return this._氏名; }
        }

        public DateTime 生年月日
        {
            // Holds DateTime's default value when the declaration has no birthday.
            get { return this._生年月日; }
        }

        public int? 生年月日の年
        {
            // Null when there is no birthday, so the form cell stays blank.
            get { return this._生年月日の年; }
        }

        public int? 生年月日の月
        {
            get { return this._生年月日の月; }
        }

        public int? 生年月日の日
        {
            get { return this._生年月日の日; }
        }

        public string 整理番号
        {
            get { return this._整理番号; }
        }


        /// <summary>
        /// This reads _税額表_甲欄 as set in Set扶養控除_該当区分InitialProperties. If the category is neither 甲
        /// nor 乙, both ヒサゴ columns print empty.
        /// </summary>
        public string 税額表_甲欄_ヒサゴ用
        {
            get { return this.ConvertBoolToAsterisk(this._税額表_甲欄); }
        }

        public string 税額表_乙欄_ヒサゴ用
        {
            get { return this.ConvertBoolToAsterisk(this._税額表_乙欄); }
        }

        public string 生年月日の年_ヒサゴ用
        {
            // Era name and era year joined as one string, or null without a birthday.
            get { return this._生年月日の年_ヒサゴ用; }
        }

        public string 生年月日の月_ヒサゴ用
        {
            get { return this._生年月日の月_ヒサゴ用; }
        }

        public string 生年月日の日_ヒサゴ用
        {
            get { return this._生年月日の日_ヒサゴ用; }
        }

        public string 入社年月日の年
        {
            // Era name plus era year of the hire date, or null without a hire date.
            get { return this._入社年月日の年; }
        }

        public string 入社年月日の月
        {
            get { return this._入社年月日の月; }
        }

        public string 入社年月日の日
        {
            get { return this._入社年月日の日; }
        }

        public string 退社年月日の年
        {
            // Set only for an employee who is no longer working and has a retirement date.
            // Otherwise null.
            get { return this._退社年月日の年; }
        }

        public string 退社年月日の月
        {
            get { return this._退社年月日の月; }
        }

        public string 退社年月日の日
        {
            get { return this._退社年月日の日; }
        }

        /// <summary>
        /// When the lower part is empty, only "〒" plus the upper part prints, with no trailing
        /// hyphen. For example, "123" and "4567" give "〒123-4567".
        /// </summary>
        public string 郵便番号
        {
            get
            {
                // The "〒" mark is always prefixed, even when the upper part is empty.
                string zip = "〒" + this._郵便番号_上位;

                if (this._郵便番号_下位.Length == 0)
                {
                    return zip;
                }
                else
                {
                    return zip + "-" + this._郵便番号_下位;
                }
            }
        }

        /**
         * 平成30年度郵便番号
         */
        public string 郵便番号H30
        {
            get
            {
                // Same join as 郵便番号 but without the "〒" mark. For example, "123" and "4567" give
                // "123-4567", and an empty lower part gives "123".
                string zip = this._郵便番号_上位;

                if (this._郵便番号_下位.Length == 0)
                {
                    return zip;
                }
                else
                {
                    return zip + "-" + this._郵便番号_下位;
                }
            }
        }

        public string 控除対象配偶者_有_ヒサゴ
        {
            // Prints "*" only under the pre-2018 law with a qualifying spouse. With the setting
            // off, or under the 2018 law, the flag is false.
            get { return this.ConvertBoolToAsterisk(this._控除対象配偶者_ヒサゴ); }
        }

        public string 控除対象配偶者_無_ヒサゴ
        {
            // The 無 box prints only under the pre-2018 law. Under the 2018 law, both ヒサゴ boxes
            // print empty.
            get { return this.ConvertBoolToAsterisk(this._控除対象配偶者_ヒサゴ == false
                                                 && this._fuyoshinkokuData.SpouseInfo.IsLawOf2018Applied == false); }
        }

        public string 控除対象配偶者_有
        {
            // 有 and 無 both print empty when the setting is off or the 2018 law applies. Otherwise
            // exactly one of them prints "*".
            get { return this.ConvertBoolToAsterisk(this._控除対象配偶者_有); }

        }

        public string 控除対象配偶者_無
        {
            get { return this.ConvertBoolToAsterisk(this._控除対象配偶者_無); }
        }

        /// <summary>
        /// Only the 有 flag is exposed here. The 無 side is available through 控除対象配偶者_老人_無.
        /// </summary>
        public string 控除対象配偶者_老人
        {
            get { return this.ConvertBoolToAsterisk(this._控除対象配偶者_老人_有); }
        }

        /// <summary>
        /// Zero counts come back as null so the form cell stays blank instead of showing 0.
        /// </summary>
        public int? 扶養親族数_老人_内同居
        {
            get { return this.GetNumberOrNull(this._扶養親族数_老人_内同居); }
        }

        public int? 扶養親族数_老人_計
        {
            get { return this.GetNumberOrNull(this._扶養親族数_老人_計); }
        }

        public int? 扶養親族数_特定
        {
            // Count from Count特定扶養親族, shown blank when zero.
            get { return this.GetNumberOrNull(this._扶養親族数_特定); }
        }

        public int? 扶養親族数_その他
        {
            get { return this.GetNumberOrNull(this._扶養親族数_その他); }
        }

        public int? 障害者数_特別
        {
            // Counts only people other than the employee and spouse, unlike 特別障害者_計, which adds
            // their flags.
            get { return this.GetNumberOrNull(this._障害者数_特別); }
        }

        public int? 障害者数_その他
        {
            // Counts only people other than the employee and spouse, unlike 一般の障害者_計.
            get { return this.GetNumberOrNull(this._障害者数_その他); }
        }

        public string 本人_障害者_特別
        {
            get { return this.ConvertBoolToAsterisk(this._本人_障害者_特別); }
        }

        public string 本人_障害者_その他
        {
            get { return this.ConvertBoolToAsterisk(this._本人_障害者_その他); }
        }

        public string 本人_寡婦_一般
        {
            get { return this.ConvertBoolToAsterisk(this._本人_寡婦_一般); }
        }

        public string 本人_勤労学生
        {
            get { return this.ConvertBoolToAsterisk(this._本人_勤労学生); }
        }

        public string 本人_勤労学生_無
        {
            // Prints "*" only when the setting is on and the employee is not a working student.
            // With the setting off, both student boxes print empty.
            get { return this.ConvertBoolToAsterisk(this._本人_勤労学生_無); }
        }

        

        public string 本人_ひとり親
        {
            get { return this.ConvertBoolToAsterisk(this._本人_ひとり親); }
        }

        public string 本人_未成年
        {
            // Computed before the dependant setting is checked, so it prints even when the setting
            // is off.
            get { return this.ConvertBoolToAsterisk(this._本人_未成年); }
        }

        public int? 本人_16歳未満扶養親族
        {
            // Count from Count年少扶養親族, blank when zero or when the setting is off.
            get { return this.GetNumberOrNull(this._本人_16歳未満扶養親族); }
        }

        public string 本人_死亡退職
        {
            // Set from the basic info record in both setting branches.
            get { return this.ConvertBoolToAsterisk(this._本人_死亡退職); }
        }

        public string 本人_災害者
        {
            // Forced to false, and so printed empty, when the setting is off.
            get { return this.ConvertBoolToAsterisk(this._本人_災害者); }
        }

        public string 本人_外国人
        {
            // Forced to false, and so printed empty, when the setting is off.
            get { return this.ConvertBoolToAsterisk(this._本人_外国人); }
        }

        /// <summary>
        /// These map straight to the 甲欄 and 乙欄 booleans, so they follow whatever those fields hold.
        /// </summary>
        public bool 申告の有無_有
        {
            get { return this._税額表_甲欄; }
        }

        public bool 申告の有無_無
        {
            // True only for category 乙.
            get { return this._税額表_乙欄; }
        }

        public bool 控除対象配偶者_一般_有
        {
            // The bool properties here pass the raw flag to the form, with no "*" conversion.
            get { return this._控除対象配偶者_一般_有; }
        }

        public bool 控除対象配偶者_一般_無
        {
            get { return this._控除対象配偶者_一般_無; }
        }

        public bool 控除対象配偶者_老人_有
        {
            get { return this._控除対象配偶者_老人_有; }
        }

        public bool 控除対象配偶者_老人_無
        {
            get { return this._控除対象配偶者_老人_無; }
        }

        public int? 扶養親族数_老人_その他
        {
            get { return this.GetNumberOrNull(this._扶養親族数_老人_その他); }
        }

        public int? 障害者等_計
        {
            // Uses Count障害者等_計, which takes the declaration basic info. The 令和2年 variant below
            // also takes the year-end adjustment flag.
            get { return this.GetNumberOrNull(this._障害者等_計); }
        }

        public int? 障害者等_計_令和2年
        {
            // Assigned only when the setting is on. When it is off, the field keeps int's default
            // 0, so this returns null.
            get { return this.GetNumberOrNull(this._障害者等_計_令和2年); }
        }

        public int? 一般の障害者_計
        {
            // The dependant count plus one for each of the employee's and the spouse's flags. For
            // example, 2 dependants and the employee flagged give 3.
            get { return this.GetNumberOrNull(this._一般の障害者_計); }
        }

        public int? 特別障害者_計
        {
            // Dependants plus the employee and spouse flags. For example, 1 dependant and a
            // flagged spouse give 2.
            get { return this.GetNumberOrNull(this._特別障害者_計); }
        }

        public int? 同居特別障害者_計
        {
            // Unlike the two totals above, the employee's own flag is not added here. Only
            // dependants and the spouse count.
            get { return this.GetNumberOrNull(this._同居特別障害者_計); }
        }

        /// <summary>
        /// Unlike the counts, the deduction totals skip GetNumberOrNull, so a zero total is
        /// returned as 0, not null.
        /// </summary>
        public int? 一般の控除対象扶養親族_控除額合計
        {
            // The general dependant count times 38. For example, 2 dependants give 76.
            get { return this._一般の控除対象扶養親族_控除額合計; }
        }

        public int? 特定扶養親族_控除額合計
        {
            // The specified dependant count times 63. For example, 1 dependant gives 63.
            get { return this._特定扶養親族_控除額合計; }
        }

        public int? 老人扶養親族_同居老親等_控除額合計
        {
            // Only the cohabiting elderly count is multiplied by 58. For example, 2 give 116.
            get { return this._老人扶養親族_同居老親等_控除額合計; }
        }

        public int? 老人扶養親族_その他_控除額合計
        {
            // The other elderly count times 48. For example, 1 gives 48.
            get { return this._老人扶養親族_その他_控除額合計; }
        }

        public int? 一般の障害者_控除額合計
        {
            // 一般の障害者_計 times 27. For example, a total of 3 gives 81.
            get { return this._一般の障害者_控除額合計; }
        }

        public int? 特別障害者_控除額合計
        {
            // 特別障害者_計 times 40. For example, a total of 2 gives 80.
            get { return this._特別障害者_控除額合計; }
        }

        public int? 同居特別障害者_控除額合計
        {
            // 同居特別障害者_計 times 75. For example, a total of 1 gives 75.
            get { return this._同居特別障害者_控除額合計; }
        }

        public int? 寡婦又はひとり親_控除額合計
        {
            // The widow test comes first. If both the widow and single-parent flags are true, the
            // total is 27, not 35. If neither is true, it is 0.
            get { return this._寡婦又はひとり親_控除額合計; }
        }

        public int? 勤労学生_控除額合計
        {
            // 27 for a working student, otherwise 0.
            get { return this._勤労学生_控除額合計; }
        }

        public bool 障害者_一般_本人
        {
            // Same field as 本人_障害者_その他, returned as a raw bool instead of an asterisk string.
            get { return this._本人_障害者_その他; }
        }

        public bool 障害者_一般_配偶者
        {
            get { return this._配偶者_障害者_その他; }
        }

        public int? 障害者_一般_扶養
        {
            // Dependants only, blank when zero.
            get { return this.GetNumberOrNull(this._扶養_障害者_その他); }
        }

        public bool 障害者_特別_本人
        {
            get { return this._本人_障害者_特別; }
        }

        public bool 障害者_特別_配偶者
        {
            get { return this._配偶者_障害者_特別; }
        }

        public int? 障害者_特別_扶養
        {
            get { return this.GetNumberOrNull(this._扶養_障害者_特別); }
        }

        public bool 障害者_同居特別_配偶者
        {
            get { return this._配偶者_障害者_同居特別; }
        }

        public int? 障害者_同居特別_扶養
        {
            get { return this.GetNumberOrNull(this._扶養_障害者_同居特別); }
        }

        public bool 障害者_本人_寡婦_一般
        {
            // Same field as 本人_寡婦_一般, exposed as a bool.
            get { return this._本人_寡婦_一般; }
        }
        public bool 障害者_本人_勤労学生
        {
            get { return this._本人_勤労学生; }
        }
        public bool 障害者_本人_勤労学生_無
        {
            get { return this._本人_勤労学生_無; }
        }

        public bool 障害者_本人_ひとり親
        {
            get { return this._本人_ひとり親; }
        }

        public bool 配偶者の有無_有
        {
            // Raw bool form of the spouse presence flag. Both this and 無 are false when the
            // setting is off.
            get { return this._配偶者の有無_有; }
        }

        public bool 配偶者の有無_無
        {
            get { return this._配偶者の有無_無; }
        }
        #endregion

        #region アクセス補助


        /// <summary>
        /// 0の時にnullに変換します。
        /// そのままintで返すと0が表示されてしまうので、
        /// 0の時だけnullを返す処理をはさみます
        /// </summary>
        private int? GetNumberOrNull(int num)
        {
            // Only an exact 0 becomes null. Any other value, including a negative one, is returned
            // unchanged.
            if (num == 0)
            {
                return null;
            }
            else
            {
                return num;
            }
        }

        /// <summary>
        /// Returns "*" for true and string.Empty for false, never null, so the form cell is blank
        /// rather than missing.
        /// </summary>
        private string ConvertBoolToAsterisk(bool Boolean)
        {
            if (Boolean)
            {
                return "*";
            }
            else
            {
                return string.Empty;
            }
        }
        #endregion

        #region　内部フィールド
        /// <summary>
        /// These inputs are kept after construction because 控除対象配偶者_無_ヒサゴ still reads
        /// _fuyoshinkokuData when the property is read.
        /// </summary>
        private long _nenchoYear;
        private EmployeeBasicInfoData _employeeBasicInfoData;
        private FuyoKojoShinkokushoContainerData _fuyoshinkokuData;

        private ShinkokushoEmployeeInfoContainerData.EmployeeShinkokushoBasicInfoData _employeeShinkokushoBasicInfoData;
        private DepartmentModel _department;
        private bool _nenchoTaisho;


        /// <summary>
        /// These fields are protected so that overrides of the virtual initialisers in derived
        /// classes can assign them.
        /// </summary>
        protected bool _性別_男;
        protected bool _性別_女;
        protected string _税額表_甲欄_官庁用;
        protected string _税額表_乙欄_官庁用;

        protected string _所属;
        protected string _職名;
        protected string _郵便番号_上位;
        protected string _郵便番号_下位;
        protected string _住所;
        protected string _ふりがな;
        protected string _氏名;
        protected DateTime _生年月日;
        protected int? _生年月日の年;
        protected int? _生年月日の月;
        protected int? _生年月日の日;
        protected string _整理番号;

        /// <summary>
        /// Read by both the ヒサゴ tax-table columns and the 申告の有無 properties.
        /// </summary>
        protected bool _税額表_甲欄;
        protected bool _税額表_乙欄;
        protected string _生年月日の年_ヒサゴ用;
        protected string _生年月日の月_ヒサゴ用;
        protected string _生年月日の日_ヒサゴ用;
        protected string _入社年月日の年;
        protected string _入社年月日の月;
        protected string _入社年月日の日;
        protected string _退社年月日の年;
        protected string _退社年月日の月;
        protected string _退社年月日の日;

        /// <summary>
        /// Matches _控除対象配偶者_有 on the pre-2018 path and is false everywhere else.
        /// </summary>
        protected bool _控除対象配偶者_ヒサゴ;
        protected bool _控除対象配偶者_有;
        protected bool _控除対象配偶者_無;
        protected bool _控除対象配偶者_老人_有;
        /// <summary>
        /// Int counts start at 0, so any count left unassigned prints blank through
        /// GetNumberOrNull.
        /// </summary>
        protected int _扶養親族数_老人_内同居;
        protected int _扶養親族数_老人_計;
        protected int _扶養親族数_特定;
        protected int _扶養親族数_その他;
        protected int _障害者数_特別;
        protected int _障害者数_その他;
        protected bool _本人_障害者_特別;
        protected bool _本人_障害者_その他;
        protected bool _本人_寡婦_一般;
        protected bool _本人_勤労学生;
        protected bool _本人_勤労学生_無;
        protected bool _本人_ひとり親;
        protected bool _本人_未成年;
        protected int _本人_16歳未満扶養親族;
        protected bool _本人_死亡退職;
        protected bool _本人_災害者;
        protected bool _本人_外国人;
        protected bool _控除対象配偶者_一般_有;
        protected bool _控除対象配偶者_一般_無;
        protected bool _控除対象配偶者_老人_無;
        protected int _扶養親族数_老人_その他;
        protected int _障害者等_計;
        /// <summary>
        /// The only count not assigned in the setting-off branch. It relies on its default value of
        /// 0 there.
        /// </summary>
        protected int _障害者等_計_令和2年;
        protected int _一般の障害者_計;
        protected int _特別障害者_計;
        protected int _同居特別障害者_計;
        /// <summary>
        /// The deduction totals are derived in Set扶養親族設定系Properties from the counts and flags
        /// above, or set to 0 when the setting is off.
        /// </summary>
        protected int _一般の控除対象扶養親族_控除額合計;
        protected int _特定扶養親族_控除額合計;
        protected int _老人扶養親族_同居老親等_控除額合計;
        protected int _老人扶養親族_その他_控除額合計;
        protected int _一般の障害者_控除額合計;
        protected int _特別障害者_控除額合計;
        protected int _同居特別障害者_控除額合計;
        protected int _寡婦又はひとり親_控除額合計;
        protected int _勤労学生_控除額合計;
        protected bool _配偶者_障害者_その他;
        protected int _扶養_障害者_その他;
        protected bool _配偶者_障害者_特別;
        protected int _扶養_障害者_特別;
        protected bool _配偶者_障害者_同居特別;
        protected int _扶養_障害者_同居特別;
        protected bool _配偶者の有無_有;
        protected bool _配偶者の有無_無;

        /// <summary>
        /// This initialiser runs before the constructor body, so the virtual initialisers called
        /// from the constructor can use it.
        /// </summary>
        private FuyoKojoBizLogic _fuyoBizLogic = new FuyoKojoBizLogic();

        #endregion
    }
}

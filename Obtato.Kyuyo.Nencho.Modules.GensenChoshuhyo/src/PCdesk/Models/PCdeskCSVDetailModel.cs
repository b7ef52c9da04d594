/*
 * Holds one detail row of CSV data as a flat property bag: almost every value is kept as a raw
 * string, plus a few flags. Nothing in the class parses, checks or converts these values, so
 * whoever fills the object and whoever reads it must agree on their text format. Two properties,
 * 訂正対象 and IsEnableCheckBox, raise PropertyChanged when set, so views bound to them refresh. Every
 * other property is silent, so a bound view shows only the value it read when it first bound. No
 * call order is required; any property can be set at any time.
 */
using System.ComponentModel;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models
{
    /// <summary>
    /// Implements INotifyPropertyChanged only so the two notifying properties can drive a bound
    /// view. The protected backing fields and the virtual OnPropertyChanged let a subclass change
    /// values directly or add notifications for more properties.
    /// </summary>
    public class PCdeskCSVDetailModel : INotifyPropertyChanged
    {
        #region 独自項目
        /// <summary>
        /// Kept apart from the CSV columns in its own region. It is a plain auto-property that
        /// defaults to 0 and raises no notification, so two rows only differ here if the code that
        /// fills them assigns distinct numbers.
        /// </summary>
        public long Sequence { get; set; }
        #endregion
        /// <summary>
        /// Plain auto-property that defaults to false and raises no notification. Nothing in this
        /// class reads it, so whatever it controls is decided by the code that consumes the row.
        /// </summary>
        public bool Is法人 { get; set; }
        /// <summary>
        /// Protected, so a subclass can write this field directly. Doing so skips the setter below
        /// and raises no PropertyChanged, which leaves bound views showing the old value.
        /// </summary>
        protected bool _訂正対象;
        /// <summary>
        /// One of only two properties that announce changes. Use this setter, not the field, when a
        /// bound check box or list has to follow the value.
        /// </summary>
        public bool 訂正対象
        {
            get { return _訂正対象; }
            set
            {
                // The field is stored before the event is raised so that a handler reading 訂正対象 in
                // response already sees the new value. Swapping these two lines would hand
                // handlers the previous value.
                _訂正対象 = value;
                // The name passed here must match the property name exactly. A misspelt or
                // different string makes bound views ignore the change, and the compiler does not
                // check it.
                this.OnPropertyChanged("訂正対象");
            }
        }
        /// <summary>
        /// Like every string backing field in this class, this one starts as null, not as an empty
        /// string. A column that was never filled can therefore be told apart from one set to "".
        /// Callers that write the value out must handle null themselves.
        /// </summary>
        protected string _CSV出力日時 = null;
        /// <summary>
        /// The date and time are kept as text exactly as assigned. The class never turns them into
        /// a DateTime, so any format the writer uses passes through unchanged.
        /// </summary>
        public string CSV出力日時 { get { return _CSV出力日時; } set { _CSV出力日時 = value; } }
        protected string _従業員名 = null;
        public string 従業員名 { get { return _従業員名; } set { _従業員名 = value; } }
        protected string _法定資料の種類 = null;
        public string 法定資料の種類 { get { return _法定資料の種類; } set { _法定資料の種類 = value; } }
        protected string _整理番号１ = null;
        public string 整理番号１ { get { return _整理番号１; } set { _整理番号１ = value; } }
        protected string _本支店等区分番号 = null;
        public string 本支店等区分番号 { get { return _本支店等区分番号; } set { _本支店等区分番号 = value; } }
        protected string _提出義務者の住所 = null;
        public string 提出義務者の住所 { get { return _提出義務者の住所; } set { _提出義務者の住所 = value; } }
        protected string _提出義務者の氏名 = null;
        public string 提出義務者の氏名 { get { return _提出義務者の氏名; } set { _提出義務者の氏名 = value; } }
        protected string _提出義務者の電話番号 = null;
        public string 提出義務者の電話番号 { get { return _提出義務者の電話番号; } set { _提出義務者の電話番号 = value; } }
        protected string _整理番号２ = null;
        public string 整理番号２ { get { return _整理番号２; } set { _整理番号２ = value; } }
        protected string _提出者の住所 = null;
        public string 提出者の住所 { get { return _提出者の住所; } set { _提出者の住所 = value; } }
        protected string _提出者の氏名 = null;
        public string 提出者の氏名 { get { return _提出者の氏名; } set { _提出者の氏名 = value; } }
        /// <summary>
        /// 提出区分 and the other code-like columns are free strings. The class does not check them
        /// against any set of allowed values.
        /// </summary>
        protected string _提出区分 = null;
        public string 提出区分 { get { return _提出区分; } set { _提出区分 = value; } }
        protected string _年分 = null;
        public string 年分 { get { return _年分; } set { _年分 = value; } }
        protected string _支払を受ける者の住所 = null;
        public string 支払を受ける者の住所 { get { return _支払を受ける者の住所; } set { _支払を受ける者の住所 = value; } }
        protected string _支払を受ける者の国外住所表示 = null;
        public string 支払を受ける者の国外住所表示 { get { return _支払を受ける者の国外住所表示; } set { _支払を受ける者の国外住所表示 = value; } }
        protected string _支払を受ける者の氏名 = null;
        public string 支払を受ける者の氏名 { get { return _支払を受ける者の氏名; } set { _支払を受ける者の氏名 = value; } }
        protected string _支払を受ける者の役職名 = null;
        public string 支払を受ける者の役職名 { get { return _支払を受ける者の役職名; } set { _支払を受ける者の役職名 = value; } }
        protected string _種別 = null;
        public string 種別 { get { return _種別; } set { _種別 = value; } }
        /// <summary>
        /// Money amounts are strings, so "1000", "1,000" and "" are all kept as given and nothing
        /// is added or compared here. Code that needs arithmetic must parse the value and decide
        /// what to do with null, empty or non-numeric text.
        /// </summary>
        protected string _支払金額 = null;
        public string 支払金額 { get { return _支払金額; } set { _支払金額 = value; } }
        protected string _未払金額 = null;
        public string 未払金額 { get { return _未払金額; } set { _未払金額 = value; } }
        protected string _給与所得控除後の金額_調整控除後 = null;
        public string 給与所得控除後の金額_調整控除後 { get { return _給与所得控除後の金額_調整控除後; } set { _給与所得控除後の金額_調整控除後 = value; } }
        protected string _所得控除の合計額 = null;
        public string 所得控除の合計額 { get { return _所得控除の合計額; } set { _所得控除の合計額 = value; } }
        protected string _源泉徴収税額 = null;
        public string 源泉徴収税額 { get { return _源泉徴収税額; } set { _源泉徴収税額 = value; } }
        protected string _未徴収税額 = null;
        public string 未徴収税額 { get { return _未徴収税額; } set { _未徴収税額 = value; } }
        protected string _控除対象配偶者 = null;
        public string 控除対象配偶者 { get { return _控除対象配偶者; } set { _控除対象配偶者 = value; } }
        protected string _老人控除対象配偶者 = null;
        public string 老人控除対象配偶者 { get { return _老人控除対象配偶者; } set { _老人控除対象配偶者 = value; } }
        protected string _配偶者控除の額 = null;
        public string 配偶者控除の額 { get { return _配偶者控除の額; } set { _配偶者控除の額 = value; } }
        protected string _控除対象扶養親族数の特定の主 = null;
        public string 控除対象扶養親族数の特定の主 { get { return _控除対象扶養親族数の特定の主; } set { _控除対象扶養親族数の特定の主 = value; } }
        protected string _控除対象扶養親族数の特定の従 = null;
        public string 控除対象扶養親族数の特定の従 { get { return _控除対象扶養親族数の特定の従; } set { _控除対象扶養親族数の特定の従 = value; } }
        protected string _控除対象扶養親族数の老人の主 = null;
        public string 控除対象扶養親族数の老人の主 { get { return _控除対象扶養親族数の老人の主; } set { _控除対象扶養親族数の老人の主 = value; } }
        protected string _控除対象扶養親族数の老人の上 = null;
        public string 控除対象扶養親族数の老人の上 { get { return _控除対象扶養親族数の老人の上; } set { _控除対象扶養親族数の老人の上 = value; } }
        protected string _控除対象扶養親族数の老人の従 = null;
        public string 控除対象扶養親族数の老人の従 { get { return _控除対象扶養親族数の老人の従; } set { _控除対象扶養親族数の老人の従 = value; } }
        protected string _控除対象扶養親族数のその他の主 = null;
        public string 控除対象扶養親族数のその他の主 { get { return _控除対象扶養親族数のその他の主; } set { _控除対象扶養親族数のその他の主 = value; } }
        protected string _控除対象扶養親族数のその他の従 = null;
        public string 控除対象扶養親族数のその他の従 { get { return _控除対象扶養親族数のその他の従; } set { _控除対象扶養親族数のその他の従 = value; } }
        protected string _障害者数の特別障害者 = null;
        public string 障害者数の特別障害者 { get { return _障害者数の特別障害者; } set { _障害者数の特別障害者 = value; } }
        protected string _障害者数の上の内訳 = null;
        public string 障害者数の上の内訳 { get { return _障害者数の上の内訳; } set { _障害者数の上の内訳 = value; } }
        protected string _障害者数のその他 = null;
        public string 障害者数のその他 { get { return _障害者数のその他; } set { _障害者数のその他 = value; } }
        protected string _社会保険料等の金額 = null;
        public string 社会保険料等の金額 { get { return _社会保険料等の金額; } set { _社会保険料等の金額 = value; } }
        protected string _上の内訳 = null;
        public string 上の内訳 { get { return _上の内訳; } set { _上の内訳 = value; } }
        protected string _生命保険料の控除額 = null;
        public string 生命保険料の控除額 { get { return _生命保険料の控除額; } set { _生命保険料の控除額 = value; } }
        protected string _地震保険料の控除額 = null;
        public string 地震保険料の控除額 { get { return _地震保険料の控除額; } set { _地震保険料の控除額 = value; } }
        protected string _住宅借入金等特別控除等の額 = null;
        public string 住宅借入金等特別控除等の額 { get { return _住宅借入金等特別控除等の額; } set { _住宅借入金等特別控除等の額 = value; } }
        protected string _旧個人年金保険料の金額 = null;
        public string 旧個人年金保険料の金額 { get { return _旧個人年金保険料の金額; } set { _旧個人年金保険料の金額 = value; } }
        protected string _配偶者の合計所得 = null;
        public string 配偶者の合計所得 { get { return _配偶者の合計所得; } set { _配偶者の合計所得 = value; } }
        protected string _旧長期損害保険料の金額 = null;
        public string 旧長期損害保険料の金額 { get { return _旧長期損害保険料の金額; } set { _旧長期損害保険料の金額 = value; } }
        /// <summary>
        /// The birth date is spread over four separate strings (era, year, month, day). They are
        /// not kept consistent with each other, so setting one part leaves the other three as they
        /// were.
        /// </summary>
        protected string _受給者の生年月日の元号 = null;
        public string 受給者の生年月日の元号 { get { return _受給者の生年月日の元号; } set { _受給者の生年月日の元号 = value; } }
        protected string _受給者の生年月日の年 = null;
        public string 受給者の生年月日の年 { get { return _受給者の生年月日の年; } set { _受給者の生年月日の年 = value; } }
        protected string _受給者の生年月日の月 = null;
        public string 受給者の生年月日の月 { get { return _受給者の生年月日の月; } set { _受給者の生年月日の月 = value; } }
        protected string _受給者の生年月日の日 = null;
        public string 受給者の生年月日の日 { get { return _受給者の生年月日の日; } set { _受給者の生年月日の日 = value; } }
        /// <summary>
        /// From here on, flag-like columns such as 夫あり and 未成年者 are strings, not bools. Each keeps
        /// whatever marker text the writer put there, and null stays distinct from an empty marker.
        /// </summary>
        protected string _夫あり = null;
        public string 夫あり { get { return _夫あり; } set { _夫あり = value; } }
        protected string _未成年者 = null;
        public string 未成年者 { get { return _未成年者; } set { _未成年者 = value; } }
        protected string _乙欄適用 = null;
        public string 乙欄適用 { get { return _乙欄適用; } set { _乙欄適用 = value; } }
        protected string _本人が特別障害者 = null;
        public string 本人が特別障害者 { get { return _本人が特別障害者; } set { _本人が特別障害者 = value; } }
        protected string _本人がその他の障害者 = null;
        public string 本人がその他の障害者 { get { return _本人がその他の障害者; } set { _本人がその他の障害者 = value; } }
        protected string _老年者 = null;
        public string 老年者 { get { return _老年者; } set { _老年者 = value; } }
        protected string _寡婦 = null;
        public string 寡婦 { get { return _寡婦; } set { _寡婦 = value; } }
        protected string _寡夫 = null;
        public string 寡夫 { get { return _寡夫; } set { _寡夫 = value; } }
        protected string _勤労学生 = null;
        public string 勤労学生 { get { return _勤労学生; } set { _勤労学生 = value; } }
        protected string _死亡退職 = null;
        public string 死亡退職 { get { return _死亡退職; } set { _死亡退職 = value; } }
        protected string _災害者 = null;
        public string 災害者 { get { return _災害者; } set { _災害者 = value; } }
        protected string _外国人 = null;
        public string 外国人 { get { return _外国人; } set { _外国人 = value; } }
        /// <summary>
        /// The 中途就_退職 marker and its year, month and day below are four separate, unlinked strings.
        /// Clearing the marker does not clear the date parts.
        /// </summary>
        protected string _中途就_退職 = null;
        public string 中途就_退職 { get { return _中途就_退職; } set { _中途就_退職 = value; } }
        protected string _中途就_退職の年 = null;
        public string 中途就_退職の年 { get { return _中途就_退職の年; } set { _中途就_退職の年 = value; } }
        protected string _中途就_退職の月 = null;
        public string 中途就_退職の月 { get { return _中途就_退職の月; } set { _中途就_退職の月 = value; } }
        protected string _中途就_退職の日 = null;
        public string 中途就_退職の日 { get { return _中途就_退職の日; } set { _中途就_退職の日 = value; } }
        protected string _他の支払者の住所 = null;
        public string 他の支払者の住所 { get { return _他の支払者の住所; } set { _他の支払者の住所 = value; } }
        protected string _他の支払者の国外住所表示 = null;
        public string 他の支払者の国外住所表示 { get { return _他の支払者の国外住所表示; } set { _他の支払者の国外住所表示 = value; } }
        protected string _他の支払者の氏名 = null;
        public string 他の支払者の氏名 { get { return _他の支払者の氏名; } set { _他の支払者の氏名 = value; } }
        protected string _他の支払者の給与等の金額 = null;
        public string 他の支払者の給与等の金額 { get { return _他の支払者の給与等の金額; } set { _他の支払者の給与等の金額 = value; } }
        protected string _他の支払者の徴収した金額 = null;
        public string 他の支払者の徴収した金額 { get { return _他の支払者の徴収した金額; } set { _他の支払者の徴収した金額 = value; } }
        protected string _他の支払者の社会保険料の金額 = null;
        public string 他の支払者の社会保険料の金額 { get { return _他の支払者の社会保険料の金額; } set { _他の支払者の社会保険料の金額 = value; } }
        protected string _災害者に係る徴収猶予税額 = null;
        public string 災害者に係る徴収猶予税額 { get { return _災害者に係る徴収猶予税額; } set { _災害者に係る徴収猶予税額 = value; } }
        /// <summary>
        /// These year, month and day parts are stored separately, like the birth date above.
        /// Nothing checks that they form a real calendar date.
        /// </summary>
        protected string _他の支払者のもとを退職した年月日の年 = null;
        public string 他の支払者のもとを退職した年月日の年 { get { return _他の支払者のもとを退職した年月日の年; } set { _他の支払者のもとを退職した年月日の年 = value; } }
        protected string _他の支払者のもとを退職した年月日の月 = null;
        public string 他の支払者のもとを退職した年月日の月 { get { return _他の支払者のもとを退職した年月日の月; } set { _他の支払者のもとを退職した年月日の月 = value; } }
        protected string _他の支払者のもとを退職した年月日の日 = null;
        public string 他の支払者のもとを退職した年月日の日 { get { return _他の支払者のもとを退職した年月日の日; } set { _他の支払者のもとを退職した年月日の日 = value; } }
        /// <summary>
        /// The 住宅借入金等 data comes as two parallel groups, 1回目 and 2回目, each with a date split into
        /// three strings, a 区分 and an amount. The class does not link the two groups, and does not
        /// link either one to 住宅借入金等特別控除適用数.
        /// </summary>
        protected string _住宅借入金等特別控除1回目の年 = null;
        public string 住宅借入金等特別控除1回目の年 { get { return _住宅借入金等特別控除1回目の年; } set { _住宅借入金等特別控除1回目の年 = value; } }
        protected string _住宅借入金等特別控除1回目の月 = null;
        public string 住宅借入金等特別控除1回目の月 { get { return _住宅借入金等特別控除1回目の月; } set { _住宅借入金等特別控除1回目の月 = value; } }
        protected string _住宅借入金等特別控除1回目の日 = null;
        public string 住宅借入金等特別控除1回目の日 { get { return _住宅借入金等特別控除1回目の日; } set { _住宅借入金等特別控除1回目の日 = value; } }
        /// <summary>
        /// The count is a string. It is not tied to how many of the 1回目 and 2回目 groups are filled
        /// in.
        /// </summary>
        protected string _住宅借入金等特別控除適用数 = null;
        public string 住宅借入金等特別控除適用数 { get { return _住宅借入金等特別控除適用数; } set { _住宅借入金等特別控除適用数 = value; } }
        protected string _住宅借入金等特別控除可能額 = null;
        public string 住宅借入金等特別控除可能額 { get { return _住宅借入金等特別控除可能額; } set { _住宅借入金等特別控除可能額 = value; } }
        protected string _住宅借入金等特別控除区分1回目 = null;
        public string 住宅借入金等特別控除区分1回目 { get { return _住宅借入金等特別控除区分1回目; } set { _住宅借入金等特別控除区分1回目 = value; } }
        protected string _住宅借入金等1回目の額 = null;
        public string 住宅借入金等1回目の額 { get { return _住宅借入金等1回目の額; } set { _住宅借入金等1回目の額 = value; } }
        protected string _住宅借入金等特別控除2回目の年 = null;
        public string 住宅借入金等特別控除2回目の年 { get { return _住宅借入金等特別控除2回目の年; } set { _住宅借入金等特別控除2回目の年 = value; } }
        protected string _住宅借入金等特別控除2回目の月 = null;
        public string 住宅借入金等特別控除2回目の月 { get { return _住宅借入金等特別控除2回目の月; } set { _住宅借入金等特別控除2回目の月 = value; } }
        protected string _住宅借入金等特別控除2回目の日 = null;
        public string 住宅借入金等特別控除2回目の日 { get { return _住宅借入金等特別控除2回目の日; } set { _住宅借入金等特別控除2回目の日 = value; } }
        protected string _住宅借入金等特別控除区分2回目 = null;
        public string 住宅借入金等特別控除区分2回目 { get { return _住宅借入金等特別控除区分2回目; } set { _住宅借入金等特別控除区分2回目 = value; } }
        protected string _住宅借入金等2回目の額 = null;
        public string 住宅借入金等2回目の額 { get { return _住宅借入金等2回目の額; } set { _住宅借入金等2回目の額 = value; } }
        protected string _摘要 = null;
        public string 摘要 { get { return _摘要; } set { _摘要 = value; } }
        /// <summary>
        /// These insurance premium amounts are separate strings alongside 生命保険料の控除額 and 地震保険料の控除額
        /// above. Nothing here derives one from another.
        /// </summary>
        protected string _新生命保険料の金額 = null;
        public string 新生命保険料の金額 { get { return _新生命保険料の金額; } set { _新生命保険料の金額 = value; } }
        protected string _旧生命保険料の金額 = null;
        public string 旧生命保険料の金額 { get { return _旧生命保険料の金額; } set { _旧生命保険料の金額 = value; } }
        protected string _介護医療保険料の金額 = null;
        public string 介護医療保険料の金額 { get { return _介護医療保険料の金額; } set { _介護医療保険料の金額 = value; } }
        protected string _新個人年金保険料の金額 = null;
        public string 新個人年金保険料の金額 { get { return _新個人年金保険料の金額; } set { _新個人年金保険料の金額 = value; } }
        /// <summary>
        /// The count is text and is not checked against how many 十六歳未満の扶養親族 slots below are filled
        /// in.
        /// </summary>
        protected string _十六歳未満扶養親族の数 = null;
        public string 十六歳未満扶養親族の数 { get { return _十六歳未満扶養親族の数; } set { _十六歳未満扶養親族の数 = value; } }
        protected string _国民年金保険料等の金額 = null;
        public string 国民年金保険料等の金額 { get { return _国民年金保険料等の金額; } set { _国民年金保険料等の金額 = value; } }
        protected string _非居住者である親族の数 = null;
        public string 非居住者である親族の数 { get { return _非居住者である親族の数; } set { _非居住者である親族の数 = value; } }
        /// <summary>
        /// Identifier numbers are strings, so leading zeros and any separators survive exactly as
        /// assigned. A numeric type would drop leading zeros, so changing the type would change the
        /// output.
        /// </summary>
        protected string _提出義務者の個人番号又は法人番号 = null;
        public string 提出義務者の個人番号又は法人番号 { get { return _提出義務者の個人番号又は法人番号; } set { _提出義務者の個人番号又は法人番号 = value; } }
        protected string _支払を受ける者の個人番号 = null;
        public string 支払を受ける者の個人番号 { get { return _支払を受ける者の個人番号; } set { _支払を受ける者の個人番号 = value; } }
        /// <summary>
        /// The 控除対象配偶者 group is fフリガナ, 氏名, 区分 and 個人番号, four independent strings. The same
        /// four-field pattern repeats for the numbered dependent slots below.
        /// </summary>
        protected string _控除対象配偶者のフリガナ = null;
        public string 控除対象配偶者のフリガナ { get { return _控除対象配偶者のフリガナ; } set { _控除対象配偶者のフリガナ = value; } }
        protected string _控除対象配偶者の氏名 = null;
        public string 控除対象配偶者の氏名 { get { return _控除対象配偶者の氏名; } set { _控除対象配偶者の氏名 = value; } }
        protected string _控除対象配偶者の区分 = null;
        public string 控除対象配偶者の区分 { get { return _控除対象配偶者の区分; } set { _控除対象配偶者の区分 = value; } }
        protected string _控除対象配偶者の個人番号 = null;
        public string 控除対象配偶者の個人番号 { get { return _控除対象配偶者の個人番号; } set { _控除対象配偶者の個人番号 = value; } }
        /// <summary>
        /// Dependents fill fixed numbered slots, 1 to 4, with four string fields each; there is no
        /// list or array. A fifth dependent does not fit here, and only its number goes into
        /// 五人目以降の控除対象扶養親族の個人番号.
        /// </summary>
        protected string _控除対象扶養親族1のフリガナ = null;
        public string 控除対象扶養親族1のフリガナ { get { return _控除対象扶養親族1のフリガナ; } set { _控除対象扶養親族1のフリガナ = value; } }
        protected string _控除対象扶養親族1の氏名 = null;
        public string 控除対象扶養親族1の氏名 { get { return _控除対象扶養親族1の氏名; } set { _控除対象扶養親族1の氏名 = value; } }
        protected string _控除対象扶養親族1の区分 = null;
        public string 控除対象扶養親族1の区分 { get { return _控除対象扶養親族1の区分; } set { _控除対象扶養親族1の区分 = value; } }
        protected string _控除対象扶養親族1の個人番号 = null;
        public string 控除対象扶養親族1の個人番号 { get { return _控除対象扶養親族1の個人番号; } set { _控除対象扶養親族1の個人番号 = value; } }
        protected string _控除対象扶養親族2のフリガナ = null;
        public string 控除対象扶養親族2のフリガナ { get { return _控除対象扶養親族2のフリガナ; } set { _控除対象扶養親族2のフリガナ = value; } }
        protected string _控除対象扶養親族2の氏名 = null;
        public string 控除対象扶養親族2の氏名 { get { return _控除対象扶養親族2の氏名; } set { _控除対象扶養親族2の氏名 = value; } }
        protected string _控除対象扶養親族2の区分 = null;
        public string 控除対象扶養親族2の区分 { get { return _控除対象扶養親族2の区分; } set { _控除対象扶養親族2の区分 = value; } }
        protected string _控除対象扶養親族2の個人番号 = null;
        public string 控除対象扶養親族2の個人番号 { get { return _控除対象扶養親族2の個人番号; } set { _控除対象扶養親族2の個人番号 = value; } }
        protected string _控除対象扶養親族3のフリガナ = null;
        public string 控除対象扶養親族3のフリガナ { get { return _控除対象扶養親族3のフリガナ; } set { _控除対象扶養親族3のフリガナ = value; } }
        protected string _控除対象扶養親族3の氏名 = null;
        public string 控除対象扶養親族3の氏名 { get { return _控除対象扶養親族3の氏名; } set { _控除対象扶養親族3の氏名 = value; } }
        protected string _控除対象扶養親族3の区分 = null;
        public string 控除対象扶養親族3の区分 { get { return _控除対象扶養親族3の区分; } set { _控除対象扶養親族3の区分 = value; } }
        protected string _控除対象扶養親族3の個人番号 = null;
        public string 控除対象扶養親族3の個人番号 { get { return _控除対象扶養親族3の個人番号; } set { _控除対象扶養親族3の個人番号 = value; } }
        protected string _控除対象扶養親族4のフリガナ = null;
        public string 控除対象扶養親族4のフリガナ { get { return _控除対象扶養親族4のフリガナ; } set { _控除対象扶養親族4のフリガナ = value; } }
        protected string _控除対象扶養親族4の氏名 = null;
        public string 控除対象扶養親族4の氏名 { get { return _控除対象扶養親族4の氏名; } set { _控除対象扶養親族4の氏名 = value; } }
        protected string _控除対象扶養親族4の区分 = null;
        public string 控除対象扶養親族4の区分 { get { return _控除対象扶養親族4の区分; } set { _控除対象扶養親族4の区分 = value; } }
        protected string _控除対象扶養親族4の個人番号 = null;
        public string 控除対象扶養親族4の個人番号 { get { return _控除対象扶養親族4の個人番号; } set { _控除対象扶養親族4の個人番号 = value; } }
        /// <summary>
        /// This second fixed block of four slots mirrors the 控除対象扶養親族 block above, with the same
        /// four fields per slot. Its overflow goes to 五人目以降の16歳未満の扶養親族の個人番号.
        /// </summary>
        protected string _十六歳未満の扶養親族1のフリガナ = null;
        public string 十六歳未満の扶養親族1のフリガナ { get { return _十六歳未満の扶養親族1のフリガナ; } set { _十六歳未満の扶養親族1のフリガナ = value; } }
        protected string _十六歳未満の扶養親族1の氏名 = null;
        public string 十六歳未満の扶養親族1の氏名 { get { return _十六歳未満の扶養親族1の氏名; } set { _十六歳未満の扶養親族1の氏名 = value; } }
        protected string _十六歳未満の扶養親族1の区分 = null;
        public string 十六歳未満の扶養親族1の区分 { get { return _十六歳未満の扶養親族1の区分; } set { _十六歳未満の扶養親族1の区分 = value; } }
        protected string _十六歳未満の扶養親族1の個人番号 = null;
        public string 十六歳未満の扶養親族1の個人番号 { get { return _十六歳未満の扶養親族1の個人番号; } set { _十六歳未満の扶養親族1の個人番号 = value; } }
        protected string _十六歳未満の扶養親族2のフリガナ = null;
        public string 十六歳未満の扶養親族2のフリガナ { get { return _十六歳未満の扶養親族2のフリガナ; } set { _十六歳未満の扶養親族2のフリガナ = value; } }
        protected string _十六歳未満の扶養親族2の氏名 = null;
        public string 十六歳未満の扶養親族2の氏名 { get { return _十六歳未満の扶養親族2の氏名; } set { _十六歳未満の扶養親族2の氏名 = value; } }
        protected string _十六歳未満の扶養親族2の区分 = null;
        public string 十六歳未満の扶養親族2の区分 { get { return _十六歳未満の扶養親族2の区分; } set { _十六歳未満の扶養親族2の区分 = value; } }
        protected string _十六歳未満の扶養親族2の個人番号 = null;
        public string 十六歳未満の扶養親族2の個人番号 { get { return _十六歳未満の扶養親族2の個人番号; } set { _十六歳未満の扶養親族2の個人番号 = value; } }
        protected string _十六歳未満の扶養親族3のフリガナ = null;
        public string 十六歳未満の扶養親族3のフリガナ { get { return _十六歳未満の扶養親族3のフリガナ; } set { _十六歳未満の扶養親族3のフリガナ = value; } }
        protected string _十六歳未満の扶養親族3の氏名 = null;
        public string 十六歳未満の扶養親族3の氏名 { get { return _十六歳未満の扶養親族3の氏名; } set { _十六歳未満の扶養親族3の氏名 = value; } }
        protected string _十六歳未満の扶養親族3の区分 = null;
        public string 十六歳未満の扶養親族3の区分 { get { return _十六歳未満の扶養親族3の区分; } set { _十六歳未満の扶養親族3の区分 = value; } }
        protected string _十六歳未満の扶養親族3の個人番号 = null;
        public string 十六歳未満の扶養親族3の個人番号 { get { return _十六歳未満の扶養親族3の個人番号; } set { _十六歳未満の扶養親族3の個人番号 = value; } }
        protected string _十六歳未満の扶養親族4のフリガナ = null;
        public string 十六歳未満の扶養親族4のフリガナ { get { return _十六歳未満の扶養親族4のフリガナ; } set { _十六歳未満の扶養親族4のフリガナ = value; } }
        protected string _十六歳未満の扶養親族4の氏名 = null;
        public string 十六歳未満の扶養親族4の氏名 { get { return _十六歳未満の扶養親族4の氏名; } set { _十六歳未満の扶養親族4の氏名 = value; } }
        protected string _十六歳未満の扶養親族4の区分 = null;
        public string 十六歳未満の扶養親族4の区分 { get { return _十六歳未満の扶養親族4の区分; } set { _十六歳未満の扶養親族4の区分 = value; } }
        protected string _十六歳未満の扶養親族4の個人番号 = null;
        public string 十六歳未満の扶養親族4の個人番号 { get { return _十六歳未満の扶養親族4の個人番号; } set { _十六歳未満の扶養親族4の個人番号 = value; } }
        /// <summary>
        /// A single string holds the numbers for every dependent past the fourth slot. How several
        /// numbers are packed into it is decided by the code that writes it, not by this class.
        /// </summary>
        protected string _五人目以降の控除対象扶養親族の個人番号 = null;
        public string 五人目以降の控除対象扶養親族の個人番号 { get { return _五人目以降の控除対象扶養親族の個人番号; } set { _五人目以降の控除対象扶養親族の個人番号 = value; } }
        protected string _五人目以降の16歳未満の扶養親族の個人番号 = null;
        public string 五人目以降の16歳未満の扶養親族の個人番号 { get { return _五人目以降の16歳未満の扶養親族の個人番号; } set { _五人目以降の16歳未満の扶養親族の個人番号 = value; } }
        protected string _普通徴収 = null;
        public string 普通徴収 { get { return _普通徴収; } set { _普通徴収 = value; } }
        protected string _青色専従者 = null;
        public string 青色専従者 { get { return _青色専従者; } set { _青色専従者 = value; } }
        protected string _条約免除 = null;
        public string 条約免除 { get { return _条約免除; } set { _条約免除 = value; } }
        protected string _支払を受ける者のフリガナ = null;
        public string 支払を受ける者のフリガナ { get { return _支払を受ける者のフリガナ; } set { _支払を受ける者のフリガナ = value; } }
        protected string _受給者番号 = null;
        public string 受給者番号 { get { return _受給者番号; } set { _受給者番号 = value; } }
        /// <summary>
        /// A code kept as text, so leading zeros are preserved. It is not looked up or validated
        /// here.
        /// </summary>
        protected string _提出先市町村コード = null;
        public string 提出先市町村コード { get { return _提出先市町村コード; } set { _提出先市町村コード = value; } }
        protected string _指定番号 = null;
        public string 指定番号 { get { return _指定番号; } set { _指定番号 = value; } }
        protected string _基礎控除の額 = null;
        public string 基礎控除の額 { get { return _基礎控除の額; } set { _基礎控除の額 = value; } }
        protected string _所得金額調整控除額 = null;
        public string 所得金額調整控除額 { get { return _所得金額調整控除額; } set { _所得金額調整控除額 = value; } }

        /// <summary>
        /// 所得金額調整控除額, ひとり親 and 作成区分 follow the same rules as the other string columns: they start
        /// as null, are not validated and raise no notification.
        /// </summary>
        protected string _ひとり親 = null;
        public string ひとり親 { get { return _ひとり親; } set { _ひとり親 = value; } }

        protected string _作成区分 = null;
        public string 作成区分 { get { return _作成区分; } set { _作成区分 = value; } }

        /// <summary>
        /// Starts false, so the check box is disabled until code sets IsEnableCheckBox to true.
        /// </summary>
        protected bool _isEnableCheckBox = false;

        /// <summary>
        /// The second property that notifies, so a bound check box's enabled state follows changes.
        /// As with 訂正対象, the value is stored before the event is raised.
        /// </summary>
        public bool IsEnableCheckBox
        {
            get { return _isEnableCheckBox; }
            set {
                _isEnableCheckBox = value;
                this.OnPropertyChanged("IsEnableCheckBox");
            }
        }

        /// <summary>
        /// Does not notify, unlike IsEnableCheckBox. A view bound to it only picks up the value it
        /// read at binding time, so it should be set before binding, or the view must be rebound,
        /// for a change to show.
        /// </summary>
        public bool IsVisibleCheckBox { get; set; }

        /// <summary>
        /// Virtual, so a subclass can add behavior, or notify for more properties, by overriding it
        /// and calling base. It raises the event with this object as the sender and the given name
        /// as the property name.
        /// </summary>
        protected virtual void OnPropertyChanged(string name)
        {
            // When no handler is attached the event field is null, and invoking it would throw
            // NullReferenceException. The early return makes setting a notifying property on an
            // unbound instance a plain assignment.
            if (this.PropertyChanged == null) { return; }
            // Handlers run synchronously on the calling thread before the setter returns. An
            // exception thrown by a handler therefore goes back out through the property setter.
            this.PropertyChanged(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Field-like event: subscribing and unsubscribing change the delegate that
        /// OnPropertyChanged reads. Views and other listeners attach here to follow 訂正対象 and
        /// IsEnableCheckBox.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;
    }
}

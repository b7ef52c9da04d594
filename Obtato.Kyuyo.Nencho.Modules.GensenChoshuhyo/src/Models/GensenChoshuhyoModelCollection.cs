/*
 * Builds one GensenChoshuhyoModel per employee of a print view model and exposes company, tax
 * office and year values that those models and the print layout read. Initialize stores the view
 * model and then runs InitializeModels, which reads the year from CommonMaster, works out the
 * calendar year values, empties the list and adds one model per non-null employee.
 * InitializeForEDataFile does the same year setup but leaves the list empty.
 * GensenChoshuhyoModelForTestPrint is a model that needs no employee or company data and fills
 * every field with fixed values.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Nencho.Obtato.Kyuyo.ServiceContract;
using Microsoft.Practices.Unity;
using System.ComponentModel;

using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.BizService.Models;

using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models
{


    /// <summary>
    /// The collection is itself the list of models, so ModelForPrintEnum and List operations see
    /// the same items that InitializeModels adds.
    /// </summary>
    public class GensenChoshuhyoModelCollection
        : List<GensenChoshuhyoModel>, INotifyPropertyChanged, IEmployeeModelCollectionForPrint
    {
        /// <summary>
        /// Kept from the constructor because InitializeModels resolves services from it and each
        /// new model receives it.
        /// </summary>
        private IUnityContainer _container;


        #region Public 印刷

        /// <summary>
        /// The three Default* values are fixed here but virtual, so a subclass can change how the
        /// print screen starts.
        /// </summary>
        public virtual bool DefaultPrintSettingDisplay { get { return true; } }

        public virtual bool DefaultEmployeeSelectionDisplay { get { return true; } }

        public virtual System.Printing.PageOrientation? DefaultPageOrientation { get { return null; } }

        #endregion

        /// <summary>
        /// Must be set before 年調年度を設定する runs, because that method builds the next-year date from
        /// this property rather than from CommonMaster.
        /// </summary>
        public int NenchoYear { get; set; }

        public IDepartmentModelManager Departments { get; private set; }

        public PrintViewModel ParentModel { get; set; }

        public CommonMasterModel CommonMaster { get; private set; }

        /// <summary>
        /// Reads CommonMaster on each call, so it is usable right after construction.
        /// </summary>
        public ProductKind ProductKind { get { return CommonMaster.製品グレード; } }

        #region Constructor


        public bool ExecutesStartingChecking { get { return true; } }

        public virtual int? EmployeeCount { get { return null; } }

        public GensenChoshuhyoModelCollection(IUnityContainer container, CommonMasterModel common)
        {
            _container = container;

            CommonMaster = common;
            // Load runs before anything reads CompanyInfo or NenchoYear from CommonMaster, which
            // every company and year member of this class depends on.
            CommonMaster.Load();

            Departments = container.Resolve<IDepartmentModelManager>();

        }


        /// <summary>
        /// Leaves the list empty, so only the company and year members carry data after this call.
        /// </summary>
        public void InitializeForEDataFile()
        {
            this.NenchoYear = (int)CommonMaster.NenchoYear;

            年調年度を設定する();

            // Clear runs after the year values are set, so whatever the list held before is
            // dropped.
            Clear();
        }


        /// <summary>
        /// ParentModel must already be set, as Initialize does, because FilteringGensenModel reads
        /// its EmployeeModels.
        /// </summary>
        public void InitializeModels()
        {

            IKyuyoService service = _container.Resolve<IKyuyoService>();

            NenchoYear = (int)CommonMaster.NenchoYear;

            年調年度を設定する();

            Clear();


            // Adds to the list that Clear has just emptied, so calling this again rebuilds it
            // rather than appending duplicates.
            FilteringGensenModel();

        }


        private void FilteringGensenModel()
        {

            // ToList takes a snapshot, so the loop works on a fixed copy of the employee sequence.
            ParentModel.EmployeeModels.ToList().ForEach(emp =>
            {

                // A null employee is skipped, so the collection can hold fewer models than there
                // are entries in EmployeeModels.
                if (emp == null) return;

                // Each model gets this collection as its parent and its own new
                // GensenChoshuhyoInfoData, so no info data is shared between models.
                GensenChoshuhyoModel model = new GensenChoshuhyoModel(_container, emp,
                  this, new GensenChoshuhyoInfoData());

                base.Add(model);

            });
        }



        /// <summary>
        /// Asks the calendar helper for its 年 value at three dates. For a year of 2020 these are
        /// 2020-01-01, 2021-01-01 (from NenchoYear + 1) and 2020-12-31. The Jan 1 and Dec 31
        /// results can differ if the helper places those dates in different eras, which is why both
        /// are kept.
        /// </summary>
        private void 年調年度を設定する()
        {
            Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.JapaneseCalendarBindHelper helper =
                new BizService.Models.BizLogics.JapaneseCalendarBindHelper(
                    new DateTime((int)this.CommonMaster.NenchoYear, 1, 1));
            this._現在年調年度 = helper.年;

            // Reuses the same helper by changing TargetDate, so _現在年調年度 must be read from it
            // first, as the line above does.
            helper.TargetDate = new DateTime(this.NenchoYear + 1, 1, 1);
            this._翌年年調年度 = helper.年;

            // The Dec 31 helper also supplies the 年号 that goes with _現在年調年度2.
            Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.JapaneseCalendarBindHelper helper2 =
                new BizService.Models.BizLogics.JapaneseCalendarBindHelper(
                    new DateTime((int)this.CommonMaster.NenchoYear, 12, 31));
            this._現在年調年度2 = helper2.年;
            this._現在年調年度2_年号 = helper2.Get年号();
        }


        #endregion


        /// <summary>
        /// This property and the four after it read CompanyInfo on every call, so they show
        /// whatever CommonMaster holds at that moment.
        /// </summary>
        public string 支払者の住所 { get { return CommonMaster.CompanyInfo.所在地; } }


        public string 支払者の電話番号 { get { return CommonMaster.CompanyInfo.電話番号; } }


        public string 支払者の名称 { get { return CommonMaster.CompanyInfo.社名; } }


        public string 署番号 { get { return CommonMaster.CompanyInfo.税務署番号; } }


        public string 整理番号 { get { return CommonMaster.CompanyInfo.整理番号; } }


        private int _現在年調年度;

        public int 現在年調年度 { get { return _現在年調年度; } }

        private int _現在年調年度2;

        public int 現在年調年度2 { get { return _現在年調年度2; } }

        private string _現在年調年度2_年号;

        public string 現在年調年度2_年号 { get { return _現在年調年度2_年号; } }

        private int _翌年年調年度;

        public int 翌年年調年度 { get { return _翌年年調年度; } }




        /// <summary>
        /// Yields the items lazily as IModelForPrint. Changing the list while a caller is still
        /// enumerating makes the List enumerator throw InvalidOperationException.
        /// </summary>
        public IEnumerable<IModelForPrint> ModelForPrintEnum
        {
            get
            {
                foreach (var item in this)
                {
                    yield return item;
                }
            }
        }




        #region OnPropertyChanged

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises the event only when there is at least one subscriber.
        /// </summary>
        private void OnPropertyChanged(string prop)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(prop));
            }
        }
        #endregion


        #region IEmployeeModelCollectionForPrint メンバ

        /// <summary>
        /// Sets ParentModel before InitializeModels, which needs it to find the employees.
        /// </summary>
        public void Initialize(PrintViewModel viewModel)
        {
            this.ParentModel = viewModel;

            this.InitializeModels();

        }


        public void LoadPrintConfigFile()
        { }


        public void SavePrintConfigFile()
        { }


        #endregion
    }



    public class GensenChoshuhyoModelForTestPrint : GensenChoshuhyoModel
    {

        /// <summary>
        /// Passes null for every base argument and then calls SetInitialProperties itself, so all
        /// values come from the overrides below.
        /// </summary>
        public GensenChoshuhyoModelForTestPrint()
            : base(null, null, null, null)
        {
            this.SetInitialProperties();
        }



        /// <summary>
        /// Each setter writes fixed values straight into base fields and reads no employee or
        /// company data.
        /// </summary>
        protected override void SetInitialProperties()
        {
            this.Set基本系();

            this.Set部門系();

            this.Set年調対象者か否かで値が変わる変数();

            this.Set本人区分And扶養親族系();

            this.Set年月日系();

            this.Set事業所系();

            this.Set個人番号系();
        }



        protected override void Set基本系()
        {
            long 値 = 99999999999L;

            _id = 99999L;

            _code = "あああああ";

            _familyName = "あああああ";

            _personalName = "あああああ";

            // Reads the FamilyName and PersonalName properties, so the name fields are assigned
            // above first. Here it gives "あああああ あああああ".
            _name = FamilyName + " " + PersonalName;


            _familyNameRuby = "あああああ";

            _personalNameRuby = "あああああ";

            _ruby = FamilyNameRuby + " " + PersonalNameRuby;


            this._currentWorkingStatus = EmployeeBasicInfoData.就業状況区分.在職;

            this._支給形態 = EmployeeBasicInfoData.支給形態区分.月給制;

            this._締切日グループ名 = "あああああ";

            this._締切日ソート順序 = 99;

            this._address = "ああああああああああああああああああああああああああああああああああああああああ";

            this._postName = "ああああああああああ";

            this._paymentKind = "あああああ";

            // The three split fields match this amount's 11 digits: "99999" + "999" + "999" gives
            // 99999999999.
            this._支払金額 = 99999999999L;

            this._支払金額_7桁以降 = "99999";

            this._支払金額_4_6桁 = "999";

            this._支払金額_3桁まで = "999";

            this._摘要1行目 = "ああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああ";

            this._摘要2行目 = "ああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああ";

            this._摘要3行目 = "ああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああ";

            this._摘要4行目 = "ああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああああ";


            this._Is中途就職 = true;

            this._Is中途退職 = true;

            this._徴収税額 = 値;


            this._差引過不足税額 = 値;


            this._給与所得控除後の金額_調整控除後 = 値;

        }





        protected override void Set部門系()
        {
            this._departmentId = 99999999999L;

            this._部門名 = "あああああ";
            this._部門名フル = "あああああ";

            this._部門ソート重み = 9999;
        }



        /// <summary>
        /// 小 holds eight nines and 中 seven, so go by each local's value and not its name when
        /// checking which field gets which size.
        /// </summary>
        protected override void Set年調対象者か否かで値が変わる変数()
        {
            long 長 = 99999999999L;

            int 中 = 9999999;

            int 小 = 99999999;

            int 中途 = 999999;

            int 配偶者の合計も含めて大きい = 999999999;

            int 特別障害 = 99;

            long 規定内期間ではちょっと大きい = 9999999999;


            _源泉徴収税額 = 長;

            // The split follows the same 5 + 3 + 3 digit pattern as _支払金額 and matches 長 =
            // 99999999999.
            _源泉徴収税額_7桁以降 = "99999";

            _源泉徴収税額_4_6桁 = "999";

            _源泉徴収税額_3桁まで = "999";

            _給与所得控除後の金額 = 長;

            _所得控除の額の合計 = 長;

            _小規模企業掛金控除の金額 = 中;

            _生命保険料の控除額 = 小;

            _地震保険料の控除額 = 中途;

            _住宅取得等特別控除額 = 小;

            _配偶者の合計所得 = 配偶者の合計も含めて大きい;

            _個人年金保険料の金額 = 配偶者の合計も含めて大きい;

            _旧長期損害保険料の金額 = 配偶者の合計も含めて大きい;

            _新生命保険料の金額 = 配偶者の合計も含めて大きい;

            _旧生命保険料の金額 = 配偶者の合計も含めて大きい;

            _介護医療保険料の金額 = 配偶者の合計も含めて大きい;

            _新個人年金保険料の金額 = 配偶者の合計も含めて大きい;

            _旧個人年金保険料の金額 = 配偶者の合計も含めて大きい;

            _社会保険料等の金額 = 小;

            // The two parts "99999" and "999" give 8 digits, matching 小 = 99999999 assigned above.
            _社会保険料等の金額_4桁以降 = "99999";

            _社会保険料等の金額_3桁まで = "999";

            _住宅借入金等特別控除適用数 = 特別障害;

            _居住開始年月日_1回目 = "ああ99年99月99日";

            _居住開始年月日_1回目_年 = 特別障害;

            _居住開始年月日_1回目_月 = 特別障害;

            _居住開始年月日_1回目_日 = 特別障害;

            _住宅借入金等特別控除区分_1回目 = "あああああ";

            _住宅借入金等年末残高_1回目 = 配偶者の合計も含めて大きい;

            _住宅借入金等特別控除可能額 = 規定内期間ではちょっと大きい;

            _居住開始年月日_2回目 = "ああ99年99月99日";

            _居住開始年月日_2回目_年 = 特別障害;

            _居住開始年月日_2回目_月 = 特別障害;

            _居住開始年月日_2回目_日 = 特別障害;

            _住宅借入金等特別控除区分_2回目 = "あああああ";

            _住宅借入金等年末残高_2回目 = 配偶者の合計も含めて大きい;

            _国民年金保険料等の金額 = 配偶者の合計も含めて大きい;

            _基礎控除額 = 配偶者の合計も含めて大きい;

            _所得金額調整控除額 = 配偶者の合計も含めて大きい;

        }



        protected override void Set年月日系()
        {
            int 日時 = 99;

            this._中途就職OR退職年 = 日時;

            this._中途就職OR退職月 = 日時;

            this._中途就職OR退職日 = 日時;

            // The birth date is DateTime.MaxValue, but the year, month and day fields below are
            // set to 99 on their own and are not taken from it.
            this._生年月日 = DateTime.MaxValue;

            this._生年月日の年 = 日時;
            this._生年月日の月 = 日時;
            this._生年月日の日 = 日時;

            _元号 = "ああ";

            _年調番号 = 99;

            _現在年調年度 = 99;
            _現在年調年度2 = 99;
            _現在年調年度2_年号 = "ああ";
            _元号年度 = "99";
        }

        /// <summary>
        /// Counts use 99 and the spouse special deduction uses 99999999. Every yes/no flag is set
        /// to true, so each flag-driven mark has a value in the test print.
        /// </summary>
        protected override void Set本人区分And扶養親族系()
        {
            int こんなに大きくはならないだろうという任意の値 = 99999999;
            int こんなに大きくはならないだろうという任意の値2 = 99;

            _控除対象配偶者氏名 = "ああああああああああ";

            _控除対象扶養親族氏名1 = "ああああああああああ";
            _控除対象扶養親族氏名2 = "ああああああああああ";
            _控除対象扶養親族氏名3 = "ああああああああああ";
            _控除対象扶養親族氏名4 = "ああああああああああ";
            _年少扶養親族氏名1 = "ああああああああああ";
            _年少扶養親族氏名2 = "ああああああああああ";
            _年少扶養親族氏名3 = "ああああああああああ";
            _年少扶養親族氏名4 = "ああああああああああ";

            _配偶者特別控除の額 = こんなに大きくはならないだろうという任意の値;

            _Is乙欄である = true;

            _一般扶養親族数 = こんなに大きくはならないだろうという任意の値2;

            _年少扶養親族の数 = こんなに大きくはならないだろうという任意の値2;

            _特定扶養親族数 = こんなに大きくはならないだろうという任意の値2;

            _老人扶養親族数 = こんなに大きくはならないだろうという任意の値2;

            _同居老親等扶養親族数 = こんなに大きくはならないだろうという任意の値2;

            _同居特別障害者数 = こんなに大きくはならないだろうという任意の値2;

            _特別障害者数 = こんなに大きくはならないだろうという任意の値2;

            _一般障害者数 = こんなに大きくはならないだろうという任意の値2;

            _Has控除対象配偶者 = true;

            _Is控除対象配偶者が老人 = true;

            _Is未成年である = true;

            _Is外国人である = true;

            _Is死亡退職である = true;

            _Is災害者である = true;

            _Is本人が特別障害者である = true;

            _Is本人が一般障害者である = true;

            _Is本人が一般寡婦である = true;

            _Is本人が特別寡婦である = true;

            _Is本人が寡夫である = true;

            _Is勤労学生 = true;

            _Is本人がひとり親である = true;

            _非居住者である親族の数 = こんなに大きくはならないだろうという任意の値2;

            _控除対象配偶者フリガナ = "ああああああああああああああああああああ";

            _控除対象配偶者区分 = "○";

            _控除対象扶養親族フリガナ1 = "ああああああああああああああああああああ";

            _控除対象扶養親族区分1 = "○";

            _控除対象扶養親族フリガナ2 = "ああああああああああああああああああああ";

            _控除対象扶養親族区分2 = "○";

            _控除対象扶養親族フリガナ3 = "ああああああああああああああああああああ";

            _控除対象扶養親族区分3 = "○";

            _控除対象扶養親族フリガナ4 = "ああああああああああああああああああああ";

            _控除対象扶養親族区分4 = "○";

            _年少扶養親族フリガナ1 = "ああああああああああああああああああああ";

            _年少扶養親族区分1 = "○";

            _年少扶養親族フリガナ2 = "ああああああああああああああああああああ";

            _年少扶養親族区分2 = "○";

            _年少扶養親族フリガナ3 = "ああああああああああああああああああああ";

            _年少扶養親族区分3 = "○";

            _年少扶養親族フリガナ4 = "ああああああああああああああああああああ";

            _年少扶養親族区分4 = "○";

        }


        protected override void Set事業所系()
        {

            _支払者の住所 = "ああああああああああああああああああああああああああああああああああああああああ";

            _支払者の電話番号 = "ああああああ";

            _支払者の名称 = "ああああああああああああああああああああ";

            // The five single-character fields match the five characters of _署番号, and the eight
            // 整理番号 fields below match its eight characters.
            _署番号 = "あああああ";
            _署番号1 = "あ";
            _署番号2 = "あ";
            _署番号3 = "あ";
            _署番号4 = "あ";
            _署番号5 = "あ";

            _整理番号 = "ああああああああ";
            _整理番号1 = "あ";
            _整理番号2 = "あ";
            _整理番号3 = "あ";
            _整理番号4 = "あ";
            _整理番号5 = "あ";
            _整理番号6 = "あ";
            _整理番号7 = "あ";
            _整理番号8 = "あ";

        }



        /// <summary>
        /// The number placeholders are 12 asterisks for each person and 13 for the corporate
        /// number.
        /// </summary>
        protected override void Set個人番号系()
        {
            _個人番号表示 = true;

            // 本人の個人番号
            _個人番号_本人 = "************";

            // 控除対象配偶者の個人番号
            _個人番号_控除対象配偶者 = "************";

            // 控除対象扶養親族　個人番号　１〜４人目
            _個人番号_控除対象扶養親族1人目 = "************";
            // The 2nd to 4th dependents get the same 12-asterisk value as the first.
            _個人番号_控除対象扶養親族2人目 = "************";
            _個人番号_控除対象扶養親族3人目 = "************";
            _個人番号_控除対象扶養親族4人目 = "************";

            // １６歳未満の扶養親族　個人番号　１〜４人目
            _個人番号_16歳未満の扶養親族1人目 = "************";
            _個人番号_16歳未満の扶養親族2人目 = "************";
            _個人番号_16歳未満の扶養親族3人目 = "************";
            _個人番号_16歳未満の扶養親族4人目 = "************";

            // 法人番号
            _法人番号 = "*************";

            // 備考
            _備考欄5人目以降の控除対象扶養親族の個人番号 = "ああああああああ ああああああああ ああああああああ ああああああああ";
            // This line and the next fill the remaining remarks fields with four space-separated
            // groups each.
            _備考欄5人目以降の16歳未満の扶養親族等の個人番号 = "ああああああああ ああああああああ ああああああああ ああああああああ";
            _備考欄退職手当等を有する配偶者扶養親族の個人番号 = "あああああああああ あああああああああ あああああああああ あああああああああ";
        }



        /// <summary>
        /// With an empty override, whatever the base version would do is never applied to
        /// test-print models.
        /// </summary>
        protected override void Update提出有無And摘要()
        {

            // 意図的に何もしないでスルー


        }

    }


}

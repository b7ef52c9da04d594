/*
 * Converts one employee's withholding-slip model, dependant-deduction declaration data and
 * employee model into the string codes the PCdesk CSV expects. Update is the only entry point and
 * sets every property in one pass. The private helpers each turn one source value into a code such
 * as "1"/"0", "01"/"00" or a lookup in PCdeskConstant, and return an empty string where no value
 * applies. The dependant sections depend on DoDependDeductConfig: when it is false, the four
 * dependant slots and the four young-dependant slots all come out empty.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Logic;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models
{
    /// <summary>
    /// パースする、所得税CSVモデル
    /// </summary>
    public class GensenChoshuhyoPCdeskParseModel
    {
        /// <summary>
        /// 控除対象配偶者有り
        /// </summary>
        public string HasDeductionSpouse { get; private set; }
        /// <summary>
        /// 控除対象配偶者(老人)での有無
        /// </summary>
        public string Is控除対象配偶者が老人 { get; private set; }
        /// <summary>
        /// 生年月日(元号)
        /// </summary>
        public string 生年月日元号 { get; private set; }
        /// <summary>
        /// 未成年での有無
        /// </summary>
        public string Is未成年である { get; private set; }
        /// <summary>
        /// 乙欄での有無
        /// </summary>
        public string Is乙欄である { get; private set; }
        /// <summary>
        /// 本人が特別障害者
        /// </summary>
        public string Is本人が特別障害者である { get; private set; }
        /// <summary>
        /// 本人が一般障害者
        /// </summary>
        public string Is本人が一般障害者である { get; private set; }
        /// <summary>
        /// 寡婦
        /// </summary>
        public string 寡婦 { get; private set; }
        /// <summary>
        /// 勤労学生
        /// </summary>
        public string Is勤労学生 { get; private set; }
        /// <summary>
        /// 死亡退職での有無
        /// </summary>
        public string Is死亡退職である { get; private set; }
        /// <summary>
        /// 災害者での有無
        /// </summary>
        public string Is災害者である { get; private set; }
        /// <summary>
        /// 外国人での有無
        /// </summary>
        public string Is外国人である { get; private set; }
        /// <summary>
        /// 中途就職・退職の区分
        /// </summary>
        public string 中途就職_退職の区分 { get; private set; }
        /// <summary>
        /// 住宅借入金等特別控除区分(1年目)
        /// </summary>
        public string 住宅借入金等特別控除区分_1回目 { get; private set; }
        /// <summary>
        /// 住宅借入金等特別控除区分(2年目)
        /// </summary>
        public string 住宅借入金等特別控除区分_2回目 { get; private set; }
        /// <summary>
        /// 控除対象配偶者区分
        /// </summary>
        public string 控除対象配偶者区分 { get; private set; }
        /// <summary>
        /// 控除対象扶養親族区分①
        /// </summary>
        public string 控除対象扶養親族区分1 { get; private set; }
        /// <summary>
        /// 控除対象扶養親族区分②
        /// </summary>
        public string 控除対象扶養親族区分2 { get; private set; }
        /// <summary>
        /// 控除対象扶養親族区分③
        /// </summary>
        public string 控除対象扶養親族区分3 { get; private set; }
        /// <summary>
        /// 控除対象扶養親族区分④
        /// </summary>
        public string 控除対象扶養親族区分4 { get; private set; }
        /// <summary>
        /// 16歳未満の扶養親族等区分①
        /// </summary>
        public string 年少扶養親族区分1 { get; private set; }
        /// <summary>
        /// 16歳未満の扶養親族等区分②
        /// </summary>
        public string 年少扶養親族区分2 { get; private set; }
        /// <summary>
        /// 16歳未満の扶養親族等区分③
        /// </summary>
        public string 年少扶養親族区分3 { get; private set; }
        /// <summary>
        /// 16歳未満の扶養親族等区分④
        /// </summary>
        public string 年少扶養親族区分4 { get; private set; }

        /// <summary>
        /// 備考欄控除対象扶養親族
        /// </summary>
        public string 備考欄5人目以降の控除対象扶養親族の個人番号 { get; private set; }
        /// <summary>
        /// 備考欄年少扶養親族
        /// </summary>
        public string 備考欄5人目以降の16歳未満の扶養親族等の個人番号 { get; private set; }
        /// <summary>
        /// ひとり親のフラグ
        /// </summary>
        public string ひとり親 { get; private set; }

        /// <summary>
        /// Reads PersonalInfo and Dependants from the declaration data without null checks, so both
        /// must be set; employeeModel is used only for the spouse classification.
        /// </summary>
        public void Update(GensenChoshuhyoModel gensenChoshuhyoModel,
            FuyoKojoShinkokushoContainerData fuyoKohjoShinkokushoContainerData,
            EmployeeModel employeeModel)
        {
            /* ************************************************************
             * 改修の注意
             * ************************************************************
             * 年少扶養親族区分1～4については、対象年末調整対象者かつ扶養に
             * ついての情報がある場合のみ、結果を修正する必要があります。
             * 
             * 扶養情報の有無については、
             * fuyoKohjoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig
             * のフラグ管理のもと信頼しておりますので、年少扶養親族のみ
             * fuyoKohjoShinkokushoContainerData.PersonalInfo.DoDependDeductConfigの
             * 判定もよろしくお願いします。
             * ************************************************************/

            int 控除対象扶養親族の人数 =
                fuyoKohjoShinkokushoContainerData.Dependants.FindAll(dependant =>
                    dependant.DependType == DataContract.FuyoKojoShinkokushoContainerData.DependType.Younger).Count;

            // Yes is coded "1" and no is coded "2", not "0" as in the boolean fields below.
            HasDeductionSpouse = ParseHasDeductionSupouse(gensenChoshuhyoModel.Has控除対象配偶者);
            Is控除対象配偶者が老人 = ParseBoolToOneZero(gensenChoshuhyoModel.Is控除対象配偶者が老人);
            生年月日元号 = GetEraCode(gensenChoshuhyoModel.生年月日);
            Is未成年である = ParseBoolToOneZero(gensenChoshuhyoModel.Is未成年である);
            Is乙欄である = ParseBoolToOneZero(gensenChoshuhyoModel.Is乙欄である);
            Is本人が特別障害者である = ParseBoolToOneZero(gensenChoshuhyoModel.Is本人が特別障害者である);
            Is本人が一般障害者である = ParseBoolToOneZero(gensenChoshuhyoModel.Is本人が一般障害者である);
            // Coded from the general-widow flag alone, in the same 1/0 form that
            // ParseBoolToOneZero uses.
            寡婦 = gensenChoshuhyoModel.Is本人が一般寡婦である ? "1" : "0";
            Is勤労学生 = ParseBoolToOneZero(gensenChoshuhyoModel.Is勤労学生);
            Is死亡退職である = ParseBoolToOneZero(gensenChoshuhyoModel.Is死亡退職である);
            Is災害者である = ParseBoolToOneZero(gensenChoshuhyoModel.Is災害者である);
            Is外国人である = ParseBoolToOneZero(gensenChoshuhyoModel.Is外国人である);
            中途就職_退職の区分 = GetJoinedMidCareerOrRetirement(gensenChoshuhyoModel);
            住宅借入金等特別控除区分_1回目 = GetHouseLoanDeductionType(gensenChoshuhyoModel.住宅借入金等特別控除区分_1回目);
            住宅借入金等特別控除区分_2回目 = GetHouseLoanDeductionType(gensenChoshuhyoModel.住宅借入金等特別控除区分_2回目);
            // Gives "01" or "00" from the circle mark only when
            // IsExistGenenTokubetsuDeductionSupouse confirms a spouse; otherwise the field is
            // empty even if the model holds a mark.
            控除対象配偶者区分 = ParseCircleToOneZeroTwoDigit(gensenChoshuhyoModel.控除対象配偶者区分, IsExistGenenTokubetsuDeductionSupouse(employeeModel));

            // Fills the four 控除対象扶養親族区分 slots from the dependants that are not Younger; it resets
            // them first, so a repeated Update never keeps values from an earlier call.
            SetupFuyoshinzokuKubun(gensenChoshuhyoModel, fuyoKohjoShinkokushoContainerData);

            // The count is the number of dependants whose type is Younger. Slot n gets a code only
            // when at least n such dependants exist: with the config on and two Younger
            // dependants, slots 1 and 2 get "01" or "00" and slots 3 and 4 stay empty; with the
            // config off, all four are empty.
            年少扶養親族区分1 = fuyoKohjoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig ?
                ParseCircleToOneZeroTwoDigit(gensenChoshuhyoModel.年少扶養親族区分1, 控除対象扶養親族の人数 >= 1) :
                string.Empty;
            年少扶養親族区分2 = fuyoKohjoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig ?
                ParseCircleToOneZeroTwoDigit(gensenChoshuhyoModel.年少扶養親族区分2, 控除対象扶養親族の人数 >= 2) :
                string.Empty;
            年少扶養親族区分3 = fuyoKohjoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig ?
                ParseCircleToOneZeroTwoDigit(gensenChoshuhyoModel.年少扶養親族区分3, 控除対象扶養親族の人数 >= 3) :
                string.Empty;
            年少扶養親族区分4 = fuyoKohjoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig ?
                ParseCircleToOneZeroTwoDigit(gensenChoshuhyoModel.年少扶養親族区分4, 控除対象扶養親族の人数 >= 4) :
                string.Empty;
            // Both remarks lists are converted to full-width characters; null or empty input stays
            // empty.
            備考欄5人目以降の控除対象扶養親族の個人番号 = GetZenkakuMyNumberList(gensenChoshuhyoModel.備考欄5人目以降の控除対象扶養親族の個人番号);
            備考欄5人目以降の16歳未満の扶養親族等の個人番号 = GetZenkakuMyNumberList(gensenChoshuhyoModel.備考欄5人目以降の16歳未満の扶養親族等の個人番号);
            ひとり親 = gensenChoshuhyoModel.Is本人がひとり親である ? "1" : "0";
        }

        /// <summary>
        /// 控除対象配偶者ありのパース
        /// </summary>
        /// <param name="has控除対象配偶者"></param>
        /// <returns></returns>
        string ParseHasDeductionSupouse(bool has控除対象配偶者)
        {
            if (!has控除対象配偶者) return 2.ToString();
            return 1.ToString();
        }

        /// <summary>
        /// TrueFalseを01に変更
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        string ParseBoolToOneZero(bool value)
        {
            return value ? "1" : "0";
        }
        /// <summary>
        /// 控除対象扶養親族区分を設定するメソッド
        /// </summary>
        /// <param name="gensenChoshuhyoModel">GensenChoshuhyoModel</param>
        /// <param name="fuyoKohjoShinkokushoContainerData">扶養親族控除コンテナデータ</param>
        void SetupFuyoshinzokuKubun(GensenChoshuhyoModel gensenChoshuhyoModel, FuyoKojoShinkokushoContainerData fuyoKohjoShinkokushoContainerData)
        {
            //初期化する。
            List<Action<string>> updateActions = new List<Action<string>>()
            {
                (s) =>控除対象扶養親族区分1 = s,
                (s) =>控除対象扶養親族区分2 = s,
                (s) =>控除対象扶養親族区分3 = s,
                (s) =>控除対象扶養親族区分4 = s,
            };
            // Clearing all four slots first is what leaves them empty after the early returns
            // below, and for any slot past the number of dependants.
            updateActions.ForEach(a =>
            {
                a(string.Empty);
            });

            // The model's four strings, paired by index with the dependants; only the first four
            // dependants can use them.
            List<string> setItems = new List<string>()
            {
                gensenChoshuhyoModel.控除対象扶養親族区分1,
                gensenChoshuhyoModel.控除対象扶養親族区分2,
                gensenChoshuhyoModel.控除対象扶養親族区分3,
                gensenChoshuhyoModel.控除対象扶養親族区分4,
            };

            // 設定ファイルなしで計算した場合は、扶養情報なしと扱い扶養控除申告書の各値を設定しない(初期化された値のまま)
            if (fuyoKohjoShinkokushoContainerData.PersonalInfo.DoDependDeductConfig == false)
            {
                return;
            }

            // Keeps every dependant that is not Younger, in list order; a dependant's position in
            // this list decides which slot it fills.
            var fuyoshinzokus = fuyoKohjoShinkokushoContainerData.Dependants
                .FindAll(dependant => dependant.DependType != DataContract.FuyoKojoShinkokushoContainerData.DependType.Younger);

            // When no dependants qualify, all four slots stay empty.
            if (fuyoshinzokus == null || fuyoshinzokus.Count == 0)
            {
                return;
            }

            // Caps the loop at four slots: six dependants fill slots 1 to 4 and the rest are
            // ignored, while two dependants fill only slots 1 and 2.
            var targetCount = fuyoshinzokus.Count < setItems.Count ?
                fuyoshinzokus.Count :
                setItems.Count;

            //ここで、可変リストの数と、固定リストの数を小さい方に合わせる。
            //これは、Actionとして用意している数が固定のため。
            for (int count = 0; count < targetCount; count++)
            {
                // The model's string for a slot matters only for a non-resident dependant; a
                // resident gets "00" whatever the model holds.
                updateActions[count](ValidateFuyoshinzokuKubun(fuyoshinzokus[count], setItems[count]));
            }
        }

        /// <summary>
        /// Resident dependants always give "00". A non-resident keeps the model's code when it is
        /// exactly "01" to "04" and gets "99" for anything else, including empty or null. For
        /// example, a non-resident with "05" gives "99", and a resident with "02" gives "00".
        /// </summary>
        private string ValidateFuyoshinzokuKubun(DataContract.FuyoKojoShinkokushoContainerData.DependantInfoData dependant, string origin)
        {
            //非居住者の場合
            if (dependant.IsNonResident)
            {
                //もし、 01～04 ならば、そのまま選択肢に
                if (new List<string>()
                {
                    "01",
                    "02",
                    "03",
                    "04",
                }.Contains(origin))
                {
                    return origin;
                }
                //それ以外の数値ならば、99詳細不明で出力
                return "99";
            }

            //非居住者以外は、00で出力する。
            return "00";
        }
        /// <summary>
        /// ○をパースして、01に変更
        /// </summary>
        /// <param name="isCircle"></param>
        /// <returns></returns>
        string ParseCircleToOneZeroTwoDigit(string isCircle)
        {
            // Only an exact match with the circle mark gives "01"; any other text, empty or null,
            // gives "00".
            return isCircle == "○" ? "01" : "00";
        }

        /// <summary>
        /// ○をパースして、01に変更、対象が存在しない場合は空文字
        /// </summary>
        /// <param name="isCircle"></param>
        /// <param name="isExists"></param>
        /// <returns></returns>
        string ParseCircleToOneZeroTwoDigit(string isCircle, bool isExists)
        {
            // When isExists is false, the field is empty regardless of the mark, so the column is
            // blank rather than "00".
            return isExists ? ParseCircleToOneZeroTwoDigit(isCircle) : string.Empty;
        }
        /// <summary>
        /// 中途就職と退職のフラグを取得
        /// </summary>
        /// <param name="gensenChoshuhyoModel"></param>
        /// <returns></returns>
        string GetJoinedMidCareerOrRetirement(GensenChoshuhyoModel gensenChoshuhyoModel)
        {
            // A null model is treated as neither joined nor left mid-year.
            if (gensenChoshuhyoModel == null) return 0.ToString();
            bool is中途就職 = gensenChoshuhyoModel.Is中途就職;
            bool is中途退職 = gensenChoshuhyoModel.Is中途退職;
            // Joining is checked first, so a model flagged as both joined and left mid-year gives
            // "1".
            if (is中途就職) return 1.ToString();
            if (is中途退職) return 2.ToString();
            return 0.ToString();
        }
        string GetHouseLoanDeductionType(string houseLoanDeductionType)
        {
            // A null or empty value, or one not found as a key in the lookup table, gives an empty
            // field; otherwise the mapped code is returned.
            if (String.IsNullOrEmpty(houseLoanDeductionType)) return String.Empty;
            if (PCdeskConstant.HousingLoanDeductionTypeDictionary.ContainsKey(houseLoanDeductionType))
                return PCdeskConstant.HousingLoanDeductionTypeDictionary[houseLoanDeductionType];
            return String.Empty;
        }
        string GetZenkakuMyNumberList(string myNumberList)
        {
            // Empty input returns early without calling the parser.
            if (String.IsNullOrEmpty(myNumberList)) return String.Empty;
            myNumberList = PCdeskStringParser.ParseCharType(myNumberList, EDataFile.CharType.Zenkaku);
            return myNumberList;
        }
        string GetEraCode(DateTime dateTime)
        {
            // A date that the shared logic treats as unset gives an empty field before any era
            // lookup.
            if (CommonBizLogic.IsNullDate(dateTime)) return String.Empty;
            try
            {
                var jc = new JapaneseCalendar();
                // GetEra throws ArgumentOutOfRangeException, which is an ArgumentException, for
                // dates outside the calendar's supported range; that case gives an empty field,
                // and so does an era number missing from the table.
                int era = jc.GetEra(dateTime);
                // The table value is cast to int and written out as its decimal text.
                if (PCdeskConstant.JapaneseEraCodeDictionary.ContainsKey(era))
                    return ((int)PCdeskConstant.JapaneseEraCodeDictionary[era]).ToString();
            }
            catch (ArgumentException)
            {
                return String.Empty;
            }
            catch
            {
                throw;
            }
            return String.Empty;
        }

        /// <summary>
        /// 年調対象者/年調年税の異動者であることを条件に、源泉控除対象配偶者が存在するか否かを判定する
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        bool IsExistGenenTokubetsuDeductionSupouse(EmployeeModel model)
        {
            // Only one branch can be true. An employee under year-end adjustment counts when the
            // calculated spouse deduction or special spouse deduction applies; any other employee
            // counts when the withholding-spouse rule in GensenChoshuhyoBizLogic says so.
            bool is年調 = EmployeeBizLogic.Is年調対象(model);
            // && short-circuits, so KihaishoKojoShinkokushoContainerData.calc is read only for
            // year-end adjustment employees, and it must be set for them.
            bool existDedSpForYear = is年調 && (model.KihaishoKojoShinkokushoContainerData.calc.Is配偶者控除 || model.KihaishoKojoShinkokushoContainerData.calc.Is配偶者特別控除);
            bool existDedSpForGensen = !is年調 && GensenChoshuhyoBizLogic.Is源泉控除対象配偶者(model);
            return existDedSpForYear || existDedSpForGensen;
        }
    }
}

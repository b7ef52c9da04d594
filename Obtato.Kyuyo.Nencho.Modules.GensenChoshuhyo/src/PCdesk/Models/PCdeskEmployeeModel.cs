/*
 * Builds one employee's row for a CSV linkage export of the withholding slip (源泉徴収票), as a list of
 * strings. The row draws on the slip model, a parse model derived from it, linkage settings,
 * master data and previous-employer data. The full constructor stores these inputs and fills
 * GensenChoshuhyoPCdeskParseModel once, so GetCSVData can read its preformatted flags and
 * categories. GetCSVData appends columns strictly by position, and its two helpers append
 * fixed-size groups in both branches so later columns never shift. The FormType and SubmissionType
 * setters write into the shared PCDeskRenekiModel, whose values GetCSVData later emits as columns.
 */
using System;
using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Config;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models {
    /// <summary>
    /// The display properties below (Id, Code, Name, Ruby and the name parts) all read
    /// EmployeeModel, so on an instance built with the parameterless constructor they throw
    /// NullReferenceException until EmployeeModel is assigned.
    /// </summary>
    public class PCdeskEmployeeModel : IPCdeskEmployeeModel, IPCdeskEmployeeModelForPrint, IModelForPrint {

        /// <summary>
        /// 連携データ出力対象となる場合は表示順を入力すること。
        /// それ以外の場合はNULLを入力すること。
        /// </summary>
        /// <param name="sequence">表示順(出力対象ならNULLを入れないこと)</param>
        public PCdeskEmployeeModel(
            long? sequence,
            EmployeeModel employeeModel,
            GensenChoshuhyoModel gensenChoshuhyoModel,
            CommonMasterModel commonMasterModel,
            PCDeskRenkeiModel pcDeskRenkeiModel,
            OtherSalaryPayerData otherSalaryPayerData,
            FuyoKojoShinkokushoContainerData fuyoKojoShinkokushoContainerData
            ) {
                // Sequence is stored exactly as given. IsOutput is set to true further down no
                // matter whether sequence is null, so the two are not tied together here.
                this.Sequence = sequence;
                this.EmployeeModel = employeeModel;
                this.GensenChoshuhyoModel = gensenChoshuhyoModel;
                this.FuyoKojoShinkokushoContainerData = fuyoKojoShinkokushoContainerData;
                this.CommonMasterModel = commonMasterModel;
                this.PCDeskRenekiModel = pcDeskRenkeiModel;
                this.OtherSalaryPayerData = otherSalaryPayerData;
                // The parse model is created only after GensenChoshuhyoModel and
                // FuyoKojoShinkokushoContainerData are assigned, because Update on the next line
                // receives them. Moving this above those assignments would pass nulls.
                this.GensenChoshuhyoPCdeskParseModel = new GensenChoshuhyoPCdeskParseModel();
                // Update runs only once, here. GensenChoshuhyoModel and the container have private
                // setters and cannot be replaced later, but a new EmployeeModel assigned
                // afterwards is not reflected in the parsed values.
                this.GensenChoshuhyoPCdeskParseModel.Update( this.GensenChoshuhyoModel, this.FuyoKojoShinkokushoContainerData, EmployeeModel );
                // Defaults the row to being exported. A later FormType assignment overwrites this
                // flag.
                this.IsOutput = true;
        }

        /// <summary>
        /// Leaves every reference property null, IsOutput false and formType at the enum's default
        /// value. GetCSVData, the helpers and the display properties dereference these, so the
        /// caller must set them before use.
        /// </summary>
        public PCdeskEmployeeModel() {
        }

        /// <summary>
        /// GetCSVData.順序合わせをすること。
        /// </summary>
        /// <returns></returns>
        public List<string> GetCSVData() {

            // The capacity is only a sizing hint: the list grows if more columns are added. The
            // real column count is the number of Add calls, including the six from
            // SetupOtherSalaryPayerData and the three from
            // SetupRetirementDateFromOtherSalaryPayer. Each position is fixed by call order, so
            // inserting, removing or reordering a single Add shifts every later column.
            List<string> returnList = new List<string>( PCdeskConstant.CsvColumnCount );                                                                                       //  最終的に1CSVの中に1項目数144に収まること

            // The first column is a fixed literal written for every employee; it does not come
            // from any model.
            returnList.Add("315");                               //  初期設定

            // This blank keeps the following branch-classification column at its position.
            returnList.Add(string.Empty);

            // 本店・支店区分 | None |
            returnList.Add(this.PCDeskRenekiModel.PCDeskRenkeiData.HeadBranchClassifyNumber);
  

            // Payer address, name and telephone are copied as they are from the slip model. A null
            // value becomes a null entry in the list rather than an empty string, and how it
            // renders is left to the code that writes the row.
            returnList.Add(this.GensenChoshuhyoModel.支払者の住所);

            // The payer name is written verbatim with no trimming or blank substitution, unlike
            // the employee name and ruby later in the row, which are blanked when they hold only a
            // separator.
            returnList.Add(this.GensenChoshuhyoModel.支払者の名称);

            // After the phone number come three empty placeholders and the linkage submission
            // type. The slip year follows, padded with PadLeft(2,'0'): a year value of 5 becomes
            // "05", while a longer value stays unshortened.
            returnList.Add(this.GensenChoshuhyoModel.支払者の電話番号);

            // ---

            // 法人or個人のビット None | 個人・法人区分
            returnList.Add(String.Empty);     // -- No.65 call#57658対応 BizWebAPIの出力順に従い法人の役員のビットは揃える。

            // 特別徴収関係　必ず""で出力 | None | ※CSVチェック不要
            returnList.Add(String.Empty);

            // 異動区分1 なし=0 | 異動区分1
            returnList.Add(String.Empty);

            // --- 

            // 提出区分 なし=0 | 提出者の区分 | 
            returnList.Add(this.PCDeskRenekiModel.PCDeskRenkeiData.SubmissionType.ToString());

            // 年度 2桁表示 |  源泉徴収票現在年調年度
            returnList.Add(this.GensenChoshuhyoModel.現在年調年度2.ToString().PadLeft(2, '0'));

            // 源泉徴収票-住所 | 退職者の住所 |
            returnList.Add(this.GensenChoshuhyoModel.Address);

            // 源泉徴収票-国籍 を出力する | 退職者の国籍
            returnList.Add(this.PCDeskRenekiModel.PCDeskRenkeiData.IsForeign.ToString());

            // 源泉徴収票-氏名 | 退職者の氏名
            returnList.Add((this.GensenChoshuhyoModel.Name == "　" ? string.Empty : this.GensenChoshuhyoModel.Name));

            // 源泉徴収票-役職名 | 退職者の役職名
            returnList.Add(this.GensenChoshuhyoModel.PostName);

            // 源泉徴収票-支払金額の種類 | 退職者の支払い金額の種類
            returnList.Add(this.GensenChoshuhyoModel.PaymentKind);

            // 源泉徴収票-支払金額 | 退職者の支払い金額 |
            returnList.Add(this.GensenChoshuhyoModel.支払金額.ToString());

            // ---

            returnList.Add(String.Empty);     // -- No.65 call#57658対応 BizWebAPIの出力順に従い雇用者等の数を揃える。
            
            // 源泉徴収票-給与所得控除後の金額（調整控除後） |
            returnList.Add(this.GensenChoshuhyoModel.給与所得控除後の金額_調整控除後.ToString());

            // 源泉徴収票－所得控除の額の合計 | 源泉徴収票の所得控除の額の合計額
            returnList.Add(this.GensenChoshuhyoModel.所得控除の額の合計.ToString());

            // 年間源泉徴収税額 | 源泉徴収票の源泉徴収税額 | 
            returnList.Add(this.GensenChoshuhyoModel.源泉徴収税額.ToString());

            // その他扶養區分(ｼﾞｺﾐ、ｺｳﾚｲ、ｼﾝﾀｲｼｮｳｶﾞｲﾘｯﾄｳ) 0=通常 1=寡婦（寡婦及び寡婦扶養親族申） | 需要無 | None
            returnList.Add(String.Empty);     // -- No.65 call#57658対応 BizWebAPIの出力順に従い需要がないものは、廃止する。

            // --

            // 控除対象配偶者の有無等 0=無、1=老人以外の従たる給与についての扶養控除等申告書に記載の「控除対象配偶者」欄に記載あり、2=控除対象配偶者 | 源泉徴収票の控除対象配偶者の有無等 |
            returnList.Add(GensenChoshuhyoPCdeskParseModel.HasDeductionSpouse);//"101.源泉徴収票の控除対象配偶者の有無等なし=0<or>値>0({0,1,2})"

            // 老人配偶者 0=老人以外、1=控除対象老人配偶者 
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.Is控除対象配偶者が老人);

            // 配偶者特別控除の額
            returnList.Add(this.GensenChoshuhyoModel.配偶者特別控除の額.ToString());

            // 特定扶養親族の数 | 特定親族数
            returnList.Add(this.GensenChoshuhyoModel.特定扶養親族数.ToString());

            // --

            // 始がついた控除対象扶養親族の数 | 始がついた 控除対象扶養親族の数 | Nullable
            returnList.Add(String.Empty);     // -- No.65 call#57658対応 BizWebAPIの出力順に従い需要がないものは、廃止する。

            // 老人扶養親族の数 | 源泉徴収票の合計
            returnList.Add(this.GensenChoshuhyoModel.老人扶養親族数.ToString());

            // 同居老親等扶養親族 0=老人扶養親族の内 | 源泉徴収票の内
            returnList.Add(this.GensenChoshuhyoModel.同居老親等扶養親族数.ToString());

            // 始がついた老人扶養親族の数 | 始がついた源泉徴収票の同居老親等扶養親族の数 | Nullable
            returnList.Add(String.Empty);     // -- No.65 call#57658対応 BizWebAPIの出力順に従い需要がないものは、廃止する。

            // 一般扶養親族の数 一般親族数
            returnList.Add(this.GensenChoshuhyoModel.一般扶養親族数.ToString());

            // 始がついた一般扶養親族の数 始がついた一般親族数 Nullable
            returnList.Add(String.Empty);     // -- No.65 call#57658対応 BizWebAPIの出力順に従い需要がないものは、廃止する。

            // --

            // 特別障害者の数 | 源泉徴収票の特別障害者の数 | 
            returnList.Add(this.GensenChoshuhyoModel.特別障害者数.ToString());

            // 同居特別障害者の数 | 源泉徴収票の同居特別障害者の数
            returnList.Add(this.GensenChoshuhyoModel.同居特別障害者数.ToString());

            // 一般障害者の数 | 源泉徴収票の一般障害者の数
            returnList.Add(this.GensenChoshuhyoModel.一般障害者数.ToString());

            // 社会保険料間 | 社会保険料等の金額 | 
            returnList.Add(this.GensenChoshuhyoModel.社会保険料等の金額.ToString());

            // 小規模企業共済等掛金控除額 | 小規模企業共済等掛金控除額
            returnList.Add(this.GensenChoshuhyoModel.小規模企業掛金控除の金額.ToString());

            // 生命保険料控除額合計 | 生命保険料控除額合計
            returnList.Add(this.GensenChoshuhyoModel.生命保険料の控除額.ToString());

            // 地震保険料控除額合計 | 地震保険料控除額合計
            returnList.Add(this.GensenChoshuhyoModel.地震保険料の控除額.ToString());

            // 住宅取得等特別控除額 | 住宅取得等特別控除額
            returnList.Add(this.GensenChoshuhyoModel.住宅取得等特別控除額.ToString());

            // ---

            // 旧個人年金保険料の金額 | 源泉徴収票旧個人年金保険料の金額
            returnList.Add(this.GensenChoshuhyoModel.旧個人年金保険料の金額.ToString());

            // 配偶者の合計所得 | 源泉徴収票配偶者の合計所得
            returnList.Add(this.GensenChoshuhyoModel.配偶者の合計所得.ToString());

            // ---

            // 旧長期損害保険料の金額 | 源泉徴収票旧長期損害保険料の金額
            returnList.Add(this.GensenChoshuhyoModel.旧長期損害保険料の金額.ToString());

            // ---

            // 生年月日元号 | 源泉徴収票生年月日元号
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.生年月日元号);

            // 生年月日年 | 源泉徴収票生年月日年
            returnList.Add(string.Format("{0:00}", this.GensenChoshuhyoModel.生年月日の年));

            // 生年月日月 | 源泉徴収票生年月日月
            returnList.Add(string.Format("{0:00}", this.GensenChoshuhyoModel.生年月日の月));

            // 生年月日日 | 源泉徴収票生年月日日
            returnList.Add(string.Format("{0:00}", this.GensenChoshuhyoModel.生年月日の日));

            // 始がついた生年月日年 Nullable
            returnList.Add(string.Empty);

            // ---
            
            // 源泉徴収票未成年である | 源泉徴収票未成年であるかどうか | None
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.Is未成年である);

            // 源泉徴収票の乙欄であるかどうか | 源泉徴収票乙欄cell
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.Is乙欄である);

            // 源泉徴収票本人が特別障害者出る | 源泉徴収票が特別障害者出るかどうか
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.Is本人が特別障害者である);

            // 源泉徴収票本人が一般障害者出る | 源泉徴収票本人が一般障害者かどうか
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.Is本人が一般障害者である);

            // A blank column placed after the four self-status flags (minor, 乙欄, special and
            // general disability). It holds the widow flag and the columns after it at their
            // expected positions.
            returnList.Add(string.Empty);

            // ---

            // 寡婦(寡夫)フラグ
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.寡婦);

            // 始がついた寡婦(寡夫) | 始がついた源泉徴収票の寡婦 (PCdesk対応用、寡婦(寡夫)の区分)
            returnList.Add(string.Empty);

            // 勤労学生フラグ | 勤労学生かどうか
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.Is勤労学生);

            // 源泉徴収票死亡退職出る | 源泉徴収票が死亡退職出るかどうか | 0=通常 1=死亡退職
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.Is死亡退職である);

            // 災害者フラグ
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.Is災害者である);

            // 外国人フラグ
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.Is外国人である);

            // 退職就職区分
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.中途就職_退職の区分);


            // 中途就職OR退職年 | 中途就職、OR退職 (未就職=0、就職＝＝1、退職＝２) 
            returnList.Add(string.Format("{0:00}", this.GensenChoshuhyoModel.中途就職OR退職年));

            // 中途就職OR退職月 | 中途就職、又は退職月
            returnList.Add(string.Format("{0:00}", this.GensenChoshuhyoModel.中途就職OR退職月));

            // 中途就職OR退職日 | 中途就職、又は退職日
            returnList.Add(string.Format("{0:00}", this.GensenChoshuhyoModel.中途就職OR退職日));

            // 他の給与の収入金額、源泉徴収額、社会保険料の有無
            SetupOtherSalaryPayerData( returnList );

            // 被災者猶予の有無を出力する
            returnList.Add(this.PCDeskRenekiModel.PCDeskRenkeiData.DisasterVictimGrace.ToString());

            // 他の給与の退職日
            SetupRetirementDateFromOtherSalaryPayer( returnList );

            // 入居年
            returnList.Add(string.Format("{0:00}", this.GensenChoshuhyoModel.居住開始年月日_1回目_年));

            //入居月
            returnList.Add(string.Format("{0:00}", this.GensenChoshuhyoModel.居住開始年月日_1回目_月));

            // 入居日
            returnList.Add(string.Format("{0:00}", this.GensenChoshuhyoModel.居住開始年月日_1回目_日));

            // 適用数
            returnList.Add(this.GensenChoshuhyoModel.住宅借入金等特別控除適用数.ToString());

            // 控除可能額
            returnList.Add(this.GensenChoshuhyoModel.住宅借入金等特別控除可能額.ToString());

            // 控除区分
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.住宅借入金等特別控除区分_1回目);

            // 年末残高
            returnList.Add(this.GensenChoshuhyoModel.住宅借入金等年末残高_1回目.ToString());

            // 入居年
            returnList.Add(string.Format("{0:00}", this.GensenChoshuhyoModel.居住開始年月日_2回目_年));

            //入居月
            returnList.Add(string.Format("{0:00}", this.GensenChoshuhyoModel.居住開始年月日_2回目_月));

            // 入居日
            returnList.Add(string.Format("{0:00}", this.GensenChoshuhyoModel.居住開始年月日_2回目_日));

            // 控除区分
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.住宅借入金等特別控除区分_2回目);

            // 年末残高
            returnList.Add(this.GensenChoshuhyoModel.住宅借入金等年末残高_2回目.ToString());

            // ---

            // 摘要合成
            returnList.Add(this.GensenChoshuhyoModel.摘要1行目 + this.GensenChoshuhyoModel.摘要2行目 + this.GensenChoshuhyoModel.摘要3行目 + this.GensenChoshuhyoModel.摘要4行目);

            // 新生命保険料の金額 | 新生命保険料の金額
            returnList.Add(this.GensenChoshuhyoModel.新生命保険料の金額.ToString());

            // 旧生命保険 | 旧生命保険料の金額
            returnList.Add(this.GensenChoshuhyoModel.旧生命保険料の金額.ToString());

            // 介護医療保険の金額 | 介護医療保険の金額
            returnList.Add(this.GensenChoshuhyoModel.介護医療保険料の金額.ToString());

            // 新個人年金保険 | 新個人年金保険料の金額
            returnList.Add(this.GensenChoshuhyoModel.新個人年金保険料の金額.ToString());

            // 年少扶養親族の数 | 年少扶養親族の数
            returnList.Add(this.GensenChoshuhyoModel.年少扶養親族の数.ToString());

            // 国民年金保険 | 国民年金保険料の金額
            returnList.Add(this.GensenChoshuhyoModel.国民年金保険料等の金額.ToString());

            // 非居住者である親族の数
            returnList.Add(this.GensenChoshuhyoModel.非居住者である親族の数.ToString());

            // ---

            // 給与支払者等の法人の場合の設定：６法人番号を入力する
            returnList.Add(this.GensenChoshuhyoModel.給与支払者の個人番号又は法人番号);


            // --- マイナンバー情報
            // 151 本人 個人番号

            // 個人番号（本人）
            returnList.Add(this.GensenChoshuhyoModel.個人番号_本人);

            // 152 源泉徴収票 控除対象配偶者フリガナ
            returnList.Add(this.GensenChoshuhyoModel.控除対象配偶者フリガナ);

            // 153 源泉徴収票 控除対象配偶者氏名
            returnList.Add(this.GensenChoshuhyoModel.控除対象配偶者氏名);

            // 154 源泉徴収票 控除対象配偶者区分
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.控除対象配偶者区分);

            // 155 源泉徴収票 控除対象配偶者 個人番号
            returnList.Add(this.GensenChoshuhyoModel.個人番号_控除対象配偶者);

            // 156 源泉徴収票 控除対象扶養親族フリガナ1
            returnList.Add(this.GensenChoshuhyoModel.控除対象扶養親族フリガナ1);

            // 157 源泉徴収票 控除対象扶養親族氏名1
            returnList.Add(this.GensenChoshuhyoModel.控除対象扶養親族氏名1);

            // 158 源泉徴収票 控除対象扶養親族区分1
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.控除対象扶養親族区分1);

            // 159  源泉徴収票 個人番号
            returnList.Add(this.GensenChoshuhyoModel.個人番号_控除対象扶養親族1人目);

            // 160 源泉徴収票 控除対象扶養親族フリガナ2
            returnList.Add(this.GensenChoshuhyoModel.控除対象扶養親族フリガナ2);

            // 161 源泉徴収票 控除対象扶養親族氏名2
            returnList.Add(this.GensenChoshuhyoModel.控除対象扶養親族氏名2);

            // 162 源泉徴収控除対象扶養親族区分2
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.控除対象扶養親族区分2);

            // 163 源泉徴収票 控除対象扶養親族 個人番号
            returnList.Add(this.GensenChoshuhyoModel.個人番号_控除対象扶養親族2人目);

            // 164 源泉徴収票 控除対象扶養親族フリガナ3
            returnList.Add(this.GensenChoshuhyoModel.控除対象扶養親族フリガナ3);

            // 165 源泉徴収票 控除対象扶養親族氏名3
            returnList.Add(this.GensenChoshuhyoModel.控除対象扶養親族氏名3);

            // 166 源泉徴収票 控除対象扶養親族区分3
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.控除対象扶養親族区分3);

            // 167 源泉徴収票 控除対象扶養親族 個人番号
            returnList.Add(this.GensenChoshuhyoModel.個人番号_控除対象扶養親族3人目);

            // 168 源泉徴収票 控除対象扶養親族フリガナ4
            returnList.Add(this.GensenChoshuhyoModel.控除対象扶養親族フリガナ4);

            // 169 源泉徴収票 控除対象扶養親族氏名4
            returnList.Add(this.GensenChoshuhyoModel.控除対象扶養親族氏名4);

            // 170 源泉徴収票 控除対象扶養親族区分4
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.控除対象扶養親族区分4);

            // 171  源泉徴収票 控除対象扶養親族 個人番号
            returnList.Add(this.GensenChoshuhyoModel.個人番号_控除対象扶養親族4人目);

            // 172 源泉徴収票 年少扶養親族フリガナ1
            returnList.Add(this.GensenChoshuhyoModel.年少扶養親族フリガナ1);

            // 173 源泉徴収票 年少扶養親族氏名1
            returnList.Add(this.GensenChoshuhyoModel.年少扶養親族氏名1);

            // 174 源泉徴収票 年少扶養親族区分1
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.年少扶養親族区分1);

            // 175 源泉徴収票 16歳未満の 扶養親族 個人番号
            returnList.Add(this.GensenChoshuhyoModel.個人番号_16歳未満の扶養親族1人目);

            // 176 源泉徴収票 年少扶養親族フリガナ2
            returnList.Add(this.GensenChoshuhyoModel.年少扶養親族フリガナ2);

            // 177 源泉徴収票 年少扶養親族氏名2
            returnList.Add(this.GensenChoshuhyoModel.年少扶養親族氏名2);

            // 178 源泉徴収票 年少扶養親族区分2
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.年少扶養親族区分2);

            // 179  源泉徴収票16歳未満の 扶養親族 個人番号
            returnList.Add(this.GensenChoshuhyoModel.個人番号_16歳未満の扶養親族2人目);

            // 180 源泉徴収票 年少扶養親族フリガナ3
            returnList.Add(this.GensenChoshuhyoModel.年少扶養親族フリガナ3);

            // 181 源泉徴収票 年少扶養親族氏名3
            returnList.Add(this.GensenChoshuhyoModel.年少扶養親族氏名3);

            // 182 源泉徴収年少扶養親族区分3
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.年少扶養親族区分3);

            // 183 源泉徴収票 16歳未満の扶養親族 個人番号
            returnList.Add(this.GensenChoshuhyoModel.個人番号_16歳未満の扶養親族3人目);

            // 184 源泉徴収票 年少扶養親族フリガナ4
            returnList.Add(this.GensenChoshuhyoModel.年少扶養親族フリガナ4);

            // 185 源泉徴収票 年少扶養親族氏名4
            returnList.Add(this.GensenChoshuhyoModel.年少扶養親族氏名4);

            // 186 源泉徴収票 年少扶養親族区分4
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.年少扶養親族区分4);

            // 187 源泉徴収票16歳未満の 扶養親族 個人番号
            returnList.Add(this.GensenChoshuhyoModel.個人番号_16歳未満の扶養親族4人目);

            // 備考欄につめて記載すること
            // 188 備考欄5人目以降の控除対象扶養親族の個人番号
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.備考欄5人目以降の控除対象扶養親族の個人番号);

            // 189 備考欄5人目以降の16歳未満の扶養親族等の個人番号
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.備考欄5人目以降の16歳未満の扶養親族等の個人番号);

            // 190 給与所得者扶養控除等申告書 普通徴収への切替理由(配偶者異動に伴う扶養親族異動)
            returnList.Add(this.PCDeskRenekiModel.PCDeskRenkeiData.NomalCollection.ToString());

            // 191 給与所得者異動申告書 (青色事業専従者に関する事項)
            returnList.Add(this.PCDeskRenekiModel.PCDeskRenkeiData.BlueFulltimeWorker.ToString());

            // 192 給与所得者の扶養親族等申告書 (租税条約の届け出)
            returnList.Add(this.PCDeskRenekiModel.PCDeskRenkeiData.TreatyExemption.ToString());

            // ---
            // --

            // 給与所得者名称フリガナ源泉徴収
            returnList.Add( this.GensenChoshuhyoModel.Ruby == " " ? string.Empty : this.GensenChoshuhyoModel.Ruby);

            // 社員コード
            returnList.Add(this.EmployeeModel.Code);

            // 受入自治体コードの検索
            returnList.Add(this.CommonMasterModel.FindLocalGovInfo(
                                        this.EmployeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.PaymentReportDestinationId).Code);

            // 受入自治体の指定番号の検索
            returnList.Add(this.CommonMasterModel.FindLocalGovInfo(
                                        this.EmployeeModel.ShinkokushoEmployeeInfoContainerData.EmployeeShinokushoBaseInfo.PaymentReportDestinationId).LevyingNumber);

            // 基礎控除額 基礎控除額
            returnList.Add(this.GensenChoshuhyoModel.基礎控除額.ToString());

            // 給与所得金額調整控除額 給与所得金額調整控除額
            returnList.Add(this.GensenChoshuhyoModel.所得金額調整控除額.ToString());

            // ひとり親
            returnList.Add(this.GensenChoshuhyoPCdeskParseModel.ひとり親);

            // 文書種類
            returnList.Add(this.PCDeskRenekiModel.TypeOfDocument.ToString());

            // In the returned list, every numeric slip value comes from its ToString. Every
            // "{0:00}" date part pads to at least two digits (7 → "07", 2024 → "2024"). The slip
            // Name is blanked when it is a single full-width space, and Ruby when it is a single
            // half-width space. The payment-report destination id is looked up twice, once for the
            // municipality Code and once for LevyingNumber. The last column is
            // PCDeskRenekiModel.TypeOfDocument, which the FormType setter controls.
            return returnList;
        }

        /// <summary>
        /// Fill six columns of other salary payer data for a PC DESK file.
        /// </summary>
        /// <param name="data"></param>
        private void SetupOtherSalaryPayerData(List<string> data) {
            // fillData always appends exactly six values in the order address, address display,
            // name, payment amount, income tax and social insurance. Both branches below call it
            // once, so the block is always six columns wide.
            Action<string, string, string, string, string, string> fillData = ( address, addressDisp, name, totalPaymentAmount, incomeTax, totalSocialInsAmount ) => {
                data.Add(address);
                data.Add(addressDisp);
                data.Add(name);
                data.Add(totalPaymentAmount);
                data.Add(incomeTax);
                data.Add(totalSocialInsAmount);
            };

            // True when at least one of the three previous-job amounts is greater than zero. If
            // all three are zero or negative, it is false. The lambda is re-evaluated on each
            // formatAmount call, three times per row.
            Func<bool> isInput = () =>
                EmployeeModel.ZenshokuInfoContainerData.PreviousJobInfo.TotalPaymentAmount > decimal.Zero
                || EmployeeModel.ZenshokuInfoContainerData.PreviousJobInfo.IncomeTax > decimal.Zero
                || EmployeeModel.ZenshokuInfoContainerData.PreviousJobInfo.TotalSocialInsAmount > decimal.Zero;

            // All three amount columns are either filled together or blanked together. Example:
            // total 0, tax 1200, insurance 0 gives isInput true, so the columns read "0", "1200",
            // "0". All zero gives three empty strings instead of "0". decimal.ToString keeps the
            // stored scale, so 1200.00m is written as "1200.00".
            Func<decimal, string> formatAmount = amount => isInput() ? amount.ToString() : string.Empty;

            // The previous-employer columns are filled only when the employee is judged to have
            // joined mid-year in the NenchoYear held by EmployeeModel.CommonMasterModel. This
            // class's own CommonMasterModel property is not the one consulted.
            // SetupRetirementDateFromOtherSalaryPayer repeats the same test, so these six columns
            // and its three date columns are filled or blanked together.
            if ( EmployeeBizLogic.Is本年度に中途入社した( EmployeeModel.ZenshokuInfoContainerData,
                EmployeeModel.CommonMasterModel.NenchoYear ) ) {
                // Address and name come from OtherSalaryPayerData, but the amounts come from
                // EmployeeModel's previous-job info, so both must be present in this branch.
                // AddressDisp is converted with ToString, and the address itself is passed through
                // unchanged.
                fillData( OtherSalaryPayerData.Address,
                    OtherSalaryPayerData.AddressDisp.ToString(),
                    OtherSalaryPayerData.Name,
                    formatAmount( EmployeeModel.ZenshokuInfoContainerData.PreviousJobInfo.TotalPaymentAmount ),
                    formatAmount( EmployeeModel.ZenshokuInfoContainerData.PreviousJobInfo.IncomeTax ),
                    formatAmount( EmployeeModel.ZenshokuInfoContainerData.PreviousJobInfo.TotalSocialInsAmount )
                    );
            } else {
                // Six blanks keep every later column at its position when the employee did not
                // join mid-year.
                fillData( string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty );
            }
        }

        /// <summary>
        /// Fill three columns in the PC DESK file for the retirement date for other salar payer.
        /// </summary>
        /// <param name="data"></param>
        private void SetupRetirementDateFromOtherSalaryPayer(List<string> data) {
            // Same mid-year test as in SetupOtherSalaryPayerData, so the retirement date only
            // appears alongside the previous-employer data.
            if ( EmployeeBizLogic.Is本年度に中途入社した( EmployeeModel.ZenshokuInfoContainerData,
                EmployeeModel.CommonMasterModel.NenchoYear ) ) {
                // The date is taken from the linkage data, not from the previous-job info. Each of
                // the three calls converts the same DateRetireOtherPayer again and keeps one part,
                // in year, month, day order.
                data.Add( DateTimeJapaneseStringDoubleDigit.GetDateTimeJapaneseStringDoubleDigit( PCDeskRenekiModel.PCDeskRenkeiData.DateRetireOtherPayer ).Year );
                data.Add( DateTimeJapaneseStringDoubleDigit.GetDateTimeJapaneseStringDoubleDigit( PCDeskRenekiModel.PCDeskRenkeiData.DateRetireOtherPayer ).Month );
                data.Add( DateTimeJapaneseStringDoubleDigit.GetDateTimeJapaneseStringDoubleDigit( PCDeskRenekiModel.PCDeskRenkeiData.DateRetireOtherPayer ).Day );
            } else {
                // Three blanks keep the column count the same as in the filled branch.
                data.Add( string.Empty ); data.Add( string.Empty ); data.Add( string.Empty );
            }
        }

        #region その他のメンバ
        // 表示用ID
        public long Id {
            // Id, Code and the name parts read EmployeeModel on every access, so they follow any
            // replacement of EmployeeModel.
            get { return this.EmployeeModel.Id; }
        }

        // 表示用コード
        public string Code {
            get { return EmployeeModel.Code; }
        }

        public string Name {
            get {
                return FamilyName + "　" + PersonalName;
            }
        }

        // 表示用名称(姓)
        public string FamilyName {
            get {
                return EmployeeModel.FamilyName;
            }
        }
        // 表示用名称(名)
        public string PersonalName {
            get {
                return EmployeeModel.PersonalName;
            }
        }
        /// <summary>
        /// Joins the ruby parts with a half-width space. Both parts empty yield " ", the form
        /// GetCSVData treats as blank for the slip ruby.
        /// </summary>
        public string Ruby {
            get {
                return FamilyNameRuby + " " + PersonalNameRuby;
            }
        }
        public string FamilyNameRuby {
            get {
                return this.EmployeeModel.FamilyNameRuby;
            }
        }
        public string PersonalNameRuby {
            get {
                return this.EmployeeModel.PersonalNameRuby;
            }
        }

        // 提出区分
        public byte SubmissionType {
            // There is no local copy: the getter and setter go straight to the linkage data.
            // Setting this changes the submission-type column that GetCSVData writes.
            get {
                return PCDeskRenekiModel.PCDeskRenkeiData.SubmissionType;
            }
            set {
                PCDeskRenekiModel.PCDeskRenkeiData.SubmissionType = value;
            }
        }

        /// <summary>
        /// Backing field for FormType. The setter may store a different value from the one
        /// assigned.
        /// </summary>
        private PCDeskOutputFormType formType;
        public PCDeskOutputFormType FormType {
            get {
                return formType;
            }
            // Every assignment updates three things: the stored form type,
            // PCDeskRenekiModel.TypeOfDocument (the last CSV column) and IsOutput.
            // PCDeskRenekiModel must therefore be non-null before FormType is set.
            set {
                this.formType = value;

                // For any value other than NotSet: None writes 2 to TypeOfDocument, and every
                // other member writes its own underlying value cast to byte.
                if ( formType != PCDeskOutputFormType.NotSet ) {
                    PCDeskRenekiModel.TypeOfDocument
                        = ( formType == PCDeskOutputFormType.None
                        ? ( byte )2
                        : ( byte )( value ) );
                } else {
                    // NotSet is never kept. It is replaced by Both, TypeOfDocument becomes 2, and
                    // the getter afterwards returns Both.
                    formType = PCDeskOutputFormType.Both;
                    PCDeskRenekiModel.TypeOfDocument = 2;
                }

                // Only None clears IsOutput. NotSet (stored as Both) and every other member set it
                // to true, overriding whatever the constructor or a caller had assigned.
                this.IsOutput = ( formType == PCDeskOutputFormType.None ) ? false : true;
            }
        }

        /// <summary>
        /// 連携データ出力対象となる場合は表示順。
        /// それ以外の場合はNULL
        /// </summary>
        public long? Sequence { get; private set; }

        /// <summary>
        /// 出力対象かどうか
        /// </summary>
        public bool IsOutput {
            // The public setter lets callers change IsOutput without touching FormType, and the
            // next FormType assignment recomputes it.
            get;
            set;
        }

        /// <summary>
        /// The public setter lets EmployeeModel be replaced after construction. The display
        /// properties and GetCSVData then read the new object, but GensenChoshuhyoPCdeskParseModel
        /// still holds values derived at construction.
        /// </summary>
        public EmployeeModel EmployeeModel {
            get;
            set;
        }

        /// <summary>
        /// 社員の源泉徴収票情報
        /// </summary>
        public GensenChoshuhyoModel GensenChoshuhyoModel {
            // Only the full constructor assigns this, so an instance from the parameterless
            // constructor keeps it null.
            get;
            private set;
        }

        /// <summary>
        /// PC DESK 出力用社員情報
        /// </summary>
        public PCDeskRenkeiModel PCDeskRenekiModel {
            // This one object is shared state: the SubmissionType and FormType setters write into
            // it and GetCSVData reads it. Replacing it discards values those setters wrote
            // earlier.
            get;
            set;
        }

        /// <summary>
        /// 他の給与支払者
        /// </summary>
        public OtherSalaryPayerData OtherSalaryPayerData {
            // Read only in the mid-year-hire branch of SetupOtherSalaryPayerData, so it can be
            // null for employees who did not join mid-year.
            get;
            set;
        }

        /// <summary>
        /// PCDESK連携用の源泉徴収票パースしたモデル
        /// </summary>
        public GensenChoshuhyoPCdeskParseModel GensenChoshuhyoPCdeskParseModel { get; private set; }

        /// <summary>
        /// 共通マスタ関係
        /// </summary>
        public CommonMasterModel CommonMasterModel { get; private set; }

        /// <summary>
        /// 扶養控除から転送する配偶者情報
        /// </summary>
        public FuyoKojoShinkokushoContainerData FuyoKojoShinkokushoContainerData {
            // Only the constructor's Update call passes it on here, so it feeds the parse model
            // and no CSV column reads it directly.
            get;
            private set;
        }
        #endregion その他のメンバ
    }
}

/*
 * Turns one employee's withholding-slip data into an ordered list of text values, one value per
 * column of the data record. MappingRecord reads the record's GensenChoshuhyoModel, EmployeeModel
 * and LocalGovInfo, along with the writer args and the common master's year. It runs each value
 * through the matching EDataField's Generate, passing the logger and the employee's code and name,
 * and stores the finished list back on the record. Small private helpers turn flags into the code
 * digits each column expects and decide whether the housing-loan columns are filled. A value's
 * position in the list is its column, and the public index constants rely on that.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile
{
    /// <summary>
    /// One instance holds the full set of column definitions and can map any number of records.
    /// MappingRecord writes nothing to the instance, only to the record passed in.
    /// </summary>
    public class EDataFile
    {
        #region Constants
        /// <summary>
        /// Zero-based position of field02's value in the list MappingRecord builds, so code holding
        /// record.Values can find the submitter's first reference number. It stays correct only
        /// while field01 is the sole value appended before it.
        /// </summary>
        public const int 整理番号1Index = 1;
        /// <summary>
        /// Zero-based position of field07's value: field01 through field07 are appended in that
        /// order, so the seventh value sits at index 6.
        /// </summary>
        public const int 整理番号2Index = 6;

        public const int 源泉徴収票FieldCount = 91;
        #endregion

        #region Private Parts

        #region FixedFields
        /// <summary>
        /// Each field below is one column, and the declaration order matches the order in which
        /// MappingRecord appends their output. The arguments give the column's name, its width, and
        /// the kind of value, length and characters it takes.
        /// </summary>
        private readonly EDataField field01 = new EDataField("法定資料の種類", 3, DataType.Text, LengthType.FixedLength, CharType.Hankaku); //315（所得税徴収高計算書等以外）

        private readonly EDataField field02 = new EDataField("整理番号1", 10, DataType.Text, LengthType.FixedLength, CharType.Hankaku); //提出者の整理番号

        private readonly EDataField field03 = new EDataField("本支店等区分番号", 5, DataType.Text, LengthType.VariableLength, CharType.Hankaku); //支店等の区分

        private readonly EDataField field04 = new EDataField("提出義務者の住所（居所）又は所在地", 60, DataType.Address, LengthType.VariableLength, CharType.Zenkaku); //同上
        private readonly EDataField field05 = new EDataField("提出義務者の氏名又は名称", 30, DataType.Text, LengthType.VariableLength, CharType.Zenkaku); //会社名
        private readonly EDataField field06 = new EDataField("提出義務者の電話番号", 15, DataType.Text, LengthType.VariableLength, CharType.Hankaku); //電話

        private readonly EDataField field07 = new EDataField("整理番号2", 13, DataType.Text, LengthType.FixedLength, CharType.Hankaku); //国外居住者の整理番号

        private readonly EDataField field08 = new EDataField("提出者の住所（居所）又は所在地", 60, DataType.Address, LengthType.VariableLength, CharType.Zenkaku); //国外居住者の同上
        private readonly EDataField field09 = new EDataField("提出者の氏名又は名称", 30, DataType.Text, LengthType.VariableLength, CharType.Zenkaku); //国外居住者の会社名

        private readonly EDataField field10 = new EDataField("訂正表示", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //0:通常1:訂正

        private readonly EDataField field11 = new EDataField("年分", 2, DataType.Number, LengthType.FixedLength, CharType.Hankaku); //年分

        private readonly EDataField field12 = new EDataField("支払を受ける者－住所又は居所", 60, DataType.Address, LengthType.VariableLength, CharType.Zenkaku); //支払いを受ける者の住所
        private readonly EDataField field13 = new EDataField("支払を受ける者－国外住所表示", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //支払いを受ける者の国外居住有無 0:通常 1:国外

        private readonly EDataField field14 = new EDataField("支払を受ける者－氏名", 30, DataType.Text, LengthType.VariableLength, CharType.Zenkaku); //支払いを受ける者の氏名
        private readonly EDataField field15 = new EDataField("支払を受ける者－役職名", 15, DataType.Text, LengthType.VariableLength, CharType.Zenkaku); //役職（職種）名

        private readonly EDataField field16 = new EDataField("種別", 10, DataType.Text, LengthType.VariableLength, CharType.Zenkaku); //支払われる金額の種類

        private readonly EDataField field17 = new EDataField("支払金額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //給与支給総額
        private readonly EDataField field18 = new EDataField("未払金額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //未払金額
        private readonly EDataField field19 = new EDataField("給与所得控除後の給与等の金額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //給与所得控除後の給与金額

        private readonly EDataField field20 = new EDataField("所得控除の額の合計額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //所得控除の額の合計額
        private readonly EDataField field21 = new EDataField("源泉徴収税額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //源泉徴収税額

        private readonly EDataField field22 = new EDataField("未徴収税額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //未徴収税額

        private readonly EDataField field23 = new EDataField("控除対象配偶者の有無", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //1:有　2:無
        private readonly EDataField field24 = new EDataField("老人控除対象配偶者", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //0:無 1:有

        private readonly EDataField field25 = new EDataField("配偶者特別控除の額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //配偶者特別控除の金額

        private readonly EDataField field26 = new EDataField("控除対象扶養親族の数－特定－主", 2, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //特定扶養親族の数
        private readonly EDataField field27 = new EDataField("控除対象扶養親族の数－特定－従", 2, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //特定扶養親族の数の内訳（同居人数）

        private readonly EDataField field28 = new EDataField("控除対象扶養親族の数－老人－主", 2, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //老人扶養親族の人数（同居老親等以外）
        private readonly EDataField field29 = new EDataField("控除対象扶養親族の数－老人－上/左の内訳", 2, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //老人扶養親族の人数（同居老親等）
        private readonly EDataField field30 = new EDataField("控除対象扶養親族の数－老人－従", 2, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //老人扶養親族の人数（同居老親等）；内数

        private readonly EDataField field31 = new EDataField("控除対象扶養親族の数－その他－主", 2, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //一般扶養親族の人数
        private readonly EDataField field32 = new EDataField("控除対象扶養親族の数－その他－従", 2, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //扶養親族の数（その他の扶養親族）の内訳（同居人数）

        private readonly EDataField field33 = new EDataField("障害者の数－特別障害者", 2, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //特別障害者の人数
        private readonly EDataField field34 = new EDataField("障害者の数－上/左の内訳", 2, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //特別障害者：同居人数
        private readonly EDataField field35 = new EDataField("障害者の数－その他", 2, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //一般障害者の人数

        private readonly EDataField field36 = new EDataField("社会保険料等の金額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //社会保険料の金額
        private readonly EDataField field37 = new EDataField("上/左の内訳", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //小規模企業共済等掛金控除の金額

        private readonly EDataField field38 = new EDataField("生命保険料の控除額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //生命保険料の控除額

        private readonly EDataField field39 = new EDataField("地震保険料の控除額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //地震保険料の控除額

        private readonly EDataField field40 = new EDataField("住宅借入金等特別控除等の額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //住宅借入金等特別控除額

        private readonly EDataField field41 = new EDataField("旧個人年金保険料の金額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //旧個人年金保険料の金額

        private readonly EDataField field42 = new EDataField("配偶者の合計所得", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //配偶者等の合計所得金額

        private readonly EDataField field43 = new EDataField("旧長期損害保険料の金額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //旧長期損害保険料の控除額

        private readonly EDataField field44 = new EDataField("受給者の生年月日－元号", 1, DataType.Number, LengthType.FixedLength, CharType.Hankaku); //受給者の生年月日の元号 1:昭和 2:大正 3:明治 4:平成

        private readonly EDataField field45 = new EDataField("受給者の生年月日－年", 2, DataType.Number, LengthType.FixedLength, CharType.Hankaku); //受給者の生年月日の年
        private readonly EDataField field46 = new EDataField("受給者の生年月日－月", 2, DataType.Number, LengthType.FixedLength, CharType.Hankaku); //受給者の生年月日の月
        private readonly EDataField field47 = new EDataField("受給者の生年月日－日", 2, DataType.Number, LengthType.FixedLength, CharType.Hankaku); //受給者の生年月日の日

        private readonly EDataField field48 = new EDataField("夫あり", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //夫の有無

        private readonly EDataField field49 = new EDataField("未成年者", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //未成年者
        private readonly EDataField field50 = new EDataField("乙欄適用", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //適用欄の乙
        private readonly EDataField field51 = new EDataField("本人が－特別障害者", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku);
        private readonly EDataField field52 = new EDataField("本人が－その他の障害者", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku);
        private readonly EDataField field53 = new EDataField("老年者", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //老年者
        private readonly EDataField field54 = new EDataField("寡婦", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //1:寡婦 2:特別寡婦
        private readonly EDataField field55 = new EDataField("寡夫", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //寡夫
        private readonly EDataField field56 = new EDataField("勤労学生", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //勤労学生
        private readonly EDataField field57 = new EDataField("死亡退職", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //死亡退職
        private readonly EDataField field58 = new EDataField("災害者", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //災害者
        private readonly EDataField field59 = new EDataField("外国人", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //外国人

        private readonly EDataField field60 = new EDataField("中途就・退職－中途就職・退職の区分", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //中途退職

        private readonly EDataField field61 = new EDataField("中途就・退職－年", 2, DataType.Number, LengthType.FixedLength, CharType.Hankaku); //中途就職・退職の年
        private readonly EDataField field62 = new EDataField("中途就・退職－月", 2, DataType.Number, LengthType.FixedLength, CharType.Hankaku); //中途就職・退職の月
        private readonly EDataField field63 = new EDataField("中途就・退職－日", 2, DataType.Number, LengthType.FixedLength, CharType.Hankaku); //中途就職・退職の日

        private readonly EDataField field64 = new EDataField("他の支払者－住所（居所）又は所在地", 60, DataType.Address, LengthType.VariableLength, CharType.Zenkaku); //他の支払者の住所

        private readonly EDataField field65 = new EDataField("他の支払者－国外住所表示", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //0:通常 1:国外

        private readonly EDataField field66 = new EDataField("他の支払者－氏名又は名称", 30, DataType.Text, LengthType.VariableLength, CharType.Zenkaku); //他の支払者の氏名

        private readonly EDataField field67 = new EDataField("他の支払者－給与等の金額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //他の支払者の給与等の金額
        private readonly EDataField field68 = new EDataField("他の支払者－徴収した金額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //他の支払者の徴収した金額
        private readonly EDataField field69 = new EDataField("他の支払者－控除した社会保険料の金額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //他の支払者の社会保険料の金額

        private readonly EDataField field70 = new EDataField("災害者に係る徴収猶予税額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //災害者に係る徴収猶予税額

        private readonly EDataField field71 = new EDataField("他の支払者のもとを退職した年月日－年", 2, DataType.Number, LengthType.FixedLength, CharType.Hankaku); //他の支払者のもとを退職した年
        private readonly EDataField field72 = new EDataField("他の支払者のもとを退職した年月日－月", 2, DataType.Number, LengthType.FixedLength, CharType.Hankaku); //他の支払者のもとを退職した月
        private readonly EDataField field73 = new EDataField("他の支払者のもとを退職した年月日－日", 2, DataType.Number, LengthType.FixedLength, CharType.Hankaku); //他の支払者のもとを退職した日

        private readonly EDataField field74 = new EDataField("住宅借入金等特別控除等適用家屋居住年月日（１回目）－年", 2, DataType.Number, LengthType.FixedLength, CharType.Hankaku); //住宅借入金等特別控除の居住開始年
        private readonly EDataField field75 = new EDataField("住宅借入金等特別控除等適用家屋居住年月日（１回目）－月", 2, DataType.Number, LengthType.FixedLength, CharType.Hankaku); //住宅借入金等特別控除の居住開始月
        private readonly EDataField field76 = new EDataField("住宅借入金等特別控除等適用家屋居住年月日（１回目）－日", 2, DataType.Number, LengthType.FixedLength, CharType.Hankaku); //住宅借入金等特別控除の居住開始日

        private readonly EDataField field77 = new EDataField("住宅借入金等特別控除適用数", 1, DataType.Number, LengthType.FixedLength, CharType.Hankaku); //住宅借入金等特別控除適用数

        private readonly EDataField field78 = new EDataField("住宅借入金等特別控除可能額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //住宅借入金等特別控除可能額

        private readonly EDataField field79 = new EDataField("住宅借入金等特別控除区分（１回目）", 2, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //住宅取得１回目等特別控除区分
        private readonly EDataField field80 = new EDataField("住宅借入金等の額（１回目）", 8, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //住宅借入金等の年末残高

        private readonly EDataField field81 = new EDataField("住宅借入金等特別控除適用家屋居住年月日（2回目）－年", 2, DataType.Number, LengthType.FixedLength, CharType.Hankaku); //住宅借入金等(2回目)の居住開始年
        private readonly EDataField field82 = new EDataField("住宅借入金等特別控除適用家屋居住年月日（2回目）－月", 2, DataType.Number, LengthType.FixedLength, CharType.Hankaku); //住宅借入金等(2回目)の居住開始月
        private readonly EDataField field83 = new EDataField("住宅借入金等特別控除適用家屋居住年月日（2回目）－日", 2, DataType.Number, LengthType.FixedLength, CharType.Hankaku); //住宅借入金等(2回目)の居住開始日

        private readonly EDataField field84 = new EDataField("住宅借入金等特別控除区分（2回目）", 2, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //住宅借入金等(2回目)の区分
        private readonly EDataField field85 = new EDataField("住宅借入金等の額（2回目）", 8, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //住宅借入金等の年末残高２

        private readonly EDataField field86 = new EDataField("摘要", 65, DataType.Text, LengthType.VariableLength, CharType.Zenkaku); //摘要

        private readonly EDataField field87 = new EDataField("新生命保険料の金額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //新生命保険料の金額

        private readonly EDataField field88 = new EDataField("旧生命保険料の金額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //旧生命保険料の金額

        private readonly EDataField field89 = new EDataField("介護医療保険料の金額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //介護医療保険料の控除額

        private readonly EDataField field90 = new EDataField("新個人年金保険料の金額", 10, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //新個人年金保険料の控除額
        private readonly EDataField field91 = new EDataField("16歳未満扶養親族の数", 2, DataType.Number, LengthType.VariableLength, CharType.Hankaku); //16歳未満扶養親族の人数
        private readonly EDataField field92 = new EDataField("普通徴収", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //普通徴収
        private readonly EDataField field93 = new EDataField("青色専従者", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //青色専従者
        private readonly EDataField field94 = new EDataField("条約免除", 1, DataType.Code, LengthType.FixedLength, CharType.Hankaku); //条約免除

        private readonly EDataField field95 = new EDataField("カナ氏名", 60, DataType.Text, LengthType.VariableLength, CharType.Hankaku); //カナ氏名

        private readonly EDataField field96 = new EDataField("受給者番号", 25, DataType.Text, LengthType.VariableLength, CharType.Hankaku); //従業員番号

        private readonly EDataField field97 = new EDataField("提出先市町村コード", 6, DataType.Text, LengthType.FixedLength, CharType.Hankaku); //本店所在地の提出先コード
        private readonly EDataField field98 = new EDataField("指定番号", 12, DataType.Text, LengthType.VariableLength, CharType.Hankaku); //本店所在地の指定番号
        #endregion
        #endregion

        #region Public Parts
        /// <summary>
        /// Builds the values strictly in field order, from field01 to field98, because position is
        /// the only thing tying a value to its column. Inserting, removing or reordering an Add
        /// shifts every later column and breaks the 整理番号 index constants. Blank columns follow one
        /// pattern: variable-length fields get an empty string, while fixed-length ones get spaces
        /// of their full width (one space for width 1, two for width 2) or a fixed default code.
        /// The method is virtual, so a subclass can map records differently.
        /// </summary>
        public virtual void MappingRecord(
            EDataFileWriterArgs args,
            CommonMasterModel commonMaster,
            EDataRecord record,
            EDataLogger logger
            )
        {
            // Code and name are read once and handed to every Generate call together with the
            // logger.
            string empCode = record.EmployeeModel.EmployeeBasicInfoData.従業員コード;
            string empName = record.EmployeeModel.FullName;

            // Computed once up front because its 年, 月 and 日 feed three columns. When it is null,
            // those three move-in date columns are written as two spaces each.
            var 居住開始年月日 = Get居住開始年月日(record.EmployeeModel, commonMaster.NenchoYear);

            var values = new List<string>();
            values.Add(field01.Generate("315", logger, empCode, empName));
            // 整理番号1, 本支店等区分番号 and 整理番号2 come from the writer args, so they are the same for every
            // employee in one run. The payer's address, name and phone come from each employee's
            // own slip model.
            values.Add(field02.Generate(args.整理番号1, logger, empCode, empName));
            values.Add(field03.Generate(args.本支店等区分番号, logger, empCode, empName));
            values.Add(field04.Generate(record.GensenChoshuhyoModel.支払者の住所, logger, empCode, empName));
            values.Add(field05.Generate(record.GensenChoshuhyoModel.支払者の名称, logger, empCode, empName));
            values.Add(field06.Generate(record.GensenChoshuhyoModel.支払者の電話番号, logger, empCode, empName));
            values.Add(field07.Generate(args.整理番号2, logger, empCode, empName));
            // The submitter address and name for the foreign-resident case are always written
            // empty here.
            values.Add(field08.Generate("", logger, empCode, empName));
            values.Add(field09.Generate("", logger, empCode, empName));            
            // 訂正表示 is always 0, so every record is written as a normal, uncorrected one.
            values.Add(field10.Generate("0", logger, empCode, empName));
            // The year is cast to decimal? so it is passed to Generate as a number, like the
            // amount columns, rather than as text.
            values.Add(field11.Generate((decimal?)record.GensenChoshuhyoModel.現在年調年度, logger, empCode, empName));
            values.Add(field12.Generate(record.GensenChoshuhyoModel.Address, logger, empCode, empName));
            values.Add(field13.Generate("0", logger, empCode, empName));
            // Surname and given name are joined by a full-width space, matching this column's
            // Zenkaku character type; field95 uses a half-width space for its Hankaku column.
            values.Add(field14.Generate(string.Format("{0}　{1}", record.EmployeeModel.EmployeeBasicInfoData.氏, record.EmployeeModel.EmployeeBasicInfoData.名), logger, empCode, empName));
            values.Add(field15.Generate(record.GensenChoshuhyoModel.PostName, logger, empCode, empName));
            values.Add(field16.Generate(record.GensenChoshuhyoModel.PaymentKind, logger, empCode, empName));
            // Amounts are passed straight from the model, with no rounding or formatting applied
            // in this method.
            values.Add(field17.Generate(record.GensenChoshuhyoModel.支払金額, logger, empCode, empName));
            values.Add(field18.Generate("", logger, empCode, empName));
            values.Add(field19.Generate(record.GensenChoshuhyoModel.給与所得控除後の金額, logger, empCode, empName));
            values.Add(field20.Generate(record.GensenChoshuhyoModel.所得控除の額の合計, logger, empCode, empName));
            values.Add(field21.Generate(record.GensenChoshuhyoModel.源泉徴収税額, logger, empCode, empName));
            values.Add(field22.Generate("", logger, empCode, empName));
            // The "no" value differs by column: 控除対象配偶者 uses 2 for none, while 老人控除対象配偶者 on the
            // next line uses 0.
            values.Add(field23.Generate(record.GensenChoshuhyoModel.Has控除対象配偶者 ? "1" : "2", logger, empCode, empName));
            values.Add(field24.Generate(record.GensenChoshuhyoModel.Is控除対象配偶者が老人 ? "1" : "0", logger, empCode, empName));
            values.Add(field25.Generate(record.GensenChoshuhyoModel.配偶者特別控除の額, logger, empCode, empName));
            values.Add(field26.Generate(record.GensenChoshuhyoModel.特定扶養親族数, logger, empCode, empName));
            // The 従 breakdown columns (fields 27, 30 and 32) are never computed and are written
            // empty.
            values.Add(field27.Generate("", logger, empCode, empName));
            values.Add(field28.Generate(record.GensenChoshuhyoModel.老人扶養親族数, logger, empCode, empName));
            values.Add(field29.Generate(record.GensenChoshuhyoModel.同居老親等扶養親族数, logger, empCode, empName));
            values.Add(field30.Generate("", logger, empCode, empName));
            values.Add(field31.Generate(record.GensenChoshuhyoModel.一般扶養親族数, logger, empCode, empName));
            values.Add(field32.Generate("", logger, empCode, empName));
            values.Add(field33.Generate(record.GensenChoshuhyoModel.特別障害者数, logger, empCode, empName));
            values.Add(field34.Generate(record.GensenChoshuhyoModel.同居特別障害者数, logger, empCode, empName));
            values.Add(field35.Generate(record.GensenChoshuhyoModel.一般障害者数, logger, empCode, empName));
            values.Add(field36.Generate(record.GensenChoshuhyoModel.社会保険料等の金額, logger, empCode, empName));
            values.Add(field37.Generate(record.GensenChoshuhyoModel.小規模企業掛金控除の金額, logger, empCode, empName));
            values.Add(field38.Generate(record.GensenChoshuhyoModel.生命保険料の控除額, logger, empCode, empName));
            values.Add(field39.Generate(record.GensenChoshuhyoModel.地震保険料の控除額, logger, empCode, empName));
            values.Add(field40.Generate(record.GensenChoshuhyoModel.住宅取得等特別控除額, logger, empCode, empName));
            values.Add(field41.Generate(record.GensenChoshuhyoModel.旧個人年金保険料の金額, logger, empCode, empName));
            values.Add(field42.Generate(record.GensenChoshuhyoModel.配偶者の合計所得, logger, empCode, empName));
            values.Add(field43.Generate(record.GensenChoshuhyoModel.旧長期損害保険料の金額, logger, empCode, empName));
            values.Add(field44.Generate(Get元号Code(record.GensenChoshuhyoModel), logger, empCode, empName));
            // A missing year, month or day is written as two spaces, the full width of the
            // fixed-length column, rather than an empty string. A present value goes through plain
            // ToString with no zero-padding added here, so 5 becomes "5".
            values.Add(field45.Generate(record.GensenChoshuhyoModel.生年月日の年.HasValue ? record.GensenChoshuhyoModel.生年月日の年.Value.ToString() : "  ", logger, empCode, empName));
            values.Add(field46.Generate(record.GensenChoshuhyoModel.生年月日の月.HasValue ? record.GensenChoshuhyoModel.生年月日の月.Value.ToString() : "  ", logger, empCode, empName));
            values.Add(field47.Generate(record.GensenChoshuhyoModel.生年月日の日.HasValue ? record.GensenChoshuhyoModel.生年月日の日.Value.ToString() : "  ", logger, empCode, empName));
            // 夫あり has no source in the model and is always one space.
            values.Add(field48.Generate(" ", logger, empCode, empName));
            values.Add(field49.Generate(record.GensenChoshuhyoModel.Is未成年である ? "1" : "0", logger, empCode, empName));
            // 乙欄 and the two self-disability flags below use 1 for yes and 2 for no, unlike most
            // flag columns in this method, which use 0 for no.
            values.Add(field50.Generate(record.GensenChoshuhyoModel.Is乙欄である ? "1" : "2", logger, empCode, empName));
            values.Add(field51.Generate(record.GensenChoshuhyoModel.Is本人が特別障害者である ? "1" : "2", logger, empCode, empName));
            values.Add(field52.Generate(record.GensenChoshuhyoModel.Is本人が一般障害者である ? "1" : "2", logger, empCode, empName));
            // 老年者 is always 0, whatever the employee's age.
            values.Add(field53.Generate("0", logger, empCode, empName));
            // Get寡婦Code gives 0, 1 or 2; that method decides which code wins when both widow flags
            // are set.
            values.Add(field54.Generate(Get寡婦Code(record.GensenChoshuhyoModel), logger, empCode, empName));
            values.Add(field55.Generate(record.GensenChoshuhyoModel.Is本人が寡夫である ? "1" : "0", logger, empCode, empName));
            values.Add(field56.Generate(record.GensenChoshuhyoModel.Is勤労学生 ? "1" : "0", logger, empCode, empName));
            values.Add(field57.Generate(record.GensenChoshuhyoModel.Is死亡退職である ? "1" : "0", logger, empCode, empName));
            values.Add(field58.Generate(record.GensenChoshuhyoModel.Is災害者である ? "1" : "0", logger, empCode, empName));
            values.Add(field59.Generate(record.GensenChoshuhyoModel.Is外国人である ? "1" : "0", logger, empCode, empName));
            // The three date parts after this use the same two-space rule for missing values as
            // the birth date.
            values.Add(field60.Generate(Get中途就退職Code(record.GensenChoshuhyoModel), logger, empCode, empName));
            values.Add(field61.Generate(record.GensenChoshuhyoModel.中途就職OR退職年.HasValue ? record.GensenChoshuhyoModel.中途就職OR退職年.Value.ToString() : "  ", logger, empCode, empName));
            values.Add(field62.Generate(record.GensenChoshuhyoModel.中途就職OR退職月.HasValue ? record.GensenChoshuhyoModel.中途就職OR退職月.Value.ToString() : "  ", logger, empCode, empName));
            values.Add(field63.Generate(record.GensenChoshuhyoModel.中途就職OR退職日.HasValue ? record.GensenChoshuhyoModel.中途就職OR退職日.Value.ToString() : "  ", logger, empCode, empName));
            // Everything about another payer and the retirement date there (fields 64 to 73) is
            // written blank: empty for variable-length columns, spaces for fixed-length ones.
            values.Add(field64.Generate("", logger, empCode, empName));
            values.Add(field65.Generate(" ", logger, empCode, empName));
            values.Add(field66.Generate("", logger, empCode, empName));
            values.Add(field67.Generate("", logger, empCode, empName));
            values.Add(field68.Generate("", logger, empCode, empName));
            values.Add(field69.Generate("", logger, empCode, empName));
            values.Add(field70.Generate("", logger, empCode, empName));
            values.Add(field71.Generate("  ", logger, empCode, empName));
            values.Add(field72.Generate("  ", logger, empCode, empName));
            values.Add(field73.Generate("  ", logger, empCode, empName));
            // Each part goes through ToString when Get居住開始年月日 found a qualifying date; otherwise
            // it is two spaces.
            values.Add(field74.Generate(居住開始年月日 != null ? 居住開始年月日.年.ToString() : "  ", logger, empCode, empName));
            values.Add(field75.Generate(居住開始年月日 != null ? 居住開始年月日.月.ToString() : "  ", logger, empCode, empName));
            values.Add(field76.Generate(居住開始年月日 != null ? 居住開始年月日.日.ToString() : "  ", logger, empCode, empName));
            // The housing-loan count is left as one space even when fields 74 to 76 are filled.
            values.Add(field77.Generate(" ", logger, empCode, empName));
            // Null unless Get住宅借入金等特別控除可能額 finds that the deduction total exceeds the annual tax.
            // The first-time and second-time housing-loan columns after it all stay blank.
            values.Add(field78.Generate(Get住宅借入金等特別控除可能額(record.EmployeeModel, commonMaster.NenchoYear), logger, empCode, empName));
            values.Add(field79.Generate("  ", logger, empCode, empName));
            values.Add(field80.Generate("", logger, empCode, empName));
            values.Add(field81.Generate("  ", logger, empCode, empName));
            values.Add(field82.Generate("  ", logger, empCode, empName));
            values.Add(field83.Generate("  ", logger, empCode, empName));
            values.Add(field84.Generate("  ", logger, empCode, empName));
            values.Add(field85.Generate("", logger, empCode, empName));
            // The 摘要 entries are joined with nothing between them. The result can be longer than
            // the 65-character width and is handed to Generate unchanged.
            values.Add(field86.Generate(Get摘要(record.GensenChoshuhyoModel), logger, empCode, empName));            
            values.Add(field87.Generate(record.GensenChoshuhyoModel.新生命保険料の金額, logger, empCode, empName));
            values.Add(field88.Generate(record.GensenChoshuhyoModel.旧生命保険料の金額, logger, empCode, empName));
            values.Add(field89.Generate(record.GensenChoshuhyoModel.介護医療保険料の金額, logger, empCode, empName));
            values.Add(field90.Generate(record.GensenChoshuhyoModel.新個人年金保険料の金額, logger, empCode, empName));
            values.Add(field91.Generate(record.GensenChoshuhyoModel.年少扶養親族の数, logger, empCode, empName));
            // 普通徴収, 青色専従者 and 条約免除 are always 0.
            values.Add(field92.Generate("0", logger, empCode, empName));
            values.Add(field93.Generate("0", logger, empCode, empName));
            values.Add(field94.Generate("0", logger, empCode, empName));
            // Kana names are joined by a half-width space. If either part is null, string.Format
            // writes it as empty, which leaves a lone space at one end.
            values.Add(field95.Generate(string.Format("{0} {1}", record.EmployeeModel.EmployeeBasicInfoData.氏フリガナ, record.EmployeeModel.EmployeeBasicInfoData.名フリガナ), logger, empCode, empName));
            // The employee code doubles as the 受給者番号 value and is also the code passed to every
            // Generate call.
            values.Add(field96.Generate(empCode, logger, empCode, empName));
            // 提出先市町村コード and 指定番号 come from the local-government info attached to the record, not
            // from args.
            values.Add(field97.Generate(record.LocalGovInfo.Code, logger, empCode, empName));
            values.Add(field98.Generate(record.LocalGovInfo.LevyingNumber, logger, empCode, empName));

            // Replaces whatever list the record held. This assignment is the method's only output,
            // so callers read record.Values after it returns.
            record.Values = values;
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Builds the calendar helper from the full birth date and tests the eras in a fixed order,
        /// returning the digit of the first match: 昭和 1, 大正 2, 明治 3, 平成 4, 令和 5. If no era matches,
        /// the result is 9.
        /// </summary>
        private string Get元号Code(GensenChoshuhyoModel gensenChoshuhyoModel)
        {
            var yearHelper = new JapaneseCalendarBindHelper(gensenChoshuhyoModel.生年月日);
            if (yearHelper.昭和) { return "1"; }
            if (yearHelper.大正) { return "2"; }
            if (yearHelper.明治) { return "3"; }
            if (yearHelper.平成) { return "4"; }
            if (yearHelper.令和) { return "5"; }
            return "9";
        }

        /// <summary>
        /// 特別寡婦 is tested first, so a model with both widow flags true yields 2. Only 一般寡婦 gives 1,
        /// and neither flag gives 0.
        /// </summary>
        private string Get寡婦Code(GensenChoshuhyoModel gensenChoshuhyoModel)
        {
            if (gensenChoshuhyoModel.Is本人が特別寡婦である) { return "2"; } // 特別寡婦
            if (gensenChoshuhyoModel.Is本人が一般寡婦である) { return "1"; } // 一般寡婦
            return "0";
        }

        /// <summary>
        /// Retirement wins over hiring: if both flags are true the code is 2. Hiring alone gives 1,
        /// and neither gives 0.
        /// </summary>
        private string Get中途就退職Code(GensenChoshuhyoModel gensenChoshuhyoModel)
        {
            if (gensenChoshuhyoModel.Is中途退職) { return "2"; }
            if (gensenChoshuhyoModel.Is中途就職) { return "1"; }
            return "0";
        }

        /// <summary>
        /// Returns the first move-in date wrapped in a calendar helper, or null. It is null when
        /// the employee is not a year-end adjustment target, when the date falls outside 1999-01-01
        /// to December 31 of the year before 年調年度, or when the total housing-loan deduction is zero
        /// or less. Example: for 年調年度 2020, a move-in on 2019-12-31 with a total of 100000
        /// qualifies, while a move-in on 2020-01-01 does not.
        /// </summary>
        private JapaneseCalendarBindHelper Get居住開始年月日(EmployeeModel employeeModel, long 年調年度)
        {
            if (!EmployeeBizLogic.Is年調対象(employeeModel))
            {
                return null;
            }

            var date = employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.居住開始年月日_1回目;
            // Both bounds are inclusive. The upper bound is built from 年調年度 - 1, so 年調年度 must be
            // at least 2 for the DateTime constructor to accept it.
            if (new DateTime(1999, 1, 1) <= date && 
                date <= new DateTime((int)年調年度 - 1, 12, 31) && 
                employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.住宅借入金等特別控除額_合計 > 0M)
            {
                return new JapaneseCalendarBindHelper(date);
            }

            return null;
        }

        /// <summary>
        /// Uses the same target check and date range as Get居住開始年月日, then returns the total
        /// housing-loan deduction only when it is larger than the annual tax; otherwise it returns
        /// null. Example: a total of 120000 against an annual tax of 50000 returns 120000, while an
        /// annual tax of 150000 returns null.
        /// </summary>
        private decimal? Get住宅借入金等特別控除可能額(EmployeeModel employeeModel, long 年調年度)
        {
            if (!EmployeeBizLogic.Is年調対象(employeeModel))
            {
                return null;
            }
            var date = employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.居住開始年月日_1回目;
            if (new DateTime(1999, 1, 1) <= date && date <= new DateTime((int)年調年度 - 1, 12, 31) /* 平成27年だったら H26.12.31以前 */)
            {
                decimal value = employeeModel.JutakuLoanShinkokushoContainerData.JutakuLoanData.住宅借入金等特別控除額_合計;
                // The comparison is strictly less than, so an annual tax equal to the total also
                // gives null.
                if (employeeModel.NenchoSummaryData.年税額 < value)
                {
                    return value;
                }
            }

            return null;
        }

        /// <summary>
        /// Concatenates the model's 摘要 entries in list order with no separator; an empty list gives
        /// an empty string.
        /// </summary>
        private string Get摘要(GensenChoshuhyoModel gensenChoshuhyoModel)
        {
            return string.Join("", gensenChoshuhyoModel.GensenChoshuhyoInfo.摘要List.ToArray());
        }
        #endregion
    }
}

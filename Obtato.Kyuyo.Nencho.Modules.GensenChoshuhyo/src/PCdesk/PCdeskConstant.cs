using System.Collections.Generic;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk
{
    /// <summary>
    /// Holds the item layout and code tables for the PCdesk withholding slip CSV; the numbered enum
    /// below must stay in column order because its integer values are used as column positions.
    /// </summary>
    public class PCdeskConstant
    {
        /// <summary>
        /// PCdesk用の源泉徴収簿ＣＳＶに設定されている列数
        /// </summary>
        public const int CsvColumnCount = 144;

        /// <summary>
        /// 中途就職
        /// </summary>
        public const string JoinedMidCareerCode = "1";

        /// <summary>
        /// 退職
        /// </summary>
        public const string RetirementCode = "2";

        /// <summary>
        /// それ以外
        /// </summary>
        public const string NotJoinedMidCareerAndRetirmentCode = "0";

        /// <summary>
        /// 法定調書の種類コード
        /// </summary>
        public const string HouteichoushoTypeCode = "315";

        /// <summary>
        /// 1(文字列)
        /// </summary>
        public const string OneString = "1";

        /// <summary>
        /// 0(文字列)
        /// </summary>
        public const string ZeroString = "0";

        /// <summary>
        /// 01(文字列)
        /// </summary>
        public const string OneStringTwoDigit = "01";

        /// <summary>
        /// 00(文字列)
        /// </summary>
        public const string ZeroStringTwoDigit = "00";

        /// <summary>
        /// 「○」(文字列)
        /// </summary>
        public const string CircleGensenchoshuhyo = "○";

        /// <summary>
        /// ＰＣdeskのバリデーションエラーログサイト
        /// </summary>
        public const string PCdeskのバリデーションエラーログについて_URL = "https://support.example/payroll/pcdesk-validation-log";

        /// <summary>
        /// インデックス用の行番号取得
        /// </summary>
        /// <param name="csvContentNumber">取得する行の列挙</param>
        /// <returns>行の番号</returns>
        public static int GetCsvContentNumberForIndex(CsvContentNumber csvContentNumber)
        {
            // The enum starts at 1, so subtracting one turns a column number into a zero-based
            // array index, for example 年分 (11) becomes index 10.
            var number = ((int)csvContentNumber) - 1;
            // A value below 1, such as a default zero cast to the enum, is clamped to index 0
            // instead of producing a negative index.
            return number < 0 ? 0 : number;
        }

        /// <summary>
        /// 元号一覧(コード--元号)
        /// </summary>
        public static readonly Dictionary<int, JapaneseEraCode> JapaneseEraCodeDictionary = new Dictionary<int, JapaneseEraCode>()
            {
                {3,JapaneseEraCode.Showa },
                {2,JapaneseEraCode.Taishou },
                {1,JapaneseEraCode.Meiji },
                {4,JapaneseEraCode.Heisei },
                {5,JapaneseEraCode.Reiwa },
            };

        /// <summary>
        /// 住宅借入金控除区分一覧(名称--コード)
        /// </summary>
        public static readonly Dictionary<string, string> HousingLoanDeductionTypeDictionary = new Dictionary<string, string>()
            {
                { "住","01" },
                { "認","02" },
                { "増","03" },
                { "震","04" },
                { "住(特)","11" },
                { "認(特)","12" },
                { "増(特)","13" },
                { "住(特特)","21" },
                { "認(特特)","22" },
                { "震(特特)","24" },
                { "住(特特特)","31" },
                { "認(特特特)","32" },
                { "震(特特特)","34" },
                { "住(特家)","41" },
                { "認(特家)","42" },
                { "震(特家)","44" },
            };

        /// <summary>
        /// CSV内容の列挙
        /// </summary>
        public enum CsvContentNumber
        {
            /// <summary>
            /// 1.法定調書の種類
            /// </summary>
            法定資料の種類 = 1,
            /// <summary>
            /// 2.整理番号１
            /// </summary>
            整理番号１,
            /// <summary>
            /// 3.本支店等区分番号
            /// </summary>
            本支店等区分番号,
            /// <summary>
            /// 4.提出義務者の住所
            /// </summary>
            提出義務者の住所_居所_又は所在地,
            /// <summary>
            /// 5.提出義務者の氏名又は名称
            /// </summary>
            提出義務者の氏名又は名称,
            /// <summary>
            /// 6.提出義務者の電話番号
            /// </summary>
            提出義務者の電話番号,
            /// <summary>
            /// 7.整理番号２
            /// </summary>
            整理番号２,
            /// <summary>
            /// 8.提出者の住所(電子データの場合のみ)
            /// </summary>
            提出者の住所_居所_又は所在地,
            /// <summary>
            /// 9.提出者の氏名(電子データの場合のみ)
            /// </summary>
            提出者の氏名又は名称,
            /// <summary>
            /// 10.提出区分s(訂正表示)
            /// </summary>
            提出区分_訂正表示_,
            /// <summary>
            /// 11.年分
            /// </summary>
            年分,
            /// <summary>
            /// 12.支払を受ける者の住所(国内住所を表示する場合のみ)
            /// </summary>
            支払を受ける者_住所又は居所,
            /// <summary>
            /// 13.支払を受ける者の住所(国外住所を表示する場合のみ)
            /// </summary>
            支払を受ける者_国外住所表示,
            /// <summary>
            /// 14.支払を受ける者の氏名
            /// </summary>
            支払を受ける者_氏名,
            /// <summary>
            /// 15.支払を受ける者の役職名
            /// </summary>
            支払を受ける者_役職名,
            /// <summary>
            /// 16.種別
            /// </summary>
            種別,
            /// <summary>
            /// 17.支払金額
            /// </summary>
            支払金額,
            /// <summary>
            /// 18.未払金額（退職者）
            /// </summary>
            未払金額,
            /// <summary>
            /// 19.給与所得控除後の給与等の金額（調整控除後）
            /// </summary>
            給与所得控除後の給与等の金額_調整控除後_,
            /// <summary>
            /// 20.所得控除の額の合計額
            /// </summary>
            所得控除の額の合計額,
            /// <summary>
            /// 21.源泉徴収税額
            /// </summary>
            源泉徴収税額,
            /// <summary>
            /// 22.未徴収税額（退職者）
            /// </summary>
            未徴収税額,
            /// <summary>
            /// 23.源泉・特別控除対象配偶者の有無
            /// </summary>
            源泉_控除対象配偶者の有無,
            /// <summary>
            /// 24.老人控除対象配偶者
            /// </summary>
            老人控除対象配偶者,
            /// <summary>
            /// 25.配偶者特別控除の額
            /// </summary>
            配偶者_特別_控除の額,
            /// <summary>
            /// 26.控除対象扶養親族の数（特定親族）_主
            /// </summary>
            控除対象扶養親族の数_特定_主,
            /// <summary>
            /// 27.控除対象扶養親族の数（特定親族）_従
            /// </summary>
            控除対象扶養親族の数_特定_従,
            /// <summary>
            /// 28.控除対象扶養親族の数（老人親族）_主
            /// </summary>
            控除対象扶養親族の数_老人_主,
            /// <summary>
            /// 29.控除対象扶養親族の数（老人親族）_上の内訳
            /// </summary>
            控除対象扶養親族の数_老人_上の内訳,
            /// <summary>
            /// 控除対象扶養親族の数（老人親族）_従
            /// </summary>
            控除対象扶養親族の数_老人_従,
            /// <summary>
            /// 30.控除対象扶養親族の数（一般親族）_主
            /// </summary>
            控除対象扶養親族の数_その他_主,
            /// <summary>
            /// 31.控除対象扶養親族の数（一般親族）_従
            /// </summary>
            控除対象扶養親族の数_その他_従,
            /// <summary>
            /// 障害者の数（特別障害者）
            /// </summary>
            障害者の数_特別障害者,
            /// <summary>
            /// 障害者の数（特別障害者）_上の内訳
            /// </summary>
            障害者の数_上の内訳,
            /// <summary>
            /// 障害者の数（特別障害者以外の者）
            /// </summary>
            障害者の数_その他,
            /// <summary>
            /// 社会保険料等の金額
            /// </summary>
            社会保険料等の金額,
            /// <summary>
            /// 社会保険料等の金額_上の内訳
            /// </summary>
            上の内訳,
            /// <summary>
            /// 生命保険料の控除額
            /// </summary>
            生命保険料の控除額,
            /// <summary>
            /// 地震保険料の控除額
            /// </summary>
            地震保険料の控除額,
            /// <summary>
            /// 住宅借入金等特別控除等の額
            /// </summary>
            住宅借入金等特別控除等の額,
            /// <summary>
            /// 旧個人年金保険料の金額
            /// </summary>
            旧個人年金保険料の金額,
            /// <summary>
            /// 配偶者の合計所得
            /// </summary>
            配偶者の合計所得,
            /// <summary>
            /// 長期損害保険料の金額
            /// </summary>
            旧長期損害保険料の金額,
            /// <summary>
            /// 受給者の生年月日_元号
            /// </summary>
            受給者の生年月日_元号,
            /// <summary>
            /// 受給者の生年月日_年
            /// </summary>
            受給者の生年月日_年,
            /// <summary>
            /// 受給者の生年月日_月
            /// </summary>
            受給者の生年月日_月,
            /// <summary>
            /// 受給者の生年月日_日
            /// </summary>
            受給者の生年月日_日,
            /// <summary>
            /// 夫あり
            /// </summary>
            夫あり,
            /// <summary>
            /// 未成年者
            /// </summary>
            未成年者,
            /// <summary>
            /// 乙欄
            /// </summary>
            乙欄適用,
            /// <summary>
            /// 本人が特別障害者
            /// </summary>
            本人が_特別障害者,
            /// <summary>
            /// 本人がその他の障害者
            /// </summary>
            本人が_その他の障害者,
            /// <summary>
            /// 老年者
            /// </summary>
            老年者,
            /// <summary>
            /// 寡婦
            /// </summary>
            寡婦,
            /// <summary>
            /// 寡夫
            /// </summary>
            寡夫,
            /// <summary>
            /// 勤労学生
            /// </summary>
            勤労学生,
            /// <summary>
            /// 死亡退職
            /// </summary>
            死亡退職,
            /// <summary>
            /// 災害者
            /// </summary>
            災害者,
            /// <summary>
            /// 外国人
            /// </summary>
            外国人,
            /// <summary>
            /// 中途就退職（中途就職退職）
            /// </summary>
            中途就_退職_中途就職_退職の区分,
            /// <summary>
            /// 中途就退職（年）
            /// </summary>
            中途就_退職_年,
            /// <summary>
            /// 中途就退職（月）
            /// </summary>
            中途就_退職_月,
            /// <summary>
            /// 中途就退職（日）
            /// </summary>
            中途就_退職_日,
            /// <summary>
            /// 他の支払者の住所
            /// </summary>
            他の支払者_住所_居所_又は所在地,
            /// <summary>
            /// 他の支払者の国外住所表示
            /// </summary>
            他の支払者_国外住所表示,
            /// <summary>
            /// 他の支払者の氏氏名又は名称
            /// </summary>
            他の支払者_氏名又は名称,
            /// <summary>
            /// 他の支払者の給与等の金額
            /// </summary>
            他の支払者_給与等の金額,
            /// <summary>
            /// 他の支払者の徴収した金額
            /// </summary>
            他の支払者_徴収した金額,
            /// <summary>
            /// 他の支払者の控除した社会保険料の金額
            /// </summary>
            他の支払者_控除した社会保険料の金額,
            /// <summary>
            /// 災害者等の徴収猶予額
            /// </summary>
            災害者に係る徴収猶予税額, 
            /// <summary>
            /// 39.他の支払者のもとを退職した年月日(年)
            /// </summary>
            他の支払者のもとを退職した年月日_年,
            /// <summary>
            /// 39.他の支払者のもとを退職した年月日(月)
            /// </summary>
            他の支払者のもとを退職した年月日_月,
            /// <summary>
            /// 39.他の支払者のもとを退職した年月日(日)
            /// </summary>
            他の支払者のもとを退職した年月日_日,
            /// <summary>
            /// 住宅借入金等特別控除等の関する事項^回目・年
            /// </summary>
            住宅借入金等特別控除等適用家屋居住年月日_1回目_年,
            /// <summary>
            /// 住宅借入金等特別控除等の関する事項^回目・月
            /// </summary>
            住宅借入金等特別控除等適用家屋居住年月日_1回目_月,
            /// <summary>
            /// 住宅借入金等特別控除等の関する事項^回目・日
            /// </summary>
            住宅借入金等特別控除等適用家屋居住年月日_1回目_日,
            /// <summary>
            /// 47.住宅借入金等特別控除適用数
            /// </summary>
            住宅借入金等特別控除適用数,
            /// <summary>
            /// 47.住宅借入金等特別控除可能額
            /// </summary>
            住宅借入金等特別控除可能額,
            /// <summary>
            /// 47.住宅借入金等特別控除区分・1回目
            /// </summary>
            住宅借入金等特別控除区分_1回目,
            /// <summary>
            /// 47.住宅借入金等の額・1回目
            /// </summary>
            住宅借入金等の額_1回目,
            /// <summary>
            /// 住宅借入金等特別控除等の関する事項^回目・年
            /// </summary>
            住宅借入金等特別控除等適用家屋居住年月日_2回目_年,
            /// <summary>
            /// 住宅借入金等特別控除等の関する事項^回目・月
            /// </summary>
            住宅借入金等特別控除等適用家屋居住年月日_2回目_月,
            /// <summary>
            /// 住宅借入金等特別控除等の関する事項^回目・日
            /// </summary>
            住宅借入金等特別控除等適用家屋居住年月日_2回目_日,
            /// <summary>
            /// 47.住宅借入金等特別控除区分・2回目
            /// </summary>
            住宅借入金等特別控除区分_2回目,
            /// <summary>
            /// 47.住宅借入金等の額・2回目
            /// </summary>
            住宅借入金等の額_2回目,
            /// <summary>
            /// 48.摘要
            /// </summary>
            摘要,
            /// <summary>
            /// 新生命保険料の金額
            /// </summary>
            新生命保険料の金額,
            /// <summary>
            /// 旧生命保険料の金額
            /// </summary>
            旧生命保険料の金額,
            /// <summary>
            /// 介護医療保険料の金額
            /// </summary>
            介護医療保険料の金額,
            /// <summary>
            /// 新個人年金保険料の金額
            /// </summary>
            新個人年金保険料の金額,
            /// <summary>
            /// 16歳未満扶養親族の数
            /// </summary>
            _16歳未満扶養親族の数,
            /// <summary>
            /// 国民年金保険料等の金額
            /// </summary>
            国民年金保険料等の金額,
            /// <summary>
            /// 非居住者である親族の数
            /// </summary>
            非居住者である親族の数,
            /// <summary>
            /// 提出義務者の個人番号又は法人番号
            /// </summary>
            提出義務者の個人番号又は法人番号,
            /// <summary>
            /// 支払を受ける者の個人番号
            /// </summary>
            支払を受ける者の個人番号,
            /// <summary>
            /// 源泉・特別・控除対象配偶者のフリガナ
            /// </summary>
            源泉_特別_控除対象配偶者_フリガナ,
            /// <summary>
            /// 源泉・特別・控除対象配偶者の氏名
            /// </summary>
            源泉_特別_控除対象配偶者_氏名,
            /// <summary>
            /// 源泉・特別・控除対象配偶者の区分
            /// </summary>
            源泉_特別_控除対象配偶者_区分,
            /// <summary>
            /// 源泉・特別・控除対象配偶者の個人番号
            /// </summary>
            源泉_特別_控除対象配偶者_個人番号,
            /// <summary>
            /// 52.控除対象扶養親族＾１（●フリガナ）
            /// </summary>
            控除対象扶養親族_1_フリガナ,
            /// <summary>
            /// 52.控除対象扶養親族＾１（●氏名）
            /// </summary>
            控除対象扶養親族_1_氏名,
            /// <summary>
            /// 52.控除対象扶養親族＾１（●区分）
            /// </summary>
            控除対象扶養親族_1_区分,
            /// <summary>
            /// 52.控除対象扶養親族＾１（●個人番号）
            /// </summary>
            控除対象扶養親族_1_個人番号,
            /// <summary>
            /// 52.控除対象扶養親族＾２（●フリガナ）
            /// </summary>
            控除対象扶養親族_2_フリガナ,
            /// <summary>
            /// 52.控除対象扶養親族＾２（●氏名）
            /// </summary>
            控除対象扶養親族_2_氏名,
            /// <summary>
            /// 52.控除対象扶養親族＾２（●区分）
            /// </summary>
            控除対象扶養親族_2_区分,
            /// <summary>
            /// 52.控除対象扶養親族＾２（●個人番号）
            /// </summary>
            控除対象扶養親族_2_個人番号,
            /// <summary>
            /// 52.控除対象扶養親族＾３（●フリガナ）
            /// </summary>
            控除対象扶養親族_3_フリガナ,
            /// <summary>
            /// 52.控除対象扶養親族＾３（●氏名）
            /// </summary>
            控除対象扶養親族_3_氏名,
            /// <summary>
            /// 52.控除対象扶養親族＾３（●区分）
            /// </summary>
            控除対象扶養親族_3_区分,
            /// <summary>
            /// 52.控除対象扶養親族＾３（●個人番号）
            /// </summary>
            控除対象扶養親族_3_個人番号,
            /// <summary>
            /// 52.控除対象扶養親族＾４（●フリガナ）
            /// </summary>
            控除対象扶養親族_4_フリガナ,
            /// <summary>
            /// 52.控除対象扶養親族＾４（●氏名）
            /// </summary>
            控除対象扶養親族_4_氏名,
            /// <summary>
            /// 52.控除対象扶養親族＾４（●区分）
            /// </summary>
            控除対象扶養親族_4_区分,
            /// <summary>
            /// 52.控除対象扶養親族＾４（●個人番号）
            /// </summary>
            控除対象扶養親族_4_個人番号,
            /// <summary>
            /// 52.16歳未満の扶養親族＾１（●フリガナ）
            /// </summary>
            _16歳未満の扶養親族_1_フリガナ,
            /// <summary>
            /// 52.16歳未満の扶養親族＾１（●氏名）
            /// </summary>
            _16歳未満の扶養親族_1_氏名,
            /// <summary>
            /// 52.16歳未満の扶養親族＾１（●区分）
            /// </summary>
            _16歳未満の扶養親族_1_区分,
            /// <summary>
            /// 52.16歳未満の扶養親族＾１（●個人番号）
            /// </summary>
            _16歳未満の扶養親族_1_個人番号,
            /// <summary>
            /// 52.16歳未満の扶養親族＾２（●フリガナ）
            /// </summary>
            _16歳未満の扶養親族_2_フリガナ,
            /// <summary>
            /// 52.16歳未満の扶養親族＾２（●氏名）
            /// </summary>
            _16歳未満の扶養親族_2_氏名,
            /// <summary>
            /// 52.16歳未満の扶養親族＾２（●区分）
            /// </summary>
            _16歳未満の扶養親族_2_区分,
            /// <summary>
            /// 52.16歳未満の扶養親族＾２（●個人番号）
            /// </summary>
            _16歳未満の扶養親族_2_個人番号,
            /// <summary>
            /// 52.16歳未満の扶養親族＾３（●フリガナ）
            /// </summary>
            _16歳未満の扶養親族_3_フリガナ,
            /// <summary>
            /// 52.16歳未満の扶養親族＾３（●氏名）
            /// </summary>
            _16歳未満の扶養親族_3_氏名,
            /// <summary>
            /// 52.16歳未満の扶養親族＾３（●区分）
            /// </summary>
            _16歳未満の扶養親族_3_区分,
            /// <summary>
            /// 52.16歳未満の扶養親族＾３（●個人番号）
            /// </summary>
            _16歳未満の扶養親族_3_個人番号,
            /// <summary>
            /// 52.16歳未満の扶養親族＾４（●フリガナ）
            /// </summary>
            _16歳未満の扶養親族_4_フリガナ,
            /// <summary>
            /// 52.16歳未満の扶養親族＾４（●氏名）
            /// </summary>
            _16歳未満の扶養親族_4_氏名,
            /// <summary>
            /// 52.16歳未満の扶養親族＾４（●区分）
            /// </summary>
            _16歳未満の扶養親族_4_区分,
            /// <summary>
            /// 52.16歳未満の扶養親族＾４（●個人番号）
            /// </summary>
            _16歳未満の扶養親族_4_個人番号,
            /// <summary>
            /// 5人目以降の控除対象扶養親族の個人番号
            /// </summary>
            _5人目以降の控除対象扶養親族の個人番号,
            /// <summary>
            /// 5人目以降の16歳未満の扶養親族の個人番号
            /// </summary>
            _5人目以降の16歳未満の扶養親族の個人番号,
            /// <summary>
            /// 普通徴収
            /// </summary>
            普通徴収,
            /// <summary>
            /// 青色専従者
            /// </summary>
            青色専従者,
            /// <summary>
            /// 条約免除
            /// </summary>
            条約免除,
            /// <summary>
            /// 支払を受ける者のフリガナ
            /// </summary>
            支払を受ける者のフリガナ,
            /// <summary>
            /// 受給者番号
            /// </summary>
            受給者番号,
            /// <summary>
            /// 提出先市町村コード
            /// </summary>
            提出先市町村コード,
            /// <summary>
            /// 指定番号
            /// </summary>
            指定番号,
            /// <summary>
            /// 基礎控除の額
            /// </summary>
            基礎控除の額,
            /// <summary>
            /// 所得金額調整控除額
            /// </summary>
            所得金額調整控除額,
            /// <summary>
            /// ひとり親
            /// </summary>
            ひとり親,
            /// <summary>
            /// 作成区分
            /// </summary>
            作成区分,
        }

        /// <summary>
        /// 年号の簡易表記
        /// </summary>
        public enum JapaneseEraCode
        {
            /// <summary>
            /// 昭和
            /// </summary>
            Showa = 1,
            /// <summary>
            /// 大正
            /// </summary>
            Taishou = 2,
            /// <summary>
            /// 明治
            /// </summary>
            Meiji = 3,
            /// <summary>
            /// 平成
            /// </summary>
            Heisei = 4,
            /// <summary>
            /// 令和
            /// </summary>
            Reiwa = 5,
        }

        /// <summary>
        /// 提出区分
        /// </summary>
        public enum TypeOfSubmission
        {
            /// <summary>
            /// "0"　新規
            /// </summary>
            New,
            /// <summary>
            /// "1"　追加
            /// </summary>
            Add,
            /// <summary>
            /// "2"　再作成
            /// </summary>
            Remake,
            /// <summary>
            /// "3"　削除
            /// </summary>
            Delete,
        }

        /// <summary>
        /// The codes are 1 for a spouse present and 2 for none, so the default value 0 of this enum
        /// matches neither member.
        /// </summary>
        public enum HasDeductionSpouseCode
        {
            /// <summary>
            /// 控除対象配偶者あり
            /// </summary>
            控除対象配偶者あり = 1,
            /// <summary>
            /// 控除対象配偶者なし
            /// </summary>
            控除対象配偶者なし = 2,
        }
    }
}

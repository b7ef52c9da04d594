/*
 * Holds the format rule for each checked field of the employee CSV: a content number, a display
 * name, the allowed character type and a length. The static list covers the submitter's branch
 * number, address, name and phone; the payee's address, name and title; another payer's address
 * and name; 摘要; the names and kana of the spouse and dependents, plus dependent categories; and a
 * few codes. Most entries are Zenkaku. Hankaku is used for codes, categories and the phone number,
 * HankakuKana for 支払を受ける者のフリガナ, and Number for 提出先市町村コード. Lengths run from 2 for dependent
 * categories up to 65 for 摘要.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.EDataFile;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Logic
{
    /// <summary>
    /// 従業員情報CSV出力原稿の検査マッパー
    /// </summary>
    public class PCdeskValidationCheckMapper
    {
        /// <summary>
        /// コンテンツ番号より検査マッパーパートを取得する
        /// </summary>
        /// <param name="number">コンテンツ番号</param>
        /// <returns>引数に該当する検査マッパーパートロストを返す</returns>
        public static PCdeskValidationCheckMapPart GetMapPartByContentNumber(int number)
        {
            try
            {
                // The enum is cast to int and compared with the argument. The list is a static
                // field initializer, so it is filled before this method reads it.
                IEnumerable<PCdeskValidationCheckMapPart> mapParts = PCdeskValidationCheckMap.Where(part => (int)part.Number == number);
                // A number with no rule in the list yields null, and callers have to handle that.
                if (mapParts == null || mapParts.Count() == 0)
                {
                    return null;
                }
                // No content number appears twice in the list, so First returns the single match.
                return mapParts.First();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// 従業員YMTCSV出力原稿の検査マッパーの保持用リスト
        /// </summary>
        public static readonly List<PCdeskValidationCheckMapPart> PCdeskValidationCheckMap = new List<PCdeskValidationCheckMapPart>()
        {
             new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.本支店等区分番号, "本支店等区分番号", CharType.Hankaku, 5)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.提出義務者の住所_居所_又は所在地, "提出義務者の住所（居所）又は所在地", CharType.Zenkaku, 60)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.提出義務者の氏名又は名称, "提出義務者の氏名又は名称", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.提出義務者の電話番号, "提出義務者の電話番号", CharType.Hankaku, 15)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.支払を受ける者_住所又は居所, "支払を受ける者－住所又は居所", CharType.Zenkaku, 60)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.支払を受ける者_氏名, "支払を受ける者－氏名", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.支払を受ける者_役職名, "支払を受ける者－役職名", CharType.Zenkaku, 15)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.他の支払者_住所_居所_又は所在地, "他の支払者－住所（居所）又は所在地", CharType.Zenkaku, 60)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.他の支払者_氏名又は名称, "他の支払者－氏名又は名称", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.摘要, "摘要", CharType.Zenkaku, 65)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.源泉_特別_控除対象配偶者_フリガナ, "（源泉・特別）控除対象配偶者－フリガナ", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.源泉_特別_控除対象配偶者_氏名, "（源泉・特別）控除対象配偶者－氏名", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.控除対象扶養親族_1_フリガナ, "控除対象扶養親族(1)－フリガナ", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.控除対象扶養親族_1_氏名, "控除対象扶養親族(1)－氏名", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.控除対象扶養親族_1_区分, "控除対象扶養親族(1)－区分", CharType.Hankaku, 2)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.控除対象扶養親族_2_フリガナ, "控除対象扶養親族(2)－フリガナ", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.控除対象扶養親族_2_氏名, "控除対象扶養親族(2)－氏名", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.控除対象扶養親族_2_区分, "控除対象扶養親族(2)－区分", CharType.Hankaku, 2)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.控除対象扶養親族_3_フリガナ, "控除対象扶養親族(3)－フリガナ", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.控除対象扶養親族_3_氏名, "控除対象扶養親族(3)－氏名", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.控除対象扶養親族_3_区分, "控除対象扶養親族(3)－区分", CharType.Hankaku, 2)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.控除対象扶養親族_4_フリガナ, "控除対象扶養親族(4)－フリガナ", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.控除対象扶養親族_4_氏名, "控除対象扶養親族(4)－氏名", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.控除対象扶養親族_4_区分, "控除対象扶養親族(4)－区分", CharType.Hankaku, 2)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_1_フリガナ, "16歳未満の扶養親族(1)－フリガナ", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_1_氏名, "16歳未満の扶養親族(1)－氏名", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_2_フリガナ, "16歳未満の扶養親族(2)－フリガナ", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_2_氏名, "16歳未満の扶養親族(2)－氏名", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_3_フリガナ, "16歳未満の扶養親族(3)－フリガナ", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_3_氏名, "16歳未満の扶養親族(3)－氏名", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_4_フリガナ, "16歳未満の扶養親族(4)－フリガナ", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber._16歳未満の扶養親族_4_氏名, "16歳未満の扶養親族(4)－氏名", CharType.Zenkaku, 30)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.支払を受ける者のフリガナ, "支払を受ける者のフリガナ", CharType.HankakuKana, 60)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.受給者番号, "受給者番号（従業員コード）", CharType.Hankaku, 25)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.提出先市町村コード, "提出先市町村コード", CharType.Number, 6)
            ,new PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber.指定番号, "指定番号（住民税納付先の指定番号）", CharType.Hankaku, 12)
        };
    }

    /// <summary>
    /// 従業員YMTCSVの要チェック項目BOクラス
    /// </summary>
    public class PCdeskValidationCheckMapPart
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="number">順番コンテンツ番号</param>
        /// <param name="contentsName">コンテンツ名</param>
        /// <param name="charType">使用できる文字種</param>
        /// <param name="length">桁数</param>
        public PCdeskValidationCheckMapPart(PCdeskConstant.CsvContentNumber number, string contentsName, CharType charType, int length)
        {
            // All four values are fixed at construction and cannot be changed from outside.
            Number = number;
            ContentsName = contentsName;
            CharType = charType;
            Length = length;
        }

        /// <summary>
        /// The content number that GetMapPartByContentNumber matches against.
        /// </summary>
        public PCdeskConstant.CsvContentNumber Number { get; private set; }
        /// <summary>
        /// The display name. Where a field also appears in the must-input map, such as 提出先市町村コード,
        /// the two names are the same text.
        /// </summary>
        public string ContentsName { get; private set; }
        /// <summary>
        /// The allowed character type, from the same CharType enum that
        /// PCdeskStringParser.ParseCharType takes.
        /// </summary>
        public CharType CharType { get; private set; }
        /// <summary>
        /// Documented as 桁数 in the constructor; for example 提出先市町村コード has 6 and 指定番号 has 12.
        /// </summary>
        public int Length { get; private set; }
    }
}

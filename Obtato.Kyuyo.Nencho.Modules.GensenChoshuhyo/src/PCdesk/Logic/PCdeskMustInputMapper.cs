/*
 * Pairs each required CSV field's content number with a display name and the place in the
 * application where the value is entered. Lookup goes by the raw content number and returns the
 * first matching part, or null. The map is static and built once.
 */
using System.Collections.Generic;
using System.Linq;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Logic
{
    /// <summary>
    /// 必須入力マップパートを保持するクラス
    /// </summary>
    public class PCdeskMustInputMapper
    {
        //必須入力欄マップ
        private static readonly List<MustInputMapPart> MustInputFieldMap = new List<MustInputMapPart>()
        {
            new MustInputMapPart(PCdeskConstant.CsvContentNumber.提出義務者の住所_居所_又は所在地, "提出義務者の住所（居所）又は所在地", "事業所の住所")
            ,new MustInputMapPart(PCdeskConstant.CsvContentNumber.提出義務者の氏名又は名称, "提出義務者の氏名又は名称", "事業所の事業所名")
            ,new MustInputMapPart(PCdeskConstant.CsvContentNumber.支払を受ける者_住所又は居所, "支払を受ける者－住所又は居所", "従業員の住所")
            ,new MustInputMapPart(PCdeskConstant.CsvContentNumber.支払を受ける者_氏名, "支払を受ける者－氏名", "従業員の氏名")
            ,new MustInputMapPart(PCdeskConstant.CsvContentNumber.受給者の生年月日_元号, "受給者の生年月日", "従業員の生年月日")
            ,new MustInputMapPart(PCdeskConstant.CsvContentNumber.支払を受ける者のフリガナ, "支払を受ける者のフリガナ", "従業員の氏名のフリガナ")
            ,new MustInputMapPart(PCdeskConstant.CsvContentNumber.提出先市町村コード, "提出先市町村コード", "給与支払報告書提出先および住民税納付先の自治体コード")
        };

        //マップパート獲得
        public static MustInputMapPart GetMustInputInfoByNumber(int number)
        {
            // The int argument is compared with the enum value cast to int, so callers pass raw
            // content numbers.
            IEnumerable<MustInputMapPart> mapParts =
                MustInputFieldMap.Where(part => ((int)part.Number) == number);

            // The seven listed numbers are all distinct, so the first match is the only one.
            if (mapParts != null && mapParts.Count() != 0)
            {
                return mapParts.First();
            }

            // A number that is not in the map yields null, and callers have to handle it.
            return null;
        }
    }

    /// <summary>
    /// 必須入力欄BOクラス
    /// </summary>
    public class MustInputMapPart
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="number">コンテンツ番号</param>
        /// <param name="contentsName">コンテンツ名</param>
        /// <param name="inputPlaceName">入力場所名</param>
        public MustInputMapPart(PCdeskConstant.CsvContentNumber number, string contentsName, string inputPlaceName)
        {
            // The values are fixed here; the private setters keep each part read-only from
            // outside.
            Number = number;
            ContentsName = contentsName;
            InputPlaceName = inputPlaceName;
        }

        /// <summary>
        /// コンテンツ番号
        /// </summary>
        public PCdeskConstant.CsvContentNumber Number { get; private set; }
        
        /// <summary>
        /// コンテンツ名
        /// </summary>
        public string ContentsName { get; private set; }
        
        /// <summary>
        /// 入力場所名
        /// </summary>
        public string InputPlaceName { get; private set; }
    }
}

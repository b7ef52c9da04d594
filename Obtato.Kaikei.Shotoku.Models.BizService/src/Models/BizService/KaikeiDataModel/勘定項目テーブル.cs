/*
 * Records, for each return form, which numeric item IDs exist and which statement each belongs to.
 * 項目 pairs an editable field name with its ID. 勘定項目テーブル declares three range tests
 * (profit-and-loss, balance sheet, manufacturing cost) and a virtual テーブル list, and five
 * subclasses fill these in for blue and white general, real-estate and agricultural forms. Every
 * ID a subclass lists falls inside one of its own range tests, and ranges from different
 * subclasses never overlap. The range tests accept any integer in range, listed or not, and the
 * white agricultural subclass throws from every member.
 */
namespace Obtato.Kaikei.Shotoku.Models.BizService.KaikeiDataModel
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// 項目構造体
    /// </summary>
    public struct 項目
    {
        /// <summary>
        /// ID
        /// </summary>
        public int id;

        /// <summary>
        /// 編集対象のフィールド名
        /// </summary>
        public string フィールド名;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="フィールド名">フィールド名</param>
        /// <param name="id">ID</param>
        public 項目(string フィールド名, int id)
        {
            // The parameter order is name first, then ID, while the fields are declared ID first;
            // every table below passes the name first. default(項目) bypasses this constructor and
            // leaves id at 0 and フィールド名 at null.
            this.id = id;
            // Stored as given; the constructor accepts a null or empty name without checking.
            this.フィールド名 = フィールド名;
        }
    }

    /// <summary>
    /// 勘定項目テーブル
    /// </summary>
    public abstract class 勘定項目テーブル
    {
        /// <summary>
        /// 損益計算書か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public abstract bool 損益計算書か(int id);

        /// <summary>
        /// 貸借対応表か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public abstract bool 貸借対応表か(int id);

        /// <summary>
        /// 製造原価か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public abstract bool 製造原価か(int id);

        /// <summary>
        /// 勘定項目テーブル
        /// </summary>
        public virtual List<項目> テーブル { get { return this.テーブルfields; } }

        /// <summary>
        /// 勘定項目テーブルフィールド
        /// </summary>
        private List<項目> テーブルfields = new List<項目>();
    }

    /// <summary>
    /// 勘定項目テーブル(青色一般用)
    /// </summary>
    public class 勘定項目テーブル_青色一般用 : 勘定項目テーブル
    {
        /// <summary>
        /// 損益計算書か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public override bool 損益計算書か(int id)
        {
            // Inclusive range 301–346. IDs missing from テーブル still pass: 302 returns true even
            // though only 301 and 303 are listed.
            return (301 <= id && id <= 346);
        }

        /// <summary>
        /// 貸借対照表か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public override bool 貸借対応表か(int id)
        {
            // Inclusive range 100–224, covering asset IDs 102–125 and liability IDs 202–224. IDs
            // between the two groups, such as 150, also return true.
            return (100 <= id && id <= 224);
        }

        /// <summary>
        /// 製造原価か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public override bool 製造原価か(int id)
        {
            // Inclusive range 402–427. This is the only subclass whose 製造原価か can return true. Its
            // listed manufacturing-cost IDs run from 402 to 427 with gaps such as 404, 406 and
            // 408, which still pass.
            return (402 <= id && id <= 427);
        }

        /// <summary>
        /// 勘定項目テーブル
        /// </summary>
        public override List<項目> テーブル
        {
            // Overrides the base list with a new list built on every read. Changes a caller makes
            // to the returned list therefore never reach the next read, and each access allocates
            // all 102 entries.
            get
            {
                // Entries are grouped as profit-and-loss (35), assets (24), liabilities (23) and
                // manufacturing cost (20). The field-name numbers are sequential but the IDs skip,
                // so a suffix is not an ID offset: 損益項目_29 has ID 338, not 329.
                return new List<項目>()
                {
                    new 項目("損益項目_01", 301),
                    new 項目("損益項目_02", 303),
                    new 項目("損益項目_03", 304),
                    new 項目("損益項目_04", 306),
                    new 項目("損益項目_05", 310),
                    new 項目("損益項目_06", 311),
                    new 項目("損益項目_07", 312),
                    new 項目("損益項目_08", 313),
                    new 項目("損益項目_09", 314),
                    new 項目("損益項目_10", 315),
                    new 項目("損益項目_11", 316),
                    new 項目("損益項目_12", 317),
                    new 項目("損益項目_13", 318),
                    new 項目("損益項目_14", 319),
                    new 項目("損益項目_15", 320),
                    new 項目("損益項目_16", 321),
                    new 項目("損益項目_17", 322),
                    new 項目("損益項目_18", 323),
                    new 項目("損益項目_19", 324),
                    new 項目("損益項目_20", 325),
                    new 項目("損益項目_21", 326),
                    new 項目("損益項目_22", 327),
                    new 項目("損益項目_23", 328),
                    new 項目("損益項目_24", 329),
                    new 項目("損益項目_25", 330),
                    new 項目("損益項目_26", 331),
                    new 項目("損益項目_27", 332),
                    new 項目("損益項目_28", 333),
                    new 項目("損益項目_29", 338),
                    new 項目("損益項目_30", 339),
                    new 項目("損益項目_31", 340),
                    new 項目("損益項目_32", 343),
                    new 項目("損益項目_33", 344),
                    new 項目("損益項目_34", 345),
                    new 項目("損益項目_35", 346),
                    new 項目("資産項目_01", 102),
                    new 項目("資産項目_02", 103),
                    new 項目("資産項目_03", 104),
                    new 項目("資産項目_04", 105),
                    new 項目("資産項目_05", 106),
                    new 項目("資産項目_06", 107),
                    new 項目("資産項目_07", 108),
                    new 項目("資産項目_08", 109),
                    new 項目("資産項目_09", 110),
                    new 項目("資産項目_10", 111),
                    new 項目("資産項目_11", 112),
                    new 項目("資産項目_12", 113),
                    new 項目("資産項目_13", 114),
                    new 項目("資産項目_14", 115),
                    new 項目("資産項目_15", 116),
                    new 項目("資産項目_16", 117),
                    new 項目("資産項目_17", 118),
                    new 項目("資産項目_18", 119),
                    new 項目("資産項目_19", 120),
                    new 項目("資産項目_20", 121),
                    new 項目("資産項目_21", 122),
                    new 項目("資産項目_22", 123),
                    new 項目("資産項目_23", 124),
                    new 項目("資産項目_24", 125),
                    new 項目("負債項目_01", 202),
                    new 項目("負債項目_02", 203),
                    new 項目("負債項目_03", 204),
                    new 項目("負債項目_04", 205),
                    new 項目("負債項目_05", 206),
                    new 項目("負債項目_06", 207),
                    new 項目("負債項目_07", 208),
                    new 項目("負債項目_08", 209),
                    new 項目("負債項目_09", 210),
                    new 項目("負債項目_10", 211),
                    new 項目("負債項目_11", 212),
                    new 項目("負債項目_12", 213),
                    new 項目("負債項目_13", 214),
                    new 項目("負債項目_14", 215),
                    new 項目("負債項目_15", 216),
                    new 項目("負債項目_16", 217),
                    new 項目("負債項目_17", 218),
                    new 項目("負債項目_18", 219),
                    new 項目("負債項目_19", 220),
                    new 項目("負債項目_20", 221),
                    new 項目("負債項目_21", 222),
                    new 項目("負債項目_22", 223),
                    new 項目("負債項目_23", 224),
                    new 項目("製造原価_01", 402),
                    new 項目("製造原価_02", 403),
                    new 項目("製造原価_03", 405),
                    new 項目("製造原価_04", 407),
                    new 項目("製造原価_05", 409),
                    new 項目("製造原価_06", 410),
                    new 項目("製造原価_07", 411),
                    new 項目("製造原価_08", 412),
                    new 項目("製造原価_09", 413),
                    new 項目("製造原価_10", 414),
                    new 項目("製造原価_11", 415),
                    new 項目("製造原価_12", 416),
                    new 項目("製造原価_13", 417),
                    new 項目("製造原価_14", 418),
                    new 項目("製造原価_15", 419),
                    new 項目("製造原価_16", 420),
                    new 項目("製造原価_17", 421),
                    new 項目("製造原価_18", 422),
                    new 項目("製造原価_19", 425),
                    new 項目("製造原価_20", 427)
                };
            }
        }
    }

    /// <summary>
    /// 勘定項目テーブル(白色一般用)
    /// </summary>
    public class 勘定項目テーブル_白色一般用 : 勘定項目テーブル
    {
        /// <summary>
        /// 損益計算書か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public override bool 損益計算書か(int id)
        {
            // Inclusive range 2002–2036. Every listed ID lies inside it, including the
            // kana-suffixed entries 2020–2036; unlisted IDs such as 2005 pass too.
            return (2002 <= id && id <= 2036);
        }

        /// <summary>
        /// 貸借対照表か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public override bool 貸借対応表か(int id)
        {
            // Always false: the id is not examined, so no ID counts as a balance-sheet item for
            // this table, including the ones listed in テーブル.
            return false;
        }

        /// <summary>
        /// 製造原価か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public override bool 製造原価か(int id)
        {
            // Always false as well; テーブル here holds profit-and-loss entries only.
            return false;
        }

        /// <summary>
        /// 勘定項目テーブル
        /// </summary>
        public override List<項目> テーブル
        {
            // Builds a new list on every read, like the other overrides: 12 numbered entries and
            // 17 kana-suffixed ones.
            get
            {
                // Names here have no underscore (損益項目01), unlike most other tables, so a name from
                // one table does not match the same item in another. The numbered names skip both
                // names and IDs: 損益項目03 is 2004 and 損益項目05 is 2007.
                return new List<項目>()
                {
                    new 項目("損益項目01", 2002),
                    new 項目("損益項目02", 2003),
                    new 項目("損益項目03", 2004),
                    new 項目("損益項目05", 2007),
                    new 項目("損益項目06", 2008),
                    new 項目("損益項目08", 2010),
                    new 項目("損益項目11", 2014),
                    new 項目("損益項目12", 2015),
                    new 項目("損益項目13", 2016),
                    new 項目("損益項目14", 2017),
                    new 項目("損益項目15", 2018),
                    new 項目("損益項目16", 2019),
                    new 項目("損益項目イ", 2020),
                    new 項目("損益項目ロ", 2021),
                    new 項目("損益項目ハ", 2022),
                    new 項目("損益項目ニ", 2023),
                    new 項目("損益項目ホ", 2024),
                    new 項目("損益項目へ", 2025),
                    new 項目("損益項目ト", 2026),
                    new 項目("損益項目チ", 2027),
                    new 項目("損益項目リ", 2028),
                    new 項目("損益項目ヌ", 2029),
                    new 項目("損益項目ル", 2030),
                    new 項目("損益項目ヲ", 2031),
                    new 項目("損益項目ワ", 2032),
                    new 項目("損益項目カ", 2033),
                    new 項目("損益項目ヨ", 2034),
                    new 項目("損益項目タ", 2035),
                    new 項目("損益項目レ", 2036)
                };
            }
        }
    }

    /// <summary>
    /// 勘定項目テーブル(青色不動用)
    /// </summary>
    public class 勘定項目テーブル_青色不動産用 : 勘定項目テーブル
    {
        /// <summary>
        /// 損益計算書か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public override bool 損益計算書か(int id)
        {
            // Inclusive range 702–722. IDs 720 and 721 pass even though the list jumps from
            // 損益項目_17 (719) to 損益項目_20 (722).
            return (702 <= id && id <= 722);
        }
        /// <summary>
        /// 貸借対照表か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public override bool 貸借対応表か(int id)
        {
            // Inclusive range 502–624, covering assets 502–525 and liabilities 602–624; IDs
            // 526–601 also return true.
            return (502 <= id && id <= 624);
        }

        /// <summary>
        /// 製造原価か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public override bool 製造原価か(int id)
        {
            // Always false; the id is not examined.
            return false;
        }

        /// <summary>
        /// 勘定項目テーブル
        /// </summary>
        public override List<項目> テーブル
        {
            // Builds a new list on every read, with 17 profit-and-loss, 24 asset and 23 liability
            // entries.
            get
            {
                // Asset and liability names match the blue general table, with each ID 400 higher:
                // 資産項目_01 is 502 here and 102 there, and 負債項目_23 is 624 here and 224 there.
                // Profit-and-loss IDs do not follow this offset (損益項目_01 is 702 here and 301
                // there).
                return new List<項目>()
                {
                    new 項目("損益項目_01", 702),
                    new 項目("損益項目_02", 703),
                    new 項目("損益項目_03", 704),
                    new 項目("損益項目_05", 707),
                    new 項目("損益項目_06", 708),
                    new 項目("損益項目_07", 709),
                    new 項目("損益項目_08", 710),
                    new 項目("損益項目_09", 711),
                    new 項目("損益項目_10", 712),
                    new 項目("損益項目_11", 713),
                    new 項目("損益項目_12", 714),
                    new 項目("損益項目_13", 715),
                    new 項目("損益項目_14", 716),
                    new 項目("損益項目_15", 717),
                    new 項目("損益項目_16", 718),
                    new 項目("損益項目_17", 719),
                    new 項目("損益項目_20", 722), 
                    new 項目("資産項目_01", 502),
                    new 項目("資産項目_02", 503),
                    new 項目("資産項目_03", 504),
                    new 項目("資産項目_04", 505),
                    new 項目("資産項目_05", 506),
                    new 項目("資産項目_06", 507),
                    new 項目("資産項目_07", 508),
                    new 項目("資産項目_08", 509),
                    new 項目("資産項目_09", 510),
                    new 項目("資産項目_10", 511),
                    new 項目("資産項目_11", 512),
                    new 項目("資産項目_12", 513),
                    new 項目("資産項目_13", 514),
                    new 項目("資産項目_14", 515),
                    new 項目("資産項目_15", 516),
                    new 項目("資産項目_16", 517),
                    new 項目("資産項目_17", 518),
                    new 項目("資産項目_18", 519),
                    new 項目("資産項目_19", 520),
                    new 項目("資産項目_20", 521),
                    new 項目("資産項目_21", 522),
                    new 項目("資産項目_22", 523),
                    new 項目("資産項目_23", 524),
                    new 項目("資産項目_24", 525),
                    new 項目("負債項目_01", 602),
                    new 項目("負債項目_02", 603),
                    new 項目("負債項目_03", 604),
                    new 項目("負債項目_04", 605),
                    new 項目("負債項目_05", 606),
                    new 項目("負債項目_06", 607),
                    new 項目("負債項目_07", 608),
                    new 項目("負債項目_08", 609),
                    new 項目("負債項目_09", 610),
                    new 項目("負債項目_10", 611),
                    new 項目("負債項目_11", 612),
                    new 項目("負債項目_12", 613),
                    new 項目("負債項目_13", 614),
                    new 項目("負債項目_14", 615),
                    new 項目("負債項目_15", 616),
                    new 項目("負債項目_16", 617),
                    new 項目("負債項目_17", 618),
                    new 項目("負債項目_18", 619),
                    new 項目("負債項目_19", 620),
                    new 項目("負債項目_20", 621),
                    new 項目("負債項目_21", 622),
                    new 項目("負債項目_22", 623),
                    new 項目("負債項目_23", 624)
                };
            }
        }
    }
    

    /// <summary>
    /// 勘定項目テーブル(白色不動用)
    /// </summary>
    public class 勘定項目テーブル_白色不動産用 : 勘定項目テーブル
    {
        /// <summary>
        /// 損益計算書か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public override bool 損益計算書か(int id)
        {
            // Inclusive range 2102–2117. IDs 2105–2107 pass even though the list jumps from 2104
            // to 2108.
            return (2102 <= id && id <= 2117);
        }

        /// <summary>
        /// 貸借対照表か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public override bool 貸借対応表か(int id)
        {
            // Always false; no ID is treated as a balance-sheet item for this table.
            return false;
        }

        /// <summary>
        /// 製造原価か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public override bool 製造原価か(int id)
        {
            // Always false; the id is not examined.
            return false;
        }

        /// <summary>
        /// 勘定項目テーブル
        /// </summary>
        public override List<項目> テーブル
        {
            // Builds a new list on every read, holding 13 profit-and-loss entries and nothing
            // else.
            get
            {
                // Names put an underscore before the kana suffix (損益項目_イ), unlike 損益項目イ in the
                // white general table. The numbered ones skip from _03 (2104) to _06 (2108).
                return new List<項目>()
                {
                    new 項目("損益項目_01", 2102),
                    new 項目("損益項目_02", 2103),
                    new 項目("損益項目_03", 2104),
                    new 項目("損益項目_06", 2108),
                    new 項目("損益項目_07", 2109),
                    new 項目("損益項目_08", 2110),
                    new 項目("損益項目_09", 2111),
                    new 項目("損益項目_10", 2112),
                    new 項目("損益項目_イ", 2113),
                    new 項目("損益項目_ロ", 2114),
                    new 項目("損益項目_ハ", 2115),
                    new 項目("損益項目_ニ", 2116),
                    new 項目("損益項目_ホ", 2117)
                };
            }
        }
    }

    /// <summary>
    /// 勘定項目テーブル(青色農業用)
    /// </summary>
    public class 勘定項目テーブル_青色農業用 : 勘定項目テーブル
    {
        /// <summary>
        /// 損益計算書か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public override bool 損益計算書か(int id)
        {
            // Inclusive range 1001–1051. 1001 passes though the first listed ID is 1002, and gaps
            // such as 1005, 1006, 1009 and 1010 also pass.
            return (1001 <= id && id <= 1051);
        }
        /// <summary>
        /// 貸借対照表か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public override bool 貸借対応表か(int id)
        {
            // Inclusive range 802–924, covering assets 802–825 and liabilities 902–924; IDs
            // 826–901 also return true.
            return (802 <= id && id <= 924);
        }

        /// <summary>
        /// 製造原価か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public override bool 製造原価か(int id)
        {
            // Always false. IDs such as 1032 and 1037, which BasisProperty_PA uses as MainB for
            // cost-calculation groups, are classed as profit-and-loss here through 損益計算書か.
            return false;
        }

        /// <summary>
        /// 勘定項目テーブル
        /// </summary>
        public override List<項目> テーブル
        {
            // Builds a new list on every read, with 38 profit-and-loss, 24 asset and 23 liability
            // entries.
            get
            {
                // Asset names carry an extra 資産_ segment (資産項目_資産_01). Asset and liability IDs are
                // the blue general ones plus 700: 負債項目_01 is 902 here and 202 there.
                // BasisProperty_PA's MainB values 824, 825, 922–924, 1002, 1008, 1032, 1037, 1045
                // and 1051 all appear in this list.
                return new List<項目>()
                {
                    new 項目("損益項目_01", 1002),
                    new 項目("損益項目_02", 1003),
                    new 項目("損益項目_03", 1004),
                    new 項目("損益項目_05", 1007),
                    new 項目("損益項目_06", 1008),
                    new 項目("損益項目_08", 1011),
                    new 項目("損益項目_09", 1012),
                    new 項目("損益項目_10", 1013),
                    new 項目("損益項目_11", 1014),
                    new 項目("損益項目_12", 1015),
                    new 項目("損益項目_13", 1016),
                    new 項目("損益項目_14", 1017),
                    new 項目("損益項目_15", 1018),
                    new 項目("損益項目_16", 1019),
                    new 項目("損益項目_17", 1020),
                    new 項目("損益項目_18", 1021),
                    new 項目("損益項目_19", 1022),
                    new 項目("損益項目_20", 1023),
                    new 項目("損益項目_21", 1024),
                    new 項目("損益項目_22", 1025),
                    new 項目("損益項目_23", 1026),
                    new 項目("損益項目_24", 1027),
                    new 項目("損益項目_25", 1028),
                    new 項目("損益項目_26", 1029),
                    new 項目("損益項目_27", 1030),
                    new 項目("損益項目_28", 1031),
                    new 項目("損益項目_29", 1032),
                    new 項目("損益項目_30", 1033),
                    new 項目("損益項目_32", 1036),
                    new 項目("損益項目_33", 1037),
                    new 項目("損益項目_34", 1038),
                    new 項目("損益項目_37", 1043),
                    new 項目("損益項目_38", 1044),
                    new 項目("損益項目_39", 1045),
                    new 項目("損益項目_41", 1048),
                    new 項目("損益項目_42", 1049),
                    new 項目("損益項目_43", 1050),
                    new 項目("損益項目_44", 1051),
                    new 項目("資産項目_資産_01", 802),
                    new 項目("資産項目_資産_02", 803),
                    new 項目("資産項目_資産_03", 804),
                    new 項目("資産項目_資産_04", 805),
                    new 項目("資産項目_資産_05", 806),
                    new 項目("資産項目_資産_06", 807),
                    new 項目("資産項目_資産_07", 808),
                    new 項目("資産項目_資産_08", 809),
                    new 項目("資産項目_資産_09", 810),
                    new 項目("資産項目_資産_10", 811),
                    new 項目("資産項目_資産_11", 812),
                    new 項目("資産項目_資産_12", 813),
                    new 項目("資産項目_資産_13", 814),
                    new 項目("資産項目_資産_14", 815),
                    new 項目("資産項目_資産_15", 816),
                    new 項目("資産項目_資産_16", 817),
                    new 項目("資産項目_資産_17", 818),
                    new 項目("資産項目_資産_18", 819),
                    new 項目("資産項目_資産_19", 820),
                    new 項目("資産項目_資産_20", 821),
                    new 項目("資産項目_資産_21", 822),
                    new 項目("資産項目_資産_22", 823),
                    new 項目("資産項目_資産_23", 824),
                    new 項目("資産項目_資産_24", 825),
                    new 項目("負債項目_01", 902),
                    new 項目("負債項目_02", 903),
                    new 項目("負債項目_03", 904),
                    new 項目("負債項目_04", 905),
                    new 項目("負債項目_05", 906),
                    new 項目("負債項目_06", 907),
                    new 項目("負債項目_07", 908),
                    new 項目("負債項目_08", 909),
                    new 項目("負債項目_09", 910),
                    new 項目("負債項目_10", 911),
                    new 項目("負債項目_11", 912),
                    new 項目("負債項目_12", 913),
                    new 項目("負債項目_13", 914),
                    new 項目("負債項目_14", 915),
                    new 項目("負債項目_15", 916),
                    new 項目("負債項目_16", 917),
                    new 項目("負債項目_17", 918),
                    new 項目("負債項目_18", 919),
                    new 項目("負債項目_19", 920),
                    new 項目("負債項目_20", 921),
                    new 項目("負債項目_21", 922),
                    new 項目("負債項目_22", 923),
                    new 項目("負債項目_23", 924)
                };
            }
        }
    }
    

    /// <summary>
    /// 勘定項目テーブル(白色農業用)
    /// </summary>
    public class 勘定項目テーブル_白色農業用 : 勘定項目テーブル
    {
        /// <summary>
        /// 損益計算書か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public override bool 損益計算書か(int id)
        {
            // Throws NotSupportedException for any argument, without examining the id. A caller
            // holding this object as a 勘定項目テーブル gets the exception instead of true or false.
            throw new NotSupportedException();
        }

        /// <summary>
        /// 貸借対照表か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public override bool 貸借対応表か(int id)
        {
            // Also throws, so no ID can be classified as a balance-sheet item through this table.
            throw new NotSupportedException();
        }

        /// <summary>
        /// 製造原価か
        /// </summary>
        /// <param name="id">ID</param>
        /// <returns>
        /// 真理値
        /// </returns>
        public override bool 製造原価か(int id)
        {
            // Throws like the other members; code that queries every subclass in turn has to
            // handle the exception for this one.
            throw new NotSupportedException();
        }

        /// <summary>
        /// 勘定項目テーブル
        /// </summary>
        public override List<項目> テーブル
        {
            // Unlike the other subclasses, which return a fresh list, this getter never returns a
            // value, and the base class's own list cannot be reached through this override.
            get
            {
                // Throws on every read, so enumerating or counting テーブル on this subclass raises
                // NotSupportedException before any element is seen.
                throw new NotSupportedException();
            }
        }
    }
}

namespace Obtato.Kyuyo.Nencho.BizService
{
    /// <summary>
    /// A name field of a printed declaration form (保険料控除申告書画面 and the other form screens).
    /// </summary>
    public class 氏名Type
    {
        public string Value { get; set; }
    }

    /// <summary>
    /// An address field of a printed declaration form.
    /// </summary>
    public class 住所Type
    {
        public string Value { get; set; }
    }

    /// <summary>
    /// A reading (furigana) field of a printed declaration form.
    /// </summary>
    public class フリガナType
    {
        public string Value { get; set; }
    }

    /// <summary>
    /// A relationship field (続柄) of a printed declaration form.
    /// </summary>
    public class 続柄Type
    {
        public string Value { get; set; }
    }

    /// <summary>
    /// The name of an office (tax office, municipality) on a printed declaration form.
    /// </summary>
    public class 名称Type
    {
        public string Value { get; set; }
    }

    /// <summary>
    /// The dependants page of a declaration form: the dependant deduction form (扶養控除申告書) fills it
    /// from the employee's declaration; 保険料控除申告書 creates one with each declaration. Text fields
    /// are created with the page so a form fills their Value directly.
    /// </summary>
    public class 扶養親族画面
    {
        // 源泉控除対象配偶者
        public 氏名Type 控除対象配偶者の氏名 { get; set; } = new 氏名Type();
        public フリガナType 控除対象配偶者のフリガナ { get; set; } = new フリガナType();
        public string 控除対象配偶者の個人番号 { get; set; }
        public string 控除対象配偶者の年号 { get; set; }
        public int? 控除対象配偶者の年 { get; set; }
        public int? 控除対象配偶者の月 { get; set; }
        public int? 控除対象配偶者の日 { get; set; }
        /// <summary>"○" when the spouse is an elderly deductible spouse.</summary>
        public string 控除対象配偶者の老人控除相性配偶者又は老人扶養親族 { get; set; }
        public bool 控除対象配偶者の非居住者区分 { get; set; }

        // 控除対象扶養親族（16歳以上）: five rows
        public 氏名Type 控除対象扶養親族_16歳以上_氏名の一行目 { get; set; } = new 氏名Type();
        public フリガナType 控除対象扶養親族_16歳以上_フリガナの一行目 { get; set; } = new フリガナType();
        public 続柄Type 控除対象扶養親族_16歳以上_あなたとの続柄の一行目 { get; set; } = new 続柄Type();
        public string 控除対象扶養親族_16歳以上_個人番号の一行目 { get; set; }
        public string 控除対象扶養親族_16歳以上_年号の一行目 { get; set; }
        public int? 控除対象扶養親族_16歳以上_年の一行目 { get; set; }
        public int? 控除対象扶養親族_16歳以上_月の一行目 { get; set; }
        public int? 控除対象扶養親族_16歳以上_日の一行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_老人扶養親族_同居老親等の一行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_老人扶養親族_その他の一行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_特定扶養親族の一行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_非居住印字区分_01の一行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_非居住印字区分_02の一行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_非居住印字区分_03の一行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_非居住印字区分_04の一行目 { get; set; }
        public 氏名Type 控除対象扶養親族_16歳以上_氏名の二行目 { get; set; } = new 氏名Type();
        public フリガナType 控除対象扶養親族_16歳以上_フリガナの二行目 { get; set; } = new フリガナType();
        public 続柄Type 控除対象扶養親族_16歳以上_あなたとの続柄の二行目 { get; set; } = new 続柄Type();
        public string 控除対象扶養親族_16歳以上_個人番号の二行目 { get; set; }
        public string 控除対象扶養親族_16歳以上_年号の二行目 { get; set; }
        public int? 控除対象扶養親族_16歳以上_年の二行目 { get; set; }
        public int? 控除対象扶養親族_16歳以上_月の二行目 { get; set; }
        public int? 控除対象扶養親族_16歳以上_日の二行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_老人扶養親族_同居老親等の二行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_老人扶養親族_その他の二行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_特定扶養親族の二行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_非居住印字区分_01の二行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_非居住印字区分_02の二行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_非居住印字区分_03の二行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_非居住印字区分_04の二行目 { get; set; }
        public 氏名Type 控除対象扶養親族_16歳以上_氏名の三行目 { get; set; } = new 氏名Type();
        public フリガナType 控除対象扶養親族_16歳以上_フリガナの三行目 { get; set; } = new フリガナType();
        public 続柄Type 控除対象扶養親族_16歳以上_あなたとの続柄の三行目 { get; set; } = new 続柄Type();
        public string 控除対象扶養親族_16歳以上_個人番号の三行目 { get; set; }
        public string 控除対象扶養親族_16歳以上_年号の三行目 { get; set; }
        public int? 控除対象扶養親族_16歳以上_年の三行目 { get; set; }
        public int? 控除対象扶養親族_16歳以上_月の三行目 { get; set; }
        public int? 控除対象扶養親族_16歳以上_日の三行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_老人扶養親族_同居老親等の三行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_老人扶養親族_その他の三行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_特定扶養親族の三行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_非居住印字区分_01の三行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_非居住印字区分_02の三行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_非居住印字区分_03の三行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_非居住印字区分_04の三行目 { get; set; }
        public 氏名Type 控除対象扶養親族_16歳以上_氏名の四行目 { get; set; } = new 氏名Type();
        public フリガナType 控除対象扶養親族_16歳以上_フリガナの四行目 { get; set; } = new フリガナType();
        public 続柄Type 控除対象扶養親族_16歳以上_あなたとの続柄の四行目 { get; set; } = new 続柄Type();
        public string 控除対象扶養親族_16歳以上_個人番号の四行目 { get; set; }
        public string 控除対象扶養親族_16歳以上_年号の四行目 { get; set; }
        public int? 控除対象扶養親族_16歳以上_年の四行目 { get; set; }
        public int? 控除対象扶養親族_16歳以上_月の四行目 { get; set; }
        public int? 控除対象扶養親族_16歳以上_日の四行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_老人扶養親族_同居老親等の四行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_老人扶養親族_その他の四行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_特定扶養親族の四行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_非居住印字区分_01の四行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_非居住印字区分_02の四行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_非居住印字区分_03の四行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_非居住印字区分_04の四行目 { get; set; }
        public 氏名Type 控除対象扶養親族_16歳以上_氏名の五行目 { get; set; } = new 氏名Type();
        public フリガナType 控除対象扶養親族_16歳以上_フリガナの五行目 { get; set; } = new フリガナType();
        public 続柄Type 控除対象扶養親族_16歳以上_あなたとの続柄の五行目 { get; set; } = new 続柄Type();
        public string 控除対象扶養親族_16歳以上_個人番号の五行目 { get; set; }
        public string 控除対象扶養親族_16歳以上_年号の五行目 { get; set; }
        public int? 控除対象扶養親族_16歳以上_年の五行目 { get; set; }
        public int? 控除対象扶養親族_16歳以上_月の五行目 { get; set; }
        public int? 控除対象扶養親族_16歳以上_日の五行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_老人扶養親族_同居老親等の五行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_老人扶養親族_その他の五行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_特定扶養親族の五行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_非居住印字区分_01の五行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_非居住印字区分_02の五行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_非居住印字区分_03の五行目 { get; set; }
        public bool 控除対象扶養親族_16歳以上_非居住印字区分_04の五行目 { get; set; }

        // 16歳未満の扶養親族: three rows
        public 氏名Type 扶養親族_16歳未満_氏名の一行目 { get; set; } = new 氏名Type();
        public フリガナType 扶養親族_16歳未満_フリガナの一行目 { get; set; } = new フリガナType();
        public 続柄Type 扶養親族_16歳未満_あなたとの続柄の一行目 { get; set; } = new 続柄Type();
        public string 扶養親族_16歳未満_個人番号の一行目 { get; set; }
        public string 扶養親族_16歳未満_年号の一行目 { get; set; }
        public int? 扶養親族_16歳未満_年の一行目 { get; set; }
        public int? 扶養親族_16歳未満_月の一行目 { get; set; }
        public int? 扶養親族_16歳未満_日の一行目 { get; set; }
        public bool 扶養親族_16歳未満_控除対象外国外居住扶養親族の一行目 { get; set; }
        public 氏名Type 扶養親族_16歳未満_氏名の二行目 { get; set; } = new 氏名Type();
        public フリガナType 扶養親族_16歳未満_フリガナの二行目 { get; set; } = new フリガナType();
        public 続柄Type 扶養親族_16歳未満_あなたとの続柄の二行目 { get; set; } = new 続柄Type();
        public string 扶養親族_16歳未満_個人番号の二行目 { get; set; }
        public string 扶養親族_16歳未満_年号の二行目 { get; set; }
        public int? 扶養親族_16歳未満_年の二行目 { get; set; }
        public int? 扶養親族_16歳未満_月の二行目 { get; set; }
        public int? 扶養親族_16歳未満_日の二行目 { get; set; }
        public bool 扶養親族_16歳未満_控除対象外国外居住扶養親族の二行目 { get; set; }
        public 氏名Type 扶養親族_16歳未満_氏名の三行目 { get; set; } = new 氏名Type();
        public フリガナType 扶養親族_16歳未満_フリガナの三行目 { get; set; } = new フリガナType();
        public 続柄Type 扶養親族_16歳未満_あなたとの続柄の三行目 { get; set; } = new 続柄Type();
        public string 扶養親族_16歳未満_個人番号の三行目 { get; set; }
        public string 扶養親族_16歳未満_年号の三行目 { get; set; }
        public int? 扶養親族_16歳未満_年の三行目 { get; set; }
        public int? 扶養親族_16歳未満_月の三行目 { get; set; }
        public int? 扶養親族_16歳未満_日の三行目 { get; set; }
        public bool 扶養親族_16歳未満_控除対象外国外居住扶養親族の三行目 { get; set; }

        // 障害者、寡婦、ひとり親又は勤労学生: the counts in brackets are the dependants of each kind
        public bool 一般の障害者_本人 { get; set; }
        public bool 一般の障害者_控除対象配偶者 { get; set; }
        public bool 一般の障害者_扶養親族カッコ外 { get; set; }
        public bool 特別障害者_本人 { get; set; }
        public bool 特別障害者_控除対象配偶者 { get; set; }
        public bool 特別障害者_扶養親族カッコ外 { get; set; }
        public bool 同居特別障害者_控除対象配偶者 { get; set; }
        public bool 同居特別障害者_扶養親族カッコ外 { get; set; }
        public int 一般の障害者_扶養親族のカッコ内 { get; set; }
        public int 特別障害者_扶養親族のカッコ内 { get; set; }
        public int 同居特別障害者_扶養親族のカッコ内 { get; set; }
        public bool 障害者_寡婦 { get; set; }
        public bool 障害者_特別の寡婦 { get; set; }
        public bool 障害者_寡夫 { get; set; }
        public bool 障害者_ひとり親 { get; set; }
        public bool 障害者_勤労学生 { get; set; }

        // 退職手当等を有する配偶者・扶養親族 and the local-tax widow / single-parent marks
        public 氏名Type 退職手当等を有する配偶者扶養親族_氏名 { get; set; } = new 氏名Type();
        public フリガナType 退職手当等を有する配偶者扶養親族_フリガナ { get; set; } = new フリガナType();
        public 続柄Type 退職手当等を有する配偶者扶養親族_あなたとの続柄 { get; set; } = new 続柄Type();
        public 住所Type 退職手当等を有する配偶者扶養親族_住所 { get; set; } = new 住所Type();
        public string 退職手当等を有する配偶者扶養親族_個人番号 { get; set; }
        public string 退職手当等を有する配偶者扶養親族_年号 { get; set; }
        public int? 退職手当等を有する配偶者扶養親族_年 { get; set; }
        public int? 退職手当等を有する配偶者扶養親族_月 { get; set; }
        public int? 退職手当等を有する配偶者扶養親族_日 { get; set; }
        public string 退職手当等を有する配偶者扶養親族_所得の見積額 { get; set; }
        public bool 退職手当等を有する配偶者扶養親族_障害者区分_一般 { get; set; }
        public bool 退職手当等を有する配偶者扶養親族_障害者区分_特別 { get; set; }
        public bool 退職手当等を有する配偶者扶養親族_非居住印字区分_配偶者 { get; set; }
        public bool 退職手当等を有する配偶者扶養親族_非居住印字区分_01 { get; set; }
        public bool 退職手当等を有する配偶者扶養親族_非居住印字区分_02 { get; set; }
        public bool 退職手当等を有する配偶者扶養親族_非居住印字区分_03 { get; set; }
        public bool 退職手当等を有する配偶者扶養親族_非居住印字区分_04 { get; set; }
        public bool 寡婦_住民税 { get; set; }
        public bool ひとり親_住民税 { get; set; }
    }
}

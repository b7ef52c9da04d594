/*
 * Copies values between the dialog object of a 申告書B and four [Serializable] snapshot classes, and
 * declares the integer ID ranges in データベース設定. In each snapshot class, Set申告書B reads fields from
 * data.申告書B_ダイアログ and Get申告書B writes the same fields back to the same paths, so the two methods
 * mirror each other field for field. Repeating groups are held as lists of small nested classes,
 * and each nested class has a pair of explicit conversion operators to and from the matching
 * dialog element type. The snapshot classes share no state, so each can be filled and restored on
 * its own. Get writes back whatever the last Set, or the constructor, left in the instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.App.Kaikei.Plugin.VelleVex.Models.ShinkokushoBModel
{
    #region DBデータ Image クラス定義

    /// <summary>
    /// Every field is private and is touched only by Set申告書B and Get申告書B. A new instance therefore
    /// holds all nulls and falses until Set is called.
    /// </summary>
    [Serializable]
    public class 内訳_所得_DBImage
    {
        #region メンバ


        /// <summary>
        /// Nullable amounts are copied as they are, so a null stays null on both paths and never
        /// turns into zero. Each _編集 flag is copied in the same call as the amount beside it.
        /// </summary>
        decimal? 不動産所得の金額_収入金額;
        bool     不動産所得の金額_収入金額_編集;
        decimal? 不動産所得の金額_所得金額;
        bool     不動産所得の金額_所得金額_編集;
        decimal? 不動産所得の金額_負債利子額;
        bool     不動産所得の金額_負債利子額_編集;

        decimal? 配当所得の金額_収入金額;
        decimal? 配当所得の金額_負債利子;

        decimal? 雑所得_公的年金等の雑所得の収入金額;
        decimal? 雑所得_その他の雑所得の収入金額;
        decimal? 雑所得_必要経費;

        decimal? 譲渡所得_短期_収入金額;
        decimal? 譲渡所得_短期_取得費等;
        decimal? 譲渡所得_長期_収入金額;
        decimal? 譲渡所得_長期_取得費等;

        decimal? 一時所得_収入金額;
        decimal? 一時所得_必要経費;

        #endregion

        #region 作成／設定

        public 内訳_所得_DBImage() { }

        /// <summary>
        /// Fields are assigned in order. If data, its dialog, or any group on a path such as
        /// src.雑所得.その他の雑所得の金額 is null, a NullReferenceException is thrown partway, and the fields
        /// assigned before that point are already overwritten.
        /// </summary>
        public void Set申告書B(申告書B data)
        {
            申告書B_ダイアログ src = data.申告書B_ダイアログ;

            不動産所得の金額_収入金額           = src.不動産所得.収入金額;
            不動産所得の金額_収入金額_編集      = src.不動産所得.収入金額_編集;
            不動産所得の金額_所得金額           = src.不動産所得.所得金額;
            不動産所得の金額_所得金額_編集      = src.不動産所得.所得金額_編集;
            不動産所得の金額_負債利子額         = src.不動産所得.負債利子額;
            不動産所得の金額_負債利子額_編集    = src.不動産所得.負債利子額_編集;

            配当所得の金額_収入金額            = src.配当所得.収入金額;
            配当所得の金額_負債利子            = src.配当所得.負債利子;

            // The first amount is read from 雑所得の金額の計算 and the other two from その他の雑所得の金額. Get
            // writes them back to those same groups, so changing a path here means changing the
            // matching line in Get.
            雑所得_公的年金等の雑所得の収入金額 = src.雑所得.雑所得の金額の計算.収入金額;
            雑所得_その他の雑所得の収入金額    = src.雑所得.その他の雑所得の金額.収入金額;
            雑所得_必要経費                    = src.雑所得.その他の雑所得の金額.必要経費;

            譲渡所得_短期_収入金額             = src.譲渡所得.短期.収入金額;
            譲渡所得_短期_取得費等             = src.譲渡所得.短期.取得費等;
            譲渡所得_長期_収入金額             = src.譲渡所得.長期.収入金額;
            譲渡所得_長期_取得費等             = src.譲渡所得.長期.取得費等;

            一時所得_収入金額                  = src.一時所得.収入金額;
            一時所得_必要経費                  = src.一時所得.必要経費;
        }

        #endregion


        #region 抽出

        /// <summary>
        /// Only members of the existing group objects under data.申告書B_ダイアログ are changed. data
        /// itself is never reassigned, and any dialog field that this class does not hold keeps its
        /// value.
        /// </summary>
        public void Get申告書B(ref 申告書B data)
        {
            申告書B_ダイアログ dst = data.申告書B_ダイアログ;

            dst.不動産所得.収入金額 = 不動産所得の金額_収入金額;
            dst.不動産所得.収入金額_編集 = 不動産所得の金額_収入金額_編集;
            dst.不動産所得.所得金額 = 不動産所得の金額_所得金額;
            dst.不動産所得.所得金額_編集 = 不動産所得の金額_所得金額_編集;
            dst.不動産所得.負債利子額 = 不動産所得の金額_負債利子額;
            dst.不動産所得.負債利子額_編集 = 不動産所得の金額_負債利子額_編集;

            dst.配当所得.収入金額 = 配当所得の金額_収入金額;
            dst.配当所得.負債利子 = 配当所得の金額_負債利子;

            dst.雑所得.雑所得の金額の計算.収入金額 = 雑所得_公的年金等の雑所得の収入金額;
            dst.雑所得.その他の雑所得の金額.収入金額 = 雑所得_その他の雑所得の収入金額;
            dst.雑所得.その他の雑所得の金額.必要経費 = 雑所得_必要経費;

            dst.譲渡所得.短期.収入金額 = 譲渡所得_短期_収入金額;
            dst.譲渡所得.短期.取得費等 = 譲渡所得_短期_取得費等;
            dst.譲渡所得.長期.収入金額 = 譲渡所得_長期_収入金額;
            dst.譲渡所得.長期.取得費等 = 譲渡所得_長期_取得費等;

            dst.一時所得.収入金額 = 一時所得_収入金額;
            dst.一時所得.必要経費 = 一時所得_必要経費;
        }

        #endregion
    }


    /// <summary>
    /// Holds 本人該当事項, 配偶者 and the 扶養親族 rows taken from 本人該当事項等.
    /// </summary>
    [Serializable]
    public class 内訳_扶養_DBImage
    {
        #region メンバ 

        /// <summary>
        /// Stores one 扶養親族 row, with the wrapped 氏名 and 続柄 flattened to plain strings.
        /// </summary>
        [Serializable]
        public class 扶養親族
        {
            public string 氏名 { get; set; }
            public DateTime? 生年月日 { get; set; }
            public string 続柄 { get; set; }
            public bool 同居 { get; set; }
            public bool 老親等 { get; set; }
            public 障害者区分 障害者区分 { get; set; }

            /// <summary>
            /// This reads 氏名.Value and 続柄.Value, so a source row whose 氏名 or 続柄 object is null
            /// throws NullReferenceException here.
            /// </summary>
            public static explicit operator 扶養親族(申告書B_ダイアログ本人該当事項等扶養親族 data)
            {
                扶養親族 _data = new 扶養親族()
                {
                    氏名 = data.氏名.Value,
                    生年月日 = data.生年月日,
                    続柄 = data.続柄.Value,
                    同居 = data.同居,
                    老親等 = data.老親等,
                    障害者区分 = data.障害者区分,
                };

                return _data;
            }

            /// <summary>
            /// 氏名 = { Value = ... } is a nested initializer. It sets Value on the 氏名 object the new
            /// row already holds instead of assigning a new object, so it depends on the row's
            /// constructor having created 氏名 and 続柄.
            /// </summary>
            public static explicit operator 申告書B_ダイアログ本人該当事項等扶養親族(扶養親族 data)
            {
                申告書B_ダイアログ本人該当事項等扶養親族 _data = new 申告書B_ダイアログ本人該当事項等扶養親族()
                {
                    氏名 = { Value = data.氏名 },
                    生年月日 = data.生年月日,
                    続柄 = { Value = data.続柄 },
                    同居 = data.同居,
                    老親等 = data.老親等,
                    障害者区分 = data.障害者区分,
                };

                return _data;
            }
        }

        #region 本人該当事項

        bool                      本人該当事項_寡婦控除;
        申告書B_ダイアログ本人該当事項等本人該当事項要因  本人該当事項_要因;
        bool                      本人該当事項_特別の寡婦;
        bool                      本人該当事項_勤労学生控除;
        string                    本人該当事項_学校名;
        障害者区分                 本人該当事項_障害者区分;

        #endregion

        #region 配偶者

        string                    配偶者_氏名;
        DateTime?                 配偶者_生年月日;
        bool                      配偶者_控除対象;
        bool                      配偶者_同居;
        decimal?                  配偶者_合計所得金額;
        障害者区分                 配偶者_障害者区分;

        #endregion

        #region 扶養親族

        /// <summary>
        /// This constant only sizes the list a new instance starts with. Set申告書B clears the list
        /// and adds one entry per source row, so after Set the count follows the dialog, not this
        /// value.
        /// </summary>
        const int        扶養親族の保存数 = 10;
        List<扶養親族>    _扶養親族;

        #endregion

        #endregion

        #region 作成／設定

        /// <summary>
        /// A new instance starts with ten blank rows, so a Get before any Set still has rows to
        /// write. It replaces up to the first ten dialog rows with rows holding null strings and
        /// dates, false flags and a default 障害者区分.
        /// </summary>
        public 内訳_扶養_DBImage()
        {
            _扶養親族 = new List<扶養親族>();
            for (int i = 0; i < 扶養親族の保存数; i++)
            {
                _扶養親族.Add(new 扶養親族());
            }
        }

        public void Set申告書B(申告書B data)
        {
            申告書B_ダイアログ本人該当事項等 src = data.申告書B_ダイアログ.本人該当事項等;

            本人該当事項_寡婦控除 = src.本人該当事項.寡婦控除;
            本人該当事項_要因 = src.本人該当事項.要因;
            本人該当事項_特別の寡婦 = src.本人該当事項.特別の寡婦;
            本人該当事項_勤労学生控除 = src.本人該当事項.勤労学生控除;
            本人該当事項_学校名 = src.本人該当事項.学校名;
            本人該当事項_障害者区分 = src.本人該当事項.障害者区分;

            // Of the spouse fields, only 氏名 is wrapped and read through Value. Get writes it back
            // into Value of the dialog's existing 氏名 object.
            配偶者_氏名 = src.配偶者.氏名.Value;
            配偶者_生年月日 = src.配偶者.生年月日;
            配偶者_控除対象 = src.配偶者.控除対象;
            配偶者_同居 = src.配偶者.同居;
            配偶者_合計所得金額 = src.配偶者.合計所得金額;
            配偶者_障害者区分 = src.配偶者.障害者区分;

            // The list is cleared before refilling so that rows from an earlier Set never survive.
            // An empty source leaves the snapshot with no rows, and a later Get then writes no
            // rows.
            _扶養親族.Clear();
            foreach (var src0 in src.扶養親族)
            {
                _扶養親族.Add((扶養親族)src0);
            }
        }

        #endregion

        #region 抽出

        public void Get申告書B(ref 申告書B data)
        {
            申告書B_ダイアログ本人該当事項等 dst = data.申告書B_ダイアログ.本人該当事項等;

            dst.本人該当事項.寡婦控除 = 本人該当事項_寡婦控除;
            dst.本人該当事項.要因 = 本人該当事項_要因;
            dst.本人該当事項.特別の寡婦 = 本人該当事項_特別の寡婦;
            dst.本人該当事項.勤労学生控除 = 本人該当事項_勤労学生控除;
            dst.本人該当事項.学校名 = 本人該当事項_学校名;
            dst.本人該当事項.障害者区分 = 本人該当事項_障害者区分;

            dst.配偶者.氏名.Value = 配偶者_氏名;
            dst.配偶者.生年月日 = 配偶者_生年月日;
            dst.配偶者.控除対象 = 配偶者_控除対象;
            dst.配偶者.同居 = 配偶者_同居;
            dst.配偶者.合計所得金額 = 配偶者_合計所得金額;
            dst.配偶者.障害者区分 = 配偶者_障害者区分;

            // Copies only as many rows as both lists have. With 10 dialog rows and 3 stored, rows
            // 0 to 2 are replaced by new objects and rows 3 to 9 keep their old contents. With 3
            // dialog rows and 10 stored, stored rows 3 to 9 are not written. The dialog list's
            // length never changes.
            for(int i = 0; (i < dst.扶養親族.Count) && (i < _扶養親族.Count); i++)
            {
                dst.扶養親族[i] = (申告書B_ダイアログ本人該当事項等扶養親族)_扶養親族[i];
            }
        }

        #endregion
    }

    /// <summary>
    /// Holds the deduction groups. Its three lists follow the same rules as the 扶養親族 list: Set
    /// clears and refills them, and Get copies only up to the shorter count.
    /// </summary>
    [Serializable]
    public class 内訳_控除_DBImage
    {
        #region メンバ 

        #region 雑損控除

        string 雑損控除_損害原因;
        DateTime? 雑損控除_損害月日;
        string 雑損控除_資産の種類;

        decimal? 雑損控除_損害金額;
        decimal? 雑損控除_補てん金額;
        decimal? 雑損控除_災害関連支出金額;

        #endregion

        #region 医療費控除

        decimal? 医療費控除_医療費;
        decimal? 医療費控除_補てん金額;

        #endregion

        #region 社会保険料等

        [Serializable]
        public class 社会保険料控除
        {
            public string 種類 { get; set; }
            public decimal? 支払保険料 { get; set; }

            /// <summary>
            /// 種類 and 支払保険料 are copied directly, without unwrapping through Value, so neither
            /// operator dereferences a nested object.
            /// </summary>
            public static explicit operator 社会保険料控除(申告書B_ダイアログ社会保険料控除社会保険料控除額 data)
            {
                社会保険料控除 _data = new 社会保険料控除()
                {
                    種類 = data.種類,
                    支払保険料 = data.支払保険料,
                };

                return _data;
            }

            public static explicit operator 申告書B_ダイアログ社会保険料控除社会保険料控除額(社会保険料控除 data)
            {
                申告書B_ダイアログ社会保険料控除社会保険料控除額 _data = new 申告書B_ダイアログ社会保険料控除社会保険料控除額()
                {
                    種類 = data.種類,
                    支払保険料 = data.支払保険料,
                };

                return _data;
            }
        }

        /// <summary>
        /// Each 保存数 constant (three here and for the next two lists) only sizes the lists of a new
        /// instance. After Set, each count follows the dialog's list.
        /// </summary>
        const int 社会保険料控除の保存数 = 3;
        List<社会保険料控除> _社会保険料控除;

        #endregion

        #region 小規模企業共済等掛金控除

        [Serializable]
        public class 小規模企業共済等掛金控除
        {
            public string 種類 { get; set; }
            public decimal? 支払掛金 { get; set; }

            public static explicit operator 小規模企業共済等掛金控除(申告書B_ダイアログ小規模企業共済等掛金控除額小規模企業共済等掛金控除額 data)
            {
                小規模企業共済等掛金控除 _data = new 小規模企業共済等掛金控除()
                {
                    種類 = data.種類,
                    支払掛金 = data.支払掛金,
                };

                return _data;
            }

            public static explicit operator 申告書B_ダイアログ小規模企業共済等掛金控除額小規模企業共済等掛金控除額(小規模企業共済等掛金控除 data)
            {
                申告書B_ダイアログ小規模企業共済等掛金控除額小規模企業共済等掛金控除額 _data = new 申告書B_ダイアログ小規模企業共済等掛金控除額小規模企業共済等掛金控除額()
                {
                    種類 = data.種類,
                    支払掛金 = data.支払掛金,
                };

                return _data;
            }
        }

        const int 小規模企業共済等掛金控除の保存数 = 3;
        List<小規模企業共済等掛金控除> _小規模企業共済等掛金控除;

        #endregion

        #region 生命保険料控除

        decimal? 生命保険料控除_一般の保険料;
        decimal? 生命保険料控除_個人年金保険料;

        bool 生命保険料控除_源泉徴収票の入力;
        decimal? 生命保険料控除_源泉徴収票の金額;

        #endregion

        #region 地震保険料控除

        decimal? 地震保険料控除_地震保険料のみ;
        decimal? 地震保険料控除_地震保険料;
        decimal? 地震保険料控除_旧長期損害保険料;
        decimal? 地震保険料控除_旧長期損害保険料のみ;

        bool 地震保険料控除_源泉徴収票の入力;
        decimal? 地震保険料控除_源泉徴収票の金額;

        #endregion
 
        #region 寄附金控除

        string 寄附金控除_所在地;
        string 寄附金控除_名称;
        decimal?     寄附金控除_寄附金;

        #endregion

        #region 専従者給与

        [Serializable]
        public class 専従者給与
        {
            public string 氏名 { get; set; }
            public DateTime? 生年月日 { get; set; }
            public string 続柄 { get; set; }
            public decimal? 従事月数 { get; set; }
            public string 程度仕事の内容 { get; set; }
            public decimal? 専従者給与額 { get; set; }

            /// <summary>
            /// 程度仕事の内容 maps to the dialog's 仕事内容 in both operators, so renaming either side means
            /// updating both. 氏名 and 続柄 follow the same Value and nested-initializer rule as the
            /// 扶養親族 row.
            /// </summary>
            public static explicit operator 専従者給与(申告書B_ダイアログ事業専従者専従者給与内訳 data)
            {
                専従者給与 _data = new 専従者給与()
                {
                    氏名 = data.氏名.Value,
                    生年月日 = data.生年月日,
                    続柄 = data.続柄.Value,
                    従事月数 = data.従事月数,
                    程度仕事の内容 = data.仕事内容,
                    専従者給与額 = data.専従者給与額,
                };

                return _data;
            }

            public static explicit operator 申告書B_ダイアログ事業専従者専従者給与内訳(専従者給与 data)
            {
                申告書B_ダイアログ事業専従者専従者給与内訳 _data = new 申告書B_ダイアログ事業専従者専従者給与内訳()
                {
                    氏名 = { Value = data.氏名 },
                    生年月日 = data.生年月日,
                    続柄 = { Value = data.続柄 },
                    従事月数 = data.従事月数,
                    仕事内容 = data.程度仕事の内容,
                    専従者給与額 = data.専従者給与額,
                };

                return _data;
            }
        }

        const int 専従者給与の保存数 = 3;
        List<専従者給与> _専従者給与;

        #endregion

        #endregion

        #region 作成／設定

        /// <summary>
        /// A new instance holds three blank entries in each list. A Get before any Set therefore
        /// overwrites up to the first three dialog rows of each group with empty entries.
        /// </summary>
        public 内訳_控除_DBImage()
        {
            _社会保険料控除 = new List<社会保険料控除>();
            for (int i = 0; i < 社会保険料控除の保存数; i++)
            {
                _社会保険料控除.Add(new 社会保険料控除());
            }

            _小規模企業共済等掛金控除 = new List<小規模企業共済等掛金控除>();
            for (int i = 0; i < 小規模企業共済等掛金控除の保存数; i++)
            {
                _小規模企業共済等掛金控除.Add(new 小規模企業共済等掛金控除());
            }

            _専従者給与 = new List<専従者給与>();
            for (int i = 0; i < 専従者給与の保存数; i++)
            {
                _専従者給与.Add(new 専従者給与());
            }
        }

        public void Set申告書B(申告書B data)
        {
            申告書B_ダイアログ src = data.申告書B_ダイアログ;

            // 損害情報 supplies the text and date fields and 雑損控除額 supplies the amounts. Several names
            // differ from the dialog's: 資産の種類 comes from 種類等 and 補てん金額 from 補てん額.
            雑損控除_損害原因 = src.雑損控除.損害情報.原因;
            雑損控除_損害月日 = src.雑損控除.損害情報.損害月日;
            雑損控除_資産の種類 = src.雑損控除.損害情報.種類等;

            雑損控除_損害金額 = src.雑損控除.雑損控除額.損害金額;
            雑損控除_補てん金額 = src.雑損控除.雑損控除額.補てん額;
            雑損控除_災害関連支出金額 = src.雑損控除.雑損控除額.災害関連支出額;

            医療費控除_医療費 = src.医療費控除.支払済医療費;
            医療費控除_補てん金額 = src.医療費控除.補てん額;

            _社会保険料控除.Clear();
            foreach (var src0 in src.社会保険料控除.社会保険料控除額)
            {
                _社会保険料控除.Add((社会保険料控除)src0);
            }

            _小規模企業共済等掛金控除.Clear();
            foreach (var src0 in src.小規模企業共済等掛金控除額.小規模企業共済等掛金控除額)
            {
                _小規模企業共済等掛金控除.Add((小規模企業共済等掛金控除)src0);
            }

            生命保険料控除_一般の保険料 = src.生命保険料控除額.生命保険料控除額.一般;
            生命保険料控除_個人年金保険料 = src.生命保険料控除額.生命保険料控除額.個人年金;

            生命保険料控除_源泉徴収票の入力 = src.生命保険料控除額.源泉徴収票の入力;
            生命保険料控除_源泉徴収票の金額 = src.生命保険料控除額.源泉徴収票の金額;

            // The four earthquake fields pair up in this order: 地震保険料のみ, 地震保険料_兼, 長期損害保険料_兼,
            // 長期損害保険料のみ. The two _兼 sources land in fields without that suffix, and Get uses the
            // same pairing in reverse.
            地震保険料控除_地震保険料のみ = src.地震保険料控除額.地震保険料控除額.地震保険料のみ;
            地震保険料控除_地震保険料 = src.地震保険料控除額.地震保険料控除額.地震保険料_兼;
            地震保険料控除_旧長期損害保険料 = src.地震保険料控除額.地震保険料控除額.長期損害保険料_兼;
            地震保険料控除_旧長期損害保険料のみ = src.地震保険料控除額.地震保険料控除額.長期損害保険料のみ;

            地震保険料控除_源泉徴収票の入力 = src.地震保険料控除額.源泉徴収票の入力;
            地震保険料控除_源泉徴収票の金額 = src.地震保険料控除額.源泉徴収票の金額;

            寄附金控除_所在地 = src.寄附金控除額.寄附先.所在地;
            // Only 名称 is wrapped and read through Value; 所在地 and 寄附金 are copied directly.
            寄附金控除_名称 = src.寄附金控除額.寄附先.名称.Value;
            寄附金控除_寄附金 = src.寄附金控除額.寄附金控除額.寄附金;

            _専従者給与.Clear();
            foreach (var src0 in src.事業専従者.専従者給与内訳)
            {
                _専従者給与.Add((専従者給与)src0);
            }
        }

        #endregion

        #region 抽出

        /// <summary>
        /// Scalars are written back unconditionally. Each list is copied only up to the shorter of
        /// the stored and dialog counts, and the dialog elements it reaches are replaced with new
        /// objects built by the explicit operators.
        /// </summary>
        public void Get申告書B(ref 申告書B data)
        {
            申告書B_ダイアログ dst = data.申告書B_ダイアログ;

            dst.雑損控除.損害情報.原因 = 雑損控除_損害原因;
            dst.雑損控除.損害情報.損害月日 = 雑損控除_損害月日;
            dst.雑損控除.損害情報.種類等 = 雑損控除_資産の種類;

            dst.雑損控除.雑損控除額.損害金額 = 雑損控除_損害金額;
            dst.雑損控除.雑損控除額.補てん額 = 雑損控除_補てん金額;
            dst.雑損控除.雑損控除額.災害関連支出額 = 雑損控除_災害関連支出金額;

            dst.医療費控除.支払済医療費 = 医療費控除_医療費;
            dst.医療費控除.補てん額 = 医療費控除_補てん金額;

            for (int i = 0; (i < dst.社会保険料控除.社会保険料控除額.Count) && (i < _社会保険料控除.Count); i++)
            {
                dst.社会保険料控除.社会保険料控除額[i] = (申告書B_ダイアログ社会保険料控除社会保険料控除額)_社会保険料控除[i];
            }

            for (int i = 0; (i < dst.小規模企業共済等掛金控除額.小規模企業共済等掛金控除額.Count) && (i < _小規模企業共済等掛金控除.Count); i++)
            {
                dst.小規模企業共済等掛金控除額.小規模企業共済等掛金控除額[i] = (申告書B_ダイアログ小規模企業共済等掛金控除額小規模企業共済等掛金控除額)_小規模企業共済等掛金控除[i];
            }

            dst.生命保険料控除額.生命保険料控除額.一般 = 生命保険料控除_一般の保険料;
            dst.生命保険料控除額.生命保険料控除額.個人年金 = 生命保険料控除_個人年金保険料;

            dst.生命保険料控除額.源泉徴収票の入力 = 生命保険料控除_源泉徴収票の入力;
            dst.生命保険料控除額.源泉徴収票の金額 = 生命保険料控除_源泉徴収票の金額;

            dst.地震保険料控除額.地震保険料控除額.地震保険料のみ = 地震保険料控除_地震保険料のみ;
            dst.地震保険料控除額.地震保険料控除額.地震保険料_兼 = 地震保険料控除_地震保険料;
            dst.地震保険料控除額.地震保険料控除額.長期損害保険料_兼 = 地震保険料控除_旧長期損害保険料;
            dst.地震保険料控除額.地震保険料控除額.長期損害保険料のみ = 地震保険料控除_旧長期損害保険料のみ;

            dst.地震保険料控除額.源泉徴収票の入力 = 地震保険料控除_源泉徴収票の入力;
            dst.地震保険料控除額.源泉徴収票の金額 = 地震保険料控除_源泉徴収票の金額;

            dst.寄附金控除額.寄附先.所在地 = 寄附金控除_所在地;
            dst.寄附金控除額.寄附先.名称.Value = 寄附金控除_名称;
            dst.寄附金控除額.寄附金控除額.寄附金 = 寄附金控除_寄附金;

            for (int i = 0; (i < dst.事業専従者.専従者給与内訳.Count) && (i < _専従者給与.Count); i++)
            {
                dst.事業専従者.専従者給与内訳[i] = (申告書B_ダイアログ事業専従者専従者給与内訳)_専従者給与[i];
            }
        }

        #endregion
    }

    /// <summary>
    /// Holds the 災害減免額等 flags and amount, the 所得内訳 rows, 延納届出額 and 少額配当等.
    /// </summary>
    [Serializable]
    public class 内訳_税金_DBImage
    {
        #region メンバ

        bool     災害減免額等_災害減免額の適用;
        bool     災害減免額等_外国税額控除の適用;
        decimal? 災害減免額等_外国税額控除;

        #region 所得の内訳

        [Serializable]
        public class 所得の内訳
        {
            public string 所得の種類 { get; set; }
            public string 氏名 { get; set; }
            public decimal? 収入金額 { get; set; }
            public decimal? 源泉徴収税額 { get; set; }

            /// <summary>
            /// 氏名 is read from the dialog's 場所又は氏名.Value. The reverse operator sets Value on the
            /// 場所又は氏名 object the new row already holds.
            /// </summary>
            public static explicit operator 所得の内訳(申告書B_ダイアログ所得内訳所得内訳 data)
            {
                所得の内訳 _data = new 所得の内訳()
                {
                    所得の種類 = data.種類,
                    氏名 = data.場所又は氏名.Value,
                    収入金額 = data.収入金額,
                    源泉徴収税額 = data.源泉徴収税額,
                };

                return _data;
            }

            public static explicit operator 申告書B_ダイアログ所得内訳所得内訳(所得の内訳 data)
            {
                申告書B_ダイアログ所得内訳所得内訳 _data = new 申告書B_ダイアログ所得内訳所得内訳()
                {
                    種類 = data.所得の種類,
                    場所又は氏名 = { Value = data.氏名 },
                    収入金額 = data.収入金額,
                    源泉徴収税額 = data.源泉徴収税額,
                };

                return _data;
            }
        }

        /// <summary>
        /// A new instance holds six blank rows. Set replaces them with one row per dialog row.
        /// </summary>
        const int 所得の内訳の保存数 = 6;
        List<所得の内訳> _所得の内訳;

        #endregion

        decimal? 延納の届出_延納届出額;

        decimal? 住民税の特定_少額配当等;

        #endregion

        public 内訳_税金_DBImage()
        {
            _所得の内訳 = new List<所得の内訳>();
            for (int i = 0; i < 所得の内訳の保存数; i++)
            {
                _所得の内訳.Add(new 所得の内訳());
            }
        }

        #region 作成／設定

        public void Set申告書B(申告書B data)
        {
            申告書B_ダイアログ src = data.申告書B_ダイアログ;

            災害減免額等_災害減免額の適用 = src.災害減免額等.災害減免額_チェック;
            災害減免額等_外国税額控除の適用 = src.災害減免額等.外国税額控除_チェック;
            災害減免額等_外国税額控除 = src.災害減免額等.外国税額控除_金額;

            _所得の内訳.Clear();
            foreach (var src0 in src.所得内訳.所得内訳)
            {
                _所得の内訳.Add((所得の内訳)src0);
            }

            延納の届出_延納届出額 = src.延納届出.延納届出額;

            住民税の特定_少額配当等 = src.特例の計算.少額配当等;
        }

        #endregion

        #region 抽出

        public void Get申告書B(ref 申告書B data)
        {
            申告書B_ダイアログ dst = data.申告書B_ダイアログ;

            dst.災害減免額等.災害減免額_チェック = 災害減免額等_災害減免額の適用;
            dst.災害減免額等.外国税額控除_チェック = 災害減免額等_外国税額控除の適用;
            dst.災害減免額等.外国税額控除_金額 = 災害減免額等_外国税額控除;

            // With, for example, 4 dialog rows and 6 stored, only rows 0 to 3 are written and
            // stored rows 4 and 5 are dropped.
            for (int i = 0; (i < dst.所得内訳.所得内訳.Count) && (i < _所得の内訳.Count); i++)
            {
                dst.所得内訳.所得内訳[i] = (申告書B_ダイアログ所得内訳所得内訳)_所得の内訳[i];
            }

            dst.延納届出.延納届出額 = 延納の届出_延納届出額;

            dst.特例の計算.少額配当等 = 住民税の特定_少額配当等;
        }

        #endregion
    }

    #endregion

    /// <summary>
    /// Holds integer ID bounds as StartId/EndId pairs, plus two standalone values. No two pairs
    /// overlap, because each area's StartId is above the previous area's EndId. Nothing in this
    /// class checks the bounds.
    /// </summary>
    public class データベース設定
    {
        #region 申告書Bのデータを保存する領域の定義

        // 申告設定を保存する領域
        public static readonly int 申告設定_StartId = 60;
        public static readonly int 申告設定_EndId = 62;


        public static readonly int 申告書B_StartId = 63;
        public static readonly int 申告書B_EndId = 99;
        public static readonly int 申告書B_データバージョン = 112;

        public static readonly int 申告書B_StartId_H23 = 100;
        public static readonly int 申告書B_EndId_H23 = 599;

        // 帳票設定を保存する領域
        public static readonly int 帳票設定_StartId = 600;
        /// <summary>
        /// These are static readonly fields, not consts, so their initializers run in textual
        /// order. A derived value such as 帳票設定_EndId (600 + 1 = 601) must stay below the field it
        /// reads, or it would read 0.
        /// </summary>
        public static readonly int 帳票設定_EndId = 帳票設定_StartId + 1;

        // ナビ設定を保存する領域
        public static readonly int ナビ設定_StartId = 700;
        /// <summary>
        /// 700 + 160 = 860.
        /// </summary>
        public static readonly int ナビ設定_EndId = ナビ設定_StartId + 160;

        // 加入団体名を保存する領域
        public static readonly int 加入団体名_StartId = ナビ設定_EndId + 1;
        /// <summary>
        /// Starts right after the ナビ設定 block: 860 + 1 = 861 for both StartId and EndId, so this
        /// area is a single ID. No pair here covers 602 to 699 or 862 to 899.
        /// </summary>
        public static readonly int 加入団体名_EndId = 加入団体名_StartId + 0;

        // 平成24年度の申告
        public static readonly int 申告書B_StartId_H24 = 900;
        public static readonly int 申告書B_EndId_H24 = 1199;

        // 平成25年度の申告
        public static readonly int 申告書B_StartId_H25 = 1200;
        public static readonly int 申告書B_EndId_H25 = 1499;

        // 平成26年度の申告
        public static readonly int 申告書B_StartId_H26 = 1500;
        public static readonly int 申告書B_EndId_H26 = 1799;

        // 平成27年度の申告
        public static readonly int 申告書B_StartId_H27 = 1800;
        public static readonly int 申告書B_EndId_H27 = 2199;

        // 平成28年度の申告
        public static readonly int 申告書B_StartId_H28 = 2200;
        public static readonly int 申告書B_EndId_H28 = 2599;

        // 平成29年度の申告
        public static readonly int 申告書B_StartId_H29 = 2600;
        /// <summary>
        /// From H29 on, each block holds 1000 IDs counting both ends (2600 to 3599, and so on). H27
        /// and H28 hold 400 each, and H24 to H26 hold 300 each. Each StartId is one past the
        /// previous block's EndId.
        /// </summary>
        public static readonly int 申告書B_EndId_H29 = 3599;

        // 平成30年度の申告
        public static readonly int 申告書B_StartId_H30 = 3600;
        public static readonly int 申告書B_EndId_H30 = 4599;

        // 令和元年度の申告
        public static readonly int 申告書B_StartId_R01 = 4600;
        public static readonly int 申告書B_EndId_R01 = 5599;

        // 令和02年度の申告
        public static readonly int 申告書B_StartId_R02 = 5600;
        public static readonly int 申告書B_EndId_R02 = 6599;

        // 令和03年度の申告
        public static readonly int 申告書B_StartId_R03 = 6600;
        public static readonly int 申告書B_EndId_R03 = 7599;

        // 令和04年度の申告
        public static readonly int 申告書B_StartId_R04 = 7600;
        public static readonly int 申告書B_EndId_R04 = 8599;

        // 令和05年度の申告
        public static readonly int 申告書B_StartId_R05 = 8600;
        public static readonly int 申告書B_EndId_R05 = 9599;

        // 令和06年度の申告
        public static readonly int 申告書B_StartId_R06 = 9600;
        /// <summary>
        /// The first ID above every pair here is 10600.
        /// </summary>
        public static readonly int 申告書B_EndId_R06 = 10599;

        /// <summary>
        /// This is a standalone value and not part of any ID pair.
        /// </summary>
        public static readonly int _1レコード最大サイズ = 1024;

        #endregion

    }
}

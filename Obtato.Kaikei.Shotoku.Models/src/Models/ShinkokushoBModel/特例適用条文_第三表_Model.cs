/*
 * SumUp fills the 特例適用条文 rows of data.Shinkoku3 by first collecting entries into a temporary list.
 * Entries come from the upper and lower fields of JotoPage1 when 株式等に係る譲渡所得等の金額の計算明細書 is selected,
 * and then from each TochiTatePage3/TochiTatePage4 pair when 譲渡所得の内訳書_土地_建物用 is selected. For each
 * source, SetListIfAvallable or CreateInstanceFrom特例適用条文 adds a complete entry, skips an empty
 * one, or reports an error that sets that source's Bizチェック flag. The nested 枝番変換 class turns
 * branch text such as "2の2" into numbers. Any error, or more than three entries, sets the table-3
 * warning flag; the rows are then overwritten in list order. When 特例適用条文_編集チェック is true, the rows
 * stay as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.ObjectBuilder2;
using System.Text.RegularExpressions;
using Obtato.CommonApp.WPF.Control.Misc;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 特例適用条文_第三表_Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // 申告書第3表
            var p3 = data.Shinkoku3;
            var jp1 = data.JotoPage1;
            // Both arrays index data.TochiTate up to 土地建物用作成枚数, so TochiTate must hold at least
            // that many pages.
            var tochiTatePage3List = Enumerable.Range(0, kessanData.帳票選択.土地建物用作成枚数).Select(i => data.TochiTate[i].TochiTatePage3).ToArray();
            var tochiTatePage4List = Enumerable.Range(0, kessanData.帳票選択.土地建物用作成枚数).Select(i => data.TochiTate[i].TochiTatePage4).ToArray();

            // Sets every flag this model writes to false: the two Shinkoku3 flags, the JotoPage1
            // flag, and the flags on each land/building page.
            Action EditFieldToInvisibility = new Action(() =>
            {
                p3.特例適用条文_警告_Bizチェック = false;
                p3.特例適用条文_情報_Bizチェック = false;
                jp1.特例適用条文_Bizチェック = false;
                tochiTatePage3List.ForEach(x => x.譲渡所得金額の計算等_特例適用条文_Bizチェック = false);
                tochiTatePage4List.ForEach(x =>
                {
                    x.譲渡所得金額の計算1特例適用条文_Bizチェック = false;
                    x.譲渡所得金額の計算2特例適用条文_Bizチェック = false;
                });
            });

            p3.特例適用条文_編集チェック_表示チェック = true;

            // 外部データデータが譲渡所得の内訳書(土地建物用)でも、
            // 株式等に係る譲渡所得等の金額の計算明細書でもない場合
            if (!kessanData.帳票選択.株式等に係る譲渡所得等の金額の計算明細書 &&
                !kessanData.帳票選択.譲渡所得の内訳書_土地_建物用)
            {
                // With neither statement selected there is nothing to copy from, so the rows are
                // emptied unless 特例適用条文_編集チェック is true; the flags are reset in both cases.
                if (!p3.特例適用条文_編集チェック)
                {
                    for (int i = 0; i < p3.特例適用条文.Count; i++)
                    {
                        p3.特例適用条文[i].特例適用条文_所措法区分 = 0;
                        p3.特例適用条文[i].特例適用条文_条_条名 = null;
                        p3.特例適用条文[i].特例適用条文_条_枝番号1 = null;
                        p3.特例適用条文[i].特例適用条文_条_枝番号2 = null;
                        p3.特例適用条文[i].特例適用条文_号 = null;
                        p3.特例適用条文[i].特例適用条文_項 = null;
                    }
                }
                EditFieldToInvisibility();
                return SumupResult.NoError;
            }
            else if (p3.特例適用条文_編集チェック)
            {
                // Edited rows are not recomputed and no flag is reset on this path, so the info
                // flag copies whatever the warning flag holds from earlier.
                p3.特例適用条文_情報_Bizチェック = p3.特例適用条文_警告_Bizチェック;
                return SumupResult.NoError;
            }

            // The reset must come first because the per-page loop only ever sets the
            // TochiTatePage3 flag to true, so a stale true would otherwise remain.
            EditFieldToInvisibility();

            var kariList = new List<Data.申告書BShinkoku3特例適用条文>();
            // JotoPage1 entries are collected before the land pages, and the rows are filled in
            // that same order.
            Get特例適用条文From計算明細書(data, kessanData, kariList);
            bool isTochiErr = Get特例適用条文From譲渡所得の内訳書(data, kessanData, kariList);

            if (jp1.特例適用条文_Bizチェック || isTochiErr)
            {
                p3.特例適用条文_警告_Bizチェック = true;
            }

            // More than three entries counts as a warning and empties the list, so every row below
            // is cleared; for example, two JotoPage1 entries plus two land entries give four, and
            // the rows end up blank.
            if (kariList.Count > 3)
            {
                p3.特例適用条文_警告_Bizチェック = true;
                kariList.Clear();
            }

            // Row i takes kariList[i] and rows past the end of the list are cleared; if there are
            // fewer rows than entries, the extra entries are not written.
            for (int i = 0; i < p3.特例適用条文.Count; i++)
            {
                if (i < kariList.Count)
                {
                    p3.特例適用条文[i].特例適用条文_所措法区分 = kariList[i].特例適用条文_所措法区分;
                    p3.特例適用条文[i].特例適用条文_条_条名 = kariList[i].特例適用条文_条_条名;
                    p3.特例適用条文[i].特例適用条文_条_枝番号1 = kariList[i].特例適用条文_条_枝番号1;
                    p3.特例適用条文[i].特例適用条文_条_枝番号2 = kariList[i].特例適用条文_条_枝番号2;
                    p3.特例適用条文[i].特例適用条文_号 = kariList[i].特例適用条文_号;
                    p3.特例適用条文[i].特例適用条文_項 = kariList[i].特例適用条文_項;
                }
                else
                {
                    p3.特例適用条文[i].特例適用条文_所措法区分 = 0;
                    p3.特例適用条文[i].特例適用条文_条_条名 = null;
                    p3.特例適用条文[i].特例適用条文_条_枝番号1 = null;
                    p3.特例適用条文[i].特例適用条文_条_枝番号2 = null;
                    p3.特例適用条文[i].特例適用条文_号 = null;
                    p3.特例適用条文[i].特例適用条文_項 = null;
                }
            }

            return SumupResult.NoError;
        }

        private void Get特例適用条文From譲渡所得の内訳書_ForEachPage(外部データ_Model_Base kessanData,
            Data.申告書BTochiTatePage3 tochiPage3, Data.申告書BTochiTatePage4 tochiPage4,
            List<Data.申告書BShinkoku3特例適用条文> list)
        {
            // Without the land statement, this page's three flags are reset and nothing is
            // collected.
            if (!kessanData.帳票選択.譲渡所得の内訳書_土地_建物用)
            {
                // 外部データに土地建物が無い
                tochiPage3.譲渡所得金額の計算等_特例適用条文_Bizチェック = false;
                tochiPage4.譲渡所得金額の計算1特例適用条文_Bizチェック = false;
                tochiPage4.譲渡所得金額の計算2特例適用条文_Bizチェック = false;
                return;
            }

            bool isErr = false;

            // 譲渡所得の金額の計算欄
            foreach (var x in tochiPage3.譲渡所得金額の計算等)
            {
                // isErr holds only the latest entry's result; the page flag is set to true on any
                // failing entry and is never set back to false here.
                for (int i = 0; i < x.特例適用条文_totalDigits; i++)
                {
                    var obj = x.特例適用条文[i];

                    // Row 0 always uses the row's 所措法区分, whereas later rows fall back to 指定なし when
                    // both 条名 and 枝番号 are empty. So an empty later row is skipped, but a row 0
                    // with a 区分 and no 条名 is reported as an error.
                    var kbn = Get所措法区分(KbnExtension.Parse(x.譲渡所得金額の計算_所措法区分), i, obj.条名, obj.枝番号);
                    isErr = SetListIfAvallable(kbn, x.譲渡所得金額の計算_長期短期区分, obj.条名, obj.枝番号, list);
                    if (isErr)
                    {
                        tochiPage3.譲渡所得金額の計算等_特例適用条文_Bizチェック = isErr;
                    }
                }
            }

            // 譲渡所得の金額の計算欄1
            tochiPage4.譲渡所得金額の計算1特例適用条文_Bizチェック = SetListIfAvallable(
                KbnExtension.Parse(tochiPage4.譲渡所得金額の計算1特例適用条文_所措法区分),
                KbnExtension.Parse(tochiPage4.譲渡所得金額の計算1長短期区分),
                tochiPage4.譲渡所得金額の計算1特例適用条文_条名,
                tochiPage4.譲渡所得金額の計算1特例適用条文_枝番号1, list);

            // 譲渡所得の金額の計算欄2
            tochiPage4.譲渡所得金額の計算2特例適用条文_Bizチェック = SetListIfAvallable(
                Get所措法区分(tochiPage4.譲渡所得金額の計算2長短期区分, tochiPage4.譲渡所得金額の計算2特例適用条文_条名),
                KbnExtension.Parse(tochiPage4.譲渡所得金額の計算2長短期区分),
                tochiPage4.譲渡所得金額の計算2特例適用条文_条名,
                tochiPage4.譲渡所得金額の計算2特例適用条文_枝番号1, list);
        }

        /// <summary>
        /// Runs the per-page collection for each page and ORs the three page flags, so a single
        /// failing page makes the result true.
        /// </summary>
        private bool Get特例適用条文From譲渡所得の内訳書(Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData, List<Data.申告書BShinkoku3特例適用条文> list)
        {
            bool isErr = false;

            for (int j = 0; j < kessanData.帳票選択.土地建物用作成枚数; j++)
            {
                var tochiPage3 = data.TochiTate[j].TochiTatePage3;
                var tochiPage4 = data.TochiTate[j].TochiTatePage4;

                Get特例適用条文From譲渡所得の内訳書_ForEachPage(kessanData, tochiPage3, tochiPage4, list);

                isErr |= (tochiPage3.譲渡所得金額の計算等_特例適用条文_Bizチェック | 
                    tochiPage4.譲渡所得金額の計算1特例適用条文_Bizチェック |
                    tochiPage4.譲渡所得金額の計算2特例適用条文_Bizチェック);
            }
            return isErr;
        }


        // 第3表の所得区分を、第1表のほうで入力したかのように、ふるまう
        private Data.申告書BShinkoku3特例適用条文特例適用条文_所措法区分 Get所措法区分(Data.申告書BShinkoku3特例適用条文特例適用条文_所措法区分 kbn, int index, decimal? 条名, decimal? 枝番号)
        {
            // 1段目はチェックされていなくても、条を読む
            if (index == 0)
            {
                return kbn;
            }

            // 2段目以降で、区分がチェックされていない場合
            if (条名 == null && 枝番号 == null)
            {
                // 空を返す
                return Data.申告書BShinkoku3特例適用条文特例適用条文_所措法区分.指定なし;
            }

            return kbn;
        }

        /// <summary>
        /// Derives a 所措法区分 for 計算欄2: it is 措法 when 長短期区分 is not 指定なし or 条 is filled, and 指定なし
        /// otherwise.
        /// </summary>
        private Data.申告書BShinkoku3特例適用条文特例適用条文_所措法区分 Get所措法区分(Data.申告書BTochiTatePage4譲渡所得金額の計算2長短期区分 区分, decimal? 条)
        {
            if (KbnExtension.Parse(区分) !=
                Data.申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分.指定なし
                || 条 != null)
            {
                return Data.申告書BShinkoku3特例適用条文特例適用条文_所措法区分.措法;
            }

            return Data.申告書BShinkoku3特例適用条文特例適用条文_所措法区分.指定なし;
        }

        /// <summary>
        /// There are three outcomes. If nothing is entered, nothing is added and the result is
        /// false. If 区分 is not 指定なし and 条 is present, an entry is added and the result is false.
        /// Any other mix returns true; for example, 措法 with 条 null and 枝番号 2, or a 条 with 区分 指定なし.
        /// </summary>
        private bool SetListIfAvallable(Data.申告書BShinkoku3特例適用条文特例適用条文_所措法区分 区分,
            Data.申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分 長短期区分,
            decimal? 条, decimal? 枝番号,
            List<Data.申告書BShinkoku3特例適用条文> list)
        {
            // 特例適用の項目が何も入力されていない場合
            if (区分 == Data.申告書BShinkoku3特例適用条文特例適用条文_所措法区分.指定なし && 条 == null && 枝番号 == null)
            {
                // リストに追加しない
                return false;
            }
            else if (区分 != Data.申告書BShinkoku3特例適用条文特例適用条文_所措法区分.指定なし && 条 != null)
            {
                // リストに追加する
                list.Add(CreateInstance(区分, 条, 枝番号));
                return false;
            }
            else
            {
                // リストに追加できなかった!error
                return true;
            }
        }


        /// <summary>
        /// The upper and lower fields are tried independently, each valid one is added, and the
        /// JotoPage1 flag is true if either failed.
        /// </summary>
        private void Get特例適用条文From計算明細書(Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData, List<Data.申告書BShinkoku3特例適用条文> list)
        {
            var page1 = data.JotoPage1;

            if (kessanData.帳票選択.株式等に係る譲渡所得等の金額の計算明細書)
            {
                bool isErr_upper = false;
                bool isErr_lower = false;

                var target = CreateInstanceFrom特例適用条文(Data.申告書BShinkoku3特例適用条文特例適用条文_所措法区分.措法, page1.特例適用条文上段_条文, page1.特例適用条文上段_枝番号, out isErr_upper);
                if (target != null)
                {
                    list.Add(target);
                }

                target = CreateInstanceFrom特例適用条文(Data.申告書BShinkoku3特例適用条文特例適用条文_所措法区分.措法, page1.特例適用条文下段_条文, page1.特例適用条文下段_枝番号, out isErr_lower);
                if (target != null)
                {
                    list.Add(target);
                }

                page1.特例適用条文_Bizチェック = (isErr_upper | isErr_lower);
            }
            else
            {
                page1.特例適用条文_Bizチェック = false;
            }
        }

        /// <summary>
        /// Returns null with isErr false when both 条 and the parsed 枝番1 are empty, null with isErr
        /// true when 枝番 fails to parse or has no 条, and otherwise a new entry.
        /// </summary>
        private Data.申告書BShinkoku3特例適用条文 CreateInstanceFrom特例適用条文(Data.申告書BShinkoku3特例適用条文特例適用条文_所措法区分 区分, decimal? 条, string 枝番, out bool isErr)
        {
            var hen = new 枝番変換(枝番);

            isErr = hen.IsErr;

            if (isErr) return null;

            if (条 == null)
            {
                if (hen.枝番1 == null) return null;
            }

            // Reaching here with 条 null means a 枝番1 was parsed without an article number, which is
            // an error.
            if (条 == null)
            {
                isErr = true;

                return null;
            }

            // 枝番1の次が枝番2列
            return CreateInstance(区分, 条, hen.枝番1, hen.枝番2);
        }

        private static Data.申告書BShinkoku3特例適用条文 CreateInstance(Data.申告書BShinkoku3特例適用条文特例適用条文_所措法区分 区分, decimal? 条, decimal? 枝番号)
        {
            return CreateInstance(区分, 条, 枝番号, null);
        }

        /// <summary>
        /// 措法 with 条 32, 枝番号1 3 and no 枝番号2 stores the 3 in 特例適用条文_項, so (措法, 32, 3, null) gives 条名
        /// 32, 項 3 and 枝番号1 null. Any other combination keeps 枝番号1 and 枝番号2, with 号 and 項 null.
        /// </summary>
        private static Data.申告書BShinkoku3特例適用条文 CreateInstance(Data.申告書BShinkoku3特例適用条文特例適用条文_所措法区分 区分, decimal? 条, decimal? 枝番号1, decimal? 枝番号2)
        {
            const int RESULT_STOCK_32 = 32;
            const int RESULT_LAND_3 = 3;

            if (区分 == Data.申告書BShinkoku3特例適用条文特例適用条文_所措法区分.措法
                && 条 == RESULT_STOCK_32
                && 枝番号1 == RESULT_LAND_3
                && 枝番号2 == null)
            {
                return new Data.申告書BShinkoku3特例適用条文()
                {
                    特例適用条文_所措法区分 = 区分,
                    特例適用条文_条_条名 = 条,
                    特例適用条文_項 = 枝番号1,
                    特例適用条文_号 = null,
                    特例適用条文_条_枝番号1 = null,
                    特例適用条文_条_枝番号2 = null,
                };
            }

            return new Data.申告書BShinkoku3特例適用条文()
            {
                特例適用条文_所措法区分 = 区分,
                特例適用条文_条_条名 = 条,
                特例適用条文_条_枝番号1 = 枝番号1,
                特例適用条文_条_枝番号2 = 枝番号2,
                特例適用条文_号 = null,
                特例適用条文_項 = null,
            };
        }
        /// <summary>
        /// 枝番の文字列を数値に変換するクラス
        /// </summary>
        public class 枝番変換
        {
            /// <summary>
            /// The patterns are not anchored, so GetSubString finds the first match anywhere in the
            /// input; the constructor and Validate then check where that match sits.
            /// </summary>
            private const string regFormat枝番_1_2 = @"\d{1,2}の\d"; // 2の2
            private const string regFormat枝番2桁 = @"\d{1,2}";      // 27
            private const string regFormat枝番3桁 = @"\d{3}";        // 021

            private const string regFormat枝番_1_2_後半不正桁 = @"\d{1,2}の\d{2}"; // 29の221


            public decimal? 枝番1 { get; set; }
            public decimal? 枝番2 { get; set; }
            public bool IsErr { get; private set; }

            /// <summary>
            /// The の form takes priority over a plain number: "2の2" gives 枝番1 2 and 枝番2 2, while
            /// "27" gives 枝番1 27.
            /// </summary>
            public 枝番変換(string input)
            {
                var str_枝番_1_2 = GetSubString(input, regFormat枝番_1_2);
                var str_枝番3桁 = GetSubString(input, regFormat枝番3桁);
                var str_枝番2桁 = GetSubString(input, regFormat枝番2桁);

                var str_枝番_1_2_後半不正桁 = GetSubString(input, regFormat枝番_1_2_後半不正桁);

                // Input starting with three digits, such as "021", or whose part after の has two
                // digits, such as "29の22", is rejected before any value is set.
                if (input.StartsWith_IgnoreEmpty(str_枝番3桁) || input.StartsWith_IgnoreEmpty(str_枝番_1_2_後半不正桁))
                {
                    IsErr = true;

                    return;
                }

                if (!string.IsNullOrEmpty(str_枝番_1_2))
                {
                    // The matched text has exactly one の between digit runs, so the split yields
                    // two parts.
                    var array = str_枝番_1_2.Split(new[] { "の" }, StringSplitOptions.RemoveEmptyEntries);

                    枝番1 = ParseToDecimal(array[0]);
                    枝番2 = ParseToDecimal(array[1]);
                }
                else if (!string.IsNullOrEmpty(str_枝番2桁))
                {
                    枝番1 = ParseToDecimal(str_枝番2桁);
                }

                IsErr = this.Validate(input, str_枝番_1_2, str_枝番2桁);
            }

            /// <summary>
            /// 入力全体が枝番の形式に一致するかを検証する
            /// </summary>
            private bool Validate(string input, string 枝番12str, string 枝番2桁str)
            {
                // Empty input is not an error and leaves both values null.
                if (string.IsNullOrEmpty(input)) return false;

                Action Temporary = new Action(() =>
                    {
                        this.枝番1 = null; this.枝番2 = null;
                    });

                // 入力がある場合には枝番1、2、枝番1のみのいずれかである条件
                if (!string.IsNullOrEmpty(枝番12str) &&
                    !input.StartsWith(枝番12str))
                {
                    Temporary();
                }
                else if (!input.StartsWith(枝番2桁str))
                {
                    // Input such as "a27" is cleared here. With no digits at all the two-digit
                    // match is empty, StartsWith("") is true, and the equality check below clears
                    // it instead.
                    Temporary();
                }
                else
                {
                    // Trailing text makes the input unequal to both matches; for example, "27a"
                    // starts with "27" but differs, so the values are cleared and the result is an
                    // error.
                    if (input != 枝番12str && input != 枝番2桁str)
                    {
                        Temporary();
                    }
                }

                // 枝番が取得できなかった場合はエラー
                return !(枝番1.HasValue || 枝番2.HasValue);
            }

            private decimal? ParseToDecimal(string str)
            {
                // The matched text goes through WideToNarrow before decimal.TryParse, and a value
                // that still does not parse yields null.
                str = str.WideToNarrow();

                decimal result;
                if (!decimal.TryParse(str, out result))
                {
                    return null;
                }

                return result;
            }

            /// <summary>
            /// Returns the first match in src, or an empty string when src is null or empty or
            /// nothing matches; a new Regex is built on every call.
            /// </summary>
            private string GetSubString(string src, string regFormat)
            {
                if (string.IsNullOrEmpty(src)) return string.Empty;

                Regex r = new Regex(regFormat);
                Match m = r.Match(src);

                if (m.Success)
                {
                    return m.Value;
                }

                return string.Empty;
            }
        }
    }
}

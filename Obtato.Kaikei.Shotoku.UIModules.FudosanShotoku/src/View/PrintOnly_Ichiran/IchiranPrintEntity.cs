/*
 * Turns FudousanDataContract records into rows for the property list printout. One static iterator
 * yields a formatted detail row for each record. When grouping is on, it also yields a subtotal
 * row after each run of equal property names. A grand-total row always comes last, and empty input
 * yields one blank entity instead. Two sets of decimal accumulators track the current group and
 * the whole list, and the subtotal closure reads and then clears the group set it shares with the
 * loop.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Contract;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Toolkit;
using Obtato.Kaikei.Shotoku.Library.UI.Utility;
using System.Windows;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View.PrintOnly_Ichiran
{
    /// <summary>
    /// IchiranPrintEntityクラス
    /// 印刷明細のコレクションまたは小計プラスフッダーデータを表す
    /// </summary>
    public class IchiranPrintEntity
    {
        #region Private Constants
        /// <summary>
        /// 金額フォーマット
        /// </summary>
        private const string AmountFormat = @"###,#0";
        #endregion

        #region Properties
        /// <summary>
        /// 　印刷フィールド：「種類」 
        /// </summary>
        public string 種類 { get; set; }

        /// <summary>
        /// 　印刷フィールド：「用途」 
        /// </summary>
        public string 用途 { get; set; }

        /// <summary>
        /// 　印刷フィールド：「物件名称」 
        /// </summary>
        public string 物件名称 { get; set; }

        /// <summary>
        /// 　印刷フィールド：「物件所在地」 
        /// </summary>
        public string 物件所在地 { get; set; }

        /// <summary>
        /// 　印刷フィールド：「契約期間」 
        /// </summary>
        public string 契約期間 { get; set; }

        /// <summary>
        /// 　印刷フィールド：「月額賃料」 
        /// </summary>
        public string 賃貸料月額 { get; set; }

        /// <summary>
        /// 　印刷フィールド：「年額賃料」 
        /// </summary>
        public string 賃貸料年額 { get; set; }

        /// <summary>
        /// 　印刷フィールド：「管理コード」 
        /// </summary>
        public string 管理コード { get; set; }

        /// <summary>
        /// 　印刷フィールド：「貸付面積」 
        /// </summary>
        public string 貸付面積 { get; set; }

        /// <summary>
        /// 　印刷フィールド：「貸借人氏名」 
        /// </summary>
        public string 貸借人氏名 { get; set; }

        /// <summary>
        /// 　印刷フィールド：「貸借人住所」 
        /// </summary>
        public string 貸借人住所 { get; set; }

        /// <summary>
        /// 　印刷フィールド：「礼金」 
        /// </summary>
        public string 礼権更 { get; set; }
        /// <summary>
        /// 　印刷フィールド：「礼金金額」 
        /// </summary>
        public string 礼権更金額 { get; set; }

        /// <summary>
        /// 　印刷フィールド：「名義書換料」 
        /// </summary>
        public string 名義書換料 { get; set; }

        /// <summary>
        /// 　印刷フィールド：「保証金他」 
        /// </summary>
        public string 保証金他 { get; set; }

        /// <summary>
        /// 　印刷フィールド：「小計件数」 
        /// </summary>
        public string 小計件数 { get; set; }

        /// <summary>
        /// 　印刷フィールド：「合計件数」 
        /// </summary>
        public string 合計件数 { get; set; }
        #endregion

        /// <summary>
        /// These caption properties return constant text, so detail, subtotal and total rows all
        /// carry the same three labels.
        /// </summary>
        public string 合計テキスト
        {
            get { return "合計"; }
        }

        public string 小計テキスト
        {
            get { return "小計"; }
        }

        public string 不動産件数テキスト
        {
            get { return "不動産件数"; }
        }

        /// <summary>
        /// Results are produced lazily, so each enumeration re-runs the whole pass and
        /// re-enumerates records. A null records argument only throws once enumeration starts, and
        /// Count() adds one extra pass over the input.
        /// </summary>
        public static IEnumerable<IchiranPrintEntity> CreatePrintEntities(IEnumerable<FudousanDataContract> records, bool isGroupByName)
        {

            // With no records, a single entity with every field null is returned and no subtotal
            // or total row follows.
            if (records.Count() == 0)
            {
                yield return new IchiranPrintEntity();
                yield break;
            }

            // OrderBy is stable and maps null to empty, so null and empty names form one group
            // that sorts first, and equal names keep their input order.
            if (isGroupByName) records = records.OrderBy(r => !string.IsNullOrEmpty(r.bukkenName) ? r.bukkenName : string.Empty);

            // One converter instance is reused to label yachinKBN on every row that has a yachin
            // amount.
            var converter = new YachinKBNToStringConverter
            {
                FullName = false
            };

            // count covers every detail row for the grand total, while syoukei covers only the
            // rows of the current group.
            var count = 0L;

            var syoukei = 0L;
            var sumYachin = default(decimal);
            var sumKakikae = default(decimal);
            var sumHosho = default(decimal);
            var sumGetsugaku = default(decimal);
            var sumNengaku = default(decimal);

            // The underscore-prefixed sums feed the grand-total row and are never reset.
            var _sumYachin = default(decimal);
            var _sumKakikae = default(decimal);
            var _sumHosho = default(decimal);
            var _sumGetsugaku = default(decimal);
            var _sumNengaku = default(decimal);

            // Null means no record has been seen yet, which suppresses a subtotal before the first
            // group. After that it holds the previous name, with null mapped to empty.
            var lastBukkenName = default(string);
            // Builds a subtotal row from the group counters and then zeroes them. A second call
            // with no records in between would therefore give 0件 and zero amounts.
            Func<IchiranPrintEntity> getsyokei = () =>
            {
                var _entity = new IchiranPrintEntity();
                _entity.小計件数 = string.Format("{0}件",syoukei);
                _entity.礼権更金額 = sumYachin.ToString(AmountFormat);
                _entity.名義書換料 = sumKakikae.ToString(AmountFormat);
                _entity.保証金他 = sumHosho.ToString(AmountFormat);
                _entity.賃貸料月額 = sumGetsugaku.ToString(AmountFormat);
                _entity.賃貸料年額 = sumNengaku.ToString(AmountFormat);
                syoukei = 0;
                sumYachin = default(decimal);
                sumKakikae = default(decimal);
                sumHosho = default(decimal);
                sumGetsugaku = default(decimal);
                sumNengaku = default(decimal);
                return _entity;
            };


            foreach (var record in records)
            {
                // Emits the previous group's subtotal before this record's amounts are added.
                // Example: names A, A, B give rows A, A, subtotal 2件, B, then subtotal 1件 after
                // the loop, then total 3件.
                if (isGroupByName && lastBukkenName != null && lastBukkenName != (record.bukkenName ?? string.Empty))
                {
                    yield return getsyokei();
                }

                //	不動産名称存在かつ前データの不動産名称が存在判定
                lastBukkenName = record.bukkenName ?? string.Empty;

                var entity = new IchiranPrintEntity();
                try
                {
                    entity.種類 = record.kind;
                    entity.管理コード = record.code;
                    entity.用途 = record.youto;
                    entity.貸付面積 = record.menseki;
                    entity.物件名称 = record.bukkenName;
                    entity.貸借人氏名 = record.name;
                    entity.物件所在地 = record.shozaichi;
                    // When the tenant address is flagged as equal to the location, the location is
                    // printed in the address column.
                    entity.貸借人住所 = record.isEqualShozaichi ? record.shozaichi : record.jusho;


                    // Both dates use DEF.和暦日付8桁表示Symbol and are joined by a full-width wave dash
                    // into one period string.
                    var startDateStr = DateFormatter.DateFormat(record.start, DEF.和暦日付8桁表示Symbol, false);
                    var endDateStr = DateFormatter.DateFormat(record.end, DEF.和暦日付8桁表示Symbol, false);
                    entity.契約期間 = string.Format("{0}～{1}", startDateStr, endDateStr);

                    // A missing amount leaves its column null and adds nothing to either sum. The
                    // KBN label is filled only when a yachin amount exists.
                    if (record.yachinAmount.HasValue)
                    {
                        _sumYachin += (decimal)record.yachinAmount.Value;
                        sumYachin += (decimal)record.yachinAmount.Value;
                        entity.礼権更金額 = record.yachinAmount.Value.ToString(AmountFormat);
                        entity.礼権更 = converter.Convert(record.yachinKBN, null, null, null) as string;
                    }
                    else
                    {
                        entity.礼権更 = null;
                    }
                    if (record.monthAmount.HasValue)
                    {
                        sumGetsugaku += (decimal)record.monthAmount.Value;
                        _sumGetsugaku += (decimal)record.monthAmount.Value;
                        entity.賃貸料月額 = record.monthAmount.Value.ToString(AmountFormat);

                    }
                    if (record.yearAmount.HasValue)
                    {
                        sumNengaku += (decimal)record.yearAmount.Value;
                        _sumNengaku += (decimal)record.yearAmount.Value;
                        entity.賃貸料年額 = record.yearAmount.Value.ToString(AmountFormat);

                    }
                    if (record.kakikaeAmount.HasValue)
                    {
                        sumKakikae += (decimal)record.kakikaeAmount.Value;
                        _sumKakikae += (decimal)record.kakikaeAmount.Value;
                        entity.名義書換料 = record.kakikaeAmount.Value.ToString(AmountFormat);

                    }
                    if (record.hoshoAmount.HasValue)
                    {
                        sumHosho += (decimal)record.hoshoAmount.Value;
                        _sumHosho += (decimal)record.hoshoAmount.Value;
                        entity.保証金他 = record.hoshoAmount.Value.ToString(AmountFormat);

                    }
                }
                catch (System.OverflowException)
                {
                    //計算結果のオーバーフローをキャッチした場合、データが異常と見なし計算から除外する。
                }

                // A record whose arithmetic overflowed is still counted and emitted with the
                // fields set before the exception. Any sums already added for it are kept.
                syoukei++;

                count++;
                yield return entity;
            }

            // The loop only emits a subtotal when a new name begins, so the last group's subtotal
            // is emitted here.
            if(isGroupByName)
                yield return getsyokei();

            // The grand total uses the never-reset sums and count, so it equals the sum of all
            // subtotals.
            var sum = new IchiranPrintEntity();
            sum.合計件数 = string.Format("{0}件", count);
            sum.礼権更金額 = _sumYachin.ToString(AmountFormat);
            sum.名義書換料 = _sumKakikae.ToString(AmountFormat);
            sum.保証金他 = _sumHosho.ToString(AmountFormat);
            sum.賃貸料月額 = _sumGetsugaku.ToString(AmountFormat);
            sum.賃貸料年額 = _sumNengaku.ToString(AmountFormat);
            yield return sum;
        }
    }
}

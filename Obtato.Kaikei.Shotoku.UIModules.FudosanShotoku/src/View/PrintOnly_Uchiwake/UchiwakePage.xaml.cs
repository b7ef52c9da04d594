/*
 * Prints the property income breakdown: CreatePrintEntities turns each data record into a row of
 * preformatted strings, keeping running sums of four amount columns, and appends one total row.
 * The grid's layout handler gives that total row its own field layout, and contract dates become
 * era year-month text through BuildWarekiMonthString.
 */
using Infragistics.Windows.DataPresenter;
using Infragistics.Windows.Editors;
using Obtato.CommonApp.WPF.Control.Misc;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Linq;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View.PrintOnly_Uchiwake
{
    public partial class UchiwakePage : UserControl
    {
        public UchiwakePage()
        {
            InitializeComponent();

			xamDataGrid1.AssigningFieldLayoutToItem += _AssigningFieldLayoutToItem;
        }

		void _AssigningFieldLayoutToItem(object sender, Infragistics.Windows.DataPresenter.Events.AssigningFieldLayoutToItemEventArgs e)
		{
			// Only the trailing total row built by CreatePrintEntities has this flag set.
			if ((e.Item as UchiwakePrintEntity).Is合計行)
			{
				e.FieldLayout = this.xamDataGrid1.FieldLayouts["forGoukei"];
			}
		}
    }

    public class UchiwakePrintEntity
    {
        public string 種類　{ get; set; }
        public string 用途 { get; set; }
        public string 計テキスト　{ get { return "計"; }  }
        public string 不動産の所在地 { get; set; }
        public string 貸借人住所 { get; set; }
        public string 貸借人氏名 { get; set; }
        public string 賃貸契約期間自 { get; set; }
        public string 賃貸契約期間至 { get; set; }
        public string 貸付面積 { get; set; }
        public string 賃貸料月額 { get; set; }
        public string 賃貸料年額 { get; set; }
        public string 礼権更 { get; set; }
        public string 礼権更金額 { get; set; }
        public string 名義書換料 { get; set; }
        public string 保証金敷金 { get; set; }
        public bool Is合計行 { get; set; }

        /// <summary>
        /// Lazy iterator: nothing is read or summed until the grid enumerates it, and records is
        /// walked twice, once by Count and once by the loop.
        /// </summary>
        public static IEnumerable<UchiwakePrintEntity> CreatePrintEntities(IEnumerable<FudousanDataContract> records)
        {
            // レコードが無い場合は空データを渡す
            if (records.Count() == 0)
            {
                // Only this blank row is produced; no total row follows it.
                yield return new UchiwakePrintEntity();
                yield break;
            }
            
            var converter = new YachinKBNToStringConverter
            {
                FullName = false
            };

			// Running sums for the total row; monthly rent and area are shown per row but never
			// summed.
			decimal _yearTotal = 0;
			decimal _yachinTotal = 0;
			decimal _kakikaeTotal = 0;
			decimal _hoshoTotal = 0;
            foreach (var rec in records)
            {
                var ent = new UchiwakePrintEntity();
                try
                {
                    ent.種類 = rec.kind;
                    ent.用途 = rec.youto;
                    ent.不動産の所在地 = rec.shozaichi;
                    // When the tenant's address matches the property, the property location is
                    // printed as the address.
                    ent.貸借人住所 = rec.isEqualShozaichi ? rec.shozaichi : rec.jusho;
                    ent.貸借人氏名 = rec.name;
                    ent.賃貸契約期間自 = BuildWarekiMonthString(rec.start);
                    ent.賃貸契約期間至 = BuildWarekiMonthString(rec.end);
                    ent.貸付面積 = rec.menseki;
                    if (rec.monthAmount.HasValue)
                    {
                        // "###,##0" groups thousands and keeps a lone zero: 1234567 prints as
                        // 1,234,567 and 0 as 0.
                        ent.賃貸料月額 = rec.monthAmount.Value.ToString("###,##0");
                    }
                    if (rec.yearAmount.HasValue)
                    {
                        _yearTotal += (decimal)rec.yearAmount.Value;
                        ent.賃貸料年額 = rec.yearAmount.Value.ToString("###,##0");
                    }
                    if (rec.yachinAmount.HasValue)
                    {
                        _yachinTotal += (decimal)rec.yachinAmount.Value;
                        ent.礼権更金額 = rec.yachinAmount.Value.ToString("###,##0");
                        // The type label is set only when a key-money amount exists; otherwise it
                        // stays blank even if yachinKBN is set.
                        ent.礼権更 = converter.Convert(rec.yachinKBN, null, null, null) as string;
                    }
                    else
                    {
                        ent.礼権更 = null;
                    }
                    if (rec.kakikaeAmount.HasValue)
                    {
                        _kakikaeTotal += (decimal)rec.kakikaeAmount.Value;
                        ent.名義書換料 = rec.kakikaeAmount.Value.ToString("###,##0");
                    }
                    if (rec.hoshoAmount.HasValue)
                    {
                        _hoshoTotal += (decimal)rec.hoshoAmount.Value;
                        ent.保証金敷金 = rec.hoshoAmount.Value.ToString("###,##0");
                    }
                }
                catch (System.OverflowException) { }    // 金額が大きすぎる場合は数値欄を空欄にして印刷する

                // After an overflow the row keeps whatever fields were set before the throw, and
                // the totals keep amounts already added.
                yield return ent;
            }

            // 合計欄
            yield return new UchiwakePrintEntity()
                {
                    Is合計行 = true,
                    賃貸料年額 = _yearTotal.ToString("###,##0"),
                    礼権更金額 = _yachinTotal.ToString("###,##0"),
                    名義書換料 = _kakikaeTotal.ToString("###,##0"),
                    保証金敷金 = _hoshoTotal.ToString("###,##0")
                };
        }

        /// <summary>
        /// Returns an empty string for a missing date or one GetWareki cannot convert; otherwise
        /// era character, a dot, then year and month padded to width 2, so era X, year 5, month 4
        /// gives "X. 5年 4月".
        /// </summary>
        private static string BuildWarekiMonthString(DateTime? dt)
        {
            if (!dt.HasValue)
            {
                return string.Empty;
            }

            int year = 0;
            char? gengo = null;
            if (!DateFormatter.GetWareki(dt.Value, out year, out gengo))
            {
                return "";
            }

            return string.Format("{0}.{1,2}年{2,2}月", gengo, year, dt.Value.Month);
        }
    }
}

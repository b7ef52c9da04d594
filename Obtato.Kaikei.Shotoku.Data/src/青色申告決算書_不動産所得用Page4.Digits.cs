/*
 * Supplies fixed digit-count limits for the nullable decimal amount properties of
 * 青色申告決算書_不動産所得用Page4, one pair of getters per amount. Each amount property has a _totalDigits
 * getter that returns 12 and a _fractionDigits getter that returns 0. No getter reads a backing
 * field, so the values stay the same whatever amount is stored. The amount setters in the other
 * part of the class compare and store values without consulting these getters, so any enforcement
 * of the limits lies with whoever reads them. Each getter is virtual, so a derived class can
 * change the limit for one field without touching the others.
 */
using System.ComponentModel;

namespace Obtato.Kaikei.Shotoku.Data
{
    public partial class 青色申告決算書_不動産所得用Page4 : INotifyPropertyChanged
    {
        /// <summary>
        /// The property name is the amount property's name plus the _totalDigits suffix. Renaming
        /// an amount property without renaming its pair here separates the two, and nothing in the
        /// class links them except the name. With the _fractionDigits value of 0 below, all 12
        /// digits count as integer digits. For example, 123456789012 fits, while 1234567890123 has
        /// 13 digits and does not.
        /// </summary>
        public virtual int 貸借金額_資産_01B_totalDigits
        {
            // The getter returns a literal, so it never raises PropertyChanged. An override that
            // returned a changing value would also raise no notification unless it called
            // OnPropertyChanged itself.
            get { return 12; }
        }
        public virtual int 貸借金額_資産_01E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_02B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_02E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_03B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_03E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_04B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_04E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_05B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_05E_totalDigits
        {
            get { return 12; }
        }
        /// <summary>
        /// The limit is the same 12 in every getter in this group. To widen one field, override
        /// only that getter in a subclass. Editing the literal here changes just this one property,
        /// not the whole row.
        /// </summary>
        public virtual int 貸借金額_資産_06B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_06E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_07B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_07E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_08B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_08E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_09B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_09E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_10B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_10E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_11B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_11E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_12B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_12E_totalDigits
        {
            get { return 12; }
        }
        /// <summary>
        /// The 資産 rows run in B/E pairs from 01 to 23 with identical limits. Their declaration
        /// order matches the Order values of the amount properties, which makes a side-by-side
        /// check straightforward.
        /// </summary>
        public virtual int 貸借金額_資産_13B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_13E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_14B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_14E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_15B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_15E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_16B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_16E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_17B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_17E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_18B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_18E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_19B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_19E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_20B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_20E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_21B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_21E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_22B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_22E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_23B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_23E_totalDigits
        {
            get { return 12; }
        }
        /// <summary>
        /// The 資産 row 24 has only an E getter. This matches the amount properties, which declare
        /// 貸借金額_資産_24E but no 24B. Adding a 24B amount would need a matching getter here to follow
        /// the same pattern.
        /// </summary>
        public virtual int 貸借金額_資産_24E_totalDigits
        {
            get { return 12; }
        }
        /// <summary>
        /// The 合計 getters use the same 12-digit limit as the single rows. If the total is the sum
        /// of the row amounts, each row can fit in 12 digits while their sum needs 13. For example,
        /// two rows of 600000000000 add up to 1200000000000, which exceeds the limit. Checking a
        /// total against this getter is therefore a separate test from checking its rows.
        /// </summary>
        public virtual int 貸借金額_資産_合計B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_資産_合計E_totalDigits
        {
            get { return 12; }
        }
        /// <summary>
        /// The 負債資本 group repeats the 資産 layout with the same limit of 12. Its rows start again at
        /// 01B, and the gaps in this group differ from the 資産 gaps.
        /// </summary>
        public virtual int 貸借金額_負債資本_01B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_01E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_02B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_02E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_03B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_03E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_04B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_04E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_05B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_05E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_06B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_06E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_07B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_07E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_08B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_08E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_09B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_09E_totalDigits
        {
            get { return 12; }
        }
        /// <summary>
        /// Row numbers stay zero-padded to two digits, so the name for row 10 is 10B/10E, not 10B
        /// written as 010B. Any code that builds these names as strings must use the same padding
        /// to find the property.
        /// </summary>
        public virtual int 貸借金額_負債資本_10B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_10E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_11B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_11E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_12B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_12E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_13B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_13E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_14B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_14E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_15B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_15E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_16B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_16E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_17B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_17E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_18B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_18E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_19B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_19E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_20B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_20E_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_21B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_21E_totalDigits
        {
            get { return 12; }
        }
        /// <summary>
        /// The 負債資本 row 22 has only an E getter here. This matches the amount properties, which
        /// declare 貸借金額_負債資本_22E but no 22B.
        /// </summary>
        public virtual int 貸借金額_負債資本_22E_totalDigits
        {
            get { return 12; }
        }
        /// <summary>
        /// Row 23 has both a B and an E getter again, so the gap at 22 does not shift the numbering
        /// of the rows that follow.
        /// </summary>
        public virtual int 貸借金額_負債資本_23B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_23E_totalDigits
        {
            get { return 12; }
        }
        /// <summary>
        /// Row 24 in this group also has only an E getter, mirroring 貸借金額_負債資本_24E, which has no B
        /// counterpart among the amount properties.
        /// </summary>
        public virtual int 貸借金額_負債資本_24E_totalDigits
        {
            get { return 12; }
        }
        /// <summary>
        /// The 負債資本 totals have the same 12-digit limit as the 資産 totals. Equal limits on the two
        /// sides mean that a value which fits on one side also fits on the other.
        /// </summary>
        public virtual int 貸借金額_負債資本_合計B_totalDigits
        {
            get { return 12; }
        }
        public virtual int 貸借金額_負債資本_合計E_totalDigits
        {
            get { return 12; }
        }
        /// <summary>
        /// The _fractionDigits getters start here and cover exactly the same names as the
        /// _totalDigits getters, including the same gaps. A value of 0 allows no digits after the
        /// decimal point. For example, 1500 fits, but 1500.5 would need one fraction digit.
        /// </summary>
        public virtual int 貸借金額_資産_01B_fractionDigits
        {
            // Returning 0 does not round or truncate anything. A decimal such as 1500.5 can still
            // be assigned to the amount property, because its setter only compares the old and new
            // values. Any rounding has to happen where this limit is read.
            get { return 0; }
        }
        public virtual int 貸借金額_資産_01E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_02B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_02E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_03B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_03E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_04B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_04E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_05B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_05E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_06B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_06E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_07B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_07E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_08B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_08E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_09B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_09E_fractionDigits
        {
            get { return 0; }
        }
        /// <summary>
        /// With 12 total and 0 fraction digits, the largest magnitude these limits allow is
        /// 999,999,999,999. That is far inside the range of System.Decimal, so the limit, not the
        /// storage type, sets the bound.
        /// </summary>
        public virtual int 貸借金額_資産_10B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_10E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_11B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_11E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_12B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_12E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_13B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_13E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_14B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_14E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_15B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_15E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_16B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_16E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_17B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_17E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_18B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_18E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_19B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_19E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_20B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_20E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_21B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_21E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_22B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_22E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_23B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_23E_fractionDigits
        {
            get { return 0; }
        }
        /// <summary>
        /// The 資産 row 24 again has only an E entry, keeping this list in step with the _totalDigits
        /// list above.
        /// </summary>
        public virtual int 貸借金額_資産_24E_fractionDigits
        {
            get { return 0; }
        }
        /// <summary>
        /// The fraction limit on the 資産 totals is also 0. If every row is a whole number, their sum
        /// is also a whole number, so the totals cannot break this limit while their rows keep it.
        /// </summary>
        public virtual int 貸借金額_資産_合計B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_資産_合計E_fractionDigits
        {
            get { return 0; }
        }
        /// <summary>
        /// The 負債資本 fraction getters begin here in the same order as their _totalDigits
        /// counterparts. Keeping both lists in step makes a missing pair easy to spot when a row is
        /// added.
        /// </summary>
        public virtual int 貸借金額_負債資本_01B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_01E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_02B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_02E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_03B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_03E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_04B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_04E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_05B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_05E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_06B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_06E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_07B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_07E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_08B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_08E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_09B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_09E_fractionDigits
        {
            get { return 0; }
        }
        /// <summary>
        /// Overriding only one getter of a pair is possible because each is virtual. For example,
        /// raising totalDigits to 14 while leaving fractionDigits at 0 widens that field to 14
        /// integer digits without allowing any fractional part.
        /// </summary>
        public virtual int 貸借金額_負債資本_10B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_10E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_11B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_11E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_12B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_12E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_13B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_13E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_14B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_14E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_15B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_15E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_16B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_16E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_17B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_17E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_18B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_18E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_19B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_19E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_20B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_20E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_21B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_21E_fractionDigits
        {
            get { return 0; }
        }
        /// <summary>
        /// The 負債資本 row 22 has an E entry only, matching the _totalDigits list and the amount
        /// property 貸借金額_負債資本_22E.
        /// </summary>
        public virtual int 貸借金額_負債資本_22E_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_23B_fractionDigits
        {
            get { return 0; }
        }
        public virtual int 貸借金額_負債資本_23E_fractionDigits
        {
            get { return 0; }
        }
        /// <summary>
        /// Row 24 of 負債資本 likewise has only an E fraction getter.
        /// </summary>
        public virtual int 貸借金額_負債資本_24E_fractionDigits
        {
            get { return 0; }
        }
        /// <summary>
        /// The totals on this side close out the list. Each of the 97 amount properties has one
        /// _totalDigits and one _fractionDigits getter, and the pairs follow the same sequence as
        /// the amount properties.
        /// </summary>
        public virtual int 貸借金額_負債資本_合計B_fractionDigits
        {
            get { return 0; }
        }
        /// <summary>
        /// This is the last getter in this part of the class. Any new amount property added to the
        /// class needs both a _totalDigits and a _fractionDigits getter here to be described the
        /// same way as the others.
        /// </summary>
        public virtual int 貸借金額_負債資本_合計E_fractionDigits
        {
            get { return 0; }
        }
    }
}

/*
 * Supplies the grid-side helpers for the breakdown list. XamDataGridDataAdapter builds a DataView
 * with one column per contract property except Content, plus two derived display columns. It
 * copies values between contracts and rows by reflection and recomputes the display columns on
 * every copy into a row. YachinKBNToStringConverter turns the fee codes 1 to 3 into short or full
 * labels and back, while NumBoxEditor and FudosanShotokuUchiwakeViewFormat handle nullable decimal
 * editing and decimal text formatting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.ComponentModel;
using System.Windows;
using System.Windows.Data;
using Infragistics.Windows.Editors;

using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku
{
    #region Numeric Editor
    public class NumBoxEditor : ValueEditor
    {
        static NumBoxEditor()
        {
            // Overriding the default style key makes WPF look up a style keyed by NumBoxEditor
            // instead of the ValueEditor style.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(
                typeof(NumBoxEditor),
                new FrameworkPropertyMetadata(typeof(NumBoxEditor)));
        }

        // オーバーライドするメソッドは省略
        // 参照箇所で実装箇所を上書き
        public override bool CanEditType(Type type)
        {
            // Only Nullable<decimal> qualifies; a plain decimal or any other type makes the editor
            // decline.
            return type == typeof(decimal?);
        }

        public override bool CanRenderType(Type type)
        {
            return type == typeof(decimal?);
        }
    }
    #endregion
    #region ViewFormat
    /// <summary>
    /// FudosanShotokuUchiwakeView IFormatProvider の拡張
    /// XamText 用
    /// </summary>
    public class FudosanShotokuUchiwakeViewFormat : IFormatProvider, ICustomFormatter
    {
        #region IFormatProvider member
        public object GetFormat(Type formatType)
        {
            // Returning itself for ICustomFormatter is what makes string.Format route each
            // argument through Format below; every other format type gets null.
            if (formatType == typeof(ICustomFormatter)) {
                return this;
            }
            return null;
        }
        #endregion

        #region ICustomFormatter member
        public string Format(string fmt, object arg, IFormatProvider formatProvider)
        {
            // A non-null decimal? arrives boxed as decimal, so it passes; null and every other
            // type print as an empty string. The number is formatted with fmt under the current
            // culture, so for example 1234 with "#,0" gives "1,234" under ja-JP.
            if (arg == null || arg.GetType() != typeof(decimal)) {
                return string.Empty;
            }
            return ((decimal)arg).ToString(fmt);
        }
        #endregion
    }
    #endregion
    #region ConvertXamDataGrid
    /// <summary>
    /// DataContract <-> DataRow 変換
    /// </summary>
    public class XamDataGridDataAdapter
    {
        /// <summary>
        /// 摘要データを DataView に変換
        /// </summary>
        /// <typeparam name="Tkey"></typeparam>
        /// <typeparam name="TValue"></typeparam>
        /// <param name="data">摘要データ(dict)</param>
        /// <returns>摘要データ(DataTable)</returns>
        public static DataView ToDataView<Tkey, TValue>(IDictionary<Tkey, TValue> data)
        {
            // Nullable property types are unwrapped because DataColumn cannot hold Nullable<T>;
            // Copy stores null values as DBNull instead.
            var pdc = TypeDescriptor.GetProperties(typeof(TValue));
            DataTable dataTable = new DataTable();
            for (int index = 0; index < pdc.Count; index++) {
                PropertyDescriptor pd = pdc[index];
                // Content is left out here and in both Copy methods, so it never becomes a column.
                if (!pd.Name.Equals("Content")) {
                    dataTable.Columns.Add(
                        pd.Name,
                        Nullable.GetUnderlyingType(pd.PropertyType) ?? pd.PropertyType);
                }
            }
            // 賃貸人・賃借人
            dataTable.Columns.Add("jushoDisplay", typeof(string));
            // 権：権利金
            // 更：更新料
            // 礼：礼金
            dataTable.Columns.Add("yachinKBNDisplay", typeof(int));
            // Rows follow the dictionary's enumeration order and the keys are not used; each Copy
            // also fills jushoDisplay and yachinKBNDisplay.
            foreach (var record in data.Values) {
                DataRow row = dataTable.NewRow();
                Copy<TValue>(record, row);
                dataTable.Rows.Add(row);
            }
            return new DataView(dataTable);
        }
        /// <summary>
        /// Sentinel stored in yachinKBNDisplay when no amount is set. Because -1 is outside 1 to 3,
        /// YachinKBNToStringConverter renders it as an empty string.
        /// </summary>
        public static readonly int YachinKBNDisplayNullValue = -1;
        /// <summary>
        /// DataRow 中の賃貸人・賃借人を同一か否かで表示を切り替え
        /// </summary>
        /// <param name="row"></param>
        public static void setJushoDisplay(DataRow row)
        {
            // The cast expects isEqualShozaichi to hold a bool, not DBNull.
            if ((bool)row["isEqualShozaichi"]) {
                // 賃貸人・賃借人が同一の場合は真貸人の不動産の所在地を指定
                row["jushoDisplay"] = row["shozaichi"];
            } else {
                // 賃貸人・賃借人が異なる場合は賃借人の住所を指定
                row["jushoDisplay"] = row["jusho"];
            }
        }

        /// <summary>
        /// DataRow 中の礼金等の必要性を判断し、表示を切り替え
        /// </summary>
        /// <param name="row"></param>
        public static void setYachinKBNDisplay(DataRow row)
        {
            // For example, a row with yachinKBN 3 and an empty yachinAmount shows nothing, while
            // the same row with an amount of 1000 shows code 3.
            if (row["yachinAmount"] == DBNull.Value) {
                // 金額が空なら、表示しない
                row["yachinKBNDisplay"] = YachinKBNDisplayNullValue;
            } else {
                row["yachinKBNDisplay"] = row["yachinKBN"];
            }
        }

        /// <summary>
        /// FudousanDataContract オブジェクトを DataRow にコピーする
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="from">オブジェクト</param>
        /// <param name="to">データロウ</param>
        public static void Copy<T>(T from, DataRow to)
        {
            // A null source or null row makes the copy a silent no-op.
            if (from == null || to == null) {
                return;
            }
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(typeof(T))) {
                if (!pd.Name.Equals("Content")) {
                    // Each property needs a column of the same name in the row, as ToDataView
                    // creates; null values become DBNull.
                    to[pd.Name] = pd.GetValue(from) ?? DBNull.Value;
                }
            }
            // Recomputing both display columns after every copy keeps them in step with the values
            // just written.
            setJushoDisplay(to);
            setYachinKBNDisplay(to);
        }
        /// <summary>
        /// DataRow上の値を FudousanDataContract オブジェクトにコピーする
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="row">データロウ</param>
        /// <param name="value">オブジェクト</param>
        public static void Copy<T>(DataRow row, T value)
        {
            if (row == null || value == null) {
                return;
            }
            foreach (PropertyDescriptor pd in TypeDescriptor.GetProperties(typeof(T))) {
                if (!pd.Name.Equals("Content")) {
                    // DBNull becomes null, so nullable properties receive no value. The display
                    // columns are not copied back because they match no property.
                    pd.SetValue(value, row[pd.Name] == DBNull.Value ? null : row[pd.Name]);
                }
            }
        }
    }
    #endregion

    #region YachinKBNToStringConverter
    /// <summary>
    /// 礼金等の種別の表示を切り替える
    /// FullName = true : 末尾に「金」を追加して表示する
    /// DataGrid での使用を想定
    /// </summary>    
    public class YachinKBNToStringConverter : IValueConverter
    {
        /// <summary>
        /// Selects the full labels such as "礼金" instead of the one-character ones such as "礼".
        /// </summary>
        public bool FullName { get; set; } // フルネーム表示フラグ

        #region IValueConverter member
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Non-int values, including DBNull, and codes outside 1 to 3 such as
            // YachinKBNDisplayNullValue render as an empty string.
            if (value == null || !(value is int)) {
                return "";
            }
            int kbn = (int)value;
            if (FullName) {
                switch (kbn) {
                    case 1: return "権利金";
                    case 2: return "更新料";
                    case 3: return "礼金";
                }
            } else {
                switch (kbn) {
                    case 1: return "権";
                    case 2: return "更";
                    case 3: return "礼";
                }
            }
            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Null, an unsupported type or a ComboBoxItem without content all map to 3, the same
            // default as an unknown label.
            if (value == null ||
                (!(value is string) && !(value is System.Windows.Controls.ComboBoxItem)) ||
                (value is System.Windows.Controls.ComboBoxItem &&
                (value as System.Windows.Controls.ComboBoxItem).Content == null)) {
                return 3; // default : 礼金
            }
            // ComboBox から渡された場合を考慮しているため、見た目のこの複雑さを許容
            string kbn = value is System.Windows.Controls.ComboBoxItem ?
                (value as System.Windows.Controls.ComboBoxItem).Content.ToString() :
                (string)value;
            // The label must match the current FullName mode: "更" gives 2 when FullName is false
            // but falls through to 3 when it is true.
            if (FullName) {
                switch (kbn) {
                    case "権利金": return 1;
                    case "更新料": return 2;
                    case "礼金": return 3;
                }
            } else {
                switch (kbn) {
                    case "権": return 1;
                    case "更": return 2;
                    case "礼": return 3;
                }
            }
            return 3; // default : 礼金
        }
        #endregion        
    }
    #endregion
}

/*
 * Holds the display strings for the basic-settings screen and the pieces that show them. Two
 * one-way value converters turn the minus-sign style and the 青色申告特別控除 choice into label text, and
 * three small structs pair a setting value with its combo-box text. The converters read their
 * labels from KihonSetteiResource's static fields, so changing a field changes the converter
 * output as well.
 */
using System;
using System.Windows;
using System.Windows.Data;

using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Toolkit;
using Obtato.Kaikei.Shotoku.Library.UI;
using Obtato.App.Kaikei.Plugin.VelleVex;

namespace Obtato.Kaikei.Shotoku.UIModules.Settei
{
    #region リソース

    /// <summary>
    /// KihonSetteiResourceクラスです。
    /// </summary>
    public class KihonSetteiResource
    {
        #region テキスト

        /// <summary>
        /// テキスト
        /// </summary>
        public static readonly string 表示設定_マイナス = "-9,999"; 
        /// <summary>
        /// 表示設定_マイナス and 表示設定_白塗三角 are sample renderings of a negative amount in each minus-sign
        /// style, and MinusOutputTypeConverter returns them.
        /// </summary>
        public static readonly string 表示設定_白塗三角 = "△9,999";
        public static readonly string 控除額_65万円 = "65万円の青色申告特別控除を受ける";
        public static readonly string 控除額_55万円 = "55万円の青色申告特別控除を受ける";
        public static readonly string 控除額_10万円 = "10万円の青色申告特別控除を受ける";
        public static readonly string 控除額定_編集 = "青色申告特別控除額を編集する";
        public static readonly string 控除額_一般 = "一般";
        public static readonly string 控除額_農業 = "農業";
        public static readonly string 控除額_不動産 = "不動産";
        public static readonly string 控除額_青色_控除前の所得 = "青色申告特別控除前の所得";
        public static readonly string 控除額_青色_控除額 = "青色申告特別控除額";
        public static readonly string 控除額_白色_控除前の所得 = "専従者控除前の所得金額";
        public static readonly string 控除額_白色_控除額 = "専従者控除額";
        #endregion テキスト

        #region メッセージ
        /// <summary>
        /// メッセージ
        /// </summary>
        public static readonly string MSG_0203 = 
            "［表示設定］にある「会計期間」の日付に誤りがあります。\n" +
            "「会計期間」の日付を正しく入力してください。";
        #endregion メッセージ
    }

    #region コンバーター
    
    /// <summary>
    /// MinusOutputTypeConverterクラスです。
    /// </summary>
    [ValueConversion(typeof(MinusSignType), typeof(string))]
    public class MinusOutputTypeConverter : IValueConverter
    {
        /// <summary>
        /// value must be a boxed MinusSignType, or the unboxing cast throws; Minus gives "-9,999",
        /// Triangle gives "△9,999", and any other member gives an empty string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            switch ((MinusSignType)value)
            {
                case MinusSignType.Minus:
                    return KihonSetteiResource.表示設定_マイナス;
                case MinusSignType.Triangle:
                    return KihonSetteiResource.表示設定_白塗三角;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Converting back is not supported, so bindings through this converter must be one-way.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }

   
    /// <summary>
    /// KoujoTypeConverterクラスです。
    /// </summary>
    [ValueConversion(typeof(Data.申告設定.控除額設定.青色申告特別控除), typeof(string))]
    public class KoujoTypeConverter : IValueConverter
    {
        /// <summary>
        /// Maps each of the four listed 青色申告特別控除 members to its label, for example
        /// _55万円の青色申告特別控除を受ける to 控除額_55万円; any other member renders as an empty string.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            switch ((Data.申告設定.控除額設定.青色申告特別控除)value)
            {
                case Data.申告設定.控除額設定.青色申告特別控除._65万円の青色申告特別控除を受ける:
                    return KihonSetteiResource.控除額_65万円;
                case Data.申告設定.控除額設定.青色申告特別控除._55万円の青色申告特別控除を受ける:
                    return KihonSetteiResource.控除額_55万円;
                case Data.申告設定.控除額設定.青色申告特別控除._10万円の青色申告特別控除を受ける:
                    return KihonSetteiResource.控除額_10万円;
                case Data.申告設定.控除額設定.青色申告特別控除.青色申告特別控除額を編集する:
                    return KihonSetteiResource.控除額定_編集;
                default:
                    return "";
            }
        }

        /// <summary>
        /// Throws on every call, which limits this converter to one-way bindings.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
    #endregion コンバーター

    #region コンボボックス内アイテムの構造体

    /// <summary>
    /// Combo-box entry that pairs a MinusSignType with the text shown for it; as a struct, it is
    /// copied on every assignment.
    /// </summary>
    public struct MinusValueDispComboBoxItem
    {
        /// <summary>
        /// マイナス値の表示形式
        /// </summary>
        public MinusSignType マイナス値の表示 { get; set; }

        /// <summary>
        /// 表示内容
        /// </summary>
        public string 表示内容 { get; set; }
    }

    /// <summary>
    /// Combo-box entry that pairs a 土地建物用作成枚数 count with its display text.
    /// </summary>
    public struct SakuseiMaisuComboBoxItem
    {
        /// <summary>
        /// 土地建物用作成枚数
        /// </summary>
        public Int32 土地建物用作成枚数 { get; set; }

        /// <summary>
        /// 表示内容
        /// </summary>
        public string 表示内容 { get; set; }
    }

    /// <summary>
    /// Combo-box entry that pairs a 青色申告特別控除 value with its display text; the property holds
    /// whichever member is chosen.
    /// </summary>
    public struct AoiroKoujoComboBoxItem
    {
        /// <summary>
        /// 青色申告特別控除
        /// </summary>
        public Data.申告設定.控除額設定.青色申告特別控除 青色申告特別控除_65万円の { get; set; }

        /// <summary>
        /// 表示内容
        /// </summary>
        public string 表示内容 { get; set; }
    }
    #endregion
}
#endregion リソース

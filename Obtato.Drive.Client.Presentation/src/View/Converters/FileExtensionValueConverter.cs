/*
 * Multi-binding converter that turns a file name and its FileAttributeType into the kind text
 * shown in a file list. For files, the extension is looked up through FileAssocitationUtils. If
 * that gives nothing, it falls back to the upper-cased extension followed by "ファイル". Anything that
 * is not a file is labelled as a folder.
 */
using System;
using System.Globalization;
using System.Windows.Data;

using Obtato.Drive.Client.Common;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;

namespace Obtato.Drive.Client.Presentation.View.Converters
{
    /// <summary>
    /// 拡張子(ファイルの種類)変換クラスです。
    /// </summary>
    [ValueConversion(typeof(String), typeof(String))]
    public class FileExtensionValueConverter : IMultiValueConverter
    {
        /// <summary>
        ///値コンバーターを使用して、バインディング ターゲットに値を渡す前にバインディング ソースの値を変換します。
        /// </summary>
        /// <param name="value">ソース値。</param>
        /// <param name="targetType">バインディング ターゲット プロパティのタイプ。</param>
        /// <param name="parameter">コンバーターが使用するパラメーター。</param>
        /// <param name="culture">使用するカルチャ。</param>
        /// <returns>変換された値。</returns>
        public object Convert(object[] value, Type targetType, object parameter, CultureInfo culture)
        {
            // Needs exactly two values with a non-null name; otherwise the text is blank.
            if (value == null || value.Length != 2 || value[0] == null)
            {
                return string.Empty;
            }

            String FileName = value[0].ToString();

            // If the second value is not a FileAttributeType, fileAttr is null and the folder
            // label at the end is returned.
            FileAttributeType? fileAttr = value[1] as FileAttributeType?;

            if (fileAttr.HasValue)
            {
                switch (fileAttr.Value)
                {
                    case FileAttributeType.File:
                        int index = FileName.LastIndexOf('.');
                        // A name with no dot (-1) or only a leading dot (0), such as ".profile",
                        // gives an empty kind.
                        if (index <= 0)
                        {
                            return string.Empty;
                        }
                        else
                        {
                            // The extension keeps its dot, e.g. "report.txt" gives ".txt", and is
                            // passed to the association lookup in that form.
                            string extensionStr = FileName.Substring(index);
                            string kindAss = FileAssocitationUtils.GetKindAssociation(extensionStr);
                            if (!String.IsNullOrEmpty(kindAss))
                            {
                                return kindAss;
                            }
                            else
                            {
                                if (!String.IsNullOrEmpty(extensionStr))
                                {
                                    // With no association, the dot is removed and the rest
                                    // upper-cased, so ".txt" becomes "TXT ファイル".
                                    return String.Format("{0} {1}", extensionStr.Replace(".", String.Empty).ToUpper(), "ファイル");
                                }
                                return "ファイル";
                            }
                        }
                    // Every FileAttributeType other than File is shown as a folder.
                    default:
                        return ("ファイル フォルダー");
                }
            }

            return ("ファイル フォルダー");
        }

        /// <summary>
        ///バインディング ターゲットの値を変更し、その変更をバインディング ソースに渡します。
        /// </summary>
        /// <param name="value">ターゲット値。</param>
        /// <param name="targetType">変換対象の型。</param>
        /// <param name="parameter">コンバーターが使用するパラメーター。</param>
        /// <param name="culture">使用するカルチャ。</param>
        /// <returns>変換された値。</returns>
        public object[] ConvertBack(object value, Type[] targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}

/*
 * Converter that gives the maximum length a name input allows for a FileInfoBaseModel, based on
 * its FullPathFromRoot and FileName. The limit is 148 less the length of the path without the
 * current name. It returns 0 when the model, its name or its path is null.
 */
using System;
using System.Windows.Data;
using System.Globalization;

using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Presentation.View.Converters
{
    /// <summary>
    /// 入力最大文字数変換クラスです。
    /// </summary>
    [ValueConversion(typeof(FileInfoBaseModel), typeof(int))]
    public class MaxLengthValueConverter : IValueConverter
    {
        /// <summary>
        ///値コンバーターを使用して、バインディング ターゲットに値を渡す前にバインディング ソースの値を変換します。
        /// </summary>
        /// <param name="value">ソース値。</param>
        /// <param name="targetType">バインディング ターゲット プロパティのタイプ。</param>
        /// <param name="parameter">コンバーターが使用するパラメーター。</param>
        /// <param name="culture">使用するカルチャ。</param>
        /// <returns>変換された値。</returns>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            FileInfoBaseModel model = value as FileInfoBaseModel;
            if ((model != null) && (model.FileName != null))
            {
                String s = model.FullPathFromRoot;
                if (s != null)
                {
                    // Both checks above must pass; FileName is then never null here.
                    return CheckDirectoryNameLength(s, model.FileName);
                }
            }
            return 0;
        }

        /// <summary>
        ///バインディング ターゲットの値を変更し、その変更をバインディング ソースに渡します。
        /// </summary>
        /// <param name="value">ターゲット値。</param>
        /// <param name="targetType">変換対象の型。</param>
        /// <param name="parameter">コンバーターが使用するパラメーター。</param>
        /// <param name="culture">使用するカルチャ。</param>
        /// <returns>変換された値。</returns>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// ファイルの長さ位置から、入力欄の最大文字数を返す。
        /// </summary>
        /// <param name="filepath">ファイルパス</param>
        /// <param name="fileName">ファイル名</param>
        /// <returns></returns>
        private int CheckDirectoryNameLength(String filepath, String fileName)
        {
            int filePathCount = filepath.Length;
            // A negative result means the current path already exceeds 148 characters.
            int maxDirectoryCount = 148 - filePathCount;
            int inputFileNameCount = fileName == null ? 0 : fileName.Length;
            if (maxDirectoryCount >= 0)
            {
                // 148からファイルパスの長さを除いたものを返却。
                return 148 - (filepath.Length - inputFileNameCount);
            }
            else
            {
                // For an over-long path, the limit is the current name length, so the name cannot
                // grow; e.g. path 160 and name 20 give 20.
                return inputFileNameCount;
            }
        }
    }
}

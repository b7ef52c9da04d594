/*
 * Converter that wraps a Collection<FileInfoBaseModel> in a collection view sorted by FileName and
 * filtered for a folder tree. The default filter drops File and Link entries and keeps every other
 * entry. The parameter "0" selects a filter that hides every entry. Values of any other type are
 * returned unchanged.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Data;
using System.Globalization;

using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Presentation.View.Converters
{
    /// <summary>
    /// ディレクトリ以外の対象をフィルターする変換クラスです。
    /// </summary>
    [ValueConversion(typeof(object), typeof(ICollectionView))]
    public class FilterDirectoryValueConverter : IValueConverter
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
            Collection<FileInfoBaseModel> filter = value as Collection<FileInfoBaseModel>;
            if (filter != null)
            {
                // A new view is built on each conversion, so sort and filter are set up fresh
                // every time the binding updates.
                CollectionViewSource source = new CollectionViewSource() { Source = filter };
                ICollectionView viewDoneItems = source.View;
                // The sort is by property name, so it depends on FileInfoBaseModel exposing a
                // property called FileName.
                viewDoneItems.SortDescriptions.Add(new SortDescription("FileName", ListSortDirection.Ascending));

                // Equals compares with the string "0", so a parameter given as a number does not
                // pick this branch.
                if (parameter != null && parameter.Equals("0"))
                {
                    viewDoneItems.Filter = n => RecycleDirectoryFilter(n);
                }
                else
                {
                    viewDoneItems.Filter = n => DirectoryFilter(n);
                }
                return viewDoneItems;
            }

            return value;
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
        /// Casts without a check, relying on the items coming from the
        /// Collection&lt;FileInfoBaseModel&gt; given to Convert. Only File and Link are excluded,
        /// so any other attribute value stays visible.
        /// </summary>
        private bool DirectoryFilter(object i)
        {
            FileInfoBaseModel item = (FileInfoBaseModel)i;
            if (((item.FileAttribute == FileAttributeType.File)) || (item.FileAttribute == FileAttributeType.Link))
            {
                //除外データ
                return false;
            }
            else
            {
                //表示対象
                return true;
            }
        }

        private bool RecycleDirectoryFilter(object i)
        {
            // Returns false for every item, so with parameter "0" the view is always empty.
            return false;
        }
    }
}

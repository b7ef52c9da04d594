/*
 * Holds the header and footer settings for printing and raises PropertyChanged for a property only
 * when its value actually changes, so bound controls refresh. UpdateByFudosanPrintSetting copies a
 * FudosanPrintSetting onto these properties, translating the date and page-number enums into a
 * flag plus a value.
 */
using System;
using System.ComponentModel;

using Obtato.Kaikei.Shotoku.Models.Fudosan;

namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.View
{
    /// <summary>
    /// 印刷時のヘッダー・フッターに表示する設定
    /// </summary>
    public class PrintParameter : INotifyPropertyChanged
    {
        private bool _isPrintDate;
        private DateTime? _printDate;
        private string _title = "";
        /// <summary>
        /// These defaults apply until UpdateByFudosanPrintSetting or a caller sets the properties.
        /// The page suffix default starts with a space, unlike the suffixes that method assigns.
        /// </summary>
        private string _jigyoushoMei = "事業所名";
        private bool _showJigyousho = true;
        private bool _showPageNo = true;
        private string _pageNoSuffix = " ページ";

        /// <summary>
        /// タイトル
        /// </summary>
        public string Title {
            get {
                return _title;
            }
            set {
                // The equality check suppresses the event when the same value is assigned again;
                // every setter below follows this pattern.
                if (_title == value)
                    return;
                _title = value;
                OnPropertyChanged("Title");
            }
        }

        /// <summary>
        /// 事業所名
        /// </summary>
        public string JigyoushoMei {
            get {
                return _jigyoushoMei;
            }
            set {
                if (_jigyoushoMei == value)
                    return;
                _jigyoushoMei = value;
                OnPropertyChanged("JigyoushoMei");
            }
        }

        /// <summary>
        /// 事業所名を表示するか
        /// </summary>
        public bool ShowJigyousho {
            get {
                return _showJigyousho;
            }
            set {
                if (_showJigyousho == value)
                    return;
                _showJigyousho = value;
                OnPropertyChanged("ShowJigyousho");
            }
        }

        /// <summary>
        /// ページ番号を表示するか
        /// </summary>
        public bool ShowPageNo {
            get {
                return _showPageNo;
            }
            set {
                if (_showPageNo == value)
                    return;
                _showPageNo = value;
                OnPropertyChanged("ShowPageNo");
            }
        }

        /// <summary>
        /// ページ番号の後ろに付ける文字列
        /// </summary>
        public string PageNoSuffix {
            get {
                return _pageNoSuffix;
            }
            set {
                if (_pageNoSuffix == value)
                    return;
                _pageNoSuffix = value;
                OnPropertyChanged("PageNoSuffix");
            }
        }

        /// <summary>
        /// 処理日を印刷するか
        /// </summary>
        public bool IsPrintDate {
            get {
                return _isPrintDate;
            }
            set {
                if (_isPrintDate == value)
                    return;
                _isPrintDate = value;
                OnPropertyChanged("IsPrintDate");
            }
        }

        /// <summary>
        /// 処理日
        /// </summary>
        public DateTime? PrintDate {
            get {
                return _printDate;
            }
            set {
                // Nullable comparison: assigning null over null, or the same date again, raises
                // nothing.
                if (_printDate == value)
                    return;
                _printDate = value;
                OnPropertyChanged("PrintDate");
            }
        }

        protected void OnPropertyChanged(string propName)
        {
            // With no subscribers the event is skipped, so the setters work before any binding
            // attaches.
            if (PropertyChanged == null) {
                return;
            }
            PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 印刷設定の内容を反映する
        /// </summary>
        /// <param name="fps">印刷設定</param>
        public virtual bool UpdateByFudosanPrintSetting(FudosanPrintSetting fps)
        {
            // Enum values not listed in either switch leave the related properties unchanged.
            switch (fps.ShoribiType) {
                case ShoribiType.印刷しない:
                    // Only the flag is cleared; PrintDate keeps whatever value it had.
                    IsPrintDate = false;
                    break;
                case ShoribiType.指定日:
                    IsPrintDate = true;
                    PrintDate = fps.Shoribi;
                    break;
                case ShoribiType.当日:
                    IsPrintDate = true;
                    // DateTime.Today is read when this method runs and stored as a fixed value.
                    PrintDate = DateTime.Today;
                    break;
            }
            switch (fps.PageNumberFormatType) {
                case PageNumberFormatType.印刷しない:
                    // PageNoSuffix keeps its previous value when page numbers are turned off.
                    ShowPageNo = false;
                    break;
                case PageNumberFormatType.頁:
                    ShowPageNo = true;
                    PageNoSuffix = "頁";
                    break;
                case PageNumberFormatType.ページ:
                    ShowPageNo = true;
                    PageNoSuffix = "ページ";
                    break;
            }
            ShowJigyousho = fps.IsPrintJigyousho;
            // Title is copied as given, including null.
            Title = fps.Title;
            // The result is always false.
            return false;
        }
    }
}

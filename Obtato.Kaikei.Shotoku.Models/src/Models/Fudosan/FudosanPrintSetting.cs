/*
 * Holds the print options for one report: report kind, name and title, whether to print the office
 * name, page-number and processing-date formats, the processing date itself, and sort order. Every
 * property stores its value and then raises PropertyChanged with its own name, so a bound view can
 * refresh. The notification fires even when the new value equals the old one. The constructor sets
 * each default through these setters, and since nothing can have subscribed yet, those first
 * notifications reach no handler.
 */
using System;
using System.ComponentModel;

namespace Obtato.Kaikei.Shotoku.Models.Fudosan
{
    public class FudosanPrintSetting : INotifyPropertyChanged
    {
        private ChohyoType _chohyoType;
        public ChohyoType ChohyoType
        {
            get { return _chohyoType; }
            set
            {
                _chohyoType = value;
                OnPropertyChanged("ChohyoType");
            }
        }

        private string _chohyomei;
        public string Chohyomei
        {
            get { return _chohyomei; }
            set
            {
                _chohyomei = value;
                OnPropertyChanged("Chohyomei");
            }
        }

        private string _title;
        public string Title
        {
            get { return _title; }
            set
            {
                _title = value;
                OnPropertyChanged("Title");
            }
        }

        /// <summary>
        /// Starts true here, and the constructor assigns true again, so either place alone would
        /// keep the default.
        /// </summary>
        private bool _isPrintJigyousho = true;
        /// <summary>
        /// 事業所名の出力処理を行うかどうか
        /// </summary>
        public bool IsPrintJigyousho
        {
            get { return _isPrintJigyousho; }
            set
            {
                _isPrintJigyousho = value;
                OnPropertyChanged("IsPrintJigyousho");
            }
        }

        private PageNumberFormatType _pageType;
        /// <summary>
        /// ページ番号の印字形式
        /// </summary>
        public PageNumberFormatType PageNumberFormatType
        {
            get { return _pageType; }
            set
            {
                _pageType = value;
                OnPropertyChanged("PageNumberFormatType");
            }
        }
        
        private ShoribiType _shoribiType;
        /// <summary>
        /// 処理日の印字形式
        /// </summary>
        public ShoribiType ShoribiType
        {
            get { return _shoribiType; }
            set
            {
                _shoribiType = value;
                OnPropertyChanged("ShoribiType");
            }
        }

        /// <summary>
        /// Nullable so the date can be cleared. DateTime.Today is read once in the constructor, so
        /// an instance kept past midnight still holds the earlier day.
        /// </summary>
        private DateTime? _shoribi;
        public DateTime? Shoribi
        {
            get 
            {
                return _shoribi;
            }
            set 
            {
                _shoribi = value;
                OnPropertyChanged("Shoribi");
            }

        }

        private SortType _sortType;
        /// <summary>
        /// 並べ替え順
        /// </summary>
        public SortType SortType
        {
            get { return _sortType; }
            set
            {
                _sortType = value;
                OnPropertyChanged("SortType");
            }
        }

        /// <summary>
        /// The enum defaults are NotSet or DoNotPrint, so a fresh setting asks for no page number,
        /// no processing date and no particular sort until a caller changes them.
        /// </summary>
        public FudosanPrintSetting()
        {
            ChohyoType = ChohyoType.NotSet;
            Chohyomei = "";
            Title = "";
            IsPrintJigyousho = true;
            PageNumberFormatType = PageNumberFormatType.DoNotPrint;
            ShoribiType = ShoribiType.DoNotPrint;
            Shoribi = DateTime.Today;
            SortType = SortType.NotSet;
        }

        #region プロパティ変更通知用

        /// <summary>
        /// プロパティ変更通知用
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティ変更通知用
        /// </summary>
        /// <param name="propName"></param>
        protected void OnPropertyChanged(string propName)
        {
            // With no subscribers the handler is null, and invoking it would throw
            // NullReferenceException, so the method returns early.
            if (PropertyChanged == null)
            {
                return;
            }
            // イベント発行
            PropertyChanged(this, new PropertyChangedEventArgs(propName));
        }

        #endregion
    }
}

/*
 * Holds one journal entry's fields for binding and mirrors every change to an IKantanTorihikiBook.
 * Each setter returns early on an equal value, stores the new value, pushes it to Book when Book
 * is not null, and only then raises PropertyChanged with the property's name, which
 * KantanTorihikiControl matches as a string. Nullable IDs reach the book as 0 when null, the date
 * arrives as culture-independent text, and the amount as a double. The book is fixed at
 * construction and may be null, in which case the entry only stores values and notifies.
 */
using System;
using System.Globalization;
using Obtato.Kaikei.KantanTorihiki.ViewModel;

namespace Obtato.Kaikei.KantanTorihiki
{
    /// <summary>
    /// 仕訳エントリ
    /// </summary>
    public class ShiwakeEntry : ViewModelBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="book"></param>
        public ShiwakeEntry(IKantanTorihikiBook book)
        {
            // Null is accepted; every setter checks Book before calling it.
            Book = book;
        }

        /// <summary>
        /// 簡単取引帳に対する参照
        /// </summary>
        public IKantanTorihikiBook Book { get; private set; }

        TorihikiType _取引タイプ;
        /// <summary>
        /// 取引タイプ
        /// </summary>
        public TorihikiType 取引タイプ
        {
            get
            {
                return _取引タイプ; 
            }
            set
            {
                // Because of the equality guard, assigning the current value neither calls the
                // book nor raises PropertyChanged, so re-assigning the same value from a binding
                // changes nothing.
                if (_取引タイプ == value)
                    return;
                _取引タイプ = value;

                if (Book != null)
                {
                    // The book receives the new type before any PropertyChanged handler runs.
                    Book.SetTorihikiType(_取引タイプ);
                }

                OnPropertyChanged("取引タイプ");
            }
        }

        int? _取引;
        /// <summary>
        /// 取引
        /// </summary>
        public int? 取引
        {
            get
            {
                return _取引;
            }
            set
            {
                if (_取引 == value)
                    return;
                _取引 = value;

                if (Book != null)
                {
                    // Example: setting 取引 to null calls SetBinder(0), and setting it to 7 calls
                    // SetBinder(7); every account ID below maps null to 0 the same way.
                    Book.SetBinder(_取引 != null ? _取引.Value : 0);
                }

                OnPropertyChanged("取引");
            }
        }

        DateTime _取引日;
        /// <summary>
        /// 取引日
        /// </summary>
        public DateTime 取引日
        {
            get
            {
                return _取引日;
            }
            set
            {
                // DateTime equality compares the full value, including the time of day, so a
                // change only in time passes the guard even though the text sent to the book stays
                // the same.
                if (_取引日 == value)
                    return;
                _取引日 = value;

                if (Book != null)
                {
                    // The invariant format gives a four-digit year, a two-digit month and a
                    // two-digit day separated by slashes, whatever the current culture; the time
                    // is dropped.
                    Book.SetTorihikibi(取引日.ToString("yyyy/MM/dd", DateTimeFormatInfo.InvariantInfo));
                }

                OnPropertyChanged("取引日");
            }
        }

        int? _取引手段勘定科目;
        /// <summary>
        /// 取引手段勘定科目のID
        /// </summary>
        public int? 取引手段勘定科目
        {
            get
            {
                return _取引手段勘定科目;
            }
            set
            {
                if (_取引手段勘定科目 == value)
                    return;
                _取引手段勘定科目 = value;

                if (Book != null)
                {
                    Book.SetKanjo(_取引手段勘定科目 != null ? _取引手段勘定科目.Value : 0);
                }

                OnPropertyChanged("取引手段勘定科目");
            }
        }

        int? _取引手段補助科目;
        /// <summary>
        /// 取引手段補助科目
        /// </summary>
        public int? 取引手段補助科目
        {
            get
            {
                return _取引手段補助科目;
            }
            set
            {
                if (_取引手段補助科目 == value)
                    return;
                _取引手段補助科目 = value;

                if (Book != null)
                {
                    Book.SetHojo(_取引手段補助科目 != null ? _取引手段補助科目.Value : 0);
                }

                OnPropertyChanged("取引手段補助科目");
            }
        }

        int? _相手勘定科目;
        /// <summary>
        /// 相手勘定科目
        /// </summary>
        public int? 相手勘定科目
        {
            get
            {
                return _相手勘定科目;
            }
            set
            {
                if (_相手勘定科目 == value)
                    return;
                _相手勘定科目 = value;

                if (Book != null)
                {
                    Book.SetAiteKanjo(_相手勘定科目 != null ? _相手勘定科目.Value : 0);
                }

                OnPropertyChanged("相手勘定科目");
            }
        }

        int? _相手補助科目;
        /// <summary>
        /// 相手補助科目
        /// </summary>
        public int? 相手補助科目
        {
            get
            {
                return _相手補助科目;
            }
            set
            {
                if (_相手補助科目 == value)
                    return;
                _相手補助科目 = value;

                if (Book != null)
                {
                    Book.SetAiteHojo(_相手補助科目 != null ? _相手補助科目.Value : 0);
                }

                OnPropertyChanged("相手補助科目");
            }
        }

        decimal _金額;
        /// <summary>
        /// 金額
        /// </summary>
        public decimal 金額
        {
            get
            {
                return _金額;
            }
            set
            {
                if (_金額 == value)
                    return;
                _金額 = value;

                if (Book != null)
                {
                    // The book receives a double, while the property itself keeps the decimal
                    // value.
                    Book.SetAmount((double)_金額);
                }

                OnPropertyChanged("金額");
            }
        }

        string _摘要;
        /// <summary>
        /// 摘要
        /// </summary>
        public string 摘要
        {
            get
            {
                return _摘要;
            }
            set
            {
                // Strings compare by value, so null and an empty string count as different, and a
                // change between them reaches the book.
                if (_摘要 == value)
                    return;
                _摘要 = value;

                if (Book != null)
                {
                    // Unlike the IDs, a null description is passed to the book as null.
                    Book.SetTekiyo(_摘要);
                }

                OnPropertyChanged("摘要");
            }
        }

        bool _軽減税率適用;
        /// <summary>
        /// 軽減税率適用
        /// </summary>
        public bool 軽減税率適用
        {
            get
            {
                return _軽減税率適用;
            }
            set
            {
                if (_軽減税率適用 == value)
                    return;
                _軽減税率適用 = value;

                if (Book != null)
                {
                    // The tax flags are passed to the book as plain booleans, with no mapping.
                    Book.SetKeigenZeiritsu(_軽減税率適用);
                }

                OnPropertyChanged("軽減税率適用");
            }
        }

        bool _区分記載請求書;
        /// <summary>
        /// 区分記載請求書
        /// </summary>
        public bool 区分記載請求書
        {
            get
            {
                return _区分記載請求書;
            }
            set
            {
                if (_区分記載請求書 == value)
                    return;
                _区分記載請求書 = value;

                if (Book != null)
                {
                    Book.SetKubunKisai(_区分記載請求書);
                }

                OnPropertyChanged("区分記載請求書");
            }
        }
    }
}

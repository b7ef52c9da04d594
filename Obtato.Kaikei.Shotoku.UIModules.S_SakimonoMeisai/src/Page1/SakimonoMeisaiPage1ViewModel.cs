/*
 * Adapts the SakimonoMeisai part of a 申告書B_V10 into rows of cells for page 1 of the futures
 * statement. Each row is an ObservableCollection of NumeralCellContent. Indices 0–2 are the three
 * detail columns, and index 3 holds the total column, which reads the source item's 合計 fields. An
 * edit to a detail cell in one of the eight input rows reaches 金額項目_PropertyChanged, which runs
 * Sumup. Sumup notifies the document and then makes the total column and the computed rows re-read
 * their values. UpdateView pushes change notifications for every row, and 所得区分 switches which of
 * two layouts is visible.
 */
#region

using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Obtato.Kaikei.Shotoku.Data;

#endregion

namespace Obtato.Kaikei.Shotoku.UIModules.S_SakimonoMeisai.View.Page1
{
    public class SakimonoMeisaiPage1ViewModel
        : INotifyPropertyChanged
    {
        /// <summary>
        /// Number of detail columns per row. Every row gets one cell per detail column, bound to
        /// indices 0 to 2 of its source item.
        /// </summary>
        private static readonly Int32 明細列数 = 3;
        /// <summary>
        /// Detail columns plus the total column, so 3 + 1 = 4. The computed rows are refreshed
        /// across all four.
        /// </summary>
        private static readonly Int32 全列数 = 明細列数 + 1;
        /// <summary>
        /// The total cell is appended after the three detail cells, so it sits at index 3. 数量 never
        /// gets a total cell, so indexing it with this value would throw
        /// ArgumentOutOfRangeException.
        /// </summary>
        private static readonly Int32 合計列Index = 明細列数;

        /// <summary>
        /// The argument and its SakimonoMeisai must not be null, because every cell is built from
        /// SakimonoMeisai here. Sumup later casts this object to 申告書B, so it must also be of that
        /// type or Sumup throws InvalidCastException.
        /// </summary>
        public SakimonoMeisaiPage1ViewModel(
            申告書B_V10 申告書B)
            : this()
        {
            this.申告書B = 申告書B;

            this.数量 = new ObservableCollection<NumeralCellContent>();
            差金等決済に係る利益又は損失の額 = new ObservableCollection<NumeralCellContent>();
            譲渡による収入金額 = new ObservableCollection<NumeralCellContent>();
            その他の収入 = new ObservableCollection<NumeralCellContent>();
            総収入金額_計 = new ObservableCollection<NumeralCellContent>();

            手数料等 = new ObservableCollection<NumeralCellContent>();
            項目2に係る取得費 = new ObservableCollection<NumeralCellContent>();
            その他の経費7 = new ObservableCollection<NumeralCellContent>();
            その他の経費8 = new ObservableCollection<NumeralCellContent>();
            その他の経費9 = new ObservableCollection<NumeralCellContent>();
            その他の経費_小計 = new ObservableCollection<NumeralCellContent>();
            必要経費等_計 = new ObservableCollection<NumeralCellContent>();

            所得金額 = new ObservableCollection<NumeralCellContent>();

            var sakimonoMeisai = this.申告書B.SakimonoMeisai;

            // Each cell at index i reads and writes index i of the same source item, so the view
            // and the document share storage and no copy is kept.
            for (var i = 0; i < 明細列数; i++)
            {
                this.数量.Add(
                    new NumeralCellContent(
                        sakimonoMeisai.数量,
                        i));
                this.差金等決済に係る利益又は損失の額.Add(
                    new NumeralCellContent(
                        sakimonoMeisai.差金等決済に係る利益又は損失の額,
                        i));
                this.譲渡による収入金額.Add(
                    new NumeralCellContent(
                        sakimonoMeisai.譲渡による収入金額,
                        i));
                this.その他の収入.Add(
                    new NumeralCellContent(
                        sakimonoMeisai.その他の収入,
                        i));
                this.総収入金額_計.Add(
                    new NumeralCellContent(
                        sakimonoMeisai.総収入金額_計,
                        i));
                this.手数料等.Add(
                    new NumeralCellContent(
                        sakimonoMeisai.手数料等,
                        i));
                this.項目2に係る取得費.Add(
                    new NumeralCellContent(
                        sakimonoMeisai.項目2に係る取得費,
                        i));
                this.その他の経費7.Add(
                    new NumeralCellContent(
                        sakimonoMeisai.その他の経費7,
                        i));
                this.その他の経費8.Add(
                    new NumeralCellContent(
                        sakimonoMeisai.その他の経費8,
                        i));
                this.その他の経費9.Add(
                    new NumeralCellContent(
                        sakimonoMeisai.その他の経費9,
                        i));
                this.その他の経費_小計.Add(
                    new NumeralCellContent(
                        sakimonoMeisai.その他の経費_小計,
                        i));
                this.必要経費等_計.Add(
                    new NumeralCellContent(
                        sakimonoMeisai.必要経費等_計,
                        i));
                this.所得金額.Add(
                    new NumeralCellContent(
                        sakimonoMeisai.所得金額,
                        i));
            }

            // 合計列
            this.差金等決済に係る利益又は損失の額.Add(
                new NumeralCellContent(
                    sakimonoMeisai.差金等決済に係る利益又は損失の額,
                    -1));
            this.譲渡による収入金額.Add(
                new NumeralCellContent(
                    sakimonoMeisai.譲渡による収入金額,
                    -1));
            this.その他の収入.Add(
                new NumeralCellContent(
                    sakimonoMeisai.その他の収入,
                    -1));
            this.総収入金額_計.Add(
                new NumeralCellContent(
                    sakimonoMeisai.総収入金額_計,
                    -1));
            this.手数料等.Add(
                new NumeralCellContent(
                    sakimonoMeisai.手数料等,
                    -1));
            this.項目2に係る取得費.Add(
                new NumeralCellContent(
                    sakimonoMeisai.項目2に係る取得費,
                    -1));
            this.その他の経費7.Add(
                new NumeralCellContent(
                    sakimonoMeisai.その他の経費7,
                    -1));
            this.その他の経費8.Add(
                new NumeralCellContent(
                    sakimonoMeisai.その他の経費8,
                    -1));
            this.その他の経費9.Add(
                new NumeralCellContent(
                    sakimonoMeisai.その他の経費9,
                    -1));
            this.その他の経費_小計.Add(
                new NumeralCellContent(
                    sakimonoMeisai.その他の経費_小計,
                    -1));
            this.必要経費等_計.Add(
                new NumeralCellContent(
                    sakimonoMeisai.必要経費等_計,
                    -1));
            this.所得金額.Add(
                new NumeralCellContent(
                    sakimonoMeisai.所得金額,
                    -1));

            // Only the three detail cells of the eight input rows are watched. The total cells, 数量
            // and the four computed rows (総収入金額_計, その他の経費_小計, 必要経費等_計, 所得金額) do not trigger Sumup
            // when edited. The handlers are never removed, so they live as long as the cells.
            for (var i = 0; i < 明細列数; i++)
            {
                this.差金等決済に係る利益又は損失の額[i].PropertyChanged +=
                    this.金額項目_PropertyChanged;
                this.譲渡による収入金額[i].PropertyChanged +=
                    this.金額項目_PropertyChanged;
                this.その他の収入[i].PropertyChanged +=
                    this.金額項目_PropertyChanged;
                this.手数料等[i].PropertyChanged +=
                    this.金額項目_PropertyChanged;
                this.項目2に係る取得費[i].PropertyChanged +=
                    this.金額項目_PropertyChanged;
                this.その他の経費7[i].PropertyChanged +=
                    this.金額項目_PropertyChanged;
                this.その他の経費8[i].PropertyChanged +=
                    this.金額項目_PropertyChanged;
                this.その他の経費9[i].PropertyChanged +=
                    this.金額項目_PropertyChanged;
            }
        }

        /// <summary>
        /// Leaves 申告書B and every collection null. UpdateView, 所得区分 and the Visibility properties
        /// throw NullReferenceException until the public setters have filled them. The other
        /// constructor chains here first.
        /// </summary>
        public SakimonoMeisaiPage1ViewModel()
        {
        }

        /// <summary>
        /// Order matters: the income class first, then the editable cells, then the computed cells.
        /// The computed values are re-read last, after everything they are derived from.
        /// </summary>
        public void UpdateView()
        {
            this.所得区分更新();
            this.数値項目欄更新();
            this.自動計算欄更新();
        }

        private void 所得区分更新()
        {
            this.OnPropertyChanged("所得区分");
            this.OnPropertyChanged("事業雑所得Visibiity");
            this.OnPropertyChanged("譲渡所得Visibility");
        }

        /// <summary>
        /// Refreshes the three detail columns of the nine editable rows. The computed rows are left
        /// to 自動計算欄更新. Because 更新 on a watched cell raises both 本書き and 外書き, each call here also
        /// runs Sumup twice through 金額項目_PropertyChanged: 3 columns × 8 watched rows × 2 = 48 Sumup
        /// calls per pass.
        /// </summary>
        private void 数値項目欄更新()
        {
            for (var i = 0; i < 明細列数; i++)
            {
                this.数量[i].更新();
                this.差金等決済に係る利益又は損失の額[i].更新();
                this.譲渡による収入金額[i].更新();
                this.その他の収入[i].更新();
                this.手数料等[i].更新();
                this.項目2に係る取得費[i].更新();
                this.その他の経費7[i].更新();
                this.その他の経費8[i].更新();
                this.その他の経費9[i].更新();
            }
        }

        /// <summary>
        /// Re-raises changes on the total column of the eight input rows and on all four columns of
        /// the four computed rows. Bindings to those cells then fetch fresh values from the source
        /// items.
        /// </summary>
        private void 自動計算欄更新()
        {
            this.差金等決済に係る利益又は損失の額[合計列Index].更新();
            this.譲渡による収入金額[合計列Index].更新();
            this.その他の収入[合計列Index].更新();
            this.手数料等[合計列Index].更新();
            this.項目2に係る取得費[合計列Index].更新();
            this.その他の経費7[合計列Index].更新();
            this.その他の経費8[合計列Index].更新();
            this.その他の経費9[合計列Index].更新();

            for (var i = 0; i < 全列数; i++)
            {
                this.総収入金額_計[i].更新();
                this.その他の経費_小計[i].更新();
                this.必要経費等_計[i].更新();
                this.所得金額[i].更新();
            }
        }

        /// <summary>
        /// A cell raises 本書き, 外書き and 外書きVisibility. Skipping 外書きVisibility means an 外書き edit runs
        /// Sumup once instead of twice.
        /// </summary>
        private void 金額項目_PropertyChanged(
            Object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "外書きVisibility")
            {
                return;
            }
            this.Sumup();
        }

        /// <summary>
        /// The document is notified that SakimonoMeisai changed before the derived cells re-read
        /// their values. The cast requires 申告書B to actually be a 申告書B at runtime.
        /// </summary>
        private void Sumup()
        {
            ((Obtato.Kaikei.Shotoku.Data.申告書B)this.申告書B).
                OnPropertyChanged("SakimonoMeisai");
            this.自動計算欄更新();
        }

        public 申告書B_V10 申告書B
        {
            get;
            set;
        }

        /// <summary>
        /// The setter returns early on an equal value, so re-selecting the current class raises
        /// nothing. Otherwise it writes to the document, refreshes the class-dependent properties
        /// and runs Sumup so the derived cells re-read their values.
        /// </summary>
        public 先物取引計算明細書所得区分 所得区分
        {
            get
            {
                return this.申告書B.SakimonoMeisai.所得区分;
            }
            set
            {
                if (this.申告書B.SakimonoMeisai.所得区分 == value)
                {
                    return;
                }

                this.申告書B.SakimonoMeisai.所得区分 = value;

                this.所得区分更新();

                this.Sumup();
            }
        }
        public ObservableCollection<NumeralCellContent> 数量
        {
            get;
            set;
        }

        public ObservableCollection<NumeralCellContent> 差金等決済に係る利益又は損失の額
        {
            get;
            set;
        }

        public ObservableCollection<NumeralCellContent> 譲渡による収入金額
        {
            get;
            set;
        }

        public ObservableCollection<NumeralCellContent> その他の収入
        {
            get;
            set;
        }

        public ObservableCollection<NumeralCellContent> 総収入金額_計
        {
            get;
            set;
        }

        public ObservableCollection<NumeralCellContent> 手数料等
        {
            get;
            set;
        }

        public ObservableCollection<NumeralCellContent> 項目2に係る取得費
        {
            get;
            set;
        }

        public ObservableCollection<NumeralCellContent> その他の経費7
        {
            get;
            set;
        }

        public ObservableCollection<NumeralCellContent> その他の経費8
        {
            get;
            set;
        }

        public ObservableCollection<NumeralCellContent> その他の経費9
        {
            get;
            set;
        }

        public ObservableCollection<NumeralCellContent> その他の経費_小計
        {
            get;
            set;
        }

        public ObservableCollection<NumeralCellContent> 必要経費等_計
        {
            get;
            set;
        }

        public ObservableCollection<NumeralCellContent> 所得金額
        {
            get;
            set;
        }

        /// <summary>
        /// Hidden when the class is 雑所得用 and Visible otherwise, the exact inverse of
        /// 譲渡所得Visibility, so one of the two is always shown. Hidden keeps the layout space, unlike
        /// Collapsed. The name is spelled as the XAML binds it, and 所得区分更新 raises it under that
        /// spelling.
        /// </summary>
        public System.Windows.Visibility 事業雑所得Visibiity
        {
            get
            {
                return this.申告書B.SakimonoMeisai.所得区分 ==
                    先物取引計算明細書所得区分.雑所得用 ?
                    System.Windows.Visibility.Hidden :
                    System.Windows.Visibility.Visible;
            }
        }

        public System.Windows.Visibility 譲渡所得Visibility
        {
            get
            {
                return this.申告書B.SakimonoMeisai.所得区分 !=
                    先物取引計算明細書所得区分.雑所得用 ?
                    System.Windows.Visibility.Hidden :
                    System.Windows.Visibility.Visible;
            }
        }

        #region INotifyPropertyChanged member
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(
            String propertyName)
        {
            // Copying the delegate into a local first means a handler unsubscribing on another
            // thread between the check and the call cannot cause a null invocation.
            var propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(
                    this,
                    new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }

    /// <summary>
    /// Two-way adapter over one column of a 申告書BSakimonoMeisaiItem. A non-negative index addresses
    /// slots in the 本書き/外書き arrays, and any negative index addresses the 合計 fields.
    /// </summary>
    public class NumeralCellContent :
        INotifyPropertyChanged
    {
        private 申告書BSakimonoMeisaiItem
            _source;
        private Int32 _sourceIndex;

        public NumeralCellContent(
            申告書BSakimonoMeisaiItem source,
            Int32 sourceIndex)
        {
            this._source = source;
            this._sourceIndex = sourceIndex;
        }

        public virtual Decimal? 本書き
        {
            get
            {
                if (this._sourceIndex < 0)
                {
                    return this._source.本書き合計;
                }
                return this._source.本書き[this._sourceIndex];
            }
            // An unchanged value returns without raising an event, so writing the same amount does
            // not trigger Sumup in the view model.
            set
            {
                if (this._sourceIndex < 0)
                {
                    if (this._source.本書き合計 == value)
                    {
                        return;
                    }

                    this._source.本書き合計 = value;
                }
                else
                {
                    if (this._source.本書き[this._sourceIndex] == value)
                    {
                        return;
                    }

                    this._source.本書き[this._sourceIndex] = value;
                }

                this.OnPropertyChanged("本書き");
            }
        }

        public virtual Decimal? 外書き
        {
            get
            {
                if (this._sourceIndex < 0)
                {
                    return this._source.外書き合計;
                }
                return this._source.外書き[this._sourceIndex];
            }
            // Unlike 本書き, this also raises 外書きVisibility, because the visibility depends on this
            // value.
            set
            {
                if (this._sourceIndex < 0)
                {
                    if (this._source.外書き合計 == value)
                    {
                        return;
                    }

                    this._source.外書き合計 = value;
                }
                else
                {
                    if (this._source.外書き[this._sourceIndex] == value)
                    {
                        return;
                    }

                    this._source.外書き[this._sourceIndex] = value;
                }

                this.OnPropertyChanged("外書き");
                this.OnPropertyChanged("外書きVisibility");
            }
        }

        public System.Windows.Visibility 外書きVisibility
        {
            get
            {
                // Null and zero both map to Hidden. For example, 外書き = null becomes 0 and gives
                // Hidden, while 1500 gives Visible.
                return this.外書き.GetValueOrDefault() != 0m ?
                    System.Windows.Visibility.Visible :
                    System.Windows.Visibility.Hidden;
            }
        }

        #region INotifyPropertyChanged member
        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged(
            String propertyName)
        {
            var propertyChanged = this.PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(
                    this,
                    new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion

        /// <summary>
        /// Raises all three properties without touching the values, so bindings re-read state that
        /// was changed directly in the source item.
        /// </summary>
        public void 更新()
        {
            this.OnPropertyChanged("本書き");
            this.OnPropertyChanged("外書き");
            this.OnPropertyChanged("外書きVisibility");
        }
    }
}

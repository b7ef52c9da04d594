using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Microsoft.Practices.Composite.Presentation.Events;
using System.Windows;
using System.Windows.Data;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Library;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.IryouhiKojoSlidingBoard
{
    public class IryouhiKojoModel : NotifyPropertyChangedObject
    {
        private decimal _医療費控除額;
        private bool _セルフメディケーション税制の適用を受ける;
        private decimal? _医療費通知_額;
        private decimal? _医療費通知_支払った額;
        private decimal? _医療費通知_補填される金額;
        private string _取組内容;
        private string _発行者名;
        private bool _提出省略;
        private decimal _医療費合計_医療費;
        private decimal _補填金額合計_医療費;
        private decimal _医療費合計_セルフ;
        private decimal _補填金額合計_セルフ;
        private ICollectionView _lcv医療費;
        private ICollectionView _lcv購入費;

        public IryouhiKojoModel()
        {
            this.医療費リスト = new ExtendObservableCollection<IryouhiMeisaiModel>();
            PropertyChangedEventHandler item医療費Changed = (a, b) =>
            {
                //どれかの項目が更新された場合はアイテムを計算されに通知
                if (b.PropertyName == "医療費" || b.PropertyName == "補填金額")
                {
                    this.Sum医療費();
                    Update控除額();
                }
            };
            _lcv医療費 = CollectionViewSource.GetDefaultView(this.医療費リスト);
            _lcv医療費.CollectionChanged += (s, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (INotifyPropertyChanged item in e.NewItems)
                    {
                        //←登録
                        item.PropertyChanged += item医療費Changed;
                    }
                }
                else if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    foreach (INotifyPropertyChanged item in this.医療費リスト)
                    {
                        item.PropertyChanged -= item医療費Changed;
                        item.PropertyChanged += item医療費Changed;
                    }
                }
                Sum医療費();
                Update控除額();

                var counter = 0;
                if (this._lcv医療費.MoveCurrentToFirst())
                {
                    do
                    {
                        //Viewよりデータの順序情報を正しいものにするためアイテムに情報を更新する
                        (this._lcv医療費.CurrentItem as IryouhiMeisaiModel).Order = ++counter;
                    }
                    while (this._lcv医療費.MoveCurrentToNext());
                }
            };

            this.購入費リスト = new ExtendObservableCollection<IryouhiMeisaiModel>();
            PropertyChangedEventHandler item購入費Changed = (a, b) =>
            {
                //どれかの項目が更新された場合はアイテムを計算されに通知
                if (b.PropertyName == "医療費" || b.PropertyName == "補填金額")
                {
                    this.Sum購入費();
                    Update控除額();
                }
            };
            _lcv購入費 = CollectionViewSource.GetDefaultView(this.購入費リスト);
            _lcv購入費.CollectionChanged += (s, e) =>
            {
                if (e.Action == NotifyCollectionChangedAction.Add)
                {
                    foreach (INotifyPropertyChanged item in e.NewItems)
                    {
                        //←登録
                        item.PropertyChanged += item購入費Changed;
                    }
                }
                else if (e.Action == NotifyCollectionChangedAction.Reset)
                {
                    foreach (INotifyPropertyChanged item in this.購入費リスト)
                    {
                        item.PropertyChanged -= item購入費Changed;
                        item.PropertyChanged += item購入費Changed;
                    }
                }
                Sum購入費();
                Update控除額();

                var counter = 0;
                if (this._lcv購入費.MoveCurrentToFirst())
                {
                    do
                    {
                        //Viewよりデータの順序情報を正しいものにするためアイテムに情報を更新する
                        (this._lcv購入費.CurrentItem as IryouhiMeisaiModel).Order = ++counter;
                    }
                    while (this._lcv購入費.MoveCurrentToNext());
                }
            };
            this.証明書リスト = new ObservableCollection<証明書Model>();
        }

        private void Sum医療費()
        {
            decimal sum医療費 = 0;
            decimal sum補填金額 = 0;
            foreach (var item in this.医療費リスト)
            {
                if (item.医療費 != null)
                    sum医療費 += (decimal)item.医療費;
                if (item.補填金額 != null)
                    sum補填金額 += (decimal)item.補填金額;
            }
            this.医療費合計_医療費 = sum医療費;
            this.補填金額合計_医療費 = sum補填金額;
        }

        private void Sum購入費()
        {
            decimal sum医療費 = 0;
            decimal sum補填金額 = 0;
            foreach (var item in 購入費リスト)
            {
                if (item.医療費 != null)
                    sum医療費 += (decimal)item.医療費;
                if (item.補填金額 != null)
                    sum補填金額 += (decimal)item.補填金額;
            }
            this.医療費合計_セルフ = sum医療費;
            this.補填金額合計_セルフ = sum補填金額;
        }

        public 控除額計算 控除額計算 { get; set; }

        private void Update控除額()
        {
            if (this.控除額計算 != null)
            {
                this.控除額計算.Update(this);
            }
        }

        /// <summary>
        /// 画面起動時の明細をバックアップする
        /// </summary>
        public void Backup明細()
        {
            this._org医療費明細.Clear();
            foreach (var item in this.医療費リスト.Where(x => x.IsEmpty == false))
            {
                this._org医療費明細.Add(item.Clone());
            }
            this._org購入費明細.Clear();
            foreach (var item in this.購入費リスト.Where(x => x.IsEmpty == false))
            {
                this._org購入費明細.Add(item.Clone());
            }
            this._org証明書明細.Clear();
            foreach (var item in this.証明書リスト.Where(x => x.IsEmpty == false))
            {
                this._org証明書明細.Add(item.Clone());
            }
        }

        public decimal 医療費控除額
        {
            get
            {
                return this._医療費控除額;
            }

            set
            {
                this._医療費控除額 = value;
                OnPropertyChanged(nameof(医療費控除額));
            }
        }

        public bool セルフメディケーション税制の適用を受ける
        {
            get
            {
                return this._セルフメディケーション税制の適用を受ける;
            }

            set
            {
                if (this._セルフメディケーション税制の適用を受ける == value)
                    return;
                this._セルフメディケーション税制の適用を受ける = value;
                OnPropertyChanged(nameof(セルフメディケーション税制の適用を受ける));
                OnPropertyChanged(nameof(医療費控除時可視));
                OnPropertyChanged(nameof(セルフメディケーション時可視));
                Update控除額();
            }
        }

        public decimal? 医療費通知_額
        {
            get
            {
                return this._医療費通知_額;
            }

            set
            {
                if (this._医療費通知_額 == value)
                    return;
                this._医療費通知_額 = value;
                OnPropertyChanged(nameof(医療費通知_額));
                Update控除額();
            }
        }

        public decimal? 医療費通知_支払った額
        {
            get
            {
                return this._医療費通知_支払った額;
            }

            set
            {
                if (this._医療費通知_支払った額 == value)
                    return;
                this._医療費通知_支払った額 = value;
                OnPropertyChanged(nameof(医療費通知_支払った額));
                Update控除額();
            }
        }

        public decimal? 医療費通知_補填される金額
        {
            get
            {
                return this._医療費通知_補填される金額;
            }

            set
            {
                if (this._医療費通知_補填される金額 == value)
                    return;
                this._医療費通知_補填される金額 = value;
                OnPropertyChanged(nameof(医療費通知_補填される金額));
                Update控除額();
            }
        }

        public string 取組内容
        {
            get
            {
                return this._取組内容;
            }

            set
            {
                if (this._取組内容 == value)
                    return;
                this._取組内容 = value;
                OnPropertyChanged(nameof(取組内容));
            }
        }

        public string 発行者名
        {
            get
            {
                return this._発行者名;
            }

            set
            {
                if (this._発行者名== value)
                    return;
                this._発行者名 = value;
                OnPropertyChanged(nameof(発行者名));
            }
        }

        public bool 提出省略
        {
            get
            {
                return this._提出省略;
            }

            set
            {
                if (this._提出省略== value)
                    return;
                this._提出省略 = value;
                OnPropertyChanged(nameof(提出省略));
                OnPropertyChanged(nameof(提出省略時可視));
            }
        }

        public decimal 医療費合計_医療費
        {
            get
            {
                return this._医療費合計_医療費;
            }

            set
            {
                if (this._医療費合計_医療費 == value)
                    return;
                this._医療費合計_医療費 = value;
                OnPropertyChanged(nameof(医療費合計_医療費));
            }
        }

        public decimal 補填金額合計_医療費
        {
            get
            {
                return this._補填金額合計_医療費;
            }

            set
            {
                if (this._補填金額合計_医療費 == value)
                    return;
                this._補填金額合計_医療費 = value;
                OnPropertyChanged(nameof(補填金額合計_医療費));
            }
        }

        public decimal 医療費合計_セルフ
        {
            get
            {
                return this._医療費合計_セルフ;
            }

            set
            {
                if (this._医療費合計_セルフ == value)
                    return;
                this._医療費合計_セルフ = value;
                OnPropertyChanged(nameof(医療費合計_セルフ));
            }
        }

        public decimal 補填金額合計_セルフ
        {
            get
            {
                return this._補填金額合計_セルフ;
            }

            set
            {
                if (this._補填金額合計_セルフ == value)
                    return;
                this._補填金額合計_セルフ = value;
                OnPropertyChanged(nameof(補填金額合計_セルフ));
            }
        }

        public Data.医療費控除に関する警告 Warning { get; set; }

        public ExtendObservableCollection<IryouhiMeisaiModel> 医療費リスト { get; private set; }
        public ExtendObservableCollection<IryouhiMeisaiModel> 購入費リスト { get; private set; }
        public ObservableCollection<証明書Model> 証明書リスト { get; private set; }

        public virtual Visibility 医療費控除時可視
        {
            get
            {
                return セルフメディケーション税制の適用を受ける ? Visibility.Collapsed : Visibility.Visible;
            }
        }
        public virtual Visibility セルフメディケーション時可視
        {
            get
            {
                return セルフメディケーション税制の適用を受ける ? Visibility.Visible : Visibility.Collapsed;
            }
        }
        public virtual Visibility 提出省略時可視
        {
            get
            {
                return 提出省略 ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        public Visibility 開発用インポートボタンVisibility
        {
            get
            {
#if DEBUG
                return Visibility.Visible;
#else
                return Visibility.Collapsed;
#endif
            }
        }

        private List<IryouhiMeisaiModel> _org医療費明細 = new List<IryouhiMeisaiModel>();
        private List<IryouhiMeisaiModel> _org購入費明細 = new List<IryouhiMeisaiModel>();
        private List<証明書Model> _org証明書明細 = new List<証明書Model>();

        public bool HasMeisaiChanged
        {
            get
            {
                var 医療費 = this.医療費リスト.Where(x => x.IsEmpty == false).ToList();
                var 購入費 = this.購入費リスト.Where(x => x.IsEmpty == false).ToList();
                var 証明書 = this.証明書リスト.Where(x => x.IsEmpty == false).ToList();
                if (this._org医療費明細.Count != 医療費.Count ||
                    this._org購入費明細.Count != 購入費.Count ||
                    this._org証明書明細.Count != 証明書.Count)
                {
                    return true;
                }
                for (var i = 0; i < this._org医療費明細.Count; i++)
                {
                    if (this._org医療費明細[i].IsEquivalent(医療費[i]) == false)
                    {
                        return true;
                    }
                }
                for (var i = 0; i < this._org購入費明細.Count; i++)
                {
                    if (this._org購入費明細[i].IsEquivalent(購入費[i]) == false)
                    {
                        return true;
                    }
                }
                for (var i = 0; i < this._org証明書明細.Count; i++)
                {
                    if (this._org証明書明細[i].IsEquivalent(証明書[i]) == false)
                    {
                        return true;
                    }
                }
                return false;
            }
        }
    }

    public class 証明書Model : NotifyPropertyChangedObject
    {
        private DateTime? _証明年月日;
        private string _証明書の名称 = string.Empty;
        private string _証明者の名称 = string.Empty;

        public DateTime? 証明年月日
        {
            get
            {
                return this._証明年月日;
            }

            set
            {
                if (this._証明年月日 == value)
                    return;
                this._証明年月日 = value;
                OnPropertyChanged(nameof(証明年月日));
            }
        }

        public string 証明書の名称
        {
            get
            {
                return this._証明書の名称;
            }

            set
            {
                if (this._証明書の名称 == value)
                    return;
                this._証明書の名称 = value;
                OnPropertyChanged(nameof(証明書の名称));
            }
        }

        public string 証明者の名称
        {
            get
            {
                return this._証明者の名称;
            }

            set
            {
                if (this._証明者の名称 == value)
                    return;
                this._証明者の名称 = value;
                OnPropertyChanged(nameof(証明者の名称));
            }
        }

        public bool IsEmpty
        {
            get
            {
                return (this._証明年月日 == null) && string.IsNullOrEmpty(this._証明書の名称) && string.IsNullOrEmpty(this._証明者の名称);
            }
        }

        public 証明書Model Clone()
        {
            var another = new 証明書Model();
            this.CopyTo(another);
            return another;
        }

        public void CopyTo(証明書Model destination)
        {
            destination.証明年月日 = this.証明年月日;
            destination.証明書の名称 = this.証明書の名称;
            destination.証明者の名称 = this.証明者の名称;
        }

        public bool IsEquivalent(object obj)
        {
            if (obj is 証明書Model == false)
                return false;
            var another = obj as 証明書Model;
            return this.証明年月日 == another.証明年月日 &&
                this.証明書の名称 == another.証明書の名称 && this.証明者の名称 == another.証明者の名称;
        }
    }

    public class IryouhiMeisaiModel : NotifyPropertyChangedObject
    {
        private long _Order;
        private decimal? _医療費;
        private decimal? _補填金額;
        private int _医療費の区分;
        private bool _医療費の区分_診療治療;
        private bool _医療費の区分_介護保険サービス;
        private bool _医療費の区分_医薬品購入;
        private bool _医療費の区分_その他の医療費;
        private string _医療を受けた人 = string.Empty;
        private string _名称 = string.Empty;
        private string _治療内容 = string.Empty;

        public IryouhiMeisaiModel()
        {

        }

        public IryouhiMeisaiModel(申告書BIryouhi明細_V7_0 source)
        {
            int temp;
            if (int.TryParse(source.Order, out temp))
            {
                this.Order = temp;
            }
            else
            {
                this.Order = -1;
            }
            this.医療を受けた人 = source.医療を受けた人.Value;
            this.名称 = source.名称;
            this.治療内容 = source.治療内容;
            this.医療費 = source.支払った医療費;
            this.補填金額 = source.左のうち生命保険や社会保険などで補てんされる金額;
            this.医療費の区分 = source.医療費の区分;
            this.医療費の区分_診療治療 = source.医療費の区分_診療治療;
            this.医療費の区分_介護保険サービス = source.医療費の区分_介護保険サービス;
            this.医療費の区分_医薬品購入 = source.医療費の区分_医薬品購入;
            this.医療費の区分_その他の医療費 = source.医療費の区分_その他の医療費;
        }

        public 申告書BIryouhi明細_V7_0 To申告書BIryouhi明細_V7_0()
        {
            var returns = new 申告書BIryouhi明細_V7_0();
            returns.Order = this.Order.ToString();
            returns.医療を受けた人.Value = this.医療を受けた人;
            returns.名称 = this.名称;
            returns.治療内容 = this.治療内容;
            returns.支払った医療費 = this.医療費;
            returns.左のうち生命保険や社会保険などで補てんされる金額 = this.補填金額;
            returns.医療費の区分 = this.医療費の区分;
            returns.医療費の区分_診療治療 = this.医療費の区分_診療治療;
            returns.医療費の区分_介護保険サービス = this.医療費の区分_介護保険サービス;
            returns.医療費の区分_医薬品購入 = this.医療費の区分_医薬品購入;
            returns.医療費の区分_その他の医療費 = this.医療費の区分_その他の医療費;
            return returns;
        }

        public long Order
        {
            get
            {
                return this._Order;
            }

            set
            {
                this._Order = value;
                OnPropertyChanged(nameof(Order));
            }
        }

        public string 医療を受けた人
        {
            get
            {
                return this._医療を受けた人;
            }

            set
            {
                this._医療を受けた人 = value;
                OnPropertyChanged(nameof(医療を受けた人));
            }
        }

        public string 名称
        {
            get
            {
                return this._名称;
            }

            set
            {
                this._名称 = value;
                OnPropertyChanged(nameof(名称));
            }
        }

        public string 治療内容
        {
            get
            {
                return this._治療内容;
            }

            set
            {
                this._治療内容 = value;
                OnPropertyChanged(nameof(治療内容));
            }
        }

        public decimal? 医療費
        {
            get
            {
                return this._医療費;
            }

            set
            {
                this._医療費 = value;
                OnPropertyChanged(nameof(医療費));
            }
        }

        public decimal? 補填金額
        {
            get
            {
                return this._補填金額;
            }

            set
            {
                this._補填金額 = value;
                OnPropertyChanged(nameof(補填金額));
            }
        }


        public int 医療費の区分
        {
            get
            {
                return this._医療費の区分;
            }

            set
            {
                this._医療費の区分 = value;
                OnPropertyChanged(nameof(医療費の区分));
            }
        }

        public string 医療費の区分表示用
        {
            get
            {
                if (this._医療費の区分 == 0)
                    return "";
                var returns = new List<string>();
                if (this._医療費の区分_診療治療)
                    returns.Add("診療・治療");
                if (this._医療費の区分_介護保険サービス)
                    returns.Add("介護保険サービス");
                if (this._医療費の区分_医薬品購入)
                    returns.Add("医薬品購入");
                if (this._医療費の区分_その他の医療費)
                    returns.Add("その他の医療費");
                if (returns.Count == 0)
                    return "";
                if (returns.Count > 1)
                    return returns[0] + "、他";
                return returns[0];
            }
        }

        public bool 医療費の区分_診療治療
        {
            get
            {
                return this._医療費の区分_診療治療;
            }

            set
            {
                this._医療費の区分_診療治療 = value;
                OnPropertyChanged(nameof(医療費の区分_診療治療));
                OnPropertyChanged(nameof(医療費の区分表示用));
            }
        }

        public bool 医療費の区分_介護保険サービス
        {
            get
            {
                return this._医療費の区分_介護保険サービス;
            }

            set
            {
                this._医療費の区分_介護保険サービス = value;
                OnPropertyChanged(nameof(医療費の区分_介護保険サービス));
                OnPropertyChanged(nameof(医療費の区分表示用));
            }
        }

        public bool 医療費の区分_医薬品購入
        {
            get
            {
                return this._医療費の区分_医薬品購入;
            }

            set
            {
                this._医療費の区分_医薬品購入 = value;
                OnPropertyChanged(nameof(医療費の区分_医薬品購入));
                OnPropertyChanged(nameof(医療費の区分表示用));
            }
        }

        public bool 医療費の区分_その他の医療費
        {
            get
            {
                return this._医療費の区分_その他の医療費;
            }

            set
            {
                this._医療費の区分_その他の医療費 = value;
                OnPropertyChanged(nameof(医療費の区分_その他の医療費));
                OnPropertyChanged(nameof(医療費の区分表示用));
            }
        }

        public bool IsEmpty
        {
            get
            {
                if (this.医療費の区分 == 1)
                {
                    return string.IsNullOrEmpty(this.医療を受けた人) && string.IsNullOrEmpty(this.名称) &&
                        this.医療費 == null && this.補填金額 == null &&
                        this.医療費の区分_その他の医療費 == false &&
                        this.医療費の区分_医薬品購入 == false &&
                        this.医療費の区分_介護保険サービス == false &&
                        this.医療費の区分_診療治療 == false;
                }
                else
                {
                    return string.IsNullOrEmpty(this.名称) && string.IsNullOrEmpty(this.治療内容) &&
                        this.医療費 == null && this.補填金額 == null;
                }
            }
        }

        public IryouhiMeisaiModel Clone()
        {
            var another = new IryouhiMeisaiModel();
            this.CopyTo(another);
            return another;
        }

        public void CopyTo(IryouhiMeisaiModel destination)
        {
            destination.Order = this.Order;
            destination.医療を受けた人 = this.医療を受けた人;
            destination.名称 = this.名称;
            destination.治療内容 = this.治療内容;
            destination.医療費 = this.医療費;
            destination.補填金額 = this.補填金額;
            destination.医療費の区分 = this.医療費の区分;
            destination.医療費の区分_診療治療 = this.医療費の区分_診療治療;
            destination.医療費の区分_介護保険サービス = this.医療費の区分_介護保険サービス;
            destination.医療費の区分_医薬品購入 = this.医療費の区分_医薬品購入;
            destination.医療費の区分_その他の医療費 = this.医療費の区分_その他の医療費;
        }

        public bool IsEquivalent(object obj)
        {
            if (obj is IryouhiMeisaiModel == false)
                return false;
            var another = (obj as IryouhiMeisaiModel);
            if (this.Order == another.Order &&
                this.医療を受けた人 == another.医療を受けた人 &&
                this.名称 == another.名称 &&
                this.治療内容 == another.治療内容 &&
                this.医療費 == another.医療費 &&
                this.補填金額 == another.補填金額 &&
                this.医療費の区分 == another.医療費の区分 &&
                this.医療費の区分_診療治療 == another.医療費の区分_診療治療 &&
                this.医療費の区分_介護保険サービス == another.医療費の区分_介護保険サービス &&
                this.医療費の区分_医薬品購入 == another.医療費の区分_医薬品購入 &&
                this.医療費の区分_その他の医療費 == another.医療費の区分_その他の医療費)
                return true;
            return false;
        }
    }

    public class ExtendObservableCollection<T> : ObservableCollection<T>
    {
        //コレクションの要素を一度に追加し、一回のイベント通知にする拡張
        public void AddRange(IEnumerable<T> collection)
        {
            foreach (T item in collection)
            {
                Items.Add(item);
            }
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}

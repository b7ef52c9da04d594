/*
 * View models for the income breakdown board: a list of detail rows plus a running total of their
 * withholding tax. When the rows' collection view changes, it does four things. It forces
 * IsShowDetail on once five or more rows exist, and it refreshes CanShowDetail. It watches newly
 * added rows' 源泉徴収税額. It recomputes the total and renumbers every row's Order from 1. Backup明細
 * should be called when the screen opens; HasMeisaiChanged then compares the current non-empty
 * rows against those clones by position. Each row rebuilds 電話番号 from its three phone parts and
 * unlocks the separate-taxation flag only for some income kinds.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows.Data;
using Obtato.Kaikei.Shotoku.Properties;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ShotokuUchiwakeSlidingBoard
{
    public class ShotokuUchiwakeModel : NotifyPropertyChangedObject
    {
        /// <summary>
        /// Only the collection handler sets this, and only to true, once the row count reaches five
        /// or more.
        /// </summary>
        bool _isShowDetail = false;
        /// <summary>
        /// 印刷用で入力した金額があるかどうか
        /// </summary>
        public bool IsShowDetail
        {
            get
            {
                return _isShowDetail;
            }
            set
            {
                if (_isShowDetail != value)
                {
                    _isShowDetail = value;
                    OnPropertyChanged("IsShowDetail");
                }
            }
        }

        /// <summary>
        /// Default view of 明細; it is shared with any binding to the same collection, so its order
        /// drives the Order numbering.
        /// </summary>
        ICollectionView _lcv明細;

        /// <summary>
        /// Clones of the non-empty rows taken by Backup明細, in collection order; empty until that is
        /// called.
        /// </summary>
        List<ShotokuUchiwakeMeisaiModel> _org明細 = new List<ShotokuUchiwakeMeisaiModel>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ShotokuUchiwakeModel()
        {
            this.明細 = new ObservableCollection<ShotokuUchiwakeMeisaiModel>();

            _lcv明細 = CollectionViewSource.GetDefaultView(this.明細);

            _lcv明細.CollectionChanged += (s, e) =>
            {
                // CanShowDetail is false at five or more rows, so this turns IsShowDetail on at
                // that point.
                if (!CanShowDetail)
                {
                    IsShowDetail = true;
                }

                // CanShowDetail is computed from Count, so listeners are told after every change.
                OnPropertyChanged("CanShowDetail");

                // Only items arriving through an Add action get the tax watcher; other actions
                // attach nothing.
                if (e.Action == System.Collections.Specialized.NotifyCollectionChangedAction.Add)
                {
                    foreach (var obj in e.NewItems)
                    {
                        var m = obj as ShotokuUchiwakeMeisaiModel;
                        if (m != null)
                        {
                            m.PropertyChanged += (a, b) =>
                            {
                                if (b.PropertyName == "源泉徴収税額")
                                {
                                    Sum源泉徴収税額();
                                }
                            };
                        }
                    }
                }

                // Recomputing here as well covers removals and other changes that raise no
                // per-item event.
                Sum源泉徴収税額();

                int i = 0;
                // Numbers rows 1..n in view order; for example, three rows get 1, 2 and 3. The
                // loop leaves the view's current position past the last item. Setting Order never
                // raises CollectionChanged, so this does not re-enter the handler.
                if (_lcv明細.MoveCurrentToFirst())
                {
                    do
                    {
                        (_lcv明細.CurrentItem as ShotokuUchiwakeMeisaiModel).Order = ++i;
                    } while (_lcv明細.MoveCurrentToNext());
                }
            };

        }

        /// <summary>
        /// +ボタンを押して明細を追加できるかどうか
        /// </summary>
        public bool CanShowDetail
        {
            get
            {
                // Five rows already make this false, which the + button uses to stop further
                // additions.
                return this.明細.Count < 5;
            }
        }

        /// <summary>
        /// 明細のバックアップを取る(画面オープン時)
        /// </summary>
        public void Backup明細()
        {
            this._org明細.Clear();

            // Empty rows are left out, so blank lines added or removed later do not count as
            // changes.
            foreach (var val in this.明細.Where(x => !x.IsEmpty()))
            {
                this._org明細.Add(val.Clone());
            }
        }

        /// <summary>
        /// 明細が変更されたかどうか
        /// </summary>
        public bool HasMeisaiChanged
        {
            get
            {
                var now明細 = 明細.Where(x => !x.IsEmpty()).ToList();

                // If Backup明細 was never called, any non-empty row makes this true.
                if (_org明細.Count != now明細.Count)
                {
                    return true;
                }

                for (int i = 0; i < _org明細.Count; i++)
                {
                    // IsEquivalent includes Order. With backed-up rows numbered 1 and 2, inserting
                    // a blank row in front renumbers them 2 and 3 and reports a change. Appending
                    // a blank row at the end leaves them at 1 and 2.
                    if (!_org明細[i].IsEquivalent(now明細[i]))
                    {
                        return true;
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// 明細データコレクション
        /// </summary>
        public ObservableCollection<ShotokuUchiwakeMeisaiModel> 明細
        {
            get;
            private set;
        }

        decimal _源泉徴収税額合計;
        /// <summary>
        /// 源泉徴収税額合計
        /// </summary>
        public decimal 源泉徴収税額合計
        {
            get
            {
                return this._源泉徴収税額合計;
            }
            set
            {
                if (this._源泉徴収税額合計 != value)
                {
                    this._源泉徴収税額合計 = value;
                    this.OnPropertyChanged("源泉徴収税額合計");
                }
            }
        }


        /// <summary>
        /// 源泉徴収税額列の合計を出す
        /// </summary>
        void Sum源泉徴収税額()
        {
            // Null amounts are skipped and an empty list gives 0; for example 1000, null and 250
            // sum to 1250.
            decimal forsum = default(decimal);

            foreach (var model in 明細)
            {
                if (model.源泉徴収税額 != null)
                {
                    forsum += model.源泉徴収税額.Value;
                }
            }

            this.源泉徴収税額合計 = forsum;
        }
    }

    /// <summary>
    /// 明細データモデル
    /// </summary>
    public class ShotokuUchiwakeMeisaiModel : NotifyPropertyChangedObject
    {
        /// <summary>
        /// Assigned by ShotokuUchiwakeModel's renumbering, starting at 1.
        /// </summary>
        long _Order;
        /// <summary>
        /// 列番号
        /// </summary>
        public long Order
        {
            get
            {
                return _Order;
            }
            set
            {
                if (_Order != value)
                {
                    _Order = value;
                    OnPropertyChanged("Order");
                }
            }
        }

        string _所得の種類 = string.Empty;

        /// <summary>
        /// 所得の種類
        /// </summary>
        public string 所得の種類
        {
            get { return _所得の種類; }
            set
            {
                if (_所得の種類 != value)
                {
                    _所得の種類 = value;

                    OnPropertyChanged("所得の種類");

                    // Only these two kinds unlock the separate-taxation flag; any other value,
                    // including the empty default, locks it. 申告分離課税に該当する itself is left as it was.
                    if (value == "利子・配当" || value == "配当")
                    {
                        BunriKazeiReadOnly = false;
                    }
                    else
                    {
                        BunriKazeiReadOnly = true;
                    }
                }
            }
        }

        string _種目 = string.Empty;
        /// <summary>
        /// 種目
        /// </summary>
        public string 種目
        {
            get { return _種目; }
            set
            {
                if (_種目 != value)
                {
                    _種目 = value;
                    OnPropertyChanged("種目");
                }
            }
        }

        string _住所 = string.Empty;

        public string 住所
        {
            get { return _住所; }
            set
            {
                if (_住所 != value)
                {
                    _住所 = value;
                    OnPropertyChanged("住所");
                }
            }
        }

        string _氏名 = string.Empty;
        /// <summary>
        /// 氏名
        /// </summary>
        public string 氏名
        {
            get { return _氏名; }
            set
            {
                if (_氏名 != value)
                {
                    _氏名 = value;
                    OnPropertyChanged("氏名");
                }
            }
        }

        /// <summary>
        /// Null until one of the three phone parts changes and UpdatePhoneNo runs.
        /// </summary>
        string _電話番号;

        string _市外局番 = string.Empty;
        /// <summary>
        /// 市外局番
        /// </summary>
        public string 市外局番
        {
            get { return _市外局番; }
            set
            {
                if (_市外局番 != value)
                {
                    _市外局番 = value;

                    OnPropertyChanged("市外局番");

                    // Each of the three phone parts rebuilds 電話番号 when it changes.
                    UpdatePhoneNo();
                }
            }
        }

        string _市内局番 = string.Empty;

        public string 市内局番
        {
            get { return _市内局番; }
            set
            {
                if (_市内局番 != value)
                {
                    _市内局番 = value;

                    OnPropertyChanged("市内局番");

                    UpdatePhoneNo();
                }
            }
        }

        string _加入者番号 = string.Empty;
        /// <summary>
        /// 加入者番号
        /// </summary>
        public string 加入者番号
        {
            get { return _加入者番号; }
            set
            {
                if (_加入者番号 != value)
                {
                    _加入者番号 = value;

                    OnPropertyChanged("加入者番号");

                    UpdatePhoneNo();
                }
            }
        }

        private void UpdatePhoneNo()
        {
            // Joins the parts with hyphens: 03, 1234 and 5678 give 03-1234-5678. 1234 and 5678
            // with no area code give 1234-5678. Only 5678 gives 5678, and all empty gives an empty
            // string.
            StringBuilder sb = new StringBuilder();

            if (!string.IsNullOrEmpty(this.市外局番))
            {
                sb.Append(this.市外局番);
                sb.Append("-");
            }

            if (!string.IsNullOrEmpty(this.市内局番))
            {
                sb.Append(this.市内局番);
            }

            // Comes after the area code and exchange, so a hyphen goes before the subscriber
            // number whenever anything was appended.
            if (sb.Length != 0)
            {
                sb.Append("-");
            }

            if (!string.IsNullOrEmpty(this.加入者番号))
            {
                sb.Append(this.加入者番号);
            }

            this.電話番号 = sb.ToString();
        }

        /// <summary>
        /// 電話番号
        /// </summary>
        public string 電話番号
        {
            get { return _電話番号; }
            set
            {
                if (_電話番号 != value)
                {
                    _電話番号 = value;
                    OnPropertyChanged("電話番号");
                }
            }
        }

        decimal? _数量;
        /// <summary>
        /// 数量
        /// </summary>
        public decimal? 数量
        {
            get { return _数量; }
            set
            {
                if (_数量 != value)
                {
                    _数量 = value;
                    OnPropertyChanged("数量");
                }
            }
        }

        decimal? _収入金額;
        /// <summary>
        /// 収入金額
        /// </summary>
        public decimal? 収入金額
        {
            get { return _収入金額; }
            set
            {
                if (_収入金額 != value)
                {
                    _収入金額 = value;
                    OnPropertyChanged("収入金額");
                }
            }
        }

        decimal? _源泉徴収税額;
        /// <summary>
        /// 源泉徴収税額
        /// </summary>
        public decimal? 源泉徴収税額
        {
            get { return _源泉徴収税額; }
            set
            {
                if (_源泉徴収税額 != value)
                {
                    _源泉徴収税額 = value;
                    OnPropertyChanged("源泉徴収税額");
                }
            }
        }

        DateTime? _支払確定年月;
        /// <summary>
        /// 支払確定年月
        /// </summary>
        public DateTime? 支払確定年月
        {
            get { return _支払確定年月; }
            set
            {
                if (_支払確定年月 != value)
                {
                    _支払確定年月 = value;
                    OnPropertyChanged("支払確定年月");
                }
            }
        }

        bool _申告分離課税に該当する;
        /// <summary>
        /// 申告分離課税に該当する
        /// </summary>
        public bool 申告分離課税に該当する
        {
            get { return _申告分離課税に該当する; }
            set
            {
                if (_申告分離課税に該当する != value)
                {
                    _申告分離課税に該当する = value;
                    OnPropertyChanged("申告分離課税に該当する");
                }
            }
        }

        /// <summary>
        /// Starts locked, matching the empty default of 所得の種類.
        /// </summary>
        bool _bunriKazeiReadOnly = true;

        /// <summary>
        /// 分離課税入力可否
        /// </summary>
        public bool BunriKazeiReadOnly
        {
            get
            {
                return this._bunriKazeiReadOnly;
            }
            set
            {
                if (this._bunriKazeiReadOnly != value)
                {
                    this._bunriKazeiReadOnly = value;
                    this.OnPropertyChanged("BunriKazeiReadOnly");
                }
            }
        }




        /// <summary>
        /// クローン（現在の型と同じ新しいオブジェクトを生成）
        /// </summary>
        public ShotokuUchiwakeMeisaiModel Clone()
        {
            var clone = new ShotokuUchiwakeMeisaiModel();

            // コピーするプロパティを指定メソッドへ
            this.CopyTo(clone);

            return clone;
        }

        /// <summary>
        /// 指定した明細へ情報をコピー
        /// </summary>
        public void CopyTo(
            ShotokuUchiwakeMeisaiModel destination
        )
        {
            // 転記する一覧データ
            destination.Order = this.Order;
            // Copying goes through the setters, so the clone's BunriKazeiReadOnly and 電話番号 are
            // re-derived from 所得の種類 and the phone parts rather than copied.
            destination.所得の種類 = this.所得の種類;
            destination.種目 = this.種目;
            destination.住所 = this.住所;
            destination.氏名 = this.氏名;
            destination.市外局番 = this.市外局番;
            destination.市内局番 = this.市内局番;
            destination.加入者番号 = this.加入者番号;
            destination.数量 = this.数量;
            destination.収入金額 = this.収入金額;
            destination.源泉徴収税額 = this.源泉徴収税額;
            destination.支払確定年月 = this.支払確定年月;
            // The setter does not check BunriKazeiReadOnly, so the flag is copied even when the
            // copy is locked.
            destination.申告分離課税に該当する = this.申告分離課税に該当する;
            return;
        }

        /// <summary>
        /// 所得の種目別一覧を取得する
        /// </summary>
        public IEnumerable<string> ShumokuSource
        {
            get
            {
                // Matches the exact kind text; the case list has nine kinds.
                switch (this.所得の種類)
                {
                    case "営業等":
                        return ShotokuUchiwakeResource.Def_Kamoku_Eigyou;

                    case "不動産":
                        return ShotokuUchiwakeResource.Def_Kamoku_Fudosan;

                    case "利子・配当":
                        return ShotokuUchiwakeResource.Def_Kamoku_RishiHaitou;

                    case "雑(公)":
                        return ShotokuUchiwakeResource.Def_Kamoku_Zatsu_Kou;

                    case "雑(他)":
                        return ShotokuUchiwakeResource.Def_Kamoku_Zatsu_Hoka;

                    case "利子":
                        return ShotokuUchiwakeResource.Def_Kamoku_Rishi;

                    case "配当":
                        return ShotokuUchiwakeResource.Def_Kamoku_Haitou;

                    case "給与":
                        return ShotokuUchiwakeResource.Def_Kamoku_Kyuyo;

                    case "退職":
                        return ShotokuUchiwakeResource.Def_Kamoku_Taishoku;

                    default:
                        break;
                }

                // Unmatched kinds, including the empty default, yield null rather than an empty
                // list.
                return null;
            }
        }

    }
}

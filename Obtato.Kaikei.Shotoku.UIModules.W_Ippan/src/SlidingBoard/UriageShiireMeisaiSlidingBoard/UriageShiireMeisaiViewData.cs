/*
 * Holds the state of one 売上／仕入 detail board: labels, visibility flags, the row collection and
 * three linked amounts, 合計金額, 明細の金額計 and その他の金額計. Rows must be added with AddMeisai, which sets
 * their Parent and subscribes to their PropertyChanged, so a change to any row's 金額 reruns Sumup.
 * While Calculation is true, Sumup sets 明細の金額計 to the sum of the non-null row amounts and その他の金額計
 * to 合計金額 minus that sum. Each of the three amount setters also calls Sumup, so the amounts stay
 * consistent whichever one changes.
 */
using System;
using Microsoft.Practices.Composite.Presentation.Events;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Infrastructure.Events;

namespace Obtato.Kaikei.Shotoku.UIModules.SlidingBoard.UriageShiireMeisaiSlidingBoard
{
    /// <summary>
    /// 売上／仕入明細画面ビューデータ
    /// </summary>
    public class UriageShiireMeisaiViewData : NotifyPropertyChangedObject
    {
        //明細の金額計
        private decimal? _明細の金額計 = null;
        
        //その他の金額計
        private decimal? _その他の金額計 = null;
        
        //合計金額
        private decimal? _合計金額 = null;

        // 軽減税率対象額
        private decimal? _軽減税率対象額 = null;

        // 軽減税率対象額可視
        public bool 軽減税率対象額可視 { get; set; } = true;

        // 軽減税率対象額編集可否
        public bool 軽減税率対象額編集可否 { get; set; } = true;

        // 軽減税率対象モード
        public bool 軽減税率対象モード { get; set; }

        //説明文
        public string 説明文 { get; set; }
        
        // 取引先列名
        public string 取引先列名 { get; set; }

        // 金額列名
        public string 金額列名 { get; set; }

        // 合計金額の項目名
        public String 合計金額の項目名
        {
            get
            {
                // Derived from 金額列名 on every read; the setter ignores its value, so assigning it
                // has no effect.
                return this.金額列名 + "の計";
            }
            set { }
        }

        // 明細の金額計の項目名
        public String 明細の金額計の項目名 { get; set; }

        // その他金額合計の項目名
        public String その他金額合計の項目名 { get; set; }

        // 売上説明文可視
        public bool 売上説明文可視 { get; set; }

        // 仕入説明文可視
        public bool 仕入説明文可視 { get; set; }

        // 明細タイトル
        public string 明細タイトル { get; set; }

        // 操作ログのターゲットID
        public int OperationTargetId { get; set; }

        /// <summary>
        /// Published by a row's GetInfoCommand when OperationTargetId is nonzero.
        /// </summary>
        public WriteOperationLogEvent WriteOperationLogEvent { get; set; }

        // 明細リスト
        public ExtendObservableCollection<UriageShiireMeisaiModel> 明細リスト { get; set; }

        // Web API対応
        public bool SupportWebAPI { get; set; }

        /// <summary>
        /// 明細の金額計
        /// </summary>
        public decimal? 明細の金額計
        {
            get
            {
                return this._明細の金額計;
            }
            set
            {
                // Sumup runs before this notification, so while Calculation is on a value assigned
                // here is at once replaced by what Sumup computes, and the notifications for that
                // replacement are raised first.
                if (this._明細の金額計 != value)
                {
                    this._明細の金額計 = value;
                    this.Sumup();
                    this.OnPropertyChanged("明細の金額計");
                }
            }
        }

        /// <summary>
        /// その他の金額計
        /// </summary>
        public decimal? その他の金額計
        {
            get
            {
                return this._その他の金額計;
            }
            set
            {
                // While Calculation is on, a value set here is likewise overwritten, since Sumup
                // always derives it from 合計金額 and the rows.
                if (this._その他の金額計 != value)
                {
                    this._その他の金額計 = value;
                    this.Sumup();
                    this.OnPropertyChanged("その他の金額計");
                }
            }
        }

        /// <summary>
        /// 合計金額
        /// </summary>
        public decimal? 合計金額
        {
            get
            {
                return this._合計金額;
            }
            set
            {
                if (this._合計金額 != value)
                {
                    // Example: with 合計金額 10000 and rows of 3000 and 2500, the Sumup called here
                    // gives 明細の金額計 5500 and その他の金額計 4500.
                    this._合計金額 = value;
                    this.Sumup();
                    this.OnPropertyChanged("合計金額");
                }
            }
        }

        // 軽減税率対象額
        public decimal? 軽減税率対象額
        {
            get
            {
                return this._軽減税率対象額;
            }
            set
            {
                // This amount is not part of any sum, so no Sumup runs here.
                if (this._軽減税率対象額 != value)
                {
                    this._軽減税率対象額 = value;

                    this.OnPropertyChanged("軽減税率対象額");
                }
            }
        }

        private bool _calculation;
        public bool Calculation
        {
            get { return this._calculation; }
            set
            {
                // Turning Calculation off keeps whatever amounts are stored; turning it on
                // recomputes them right away.
                if (this._calculation != value)
                {
                    this._calculation = value;

                    // 「自動計算＝オン」のときはその場で計算
                    if (this._calculation)
                    {
                        Sumup();
                    }
                }
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UriageShiireMeisaiViewData()
        {
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UriageShiireMeisaiViewData(string 明細タイトル, string 取引先列名, string 金額列名,
            string 明細の金額計の項目名, string その他金額合計の項目名, bool 売上説明文可視, bool 仕入説明文可視, bool 軽減税率対象モード, int operationTargetId, bool supportWebAPI, WriteOperationLogEvent writeOperationLogEvent, bool calculation)
        {
            // The list is created first because Sumup iterates it.
            this.明細リスト = new ExtendObservableCollection<UriageShiireMeisaiModel>();

            this.明細タイトル = 明細タイトル;

            this.取引先列名 = 取引先列名;

            this.金額列名 = 金額列名;

            this.明細の金額計の項目名 = 明細の金額計の項目名;

            this.その他金額合計の項目名 = その他金額合計の項目名;

            this.売上説明文可視 = 売上説明文可視;

            this.仕入説明文可視 = 仕入説明文可視;

            this.軽減税率対象モード = 軽減税率対象モード;

            this.OperationTargetId = operationTargetId;

            this.SupportWebAPI = supportWebAPI;

            this.WriteOperationLogEvent = writeOperationLogEvent;

            // Assigned last; 合計金額 is still null at this point, so the Sumup this triggers only
            // leaves both subtotals null.
            this.Calculation = calculation;
        }

        /// <summary>
        /// 明細追加
        /// </summary>
        public void AddMeisai(UriageShiireMeisaiModel item)
        {
            // Items added to 明細リスト any other way get no Parent and no subscription, so Sumup
            // misses their 金額 changes and their GetInfo command returns without doing anything.
            item.PropertyChanged
                += new System.ComponentModel.PropertyChangedEventHandler(this.明細リスト_PropertyChanged);
            item.Parent = this;

            this.明細リスト.Add(item);
        }

        /// <summary>
        /// 「明細リスト」の各要素のプロパティ変更時に合計を計算する
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント要求引数</param>
        private void 明細リスト_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only 金額 affects the totals; every property change is also relayed as "明細リスト_" plus
            // its name, e.g. "明細リスト_金額".
            if ("金額" == e.PropertyName)
            {
                this.Sumup();
            }

            OnPropertyChanged("明細リスト_" + e.PropertyName);
        }

        /// <summary>
        /// 明細の合計を計算し、その他の金額計に残金を設定する
        /// 自動計算がオンのときのみ。
        /// </summary>
        public void Sumup()
        {
            if (this.Calculation == false)
            {
                return;
            }

            // When 合計金額 is null, both subtotals become null rather than 0. The 合計金額 setter
            // calls Sumup, so changing only the total recomputes the subtotals.
            if (this.合計金額 == null)
            {
                this.明細の金額計 = null;
                this.その他の金額計 = null;

                return;
            }

            // 明細の金額
            decimal kingaku = 0;
            // Rows whose 金額 is null count as 0: rows of 3000, null and 2500 sum to 5500.
            foreach (UriageShiireMeisaiModel meisai in this.明細リスト)
            {
                if (meisai.金額 != null)
                {
                    kingaku += meisai.金額.Value;
                }
            }
            // These assignments go through setters that call Sumup again; the nested call
            // recomputes the same values, and the recursion stops once the recomputed values match
            // those stored.
            this.明細の金額計 = kingaku;

            // その他は合計金額 - 明細計
            this.その他の金額計 =
                this.合計金額 == null ?
                    (decimal?)null :
                    this.合計金額.Value - kingaku;
        }
    }
}

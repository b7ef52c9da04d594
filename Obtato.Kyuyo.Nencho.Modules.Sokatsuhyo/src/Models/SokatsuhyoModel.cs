/*
 * Holds one municipality's row of the summary sheet as bindable properties that raise change
 * notifications. Plain counts read as 0 when unset. The total and special-collection counts are
 * recomputed by SokatsuhyoBizLogics on every read, and their setters discard what is written. The
 * two ordinary-collection counts are passed through a SokatsuhyoBizLogics check before being
 * stored, and then call SumUpAll on SokatsuhyoUpdater, so that property must be assigned before
 * either setter runs or a NullReferenceException follows.
 */
using System;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Repositories;
using Obtato.Kyuyo.Nencho.BizService.Services;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models
{
    /// <summary>
    /// 市区町村1レコード分のモデルクラス
    /// </summary>
    public class SokatsuhyoModel : NotifyPropertyChangedObject, ILocalGovernmentModelForPrint
    {
        private string _提出先市区町村;
        private int _開始月;
        private int _終了月;

        /// <summary>
        /// Protected so SokatsuhyoTotalModel can read and write them directly; its getters return
        /// them as they are, without the null-to-zero step used here.
        /// </summary>
        protected decimal? _在職者数;
        protected decimal? _退職者数;
        protected decimal? _その他の数;

        public SokatsuhyoModel()
        {
            this.IsInInitializing = false;
        }

        /// <summary>
        /// 提出先市区町村
        /// </summary>
        public string 提出先市区町村
        {
            get
            {
                return _提出先市区町村;
            }
            set
            {
                _提出先市区町村 = value;
                NotifyPropertyChanged(() => 提出先市区町村);
            }
        }

        /// <summary>
        /// クラスを区別するために必要なインターフェースメソッド
        /// </summary>
        public string Name
        {
            // Reads the municipality name, so it changes whenever that property changes, but no
            // separate notification is raised for Name.
            get { return 提出先市区町村; }
        }

        /// <summary>
        /// 開始月
        /// </summary>
        public int 開始月
        {
            get
            {
                return _開始月;
            }
            set
            {
                _開始月 = value;
                // The field is stored first because the check receives the whole model rather than
                // the value, so it reads the new month from this instance.
                SokatsuhyoBizLogics.Validate開始月の入力制限( this );
                NotifyPropertyChanged(() => 開始月);
            }
        }

        /// <summary>
        /// 終了月
        /// </summary>
        public int 終了月
        {
            get
            {
                return _終了月;
            }
            set
            {
                _終了月 = value;
                SokatsuhyoBizLogics.Validate終了月の入力制限( this );
                NotifyPropertyChanged(() => 終了月);
            }
        }

        /// <summary>
        /// 在職者数
        /// </summary>
        public virtual decimal? 在職者数
        {
            get
            {
                // An unset count reads as 0 rather than null, so bindings and the total
                // calculation see 0 for it.
                return _在職者数 ?? 0;
            }
            set
            {
                _在職者数 = value;

                NotifyPropertyChanged(() => 在職者数);
                // 合計数 is computed from this row on each read, so a change here also notifies it so
                // that bound views refresh the total.
                NotifyPropertyChanged(() => 合計数);
            }
        }

        /// <summary>
        /// 退職者数
        /// </summary>
        public virtual decimal? 退職者数
        {
            get
            {
                return _退職者数 ?? 0;
            }
            set
            {
                _退職者数 = value;

                NotifyPropertyChanged(() => 退職者数);
            }
        }

        /// <summary>
        /// その他の数
        /// </summary>
        public virtual decimal? その他の数
        {
            get
            {
                return _その他の数 ?? 0;
            }
            set
            {
                _その他の数 = value;

                NotifyPropertyChanged(() => その他の数);
                NotifyPropertyChanged(() => 合計数);
            }
        }

        /// <summary>
        /// 合計数
        /// </summary>
        public virtual decimal? 合計数
        {
            get
            {
                // Nothing is cached; every read passes this model to the calculation again.
                return SokatsuhyoBizLogics.Calculate合計数( this );
            }
            set
            {
                // 値の再セットはさせない
                return;
            }
        }

        /// <summary>
        /// 特別徴収数
        /// </summary>
        public virtual decimal? 特別徴収数
        {
            get
            {
                // Computed from this row on every read; values written to the setter below are
                // dropped.
                return SokatsuhyoBizLogics.Calculate特別徴収数(this);
            }
            set
            {
                // 値の再セットはさせない
                // <-- setメソッドを記載しないとEntryDataControl上のDataBindエラー発生のため、
                // セット文はないが、こうしてあります。
                return;
            }
        }

        /// <summary>
        /// 【年間】の際の普通徴収退職者数
        /// </summary>
        protected decimal? _普通徴収退職者数;
        /// <summary>
        /// The stored value is whatever the check returns, not necessarily the value that was
        /// written.
        /// </summary>
        public virtual decimal? 普通徴収退職者数
        {
            get
            {
                return _普通徴収退職者数 ?? 0;
            }
            set
            {
                // 入力制限
                _普通徴収退職者数 = SokatsuhyoBizLogics.Validate普通徴収退職者人員の入力制限(value, this);

                // 各フィールドで値を計算し直して、VMに返す
                this.NotifyPropertyChanged(() => 普通徴収退職者数);
                // 特別徴収数 is derived from this row, so it is notified again; SumUpAll then
                // recomputes the totals through the updater held by this row.
                this.NotifyPropertyChanged(() => 特別徴収数);
                SokatsuhyoUpdater.SumUpAll();
            }
        }

        /// <summary>
        /// 【年間】の際の普通徴収退職者を除く数
        /// </summary>
        protected decimal? _普通徴収退職者除く数;
        public virtual decimal? 普通徴収退職者除く数
        {
            get
            {
                return _普通徴収退職者除く数 ?? 0;
            }
            set
            {
                // 入力制限
                _普通徴収退職者除く数 = SokatsuhyoBizLogics.Validate普通徴収退職者除く人員の入力制限(value, this);

                // 各フィールドで値を計算し直して、VMに返す
                this.NotifyPropertyChanged(() => 普通徴収退職者除く数);
                // Same order as the setter above: notify the computed count first, then trigger
                // the summing pass.
                this.NotifyPropertyChanged(() => 特別徴収数);
                SokatsuhyoUpdater.SumUpAll();
            }
        }

        /// <summary>
        /// 【年間】個人番号表示フラグ
        /// </summary>
        protected bool _個人番号表示;
        public virtual bool 個人番号表示
        {
            get
            {
                return _個人番号表示;
            }
            set
            {
                _個人番号表示 = value;

                this.NotifyPropertyChanged(() => 個人番号表示);
            }
        }


        /// <summary>
        /// 合計行かどうか
        /// </summary>
        public virtual bool IsTotalModel
        {
            get
            {
                // Ordinary rows report false; SokatsuhyoTotalModel overrides this to true.
                return false;
            }
        }

        /// <summary>
        /// フィールドチェンジイベント制御フラグ
        /// <para>seitoColumnへのセットと非同期</para>
        /// </summary>
        public bool IsInInitializing { get; set; }

        /// <summary>
        /// 住民税納付先IDプロパティ
        /// </summary>
        public Int64 住民税納付先ID { get; set; }

        /// <summary>
        /// 総括表計算処理(年間)のインスタンスを保持
        /// </summary>
        public ISokatsuhyoUpdater SokatsuhyoUpdater { get; set; }
    }
}

/*
 * Presents the basic-settings dialog. On construction it reads every settings group from
 * 申告設定_Model into the BindData_ properties, decides whether the screen is for the current year,
 * and takes the aggregation period from the office adapter. Save writes the groups back through
 * the model, pushes the minus-sign style and input preferences into application resources and the
 * 所得税申告書 forms, and publishes change events. While the model saves, a handler reloads and
 * re-totals the tax return if the model raises DataReloadEvent. Models and the form root are
 * resolved from the Unity container on each call rather than kept in fields.
 */
using Obtato.CommonApp.WPF.Control.Misc;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using static Obtato.Kaikei.Shotoku.Data.申告設定;
using System;
using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models;
using Obtato.Kaikei.Shotoku.Library.Toolkit.HelpLog;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Utilities;

namespace Obtato.Kaikei.Shotoku.UIModules.Settei
{
    public class KihonSetteiPresenter : IKihonSetteiPresenter
    {
        #region フィールド

        private IUnityContainer _container;
        /// <summary>
        /// Fetched once in the constructor and used only by ShowHelp to publish operation-log
        /// entries.
        /// </summary>
        private Library.Infrastructure.Events.WriteOperationLogEvent _writeOperationLogEvent;
        #endregion

        #region プロパティ

        public Obtato.Kaikei.Shotoku.UIModules.Settei.IKihonSetteiView View
        {
            get;
            private set;
        }

        public Obtato.Kaikei.Shotoku.Data.申告設定.表示設定_V2_0 BindData_表示設定
        {
            get;
            set;
        }

        public Obtato.Kaikei.Shotoku.Data.申告設定.事業主_V3_0 BindData_事業主
        {
            get;
            set;
        }

        public Obtato.Kaikei.Shotoku.Data.申告設定.事業所情報 BindData_事業所
        {
            get;
            set;
        }

        public Obtato.Kaikei.Shotoku.Data.申告設定.依頼税理士 BindData_依頼税理士
        {
            get;
            set;
        }

        public Obtato.Kaikei.Shotoku.Data.申告設定.控除額設定 BindData_控除額
        {
            get;
            set;
        }

        public Obtato.Kaikei.Shotoku.Data.申告設定.帳票選択 BindData_帳票選択
        {
            get;
            set;
        }

        public bool BindData_操作ナビを使用する
        {
            get;
            set;
        }

        /// <summary>
        /// 現在表示している設定画面が当年情報の設定画面かどうか
        /// </summary>
        public bool 当年度版設定画面を表示
        {
            get;
            private set;
        }

        public DateTime? BindData_集計期間_自
        {
            get;
            set;
        }

        public DateTime? BindData_集計期間_至
        {
            get;
            set;
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// LoadInitialData runs first and rethrows any failure, so construction fails instead of
        /// leaving the BindData_ properties unset; the log event is fetched afterwards because
        /// loading does not use it.
        /// </summary>
        public KihonSetteiPresenter(IUnityContainer container, IEventAggregator eventAggregator, Obtato.Kaikei.Shotoku.UIModules.Settei.IKihonSetteiView view)
        {
            this._container = container;
            this.View = view;

            //初期データを読み込む。
            this.LoadInitialData();

            //イベント集約機構　各イベントごとに一度Getする
            this._writeOperationLogEvent = eventAggregator.GetEvent<Library.Infrastructure.Events.WriteOperationLogEvent>();
        }

        #endregion

        #region メソッド

        /// <summary>
        /// Hands the current owner data to the model as the base 事業主 type and casts the result
        /// back, so the model must return a 事業主_V3_0 or an InvalidCastException is thrown.
        /// </summary>
        public void LoadJigyounushiData()
        {
            申告設定_Model model = _container.Resolve<申告設定_Model>();
            this.BindData_事業主 = (事業主_V3_0)model.事業主データ取り込み((事業主)this.BindData_事業主);
        }

        public void LoadJigyoshoData()
        {
            申告設定_Model model = _container.Resolve<申告設定_Model>();
            this.BindData_事業所 = model.事業所データ取り込み(this.BindData_事業所);
        }

        /// <summary>
        /// Pushes the edited deduction settings into the model so it recalculates the blue-return
        /// special deduction, then re-reads them without refreshing the model cache; BindData_控除額
        /// is replaced by what the model returns.
        /// </summary>
        public void CalculateKoujogaku()
        {
            申告設定_Model model = _container.Resolve<申告設定_Model>();
            model.青色申告特別控除設定変更(this.BindData_控除額);
            this.BindData_控除額 = model.控除額設定読み込み_キャッシュ更新なし();
        }

        public bool Save()
        {
            申告設定_Model model = _container.Resolve<申告設定_Model>();
            // The handler stays attached only while 申告設定保存 runs; removing a clone works because
            // delegates with the same target and method compare equal.
            EventHandler reloadHandler = new EventHandler(_model_DataReloadEvent);
            model.DataReloadEvent += (EventHandler)reloadHandler.Clone();
            bool isSave = model.申告設定保存(this.BindData_事業主, this.BindData_依頼税理士, this.BindData_事業所, this.BindData_表示設定, this.BindData_控除額, this.BindData_帳票選択);
            model.DataReloadEvent -= (EventHandler)reloadHandler.Clone();
            // Any display setting other than Bracket falls back to MathSign.
            MinusSignType minStype = MinusSignType.MathSign;
            if (BindData_表示設定.マイナス値の表示 == Obtato.App.Kaikei.Plugin.VelleVex.MinusSignType.Bracket)
            {
                minStype = MinusSignType.Bracket;
            }
            // The same style goes to the application resource, to GlobalValue and to each form
            // below.
            AppResourceHelper.Register("MinusSignValue", minStype);
            GlobalValue.MinusSign =minStype;

            所得税申告書 srvRoot = _container.Resolve<所得税申告書_V2_0>();
            // BeginInvoke only queues these updates on the current thread's dispatcher, so the
            // forms change once the message loop runs again, after Save has returned.
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => { srvRoot.収支内訳書_一般用.MinusSign = minStype; }));
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => { srvRoot.収支内訳書_不動産所得用.MinusSign = minStype; }));
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => { srvRoot.青色申告決算書_一般用.MinusSign = minStype; }));
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => { srvRoot.青色申告決算書_不動産所得用.MinusSign = minStype; }));
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => { srvRoot.青色申告決算書_農業所得用.MinusSign = minStype; }));
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => { srvRoot.申告書B.MinusSign = minStype; }));
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => { srvRoot.申告書B.Page2[0].MinusSign = minStype; }));
            //土地建物用は別途
            Library.Infrastructure.Events.ChohyoSentaku eve = new Library.Infrastructure.Events.ChohyoSentaku();
            eve.SetResource(this.BindData_帳票選択);
            // Both values are captured now, so the queued lambda uses the selection as it was at
            // save time.
            bool IsNum = eve.IsNumSetChanged();
            int before = this.BindData_帳票選択.土地建物用作成枚数;
            System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(new Action(() => 
            {
                foreach (var tochitate in srvRoot.申告書B.AsV20().TochiTate)
                {
                    tochitate.MinusSign = minStype;
                    if (IsNum)
                    {
                        tochitate.TochiTatePage1.提出枚数 = before;
                        // Each land-and-building sheet gets the selected count and its own 1-based
                        // position: with three sheets and 土地建物用作成枚数 of 3, they become 1, 2 and 3
                        // of 3.
                        tochitate.TochiTatePage1.提出枚数のうちの = srvRoot.申告書B.AsV20().TochiTate.IndexOf(tochitate) + 1;
                    }
                    continue;
                }
            })); 

            //ユーザー設定をリソースに登録
            AppResourceHelper.Register("UseIme", this.BindData_表示設定.追加表示設定.IME設定);
            AppResourceHelper.Register("UseRoman", this.BindData_表示設定.追加表示設定.文字入力方法設定);
            AppResourceHelper.Register("UseEffect", this.BindData_表示設定.追加表示設定.エフェクト設定);
            IEventAggregator ev = _container.Resolve<IEventAggregator>();
            //操作ナビをお知らせするイベント発行
            if ((bool)(AppResourceHelper.Get("UseNavi")) != this.BindData_操作ナビを使用する)
            {
                AppResourceHelper.Register("UseNavi", this.BindData_操作ナビを使用する);
                ev.GetEvent<Library.Infrastructure.Events.SideViewEvent>().Publish(
                            new Library.Infrastructure.Events.SideViewEventArgs("Shell", this.BindData_操作ナビを使用する ? "Shell ToggleView True" : "Shell ToggleView False"));
            }
            //表示中の画面に設定変更をお知らせするイベント発行
            ev.GetEvent<Library.Infrastructure.Events.ChohyoSentakuChangedEvent>().Publish(eve);

            // Reports only the model's save result; the resource, form and event updates above are
            // applied even when it is false.
            return isSave;
        }

        public void Cancel()
        {
            申告設定_Model model = _container.Resolve<申告設定_Model>();
            model.控除額データ変更破棄();
        }

        /// <summary>
        /// A missing start or end date yields false, so only a reversed period counts as an error
        /// here.
        /// </summary>
        public bool HasError()
        {
            //会計期間が存在しない
            if (!this.BindData_表示設定.会計期間_自.HasValue || !this.BindData_表示設定.会計期間_至.HasValue)
            {
                return false;
            }

            //会計期間の整合性が取れない場合
            if (this.BindData_表示設定.会計期間_自 > this.BindData_表示設定.会計期間_至)
            {
                return true;
            }

            return false;
        }
        #endregion

        #region privateメソッド

        /// <summary>
        /// 初期データ読み込み
        /// </summary>
        private void LoadInitialData()
        {
            try
            {
                申告設定_Model model = _container.Resolve<申告設定_Model>();

                this.BindData_表示設定 = (表示設定_V2_0)model.表示設定データ読み込み();
                this.BindData_事業主 = (事業主_V3_0)model.事業主データ読み込み();
                this.BindData_事業所 = model.事業所データ読み込み();
                this.BindData_依頼税理士 = model.依頼税理士データ読み込み();
                this.BindData_控除額 = model.控除額データ読み込み();
                this.BindData_帳票選択 = model.帳票選択データ読み込み();
                // The UseNavi resource must already be registered as a bool, or the unboxing cast
                // throws.
                this.BindData_操作ナビを使用する = (bool)(AppResourceHelper.Get("UseNavi"));

                // Runs after the settings are read; both this decision and the aggregation period
                // below use the office adapter's BOP.
                設定画面の表示年度を確定する();
                KessanshoAdapterContainer adapter = _container.Resolve<KessanshoAdapterContainer>();
                this.BindData_集計期間_自 = adapter.JigyoshoAdp.BOP;
                this.BindData_集計期間_至 = adapter.JigyoshoAdp.EOP;

            }
            catch (Exception)
            {
                throw;
            }

        }

        #endregion

        private void 設定画面の表示年度を確定する()
        {
            KessanshoAdapterContainer adapter = _container.Resolve<KessanshoAdapterContainer>();
            // The resource string must parse as a decimal or decimal.Parse throws; the screen
            // counts as the current-year version only when the fiscal year of the period start
            // equals that value.
            decimal thisYear_seireki = decimal.Parse(Obtato.Kaikei.Shotoku.Properties.Resources.該当年度);
            this.当年度版設定画面を表示 = DateUtility.DateToSeirekiNendo(adapter.JigyoshoAdp.BOP) == thisYear_seireki;  
        }

        /// <summary>
        /// Invoked when the model raises DataReloadEvent during 申告設定保存; it rebuilds the model cache
        /// first and then re-totals the container's 所得税申告書 through SumUpAll.
        /// </summary>
        private void _model_DataReloadEvent(object sender, EventArgs e)
        {
            所得税申告書_Model model = _container.Resolve<所得税申告書_Model>();
            所得税申告書 toukei = _container.Resolve<所得税申告書_V2_0>();
            model.ReloadCache();
            model.SumUpAll(ref toukei);
        }

        public void ShowHelp()
        {
            HelpTopicID topicId = HelpTopicID.申告設定ダイアログ;
            Library.ToolKit.HelpManager.Instance.ShowHelp(topicId);

            //操作履歴
            OpeLogHelp opeLogHelp = new OpeLogHelp();
            int opeLogId = opeLogHelp.GetOpeLogId(topicId);
            // An id of 0 means the topic has no operation-log id, so nothing is published; the
            // help window is shown either way.
            if (opeLogId != 0)
            {
                //ヘルプ表示イベント
                Library.Infrastructure.Events.WriteOperationLogEventArg eventArg = new Library.Infrastructure.Events.WriteOperationLogEventArg();
                eventArg.Type = Library.Infrastructure.Events.OperationLogType.Help;
                eventArg.Id = opeLogId;
                _writeOperationLogEvent.Publish(eventArg);
            }

        }
    }
}

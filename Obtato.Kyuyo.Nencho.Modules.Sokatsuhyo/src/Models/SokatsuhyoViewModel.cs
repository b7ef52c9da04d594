/*
 * Collects the per-municipality rows of the salary payment summary table from IKyuyoService, keeps
 * them in a list that always ends with a total row, and exposes toolbar, grid and print state from
 * that list. Do集計 drops saved manual input and rebuilds. Do画面の更新(true) rebuilds but first saves
 * each row keyed by 住民税納付先ID and copies the start and end month and the two ordinary-collection
 * counts back onto the fresh rows. Bound views learn of changes only through the
 * NotifyPropertyChanged calls made here, because ModelCollection hands out a new snapshot on every
 * read. StartEndMonthComboItem supplies the twelve month choices.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Dialogs.ProgressDialog;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models.BizLogics;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.PrintForm.Model;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.SokatsuhyoView;
using Obtato.Kyuyo.Nencho.Modules.ShinkokushoFrame.ShinkokushoToolBarView.Models;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls.Printers;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models
{
    /// <summary>
    /// 総括表の集計を行い、現在の集計データを提供する
    /// </summary>
    public class SokatsuhyoViewModel : NotifyPropertyChangedObject, ISokatsuhyoToolbarModel, IPrintableToolBarModel, ISokatsuhyoUpdater
    {
        protected readonly IUnityContainer _container;
        /// <summary>
        /// Backing list for the grid: municipality rows first, then TotalModel as the last element
        /// after each rebuild.
        /// </summary>
        List<SokatsuhyoModel> modelList = new List<SokatsuhyoModel>();
        private int _提出する市区町村数;
        public SokatsuhyoViewModel(IUnityContainer container)
        {
            _container = container;
            CommonMasterModel = container.Resolve<CommonMasterModel>();
            Initialize();
        }

        /// <summary>
        /// Sets the flags before IsInitialized becomes true, so the 30万 setter does not trigger a
        /// reload here; the dictionary must exist before any rebuild calls Do入力値の保持.
        /// </summary>
        public void Initialize()
        {
            Is給与総支給額が30万以下の退職者を含めて表示 = true;
            Can30万以下チェック = false;
            manualInputData = new Dictionary<long, SokatsuhyoModel>();
            IsInitialized = true;
            Do画面リセット();

        }

        /// <summary>
        /// 共通マスタデータ
        /// </summary>
        public CommonMasterModel CommonMasterModel { get; set; }

        /// <summary>
        /// 初期化済フラグ
        /// </summary>
        public bool IsInitialized { get; private set; }

        public ReadOnlyObservableCollection<SokatsuhyoModel> ModelCollection
        {
            get
            {
                // Builds a fresh copy on every read, so later changes to modelList do not reach
                // the caller's collection; the rebuild methods raise a change for this property so
                // the view reads it again.
                return new ReadOnlyObservableCollection<SokatsuhyoModel>(new ObservableCollection<SokatsuhyoModel>(modelList));
            }
        }

        public int 提出する市区町村数
        {
            get
            {
                return _提出する市区町村数;
            }
            set
            {
                // Raises the change notification only when the value actually differs.
                if (!this._提出する市区町村数.Equals(value))
                {
                    this._提出する市区町村数 = value;
                    this.NotifyPropertyChanged(() => this.提出する市区町村数);
                }
            }
        }
        public Int64 受給者総人員 { get; set; }

        public bool Can集計
        {
            get
            {
                return true;
            }
        }

        public bool Can事業所設定
        {
            get
            {
                return true;
            }
        }

        private bool _Can30万以下チェック;

        public bool Can30万以下チェック
        {
            get { return _Can30万以下チェック; }
            set
            {
                if (this._Can30万以下チェック != value)
                {
                    this._Can30万以下チェック = value;
                    this.NotifyPropertyChanged(() => this.Can30万以下チェック);                    
                }
            }
        }

        private bool _is給与総支給額が30万以下の退職者を含めて表示;
        public bool Is給与総支給額が30万以下の退職者を含めて表示
        {
            get { return this._is給与総支給額が30万以下の退職者を含めて表示; }
            set
            {
                if(this._is給与総支給額が30万以下の退職者を含めて表示 != value)
                {
                    this._is給与総支給額が30万以下の退職者を含めて表示 = value;
                    // Changing the filter after initialisation reloads through the presenter with
                    // true passed in, while during Initialize the guard below skips the Resolve.
                    this.NotifyPropertyChanged(() => this.Is給与総支給額が30万以下の退職者を含めて表示);
                    // 初期化しているときにthis._container.Resolve~すると無限ループに陥る
                    if(this.IsInitialized)
                        this._container.Resolve<SokatsuhyoPresenter>().LoadAndBindData(true);
                }
            }
        }

        public bool CanPrint
        {
            get
            {
                // Printing is allowed only when at least one municipality row exists; the total
                // row alone does not count.
                return this.GridRowCount > 0;
            }
        }

        /// <summary>
        /// グリッドに表示されている行の数
        /// </summary>
        internal int GridRowCount
        {
            get
            {
                // Counts rows other than the total row, so a list holding only TotalModel gives 0.
                return modelList.Where(m => !m.IsTotalModel).ToList().Count;
            }
        }

        public bool IsGridEnabled
        {
            get
            {
                return this.CanPrint;
            }
        }

        public void Do集計()
        {
            // Enables the 30万 filter checkbox, which stays disabled after Initialize until the
            // first aggregation.
            Can30万以下チェック = true;
            // 再集計ボタンから集計を行った場合、手入力値をクリアする
            Do入力値のクリア();
            // Passing false means no saved manual values are copied back, so fresh service values
            // are used.
            this.Do画面の更新(false);
        }

        public void Do事業所設定()
        {
            this._container.Resolve<SokatsuhyoPresenter>().Do事業所設定();
        }

        /// <summary>
        /// 画面をリセットする。
        /// InitializeModelおよびテスト用途
        /// </summary>
        internal void Do画面リセット()
        {
            // Empties the rows without creating TotalModel, so the grid, the municipality count
            // and CanPrint all reflect an empty table.
            this.modelList.Clear();

            this.Update提出市区町村数();
            this.NotifyPropertyChanged(() => this.ModelCollection);
            this.Doコントロールの状態変更();
        }

        internal void Do画面の更新(bool restoreManualInput)
        {

            // The waiting dialog stays open only for loading and rebinding; the no-data message
            // below is shown after it has closed.
            using (var dialog = new WaitingDialog())
            {
                dialog.ShowProgressDialog(null);

                this.Get市区町村レコード(restoreManualInput);

                // gridViewに市区町村レコードを反映
                this.Update提出市区町村数();
                this.NotifyPropertyChanged(() => this.ModelCollection);
            }

            if (this.GridRowCount == 0)
            {
                MessageUtil.MSG025();
            }

        }

        internal void Doコントロールの状態変更()
        {
            this.NotifyPropertyChanged(() => this.CanPrint);
            this.NotifyPropertyChanged(() => this.IsGridEnabled);
        }

        /// <summary>
        /// 有効行の入力値を保持する
        /// </summary>
        private void Do入力値の保持()
        {
            // Saves every current row, including the total row, under its 住民税納付先ID; a later row
            // with the same ID overwrites an earlier one.
            modelList.ForEach(m => manualInputData[m.住民税納付先ID] = m);
        }

        /// <summary>
        /// 入力値をクリアする
        /// </summary>
        private void Do入力値のクリア()
        {
            manualInputData.Clear();
        }

        /// <summary>
        /// 入力値を復元する
        /// </summary>
        /// <param name="model"></param>
        private void Do入力値の復元(SokatsuhyoModel model)
        {
            SokatsuhyoModel manualInput;
            // Rows whose ID was not saved keep the values fetched from the service.
            if (manualInputData.TryGetValue(model.住民税納付先ID, out manualInput))
            {
                model.開始月 = manualInput.開始月;
                model.終了月 = manualInput.終了月;
                model.普通徴収退職者数 = manualInput.普通徴収退職者数;
                model.普通徴収退職者除く数 = manualInput.普通徴収退職者除く数;
            }
        }

        /// <summary>
        /// Manual edits keyed by 住民税納付先ID; it survives rebuilds until Do入力値のクリア empties it.
        /// </summary>
        private Dictionary<long, SokatsuhyoModel> manualInputData;

        /// <summary>
        /// 市区町村毎の管内異動者の合計値を取得する
        /// </summary>
        private void Get市区町村レコード(bool restoreManualInput)
        {
            // Must run before Clear, otherwise the rows being saved would already be gone.
            Do入力値の保持();
            this.modelList.Clear();
            // TotalModel is given modelList itself, so its totals are computed from the rows added
            // below.
            this.TotalModel = new SokatsuhyoTotalModel(this.modelList);
            
            // 総括表情報の取得
            var data = _container.Resolve<IKyuyoService>().GetKyuyoShiharaiSokatsuhyoContainerData(Is給与総支給額が30万以下の退職者を含めて表示);

            data.給与支払報告書_総括表項目List.ForEach(m =>
            {
                // A municipality ID missing from the master data gives an empty name instead of
                // failing.
                var govInfo = this.CommonMasterModel.LocalGovInfos.Find(g => g.ID == m.住民税納付先ID);
                var sokatsuhyoModel = new SokatsuhyoModel
                {
                    SokatsuhyoUpdater = this,
                    IsInInitializing = true,
                    住民税納付先ID = m.住民税納付先ID,
                    提出先市区町村 =govInfo != null? govInfo.Name :string.Empty,
                    開始月 = m.各市区町村の給与の支払い期間.開始月.Month,
                    終了月 = m.各市区町村の給与の支払い期間.終了月.Month,
                    在職者数 = m.市区町村の報告人員.在職者,
                    退職者数 = m.市区町村の報告人員.退職者,
                    その他の数 = m.市区町村の報告人員.その他,
                    // 計算値を初期化
                    普通徴収退職者数 = 0,
                    普通徴収退職者除く数 = 0,
                };

                // IsInInitializing is set while the row is filled and restored; the finally resets
                // it even if restoring throws.
                try
                {
                    if (restoreManualInput)
                        Do入力値の復元(sokatsuhyoModel);
                }
                finally
                {
                    sokatsuhyoModel.IsInInitializing = false;
                }

                modelList.Add(sokatsuhyoModel);
            });

            // 合計
            modelList.Add(TotalModel);

            // 再計算する
            SumUpAll();
            // 受給者総人員 is taken from the basic section of the same service response.
            受給者総人員 = data.給与支払報告書_総括表基本項目.受給者総人員;
            
            Doコントロールの状態変更();
            
        }

        public void Update提出市区町村数()
        {
            // Recomputed from modelList by the business logic; an empty list is passed as is after
            // a reset.
            this.提出する市区町村数 = SokatsuhyoBizLogics.Get提出市区町村数(this.modelList);
        }

        public void SumUpAll()
        {
            // Needs TotalModel to be set, which happens only in Get市区町村レコード.
            this.TotalModel.CalculateTotalValues();
            
        }

        public SokatsuhyoTotalModel TotalModel { get; set; }

        #region 印刷用

        public string ReportName
        {
            get
            {
                // Same key under which the printer is registered in the container.
                return "給与支払報告書総括表#";
            }
        }


        #endregion

    }


    /// <summary>
    /// Combo item pairing a month number with its label.
    /// </summary>
    public class StartEndMonthComboItem
    {

        public int Value { get; set; }
        public string Display { get; set; }

        static StartEndMonthComboItem()
        {
            開始終了月ComboItems = new List<StartEndMonthComboItem>();
            // Fills months 1 to 12 once per process, for example Value 4 with Display "4月".
            for (int i = 1; i <= 12; i++)
            {
                開始終了月ComboItems.Add(new StartEndMonthComboItem { Value = i, Display = i.ToString() + "月" });
            }
        }

        public static List<StartEndMonthComboItem> 開始終了月ComboItems { get; set; }
    }
}

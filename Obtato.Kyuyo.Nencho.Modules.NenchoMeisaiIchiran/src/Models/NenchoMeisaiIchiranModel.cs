/*
 * Backs one employee's row on a year-end adjustment list. It wraps an EmployeeModel and four
 * deduction sub-models (fuyo, housing loan, premium declaration and 基配所 declaration) and exposes
 * their values as bindable properties. Load asks the EmployeeModel to read its data, rebuilds and
 * loads the sub-models, then runs Set to derive combo flags and default classes; LoadOnce guards
 * it with IsLoaded. Most editable setters follow one path: compare with the current value, write
 * it, recalculate NenchoSummaryData, Save, Load, announce every value through NotifyAllValues,
 * then refresh the matching sticky labels through FusenBizLogic. Read-only amounts are computed on
 * each read by the BizLogic helpers from the current EmployeeModel and summary.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Windows;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Modules.Fuyokojo.FuyokojoView.Models;
using Obtato.Kyuyo.Nencho.Modules.JutakuLoan.JutakuLoanView.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Models
{
    /// <summary>
    /// 年調のサマリ情報を扱うモデル。
    /// </summary>
    public class NenchoMeisaiIchiranModel : NullModelForPrint
    {
        # region フィールド

        /// <summary>
        /// ラベルフィルタモデルのコレクションのフィールド。
        /// </summary>
        private LabelFilterModelCollection _labelFilterModelCollection;

        /// <summary>
        /// 扶養を管理するモデルのフィールド。
        /// </summary>
        private FuyokojoModel _fuyokojoModel;

        /// <summary>
        /// 住宅ローンを管理するモデルのフィールド。
        /// </summary>
        private JutakuLoanViewModel _jutakuLoanViewModel;
                
        /// <summary>
        /// 保険料控除を管理するモデルのフィールド。
        /// </summary>
        private HokenryoKojoShinkokushoModel _保険料控除Model;

        /// <summary>
        /// 基配所控除を管理するモデルのフィールド。
        /// </summary>
        private KihaishoKojoShinkokushoModel _基配所控除Model;

        /// <summary>
        /// 各年調画面共通の情報を管理するモデル。
        /// </summary>
        protected CommonMasterModel _CommonMasterModel;

        /// <summary>
        /// UnityContainerオブジェクト。
        /// </summary>
        private IUnityContainer _container;

        /// <summary>
        /// EventAggregatorオブジェクト。
        /// </summary>
        private IEventAggregator _eventAggregator;

        /// <summary>
        /// 一般の生命保険料の区分1を使用可能にするか。
        /// </summary>
        private bool _is一般生命保険料区分1ComboItemSource;

        /// <summary>
        /// 一般の生命保険料の区分2を使用可能にするか。
        /// </summary>
        private bool _is一般生命保険料区分2ComboItemSource;

        /// <summary>
        /// 一般の生命保険料の区分3を使用可能にするか。
        /// </summary>
        private bool _is一般生命保険料区分3ComboItemSource;

        /// <summary>
        /// 一般の生命保険料の区分4を使用可能にするか。
        /// </summary>
        private bool _is一般生命保険料区分4ComboItemSource;

        /// <summary>
        /// 個人年金保険料の区分1を使用可能にするか。
        /// </summary>
        private bool _is個人年金保険料_保険料額1ComboItemSource;

        /// <summary>
        /// 個人年金保険料の区分2を使用可能にするか。
        /// </summary>
        private bool _is個人年金保険料_保険料額2ComboItemSource;

        /// <summary>
        /// 個人年金保険料の区分3を使用可能にするか。
        /// </summary>
        private bool _is個人年金保険料_保険料額3ComboItemSource;

        /// <summary>
        /// 地震保険料の区分1を使用可能にするか。
        /// </summary>
        private bool _is地震保険料_保険料額1ComboItemSource;

        /// <summary>
        /// 地震保険料の区分2を使用可能にするか。
        /// </summary>
        private bool _is地震保険料_保険料額2ComboItemSource;

        /// <summary>
        /// 配偶者控除を受けないか。
        /// </summary>
        private bool _配偶者_配偶者控除を受けない;

        /// <summary>
        /// 配偶者特別控除を受けないか。
        /// </summary>
        private bool _配偶者_配偶者特別控除を受けない;

        # endregion フィールド

        # region プロパティ

        /// <summary>
        /// 年調一覧モデルを設定します。
        /// </summary>
        public NenchoMeisaiIchiranModelCollection Parent
        {
            // The setter is internal, so only code in the same assembly can attach this row to its
            // collection. No member of this class reads Parent.
            get;
            internal set;
        }

        /// <summary>
        /// 社員情報モデル。
        /// </summary>
        public EmployeeModel EmployeeModel
        {
            // Every getter and setter below dereferences EmployeeModel. If another employee is
            // assigned, the sub-models still wrap the previous one until the next Load or
            // CreateNenchoModels rebuilds them.
            get;
            set;
        }

        /// <summary>
        /// 年調サマリーデータ。
        /// </summary>
        public NenchoSummaryData NenchoSummaryData
        {
            get
            {
                // No copy is kept here. Each read goes to the object the EmployeeModel holds now,
                // so a reload that replaces that object is seen at once.
                return EmployeeModel.NenchoSummaryData;
            }
            set
            {
                // Assigning replaces the summary object on the EmployeeModel itself. From then on,
                // RecalculateNenchoSummaryData and every derived amount read and write the new
                // object.
                EmployeeModel.NenchoSummaryData = value;
            }
        }

        /// <summary>
        /// 保険料控除申告書モデル。
        /// </summary>
        public HokenryoKojoShinkokushoModel 保険料控除Model
        {
            get
            {
                // This returns the instance CreateNenchoModels built last. Each Load replaces it,
                // so a reference taken before any editing setter runs points at the old model
                // afterwards.
                return _保険料控除Model;
            }
            set
            {
                // A value set from outside lasts only until the next Load, because
                // CreateNenchoModels then builds a new model. Every editing setter in this class
                // calls Load.
                _保険料控除Model = value;
            }
        }

        /// <summary>
        /// 基配所控除申告書モデル。
        /// </summary>
        public KihaishoKojoShinkokushoModel 基配所控除Model
        {
            get
            {
                // As with the premium model, this is the instance from the last
                // CreateNenchoModels. Set and RecalculateNenchoSummaryData read the spouse flag
                // and the special spouse deduction from it.
                return _基配所控除Model;
            }
            set
            {
                // A model assigned here is discarded by the next Load, which rebuilds it from the
                // EmployeeModel.
                _基配所控除Model = value;
            }
        }

        /// <summary>
        /// Only the 西暦 setting maps to "YMD". Every other value of the display-format setting falls
        /// to the default branch and gives "ERA_YMD".
        /// </summary>
        public string 日付書式
        {
            get
            {
                // This reads _CommonMasterModel, which only the second constructor sets. The
                // property is re-announced at the end of NotifyAllValues, so a changed payment
                // rule shows only after some notify pass.
                switch (_CommonMasterModel.PaymentRule.日付の表示形式)
                {
                    case CommonMasterContainerData.SalaryPaymentRule.日付の表示形式区分.西暦:
                        return "YMD";
                    default:
                        return "ERA_YMD";
                }
            }
        }

        /// <summary>
        /// ロードが呼ばれたか。
        /// ページ内で一度だけロードしたい場合に使用する。
        /// </summary>
        public bool IsLoaded { get; private set; }

        # endregion プロパティ

        # region コンストラクタ

        /// <summary>
        /// デフォルトコンストラクタ。
        /// このコンストラクタを直接呼ばないこと。
        /// </summary>
        public NenchoMeisaiIchiranModel()
            : base()
        { }

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public NenchoMeisaiIchiranModel(
            EmployeeModel employeeModel,
            IUnityContainer container,
            IEventAggregator eventAggregator,
            CommonMasterModel commonMasterModel,
            LabelFilterModelCollection labelFilterModelCollection)
        {
            // The dependencies are stored before CreateNenchoModels runs because that method hands
            // _container, _eventAggregator, _CommonMasterModel and _labelFilterModelCollection to
            // the sub-models it builds.
            EmployeeModel = employeeModel;
            _container = container;
            _eventAggregator = eventAggregator;
            _labelFilterModelCollection = labelFilterModelCollection;
            _CommonMasterModel = commonMasterModel;

            // The sub-models are built here as well as in Load, so that property getters bound
            // before the first Load find non-null models. They read from EmployeeModel as it
            // stands now, which may not have loaded its data yet.
            CreateNenchoModels();
        }

        # endregion コンストラクタ

        # region メソッド

        /// <summary>
        /// 各年調情報を読込みます。
        /// </summary>
        public void Load()
        {
            // These six reads fill the EmployeeModel data that the sub-models and most getters
            // use. Every editing setter calls Load after Save, so each single edit repeats all six
            // reads plus the sub-model loads below.
            EmployeeModel.LoadEmployeeBasicInfo();
            EmployeeModel.LoadEmployeeNenchoStatus();
            EmployeeModel.LoadNenchoSummaryData();
            EmployeeModel.LoadShinkokushoEmployeeInfo();
            EmployeeModel.LoadZenshokuInfo();
            EmployeeModel.LoadPaymentSummaryData();

            // The sub-models are rebuilt after the EmployeeModel loads so each one wraps the
            // freshly loaded containers. Reusing the old instances would leave them holding data
            // from before the reload. This must stay after the EmployeeModel.Load* calls and
            // before the sub-model Load calls.
            CreateNenchoModels();

            // The deduction sub-models load only after they are recreated, because each one reads
            // from the EmployeeModel containers that were just loaded above.
            _fuyokojoModel.FuyoKojoShinkokushoModel.Load();

            // The housing-loan view model is filled through LoadJutakuLoanInfo, not a method named
            // Load. After this, the housing-loan getters return its values rather than null.
            _jutakuLoanViewModel.LoadJutakuLoanInfo();
            // The 基配所 model loads before the premium model. Set reads the spouse flag from the
            // first and every premium amount and class from the second.
            _基配所控除Model.Load();
            _保険料控除Model.Load();

            // Set reads premium amounts and spouse flags from the loaded sub-models, so it must
            // run last. Some assignments in Set go through property setters. When a setter sees a
            // different value, it saves and calls Load again, so a Load can nest inside another
            // Load. The nesting stops once the values match.
            Set();
        }

        /// <summary>
        /// 各年調情報を初期化します。
        /// </summary>
        private void CreateNenchoModels()
        {
            // Each call builds fresh instances and drops the previous ones. All sub-models receive
            // the same EmployeeModel and _CommonMasterModel, so edits written into the
            // EmployeeModel are visible to all of them.
            _fuyokojoModel = new FuyokojoModel(_container, _eventAggregator, EmployeeModel,
                                                       _CommonMasterModel, _labelFilterModelCollection);

            // The housing-loan view model receives the event aggregator and the label collection
            // but not the Unity container, unlike FuyokojoModel.
            _jutakuLoanViewModel = new JutakuLoanViewModel(EmployeeModel, _eventAggregator,
                                                               _CommonMasterModel, _labelFilterModelCollection);
            // The declaration models are only constructed here. Their Load runs later inside Load,
            // so right after the constructor their values may not be filled yet.
            _保険料控除Model = new HokenryoKojoShinkokushoModel(EmployeeModel, _CommonMasterModel);
            // Every 基配所 getter and setter in this class goes through this instance. Because it is
            // recreated on each Load, edits held only in it must be saved first or they are lost.
            _基配所控除Model = new KihaishoKojoShinkokushoModel(EmployeeModel, _CommonMasterModel);

            // モデルの初期化
            _fuyokojoModel.FuyoKojoShinkokushoModel = new FuyoKojoShinkokushoModel(EmployeeModel);
        }

        /// <summary>
        /// IsLoadedフラグが立っていなければロードします。
        /// initialized initializeQueueパターンでIsActiveChangedから読み込んだとき一回だけ動かすために作成したメソッド。
        /// </summary>
        /// <returns>ロードしたか。</returns>
        public bool LoadOnce()
        {
            // This guards a one-time load per page. It returns false without touching data when a
            // load has already happened.
            if (IsLoaded)
            {
                // A false result tells the caller that nothing was reloaded, so follow-up work
                // tied to the first load can be skipped.
                return false;
            }

            // IsLoaded is set only after Load returns. If Load throws, the flag stays false and
            // the next LoadOnce tries again. The flag is also still false while this first Load
            // runs, which Modify配偶者控除を受けない relies on to skip sticky-note updates during loading.
            Load();
            IsLoaded = true;

            // True means this call ran the full Load and the page now counts as loaded.
            return true;
        }

        /// <summary>
        /// ロードが呼ばれたかを偽にする。
        /// </summary>
        public void ClearIsLoaded()
        {
            // After this, the next LoadOnce reloads everything, and Modify配偶者控除を受けない again skips
            // sticky-note updates until that load finishes.
            IsLoaded = false;
        }

        /// <summary>
        /// 各年調情報を保存します。
        /// </summary>
        public void Save()
        {
            // The order is: employee containers first, then the deduction declaration models, then
            // the payment summary last. Each declaration model pushes its edited values into its
            // container before its own Save, so a value that was never pushed is not saved.
            EmployeeModel.SavePortalEmployeeContainer();
            // Previous-job info is written right after the employee container, before either
            // declaration model.
            EmployeeModel.SaveZenshokuInfo();
            // 保険料控除
            保険料控除Model.UpdateContainerIfValueChanged();
            // UpdateContainerIfValueChanged copies the values edited through this class's
            // properties from the premium model into its container. Without that step, Save would
            // write the container as it stood.
            保険料控除Model.Save();
            // 基配所控除
            _基配所控除Model.UpdateContainerIfValueChanged();
            // The 基配所 model goes through the same two steps. Modify配偶者控除を受けない writes its flag
            // straight into the container instead.
            _基配所控除Model.Save();
            // 扶養控除
            EmployeeModel.SaveFuyoKojoShinkokusho(true);
            // 住宅ローン控除
            EmployeeModel.SaveJutakuLoanShinkokusho();
            // The payment summary carries the taxable, non-taxable, social-insurance,
            // defined-contribution and withheld totals, along with the hand-entered flags that the
            // income setters write into EmployeeModel.PaymentSummaryData.
            EmployeeModel.SavePaymentSummaryData();

            // 「保険料控除情報」のコンテナは、
            // 保険料控除画面に飛ばなくてもこの画面で情報入力ができるので、
            // モードレス画面(モーダル画面の中にリンクボタンから出てくる画面)で情報編集した直後に、
            // 変更を反映するためにそれまで持っていたコンテナを破棄し、改めてサーバから読み込む必要がある。
            // ③Saveが呼ばれた時点でモードレスに編集されていたならその情報を読み込みモードレス画面へ送り変更を反映する。
            EmployeeModel.HokenryoKojoShinkokushoContainerData = null;

            // 年調Modelで年末調整サマリー情報を保存するタイミングがあるので、その時に他の画面に通知する。
            _container.Resolve<IEventAggregator>().GetEvent<DataModifiedEvent>().Publish(
                new DataModifiedEventArgs(
                    "NenchoMeisaiIchiranView",
                    DataKind.NenchoInfo));
        }

        /// <summary>
        /// マスタ情報を設定します。
        /// </summary>
        private void Set()
        {
            // The class combo for a premium row is usable only when that row's amount is above
            // zero. A null amount compares false, so the combo is disabled.
            Is一般生命保険料区分1ComboItemSource = 一般の生命保険料_保険料額1Amt > 0;
            // The four life rows are handled one by one. Rows 2 to 4 follow the same rule as row
            // 1: the combo is usable only when the amount is above zero.
            Is一般生命保険料区分2ComboItemSource = 一般の生命保険料_保険料額2Amt > 0;
            Is一般生命保険料区分3ComboItemSource = 一般の生命保険料_保険料額3Amt > 0;
            Is一般生命保険料区分4ComboItemSource = 一般の生命保険料_保険料額4Amt > 0;
            // This assignment goes through the property setter. If GetDefault returns a class
            // different from the stored one, the setter recalculates, saves and reloads, and that
            // reload runs Set again. The second pass sees equal values and stops.
            一般の生命保険料_新旧区分1 = NenchoMeisaiIchiranBizLogic.GetDefault一般生命保険料区分(一般の生命保険料_新旧区分1, 一般の生命保険料_保険料額1Amt);
            // GetDefault一般生命保険料区分 receives the stored class and the row amount. What it returns
            // becomes the class, through the setter, and so does its save and reload when the
            // class differs.
            一般の生命保険料_新旧区分2 = NenchoMeisaiIchiranBizLogic.GetDefault一般生命保険料区分(一般の生命保険料_新旧区分2, 一般の生命保険料_保険料額2Amt);
            // Row 3 repeats the same reconciliation. If GetDefault changes the class here, the
            // nested Load recreates the sub-models and runs Set again from the start.
            一般の生命保険料_新旧区分3 = NenchoMeisaiIchiranBizLogic.GetDefault一般生命保険料区分(一般の生命保険料_新旧区分3, 一般の生命保険料_保険料額3Amt);
            // Row 4 is the last life row. After it, the personal-pension rows run on the freshly
            // loaded models if any earlier assignment triggered a reload.
            一般の生命保険料_新旧区分4 = NenchoMeisaiIchiranBizLogic.GetDefault一般生命保険料区分(一般の生命保険料_新旧区分4, 一般の生命保険料_保険料額4Amt);


            // The personal-pension section has three rows. The same amount-above-zero rule enables
            // each class combo.
            Is個人年金保険料_保険料額1ComboItemSource = 個人年金保険料_保険料額1Amt > 0;
            Is個人年金保険料_保険料額2ComboItemSource = 個人年金保険料_保険料額2Amt > 0;
            Is個人年金保険料_保険料額3ComboItemSource = 個人年金保険料_保険料額3Amt > 0;
            // Personal-pension classes are reconciled with GetDefault個人年金保険料区分. A changed class
            // saves and reloads through the setter, just as with the life rows.
            個人年金保険料_新旧区分1 = NenchoMeisaiIchiranBizLogic.GetDefault個人年金保険料区分(個人年金保険料_新旧区分1, 個人年金保険料_保険料額1Amt);
            // Row 2 follows the same pattern as row 1.
            個人年金保険料_新旧区分2 = NenchoMeisaiIchiranBizLogic.GetDefault個人年金保険料区分(個人年金保険料_新旧区分2, 個人年金保険料_保険料額2Amt);
            // Row 3 is the last personal-pension row. The earthquake rows follow.
            個人年金保険料_新旧区分3 = NenchoMeisaiIchiranBizLogic.GetDefault個人年金保険料区分(個人年金保険料_新旧区分3, 個人年金保険料_保険料額3Amt);


            // The earthquake section has two rows. Each combo is enabled only for an amount above
            // zero.
            Is地震保険料_保険料額1ComboItemSource = 地震保険料_保険料額1Amt > 0;
            Is地震保険料_保険料額2ComboItemSource = 地震保険料_保険料額2Amt > 0;
            // The earthquake class setter builds a new 地震保険料 object from the current amount, so
            // the amount must already be loaded before this line runs.
            地震保険料_区分1 = NenchoMeisaiIchiranBizLogic.GetDefault地震保険料区分(地震保険料_区分1, 地震保険料_保険料額1Amt);
            // Row 2 follows row 1. When the class differs, the setter replaces the whole row
            // object, keeping the current amount.
            地震保険料_区分2 = NenchoMeisaiIchiranBizLogic.GetDefault地震保険料区分(地震保険料_区分2, 地震保険料_保険料額2Amt);

            // 配偶者
            // 配偶者控除を受けない
            配偶者_配偶者控除を受けない = _基配所控除Model.基配所控除.配偶者控除を受けない;
            // 配偶者特別控除を受けない
            配偶者_配偶者特別控除を受けない = _基配所控除Model.基配所控除.配偶者控除を受けない;
        }

        /// <summary>
        /// ふせんのON・OFF、表示を更新します。
        /// (給与取込み)
        /// </summary>
        private void SetLabelSL102()
        {
            // The collection reload and the icon notice happen only when FusenBizLogic reports
            // that a label was added or removed. An unchanged result costs nothing more.
            if (FusenBizLogic.SetLabelSL102(
                EmployeeModel, _labelFilterModelCollection, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.Whole))
            {
                // The collection is reloaded before the notice. That way the ふせんIcon getter, which
                // searches this collection, sees the label just added or removed.
                _labelFilterModelCollection.Load();
                // Only the icon is re-announced. システムふせん表示List reads the same collection but gets
                // no notice here.
                NotifyPropertyChanged(() => ふせんIcon);
            }
        }

        /// <summary>
        /// ふせんのON・OFF、表示を更新します。
        /// (年税額計算)
        /// </summary>
        private void SetLabelSL108()
        {
            // SL108 is judged from the EmployeeModel. SetLabel年税額計算 runs it right after SL102, so
            // both tax-related labels are checked on the same data.
            if (FusenBizLogic.SetLabelSL108(EmployeeModel, _labelFilterModelCollection))
            {
                // The same reload-then-notify order as the other label checks keeps the icon in
                // step with the collection.
                _labelFilterModelCollection.Load();
                NotifyPropertyChanged(() => ふせんIcon);
            }
        }

        /// <summary>
        /// ふせんのON・OFF、表示を更新します。
        /// (保険料控除)
        /// </summary>
        private void SetLabelSL112()
        {
            // The premium label follows the same pattern: the collection reload and icon notice
            // happen only when FusenBizLogic reports a change.
            if (FusenBizLogic.SetLabelSL112(EmployeeModel, _labelFilterModelCollection))
            {
                // The reload lets the icon getter see the changed label.
                _labelFilterModelCollection.Load();
                NotifyPropertyChanged(() => ふせんIcon);
            }
        }

        /// <summary>
        /// ふせんのON・OFF、表示を更新します。
        /// (基配所控除)
        /// </summary>
        private void SetLabelSL113()
        {
            // The 基配所 label check also reads from the EmployeeModel, not from _基配所控除Model.
            if (FusenBizLogic.SetLabelSL113(EmployeeModel, _labelFilterModelCollection))
            {
                // A true result reloads the collection before the icon notice.
                _labelFilterModelCollection.Load();
                NotifyPropertyChanged(() => ふせんIcon);
            }
        }

        /// <summary>
        /// ふせんのON・OFF、表示を更新します。
        /// (所得税の障害者控除)
        /// </summary>
        public void SetLabelSL115()
        {
            // This is public so other code can run the check. Inside this class, it runs after the
            // tax labels in 年調対象, the three taxable-income setters, the income setters for the
            // taxpayer and spouse, and Modify配偶者控除を受けない.
            if (FusenBizLogic.SetLabelSL115(EmployeeModel, _labelFilterModelCollection))
            {
                // Reloading here and in SL116 right after means one edit can reload the collection
                // several times, once per label that changed.
                _labelFilterModelCollection.Load();
                NotifyPropertyChanged(() => ふせんIcon);
            }
        }

        /// <summary>
        /// ふせんのON・OFF、表示を更新します。
        /// (配偶者控除等の判定)
        /// </summary>
        public void SetLabelSL116()
        {
            // SL116 is run together with SL115 everywhere this class calls it.
            if (FusenBizLogic.SetLabelSL116(EmployeeModel, _labelFilterModelCollection))
            {
                // As elsewhere, the icon notice comes after the collection reload.
                _labelFilterModelCollection.Load();
                NotifyPropertyChanged(() => ふせんIcon);
            }
        }

        /// <summary>
        /// ふせんのON・OFF、表示を更新します。
        /// (扶養控除)
        /// </summary>
        public void SetLabelSL119()
        {
            // Unlike the other label checks, SL119 is judged from the fuyo declaration sub-model,
            // not from the EmployeeModel. It reflects that model's last Load.
            if (FusenBizLogic.SetLabelSL119(_fuyokojoModel.FuyoKojoShinkokushoModel,
                _labelFilterModelCollection))
            {
                // The result reflects _fuyokojoModel from the last Load. 年調対象 instead judges SL119
                // with a newly loaded model, so the two paths can differ if the fuyo data changed
                // after that Load.
                _labelFilterModelCollection.Load();
                NotifyPropertyChanged(() => ふせんIcon);
            }
        }

        /// <summary>
        /// ふせんのON・OFF、表示を更新します。
        /// (年末調整)
        /// </summary>
        public void SetLabelSL120()
        {
            // SL120 is refreshed by 年調対象, by the three taxable-income setters, by the previous-job
            // total and by the taxpayer's non-salary income.
            if (FusenBizLogic.SetLabelSL120(EmployeeModel, _labelFilterModelCollection))
            {
                // A true result reloads the collection and re-announces the icon.
                _labelFilterModelCollection.Load();
                NotifyPropertyChanged(() => ふせんIcon);
            }
        }

        /// <summary>
        /// 年末調整の年税額に関するふせんを更新する。
        /// </summary>
        private void SetLabel年税額計算()
        {
            // Both the payroll-import label and the annual-tax label depend on the computed tax,
            // so every edit that can move the tax calls this pair together.
            SetLabelSL102();
            // If both SL102 and SL108 report a change, the collection is loaded twice and ふせんIcon
            // is announced twice.
            SetLabelSL108();
        }

        #endregion メソッド

        #region 年調一覧

        /// <summary>
        /// 氏名欄。
        /// </summary>
        public string 氏名
        {
            get
            {
                // The family and personal names are combined on every read, with false passed as
                // given. A changed name shows after the 氏名 notice at the start of NotifyAllValues.
                return new StringUtil().CombineName(EmployeeModel.FamilyName, EmployeeModel.PersonalName, false);
            }
        }

        /// <summary>
        /// ふせんICON。
        /// </summary>
        public Visibility ふせんIcon
        {
            get
            {
                // The icon is shown only when at least one label, of any kind, is attached to this
                // employee's Id.
                if (NenchoMeisaiIchiranBizLogic.Isふせんが１つ以上貼られている(EmployeeModel.Id, _labelFilterModelCollection))
                {
                    // The icon is visible whenever the helper finds any label on this Id, system
                    // or not.
                    return Visibility.Visible;
                }
                else
                {
                    // Collapsed removes the icon from layout, rather than only hiding it, so the
                    // cell takes no space when no label is attached.
                    return Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// システムふせんの表示List。
        /// </summary>
        public LabelFilterModel[] システムふせん表示List
        {
            get
            {
                // FindSystemLabel filters the shared collection by EmployeeModel.Id on each read.
                // This list is not in NotifyAllValues and gets no notice from the label checks, so
                // the view updates it only when it reads again by itself.
                return _labelFilterModelCollection.FindSystemLabel(EmployeeModel.Id);
            }
        }

        /// <summary>
        /// 年調対象。
        /// </summary>
        public bool 年調対象
        {
            get
            {
                // The flag is read straight from the EmployeeModel, so the Load after a save shows
                // whatever was stored.
                return EmployeeModel.DoNenchoCalculation;
            }
            set
            {
                // Writing the same value back does nothing. A real change always saves and
                // reloads, even though the summary is recalculated on display anyway, because
                // toggling the target flag is also the way to reset this employee's year-end data.
                if (年調対象 != value)
                {
                    // The flag is set on the EmployeeModel before Save, so Save writes the new
                    // value.
                    EmployeeModel.DoNenchoCalculation = value;

                    // 対象を変更しても、表示するときに再計算されるので、コストをかけて計算する必要はなくなった。
                    // しかし今まで、対象から外したら年調データをリセットする作りになっていが、この機能(年調対象)をリセットに使用できるように
                    // リセットの挙動はそのままにしてこの設定が呼ばれたら年調データをリセットするようする。
                    // 年調一覧 → 年調対象 を変更時にリセットする → 年調データをリセットする → 変更情報がそこに反映される
                    Save();
                    // Load must follow Save so the reset data is read back before NotifyAllValues
                    // raises change notices for every bound value.
                    Load();
                    NotifyAllValues();
                    // The label checks run after NotifyAllValues on the reloaded data. SL119 is
                    // not in this list; it is handled below with its own model.
                    SetLabel年税額計算();
                    SetLabelSL115();
                    SetLabelSL116();
                    SetLabelSL120();

                    // A separate fuyo declaration model is built and loaded here, not
                    // _fuyokojoModel, so SL119 is judged from data read straight after the save.
                    FuyoKojoShinkokushoModel fuyoKojoShinkokushoModel = new FuyoKojoShinkokushoModel(EmployeeModel);
                    // This Load reads the EmployeeModel data that the Load above just refreshed.
                    fuyoKojoShinkokushoModel.Load();
                    // This calls SetLabelSL119 on the collection directly, not through
                    // FusenBizLogic. This class therefore neither reloads the collection nor
                    // re-announces ふせんIcon after it.
                    _labelFilterModelCollection.SetLabelSL119(fuyoKojoShinkokushoModel);
                }
            }
        }

        /// <summary>
        /// 年調対象文字列表示。
        /// </summary>
        public string 年調対象String
        {
            get
            {
                // The over-20-million or otsu-column display wins over the ○/× target flag. Such
                // an employee shows that text even when DoNenchoCalculation is true.
                if (Is課税支給額2000万超又は乙欄の従業員)
                {
                    // Example: an otsu-column employee with DoNenchoCalculation true shows the
                    // helper's text, not ○.
                    return 課税支給額2000万超又は乙欄の表示;
                }
                else if (年調対象)
                {
                    // This is reached only when the employee is neither otsu nor over the income
                    // limit.
                    return "○";
                }
                else
                {
                    // × also covers an employee with DoNenchoCalculation false who is neither otsu
                    // nor over the limit.
                    return "×";
                }
            }
        }

        public bool Is乙欄該当
        {
            get
            {
                // This compares the tax class from EmployeeBasicInfoData, which Load refreshes
                // through LoadEmployeeBasicInfo.
                return EmployeeModel.EmployeeBasicInfoData.税区分 == EmployeeBasicInfoData.従業員税区分.乙;
            }
        }

        public bool Is課税支給額の合計が2000万円超
        {
            get
            {
                // The threshold test is left to EmployeeBizLogic and reads the EmployeeModel as
                // currently loaded.
                return EmployeeBizLogic.IsIncomeOver20MillionYen(EmployeeModel);
            }
        }

        /// <summary>
        /// This is true when either condition holds. An otsu-column employee with a small income
        /// still qualifies.
        /// </summary>
        public bool Is課税支給額2000万超又は乙欄の従業員
        {
            get
            {
                // The income test is evaluated first. Because || short-circuits, Is乙欄該当 is read
                // only when income does not exceed the limit.
                if (Is課税支給額の合計が2000万円超 || Is乙欄該当)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

        public string 課税支給額2000万超又は乙欄の表示
        {
            get
            {
                // 年調対象String shows this text in place of ○ or × whenever Is課税支給額2000万超又は乙欄の従業員 is
                // true.
                return EmployeeBizLogic.年調対象ToString(EmployeeModel);
            }
        }

        # region 年調集計

        /// <summary>
        /// 年調のサマリー情報を更新します。
        /// </summary>
        private void RecalculateNenchoSummaryData()
        {
            // Each summary field is rebuilt from the current screen values. The setters call this
            // before Save so that the stored summary, including 年税額, matches the edit being saved.
            NenchoSummaryData.給与所得控除後の金額 = EmployeeModel.CalculateKyuyoShotokuKojogoKingaku(課税支給額_合計TA);
            // The declared social-insurance total comes from the premium declaration model, not
            // from the payroll social-insurance fields on the income tab.
            NenchoSummaryData.社会保険料申告分合計 = 社会保険料申告控除分合計TDA;
            // Without a housing-loan model or a count, the count and total are stored as 0. The
            // move-in dates become DateTime's default through GetValueOrDefault.
            NenchoSummaryData.住宅借入金等特別控除適用数 = (住宅借入金特別控除_適用数 ?? 0);
            // The stored total is the first-loan amount getter, which already gives 0 when the
            // applied count is zero or less. When the housing model is null, ?? turns the null
            // into 0.
            NenchoSummaryData.住宅借入金等特別控除額_合計 = (住宅借入金特別控除額_1回目_DA ?? 0);
            // Example: with an applied count of 0, the date getter returns null, and
            // GetValueOrDefault stores DateTime's default value.
            NenchoSummaryData.居住開始年月日_1回目 = 住宅借入金特別控除_居住開始年月日_1回目.GetValueOrDefault();
            // The second date is null, and so stored as the default, whenever fewer than two loans
            // apply.
            NenchoSummaryData.居住開始年月日_2回目 = 住宅借入金特別控除_居住開始年月日_2回目.GetValueOrDefault();
            // This and the next two lines read the premium declaration model as it stands,
            // including an edit just written by a setter and not yet saved.
            NenchoSummaryData.小規模企業共済等掛金控除合計 = 小規模企業共済等掛金合計TDA;
            // 生命保険料控除額DA reads 生命保険料控除額_計 from the premium model.
            NenchoSummaryData.生命保険料控除 = 生命保険料控除額DA;
            // The earthquake-and-similar deduction fills the summary's 損害保険料控除 field.
            NenchoSummaryData.損害保険料控除 = 地震保険料等控除額DA;
            // A null special spouse deduction is stored as 0.
            NenchoSummaryData.配偶者特別控除額 = (_基配所控除Model.基配所控除.配偶者特別控除額 ?? 0);
            // 年税額 is computed last because 差引課税給与所得Amt reads the summary values set above, for
            // example 生命保険料控除 and 社会保険料申告分合計.
            NenchoSummaryData.年税額 = EmployeeModel.CalculateNenzeigaku(差引課税給与所得Amt);
        }

        # endregion 年調集計

        #endregion 年調一覧

        #region 収入情報タブ

        # region 給与

        /// <summary>
        /// 課税支給額_給与を設定、取得します。
        /// </summary>
        public decimal? 課税支給額_給与TA
        {
            get
            {
                // This reads the Salary part of PaymentSummaryData, which Load refreshes through
                // LoadPaymentSummaryData.
                return EmployeeModel.PaymentSummaryData.Salary.課税支給額合計;
            }
            set
            {
                // A null input is compared as null but stored as 0. Clearing a field that already
                // holds 0 therefore still counts as a change and marks the value as hand-entered.
                if (課税支給額_給与TA != value)
                {
                    // Example: clearing a field that holds 500 sends null; the comparison sees a
                    // change, and 0 is stored.
                    EmployeeModel.PaymentSummaryData.Salary.課税支給額合計 = value ?? 0;
                    // The summary is recalculated before Save, so the saved summary already
                    // carries the new taxable total.
                    RecalculateNenchoSummaryData();
                    // This marks the total as hand-entered so that it is kept as typed and not
                    // overwritten by a recomputed sum.
                    Is課税支給額合計は手入力_給与 = true;
                    // Save writes the new amount and the hand-entered flag together, since both
                    // sit in PaymentSummaryData.
                    Save();
                    // Load replaces every sub-model, so the notices and label checks below read
                    // the reloaded data, not the values set above.
                    Load();
                    // The edited property is announced first on its own. NotifyAllValues then
                    // announces it again along with every derived amount.
                    NotifyPropertyChanged(() => 課税支給額_給与TA);
                    NotifyAllValues();
                    // The labels are checked after the notices, on the data Load just read back.
                    SetLabel年税額計算();
                    SetLabelSL115();
                    SetLabelSL116();
                    // A change in salary can move the fuyo and spouse eligibility, so SL115, SL116
                    // and SL119 are refreshed along with the tax labels.
                    SetLabelSL119();
                    SetLabelSL120();
                }
            }
        }

        /// <summary>
        /// 一般の生命保険料_新契約を設定、取得します。
        /// </summary>
        public decimal 一般の生命保険料_新契約TA
        {
            get
            {
                // This read-only total comes from the life-premium part of the declaration model.
                // It is not in NotifyAllValues, so bindings see a change only when the view reads
                // again by itself.
                return _保険料控除Model.生命保険料控除.一般の生命保険料_新契約;
            }
        }

        /// <summary>
        /// 一般の生命保険料_旧契約を設定、取得します。
        /// </summary>
        public decimal 一般の生命保険料_旧契約TA
        {
            get
            {
                // Like the new-contract total, this is not announced by NotifyAllValues.
                return _保険料控除Model.生命保険料控除.一般の生命保険料_旧契約;
            }
        }

        /// <summary>
        /// 課税支給額_給与の手動入力フラグを設定、取得します。
        /// </summary>
        public bool Is課税支給額合計は手入力_給与
        {
            get
            {
                // This reads the flag from the Salary part of PaymentSummaryData.
                return EmployeeModel.PaymentSummaryData.Salary.Is課税支給額合計は手入力;
            }
            set
            {
                // The setter writes and notifies every time it is called, with no equality check
                // and no save. The save comes from the amount setter that sets it.
                EmployeeModel.PaymentSummaryData.Salary.Is課税支給額合計は手入力 = value;
                // Setting the same value twice raises two notices.
                NotifyPropertyChanged(() => Is課税支給額合計は手入力_給与);
            }
        }

        # endregion 給与

        # region 賞与

        /// <summary>
        /// 課税支給額_賞与を設定、取得します。
        /// </summary>
        public decimal? 課税支給額_賞与TA
        {
            get
            {
                // This reads the Bonus part of PaymentSummaryData.
                return EmployeeModel.PaymentSummaryData.Bonus.課税支給額合計;
            }
            set
            {
                // The bonus total follows the salary flow: store, recalculate, mark as
                // hand-entered, save, reload, notify and refresh the same five label groups.
                if (課税支給額_賞与TA != value)
                {
                    // A null input is stored as 0 and still counts as a change if the field held a
                    // number.
                    EmployeeModel.PaymentSummaryData.Bonus.課税支給額合計 = value ?? 0;
                    RecalculateNenchoSummaryData();
                    // The flag is set before Save so that both are written in the same save.
                    Is課税支給額合計は手入力_賞与 = true;
                    Save();
                    Load();
                    // The bonus property is announced on its own, then again inside
                    // NotifyAllValues.
                    NotifyPropertyChanged(() => 課税支給額_賞与TA);
                    NotifyAllValues();
                    SetLabel年税額計算();
                    SetLabelSL115();
                    SetLabelSL116();
                    // Bonus changes refresh SL119 from the fuyo model that Load just rebuilt.
                    SetLabelSL119();
                    SetLabelSL120();
                }
            }
        }

        /// <summary>
        /// 課税支給額_賞与の手動入力フラグを設定、取得します。
        /// </summary>
        public bool Is課税支給額合計は手入力_賞与
        {
            get
            {
                // This reads the bonus hand-entry flag from the Bonus part of PaymentSummaryData.
                return EmployeeModel.PaymentSummaryData.Bonus.Is課税支給額合計は手入力;
            }
            set
            {
                // There is no equality guard: every call writes and notifies.
                EmployeeModel.PaymentSummaryData.Bonus.Is課税支給額合計は手入力 = value;
                NotifyPropertyChanged(() => Is課税支給額合計は手入力_賞与);
            }
        }

        # endregion 賞与

        # region 現物

        /// <summary>
        /// 課税支給額_現物を設定、取得します。
        /// </summary>
        public decimal? 課税支給額_現物TA
        {
            get
            {
                // The in-kind total sits directly on PaymentSummaryData, not under Salary or
                // Bonus.
                return EmployeeModel.PaymentSummaryData.現物課税支給額合計;
            }
            set
            {
                // The in-kind total follows the same flow as salary and bonus, including all label
                // refreshes.
                if (課税支給額_現物TA != value)
                {
                    // A null input is stored as 0.
                    EmployeeModel.PaymentSummaryData.現物課税支給額合計 = value ?? 0;
                    RecalculateNenchoSummaryData();
                    // This marks the in-kind total as hand-entered, and the following Save writes
                    // that flag with it.
                    Is課税支給額合計は手入力_現物 = true;
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 課税支給額_現物TA);
                    NotifyAllValues();
                    SetLabel年税額計算();
                    SetLabelSL115();
                    SetLabelSL116();
                    SetLabelSL119();
                    // SL120 is refreshed last, as in the other taxable-income setters.
                    SetLabelSL120();
                }
            }
        }

        /// <summary>
        /// 課税支給額_現物の手動入力フラグを設定、取得します。
        /// </summary>
        public bool Is課税支給額合計は手入力_現物
        {
            get
            {
                // The in-kind hand-entry flag also sits directly on PaymentSummaryData.
                return EmployeeModel.PaymentSummaryData.Is現物課税支給額合計は手入力;
            }
            set
            {
                // As with the other hand-entry flags, there is no guard and no save here.
                EmployeeModel.PaymentSummaryData.Is現物課税支給額合計は手入力 = value;
                NotifyPropertyChanged(() => Is課税支給額合計は手入力_現物);
            }
        }

        # endregion 現物

        # region 前職分

        /// <summary>
        /// 課税支給額_前職分を設定、取得します。
        /// </summary>
        public decimal? 課税支給額_前職分Amt
        {
            get
            {
                // This reads the previous-job part of PaymentSummaryData, which
                // LoadPaymentSummaryData refreshes.
                return EmployeeModel.PaymentSummaryData.PreviousJob.TotalPaymentAmount;
            }
            set
            {
                if (課税支給額_前職分Amt != value)
                {
                    // The previous-job total has no hand-entered flag. Only SL120 is refreshed
                    // here, not the tax labels.
                    EmployeeModel.PaymentSummaryData.PreviousJob.TotalPaymentAmount = value ?? 0;
                    // The previous-job total is recalculated into the summary before Save, so the
                    // stored annual tax includes it.
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 課税支給額_前職分Amt);
                    NotifyAllValues();
                    // Only SL120 is refreshed. SL115, SL116 and SL119 are not checked after a
                    // previous-job edit.
                    SetLabelSL120();
                }
            }
        }

        # endregion 前職分

        # region 合計

        /// <summary>
        /// 課税支給額_合計を設定、取得します。
        /// </summary>
        public decimal 課税支給額_合計TA
        {
            get
            {
                // This is computed from PaymentSummaryData on each read.
                // RecalculateNenchoSummaryData passes it to CalculateKyuyoShotokuKojogoKingaku.
                return NenchoMeisaiIchiranBizLogic.Calc課税支給額_合計(EmployeeModel.PaymentSummaryData);
            }
        }

        /// <summary>
        /// 非課税支給額_給与を設定、取得します。
        /// </summary>
        public decimal? 非課税支給額_給与TA
        {
            get
            {
                // This reads the non-taxable total from the Salary part of PaymentSummaryData.
                return EmployeeModel.PaymentSummaryData.Salary.非課税支給額合計;
            }
            set
            {
                if (非課税支給額_給与TA != value)
                {
                    EmployeeModel.PaymentSummaryData.Salary.非課税支給額合計 = value ?? 0;
                    // The non-taxable totals do not enter RecalculateNenchoSummaryData, so no
                    // summary recalculation or tax label refresh follows this edit.
                    Is非課税支給額合計は手入力_給与 = true;
                    // Save writes the amount and its hand-entered flag together.
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 非課税支給額_給与TA);
                    // No label check follows. The Japanese note below asks that any future
                    // annual-tax notices go after NotifyAllValues.
                    NotifyAllValues();
                    // ここで年調関連の値が変わる場合はNotifyAllValuesの下で通知処理を行うこと
                }
            }
        }

        /// <summary>
        /// 非課税支給額_給与の手動入力フラグを設定、取得します。
        /// </summary>
        public bool Is非課税支給額合計は手入力_給与
        {
            get
            {
                // This reads the non-taxable hand-entry flag for salary.
                return EmployeeModel.PaymentSummaryData.Salary.Is非課税支給額合計は手入力;
            }
            set
            {
                // It writes and notifies on every call. The save is done by the amount setter.
                EmployeeModel.PaymentSummaryData.Salary.Is非課税支給額合計は手入力 = value;
                NotifyPropertyChanged(() => Is非課税支給額合計は手入力_給与);
            }
        }

        /// <summary>
        /// 非課税支給額_賞与を設定、取得します。
        /// </summary>
        public decimal? 非課税支給額_賞与TA
        {
            get
            {
                // This reads the non-taxable total from the Bonus part.
                return EmployeeModel.PaymentSummaryData.Bonus.非課税支給額合計;
            }
            set
            {
                // The bonus non-taxable total has the same flow as the salary one, with no
                // recalculation and no label refresh.
                if (非課税支給額_賞与TA != value)
                {
                    EmployeeModel.PaymentSummaryData.Bonus.非課税支給額合計 = value ?? 0;
                    // The flag is set before the save so both are written.
                    Is非課税支給額合計は手入力_賞与 = true;
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 非課税支給額_賞与TA);
                    NotifyAllValues();
                    // ここで年調関連の値が変わる場合はNotifyAllValuesの下で通知処理を行うこと
                }
            }
        }

        /// <summary>
        /// 非課税支給額_賞与の手動入力フラグを設定、取得します。
        /// </summary>
        public bool Is非課税支給額合計は手入力_賞与
        {
            get
            {
                // This reads the bonus non-taxable hand-entry flag.
                return EmployeeModel.PaymentSummaryData.Bonus.Is非課税支給額合計は手入力;
            }
            set
            {
                // There is no guard and no save; the amount setter saves.
                EmployeeModel.PaymentSummaryData.Bonus.Is非課税支給額合計は手入力 = value;
                NotifyPropertyChanged(() => Is非課税支給額合計は手入力_賞与);
            }
        }

        /// <summary>
        /// 非課税支給額_合計を設定、取得します。
        /// </summary>
        public decimal 非課税支給額_合計TA
        {
            get
            {
                // The non-taxable total is computed by the helper from PaymentSummaryData on each
                // read.
                return NenchoMeisaiIchiranBizLogic.Calc非課税支給額_合計(EmployeeModel.PaymentSummaryData);
            }
        }

        /// <summary>
        /// 支給額総計を設定、取得します。
        /// </summary>
        public decimal 支給額総計TA
        {
            get
            {
                // The grand total is computed on each read and announced after the taxable and
                // non-taxable totals in Notify給与.
                return NenchoMeisaiIchiranBizLogic.Calc支給額総計(EmployeeModel.PaymentSummaryData);
            }
        }

        # endregion 合計

        # region 給与所得控除後の金額

        /// <summary>
        /// 給与所得控除後の金額を設定、取得します。
        /// </summary>
        public decimal 給与所得控除後の金額Amt
        {
            get
            {
                // This takes both EmployeeModel and NenchoSummaryData, so its value follows the
                // summary that RecalculateNenchoSummaryData last wrote.
                return NenchoMeisaiIchiranBizLogic.Get給与所得控除後の金額(this.EmployeeModel, this.NenchoSummaryData);
            }
        }

        /// <summary>
        /// 所得金額調整控除額
        /// </summary>
        public decimal 所得金額調整控除額Amt
        {
            get
            {
                // The year passed is ModuleInfo.対応年調年度, so the adjustment deduction depends on the
                // year this module is set for.
                return NenchoMeisaiIchiranBizLogic.Get所得金額調整控除額(this.EmployeeModel, ModuleInfo.対応年調年度);
            }
        }

        /// <summary>
        /// 給与所得控除後の金額(調整控除後)を設定、取得します。
        /// </summary>
        public decimal 給与所得控除後の金額_調整控除後Amt
        {
            get
            {
                // 配偶者_特別控除額DA compares this amount against 10,000,000 to decide whether the
                // special spouse deduction shows as 0.
                return NenchoMeisaiIchiranBizLogic.Get給与所得控除後の金額_調整控除後(EmployeeModel, NenchoSummaryData, ModuleInfo.対応年調年度);
            }
        }

        # endregion 給与所得控除後の金額

        # region 社会保険料給与控除分

        /// <summary>
        /// 社会保険料給与控除分_給与を設定、取得します。
        /// </summary>
        public decimal? 社会保険料給与控除分_給与TA
        {
            get
            {
                // This reads the payroll social-insurance total from the Salary part.
                return EmployeeModel.PaymentSummaryData.Salary.社会保険料合計;
            }
            set
            {
                // Payroll social insurance is recalculated into the summary before Save, since it
                // changes the taxable amount.
                if (社会保険料給与控除分_給与TA != value)
                {
                    // A null input is stored as 0.
                    EmployeeModel.PaymentSummaryData.Salary.社会保険料合計 = value ?? 0;
                    RecalculateNenchoSummaryData();
                    // Marking it as hand-entered means the typed value is the one saved and read
                    // back.
                    Is社会保険料合計は手入力_給与 = true;
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 社会保険料給与控除分_給与TA);
                    NotifyAllValues();
                    // Only the tax labels are refreshed. SL115, SL116, SL119 and SL120 are not
                    // checked after this edit.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 社会保険料給与控除分_給与の手動入力フラグを設定、取得します。
        /// </summary>
        public bool Is社会保険料合計は手入力_給与
        {
            get
            {
                // This reads the salary social-insurance hand-entry flag.
                return EmployeeModel.PaymentSummaryData.Salary.Is社会保険料合計は手入力;
            }
            set
            {
                // It writes and notifies on every call with no save.
                EmployeeModel.PaymentSummaryData.Salary.Is社会保険料合計は手入力 = value;
                NotifyPropertyChanged(() => Is社会保険料合計は手入力_給与);
            }
        }

        /// <summary>
        /// うち確定拠出年金を設定、取得します。
        /// </summary>
        public decimal? うち確定拠出年金TA
        {
            get
            {
                // The defined-contribution total sits directly on PaymentSummaryData.
                return EmployeeModel.PaymentSummaryData.確定拠出年金合計;
            }
            set
            {
                // The summary is recalculated and saved, but no label check follows this edit.
                if (うち確定拠出年金TA != value)
                {
                    // A null input is stored as 0.
                    EmployeeModel.PaymentSummaryData.確定拠出年金合計 = value ?? 0;
                    RecalculateNenchoSummaryData();
                    // Setting the hand-entered flag keeps this value from being overwritten by a
                    // recomputed total when the data is reloaded.
                    Is確定拠出年金合計は手入力 = true;
                    Save();
                    Load();
                    NotifyPropertyChanged(() => うち確定拠出年金TA);
                    NotifyAllValues();
                }
            }
        }

        /// <summary>
        /// 確定拠出年金の手動入力フラグを設定、取得します。
        /// </summary>
        public bool Is確定拠出年金合計は手入力
        {
            get
            {
                // This reads the defined-contribution hand-entry flag.
                return EmployeeModel.PaymentSummaryData.Is確定拠出年金合計は手入力;
            }
            set
            {
                // There is no guard: each call writes and raises a notice.
                EmployeeModel.PaymentSummaryData.Is確定拠出年金合計は手入力 = value;
                NotifyPropertyChanged(() => Is確定拠出年金合計は手入力);
            }
        }

        /// <summary>
        /// 社会保険料給与控除分_賞与を設定、取得します。
        /// </summary>
        public decimal? 社会保険料給与控除分_賞与TA
        {
            get
            {
                // This reads the payroll social-insurance total from the Bonus part.
                return EmployeeModel.PaymentSummaryData.Bonus.社会保険料合計;
            }
            set
            {
                // The bonus social-insurance row follows the salary row: recalculate, flag, save,
                // reload, notify, tax labels.
                if (社会保険料給与控除分_賞与TA != value)
                {
                    EmployeeModel.PaymentSummaryData.Bonus.社会保険料合計 = value ?? 0;
                    RecalculateNenchoSummaryData();
                    // The flag is set before Save so it is written with the amount.
                    Is社会保険料合計は手入力_賞与 = true;
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 社会保険料給与控除分_賞与TA);
                    NotifyAllValues();
                    // Only the two tax labels are refreshed after a bonus social-insurance edit.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 社会保険料給与控除分_賞与の手動入力フラグを設定、取得します。
        /// </summary>
        public bool Is社会保険料合計は手入力_賞与
        {
            get
            {
                // This reads the bonus social-insurance hand-entry flag.
                return EmployeeModel.PaymentSummaryData.Bonus.Is社会保険料合計は手入力;
            }
            set
            {
                // It writes and notifies each time without saving.
                EmployeeModel.PaymentSummaryData.Bonus.Is社会保険料合計は手入力 = value;
                NotifyPropertyChanged(() => Is社会保険料合計は手入力_賞与);
            }
        }

        /// <summary>
        /// 社会保険料給与控除分_前職分を設定、取得します。
        /// </summary>
        public decimal? 社会保険料給与控除分_前職分Amt
        {
            get
            {
                // This reads the previous-job social-insurance total.
                return EmployeeModel.PaymentSummaryData.PreviousJob.TotalSocialInsAmount;
            }
            set
            {
                // Unlike the salary and bonus rows, the previous-job amount has no hand-entered
                // flag and triggers no label check.
                if (社会保険料給与控除分_前職分Amt != value)
                {
                    // A null input is stored as 0.
                    EmployeeModel.PaymentSummaryData.PreviousJob.TotalSocialInsAmount = value ?? 0;
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 社会保険料給与控除分_前職分Amt);
                    NotifyAllValues();
                }
            }
        }

        /// <summary>
        /// 社会保険料給与控除分_合計を設定、取得します。
        /// </summary>
        public decimal 社会保険料給与控除分_合計TA
        {
            get
            {
                // The helper adds up the payroll social-insurance parts from PaymentSummaryData on
                // each read.
                return NenchoMeisaiIchiranBizLogic.Calc社会保険料給与控除分_合計(EmployeeModel.PaymentSummaryData);
            }
        }

        # endregion 社会保険料給与控除分

        # region 源泉徴収額

        /// <summary>
        /// 源泉徴収額_給与を設定、取得します。
        /// </summary>
        public decimal? 源泉徴収額_給与TA
        {
            get
            {
                // This reads the withheld total from the Salary part.
                return EmployeeModel.PaymentSummaryData.Salary.源泉徴収額合計;
            }
            set
            {
                if (源泉徴収額_給与TA != value)
                {
                    // A null input is stored as 0.
                    EmployeeModel.PaymentSummaryData.Salary.源泉徴収額合計 = value ?? 0;
                    // Withheld tax does not feed the annual tax, so the summary is not
                    // recalculated. The tax labels are still refreshed because the excess or
                    // shortfall depends on it.
                    Is源泉徴収額合計は手入力_給与 = true;
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 源泉徴収額_給与TA);
                    NotifyAllValues();
                    // The tax labels are refreshed even though the summary was not recalculated.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 源泉徴収額_給与の手動入力フラグを設定、取得します。
        /// </summary>
        public bool Is源泉徴収額合計は手入力_給与
        {
            get
            {
                // This reads the salary withholding hand-entry flag.
                return EmployeeModel.PaymentSummaryData.Salary.Is源泉徴収額合計は手入力;
            }
            set
            {
                // Each call writes and notifies; saving is left to the amount setter.
                EmployeeModel.PaymentSummaryData.Salary.Is源泉徴収額合計は手入力 = value;
                NotifyPropertyChanged(() => Is源泉徴収額合計は手入力_給与);
            }
        }

        /// <summary>
        /// 源泉徴収額_賞与を設定、取得します。
        /// </summary>
        public decimal? 源泉徴収額_賞与TA
        {
            get
            {
                // This reads the withheld total from the Bonus part.
                return EmployeeModel.PaymentSummaryData.Bonus.源泉徴収額合計;
            }
            set
            {
                // Bonus withholding follows the salary withholding flow: no summary recalculation,
                // but the tax labels refresh.
                if (源泉徴収額_賞与TA != value)
                {
                    EmployeeModel.PaymentSummaryData.Bonus.源泉徴収額合計 = value ?? 0;
                    // The flag is set before Save, so it is written with the amount.
                    Is源泉徴収額合計は手入力_賞与 = true;
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 源泉徴収額_賞与TA);
                    NotifyAllValues();
                    // Both tax labels are checked on the reloaded data.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 源泉徴収額_賞与の手動入力フラグを設定、取得します。
        /// </summary>
        public bool Is源泉徴収額合計は手入力_賞与
        {
            get
            {
                // This reads the bonus withholding hand-entry flag.
                return EmployeeModel.PaymentSummaryData.Bonus.Is源泉徴収額合計は手入力;
            }
            set
            {
                // There is no equality guard and no save.
                EmployeeModel.PaymentSummaryData.Bonus.Is源泉徴収額合計は手入力 = value;
                NotifyPropertyChanged(() => Is源泉徴収額合計は手入力_賞与);
            }
        }

        /// <summary>
        /// 源泉徴収額_前職分を設定、取得します。
        /// </summary>
        public decimal? 源泉徴収額_前職分Amt
        {
            get
            {
                // This reads the previous-job withheld tax from PaymentSummaryData.
                return EmployeeModel.PaymentSummaryData.PreviousJob.IncomeTax;
            }
            set
            {
                if (源泉徴収額_前職分Amt != value)
                {
                    // Previous-job withholding is saved without a recalculation or any label
                    // refresh.
                    EmployeeModel.PaymentSummaryData.PreviousJob.IncomeTax = value ?? 0;
                    // The previous-job withholding is saved and reloaded like the other totals;
                    // only the recalculation and labels are skipped.
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 源泉徴収額_前職分Amt);
                    NotifyAllValues();
                }
            }
        }

        /// <summary>
        /// 源泉徴収額_合計を設定、取得します。
        /// </summary>
        public decimal 源泉徴収額_合計TA
        {
            get
            {
                // The total comes from TaxCalculator, not from adding the three fields here, so it
                // can differ from their plain sum.
                return TaxCalculator.源泉徴収税額の計算(EmployeeModel.PaymentSummaryData);
            }
        }

        # endregion 源泉徴収額

        #region 進捗入力

        /// <summary>
        /// 進捗入力_前職分を設定、取得します。
        /// </summary>
        public EmployeeNenchoStatusData.ShinkokushoStatus 進捗入力_前職分
        {
            get
            {
                // The progress status is read from the EmployeeModel, which
                // LoadEmployeeNenchoStatus refreshes.
                return EmployeeModel.ZenshokuStatus;
            }
            set
            {
                if (進捗入力_前職分 != value)
                {
                    // A progress status change only saves and reloads. No summary recalculation or
                    // label update follows.
                    EmployeeModel.ZenshokuStatus = value;
                    // Save writes the status together with every other pending edit.
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 進捗入力_前職分);
                    NotifyAllValues();
                }
            }
        }

        /// <summary>
        /// 進捗入力_前職分_Stringを設定、取得します。
        /// </summary>
        public string 進捗入力_前職分_String
        {
            get
            {
                // The status is turned into display text on each read. This text property is not
                // in NotifyAllValues, so it changes on screen only when the view reads it again by
                // itself.
                return CommonBizLogic.処理状態を文字列で表現する(進捗入力_前職分);
            }
        }
        #endregion 進捗入力

        # endregion 収入情報タブ

        # region 新生命保険料の取扱い

        /// <summary>
        /// 一般の生命保険料の新旧区分1を設定、取得します。
        /// </summary>
        public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分 一般の生命保険料_新旧区分1
        {
            get
            {
                // This reads the class of life row 1 from the premium declaration model.
                return _保険料控除Model.生命保険料控除.一般生命保険料の区分1;
            }
            set
            {
                // An equal value returns at once. This is what ends the nested Load that Set can
                // start.
                if (一般の生命保険料_新旧区分1 != value)
                {
                    // The class is written into the declaration model. Save then copies it into
                    // its container through UpdateContainerIfValueChanged before saving.
                    _保険料控除Model.生命保険料控除.一般生命保険料の区分1 = value;
                    // RecalculateNenchoSummaryData reads 生命保険料控除額DA from the same model that was
                    // just changed, so the summary picks up the new class.
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 一般の生命保険料_新旧区分1);
                    NotifyAllValues();
                    // The class affects only the tax labels, so no other label is checked.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 一般の生命保険料の新旧区分を文字列で表現したものを取得します。
        /// </summary>
        public string 一般の生命保険料_新旧区分1_String
        {
            get
            {
                // This text property is not announced by NotifyAllValues.
                return CommonBizLogic.一般生命保険料区分を文字列で表現する(一般の生命保険料_新旧区分1);
            }
        }

        /// <summary>
        /// 一般の生命保険料の保険料額1を設定、取得します。
        /// </summary>
        public decimal? 一般の生命保険料_保険料額1Amt
        {
            get
            {
                // This reads amount 1 from the life-premium part of the declaration model.
                return _保険料控除Model.生命保険料控除.一般生命保険料の金額1;
            }
            set
            {
                if (一般の生命保険料_保険料額1Amt != value)
                {
                    // The amount is written and notified before the combo flag is derived from it.
                    // That way the flag reflects the new amount, and a value of 0 or null disables
                    // the class combo.
                    _保険料控除Model.生命保険料控除.一般生命保険料の金額1 = value ?? 0;
                    // Unlike the class setters, the amount is announced before Save, while the old
                    // model is still in place.
                    NotifyPropertyChanged(() => 一般の生命保険料_保険料額1Amt);
                    Is一般生命保険料区分1ComboItemSource = (一般の生命保険料_保険料額1Amt > 0);
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyAllValues();
                    // After the reload, Set has run again and may have reset the class through
                    // GetDefault.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 一般の生命保険料_保険料額1を使用可能にするかを設定、取得します。
        /// </summary>
        public bool Is一般生命保険料区分1ComboItemSource
        {
            get
            {
                // This returns the backing field, which only the setter and Set change.
                return _is一般生命保険料区分1ComboItemSource;
            }
            set
            {
                // The flag raises a notice only on a real change, so the repeated assignments in
                // Set do not flood the view.
                if (EqualityComparer<bool>.Default.Equals(_is一般生命保険料区分1ComboItemSource, value))
                {
                    // Example: Set assigning false to a flag that is already false returns here
                    // with no notice.
                    return;
                }

                _is一般生命保険料区分1ComboItemSource = value;
                // The notice tells the view to enable or disable the class combo for row 1.
                NotifyPropertyChanged(() => Is一般生命保険料区分1ComboItemSource);
            }
        }

        /// <summary>
        /// 一般の生命保険料の新旧区分2を設定、取得します。
        /// </summary>
        public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分 一般の生命保険料_新旧区分2
        {
            get
            {
                // This reads the class of life row 2.
                return _保険料控除Model.生命保険料控除.一般生命保険料の区分2;
            }
            set
            {
                // An equal value returns at once, so the pass through Set after the nested Load
                // stops here.
                if (一般の生命保険料_新旧区分2 != value)
                {
                    // The class is written into the declaration model; Save copies it into the
                    // container.
                    _保険料控除Model.生命保険料控除.一般生命保険料の区分2 = value;
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 一般の生命保険料_新旧区分2);
                    NotifyAllValues();
                    // Row 2 refreshes the tax labels, like row 1.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 一般の生命保険料の新旧区分を文字列で表現したものを取得します。
        /// </summary>
        public string 一般の生命保険料_新旧区分2_String
        {
            get
            {
                // This text is not in NotifyAllValues.
                return CommonBizLogic.一般生命保険料区分を文字列で表現する(一般の生命保険料_新旧区分2);
            }
        }

        /// <summary>
        /// 一般の生命保険料の保険料額2を設定、取得します。
        /// </summary>
        public decimal? 一般の生命保険料_保険料額2Amt
        {
            get
            {
                // This reads amount 2 of the life premiums.
                return _保険料控除Model.生命保険料控除.一般生命保険料の金額2;
            }
            set
            {
                if (一般の生命保険料_保険料額2Amt != value)
                {
                    // A null input is stored as 0.
                    _保険料控除Model.生命保険料控除.一般生命保険料の金額2 = value ?? 0;
                    NotifyPropertyChanged(() => 一般の生命保険料_保険料額2Amt);
                    // The flag is derived from the stored amount, so an input of null gives false.
                    Is一般生命保険料区分2ComboItemSource = (一般の生命保険料_保険料額2Amt > 0);
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyAllValues();
                    // The tax labels are checked after the reload.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 一般の生命保険料_保険料額2を使用可能にするかを設定、取得します。
        /// </summary>
        public bool Is一般生命保険料区分2ComboItemSource
        {
            get
            {
                // This returns the backing field that Set and the amount setter maintain.
                return _is一般生命保険料区分2ComboItemSource;
            }
            set
            {
                // Equal values return without a notice.
                if (EqualityComparer<bool>.Default.Equals(_is一般生命保険料区分2ComboItemSource, value))
                {
                    return;
                }

                _is一般生命保険料区分2ComboItemSource = value;
                // The notice drives the enabled state of the class-2 combo.
                NotifyPropertyChanged(() => Is一般生命保険料区分2ComboItemSource);
            }
        }

        /// <summary>
        /// 一般の生命保険料の新旧区分3を設定、取得します。
        /// </summary>
        public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分 一般の生命保険料_新旧区分3
        {
            get
            {
                // This reads the class of life row 3.
                return _保険料控除Model.生命保険料控除.一般生命保険料の区分3;
            }
            set
            {
                // The same equality guard ends the nested pass started by Set.
                if (一般の生命保険料_新旧区分3 != value)
                {
                    // The class is written into the declaration model before the recalculation
                    // reads it.
                    _保険料控除Model.生命保険料控除.一般生命保険料の区分3 = value;
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 一般の生命保険料_新旧区分3);
                    NotifyAllValues();
                    // Only the tax labels follow a class change.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 一般の生命保険料の新旧区分を文字列で表現したものを取得します。
        /// </summary>
        public string 一般の生命保険料_新旧区分3_String
        {
            get
            {
                // This text is not announced by NotifyAllValues.
                return CommonBizLogic.一般生命保険料区分を文字列で表現する(一般の生命保険料_新旧区分3);
            }
        }

        /// <summary>
        /// 一般の生命保険料の保険料額3を設定、取得します。
        /// </summary>
        public decimal? 一般の生命保険料_保険料額3Amt
        {
            get
            {
                // This reads amount 3 of the life premiums.
                return _保険料控除Model.生命保険料控除.一般生命保険料の金額3;
            }
            set
            {
                if (一般の生命保険料_保険料額3Amt != value)
                {
                    // A null input is stored as 0.
                    _保険料控除Model.生命保険料控除.一般生命保険料の金額3 = value ?? 0;
                    NotifyPropertyChanged(() => 一般の生命保険料_保険料額3Amt);
                    // Example: an amount of 0 gives false, and the class-3 combo is disabled.
                    Is一般生命保険料区分3ComboItemSource = (一般の生命保険料_保険料額3Amt > 0);
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyAllValues();
                    // The tax labels are checked on the reloaded data.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 一般の生命保険料_保険料額3を使用可能にするかを設定、取得します。
        /// </summary>
        public bool Is一般生命保険料区分3ComboItemSource
        {
            get
            {
                // This returns the backing field.
                return _is一般生命保険料区分3ComboItemSource;
            }
            set
            {
                // An equal value returns without a notice.
                if (EqualityComparer<bool>.Default.Equals(_is一般生命保険料区分3ComboItemSource, value))
                {
                    return;
                }

                _is一般生命保険料区分3ComboItemSource = value;
                // The notice drives the class-3 combo.
                NotifyPropertyChanged(() => Is一般生命保険料区分3ComboItemSource);
            }
        }

        /// <summary>
        /// 一般の生命保険料の新旧区分4を設定、取得します。
        /// </summary>
        public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.一般生命保険料区分 一般の生命保険料_新旧区分4
        {
            get
            {
                // This reads the class of life row 4, the last life row.
                return _保険料控除Model.生命保険料控除.一般生命保険料の区分4;
            }
            set
            {
                // The guard stops the nested pass from Set once the class matches.
                if (一般の生命保険料_新旧区分4 != value)
                {
                    // The class is written into the declaration model.
                    _保険料控除Model.生命保険料控除.一般生命保険料の区分4 = value;
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 一般の生命保険料_新旧区分4);
                    NotifyAllValues();
                    // Only the tax labels follow.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 一般の生命保険料の新旧区分を文字列で表現したものを取得します。
        /// </summary>
        public string 一般の生命保険料_新旧区分4_String
        {
            get
            {
                // This text is not in NotifyAllValues.
                return CommonBizLogic.一般生命保険料区分を文字列で表現する(一般の生命保険料_新旧区分4);
            }
        }

        /// <summary>
        /// 一般の生命保険料の保険料額4を設定、取得します。
        /// </summary>
        public decimal? 一般の生命保険料_保険料額4Amt
        {
            get
            {
                // This reads amount 4 of the life premiums.
                return _保険料控除Model.生命保険料控除.一般生命保険料の金額4;
            }
            set
            {
                if (一般の生命保険料_保険料額4Amt != value)
                {
                    // A null input is stored as 0.
                    _保険料控除Model.生命保険料控除.一般生命保険料の金額4 = value ?? 0;
                    NotifyPropertyChanged(() => 一般の生命保険料_保険料額4Amt);
                    // The flag follows the stored amount, so clearing the field disables the
                    // combo.
                    Is一般生命保険料区分4ComboItemSource = (一般の生命保険料_保険料額4Amt > 0);
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyAllValues();
                    // The tax labels are checked last.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 一般の生命保険料_保険料額4を使用可能にするかを設定、取得します。
        /// </summary>
        public bool Is一般生命保険料区分4ComboItemSource
        {
            get
            {
                // This returns the backing field.
                return _is一般生命保険料区分4ComboItemSource;
            }
            set
            {
                // An equal value returns without a notice.
                if (EqualityComparer<bool>.Default.Equals(_is一般生命保険料区分4ComboItemSource, value))
                {
                    return;
                }

                _is一般生命保険料区分4ComboItemSource = value;
                // The notice drives the class-4 combo.
                NotifyPropertyChanged(() => Is一般生命保険料区分4ComboItemSource);
            }
        }

        /// <summary>
        /// 一般の生命保険料_控除額を設定、取得します。
        /// </summary>
        public decimal 一般の生命保険料_控除額DA
        {
            get
            {
                // This is the general-life part of the deduction computed by the declaration
                // model; Notify一般の生命保険料 announces it after the rows.
                return _保険料控除Model.生命保険料控除.生命保険料控除額_一般;
            }
        }

        # endregion 新生命保険料の取扱い

        /// <summary>
        /// 介護医療保険料_保険料額1を設定、取得します。
        /// </summary>
        public decimal? 介護医療保険料_保険料額1Amt
        {
            get
            {
                // This reads medical-care amount 1 from the declaration model.
                return _保険料控除Model.生命保険料控除.介護医療保険料の金額1;
            }
            set
            {
                // Medical-care rows have no class or combo flag, so the setter only stores,
                // recalculates, saves, reloads and notifies.
                if (介護医療保険料_保険料額1Amt != value)
                {
                    // A null input is stored as 0.
                    _保険料控除Model.生命保険料控除.介護医療保険料の金額1 = value ?? 0;
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 介護医療保険料_保険料額1Amt);
                    NotifyAllValues();
                    // The medical-care amounts feed the life premium deduction, so the tax labels
                    // are refreshed.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 介護医療保険料_保険料額2を設定、取得します。
        /// </summary>
        public decimal? 介護医療保険料_保険料額2Amt
        {
            get
            {
                // This reads medical-care amount 2.
                return _保険料控除Model.生命保険料控除.介護医療保険料の金額2;
            }
            set
            {
                // The same flow as row 1.
                if (介護医療保険料_保険料額2Amt != value)
                {
                    // A null input is stored as 0.
                    _保険料控除Model.生命保険料控除.介護医療保険料の金額2 = value ?? 0;
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 介護医療保険料_保険料額2Amt);
                    NotifyAllValues();
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 介護医療保険料_保険料額3を設定、取得します。
        /// </summary>
        public decimal? 介護医療保険料_保険料額3Amt
        {
            get
            {
                // This reads medical-care amount 3.
                return _保険料控除Model.生命保険料控除.介護医療保険料の金額3;
            }
            set
            {
                // The same flow as the other medical-care rows.
                if (介護医療保険料_保険料額3Amt != value)
                {
                    // A null input is stored as 0.
                    _保険料控除Model.生命保険料控除.介護医療保険料の金額3 = value ?? 0;
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 介護医療保険料_保険料額3Amt);
                    NotifyAllValues();
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 介護医療保険料_合計額を設定、取得します。
        /// </summary>
        public decimal 介護医療保険料_合計額TA
        {
            get
            {
                // Reading .Value throws if any of the three amounts is null. With 10000, 20000 and
                // 0 the total is 30000.
                return (介護医療保険料_保険料額1Amt.Value + 介護医療保険料_保険料額2Amt.Value + 介護医療保険料_保険料額3Amt.Value);
            }
        }

        /// <summary>
        /// 介護医療保険料_控除額を設定、取得します。
        /// </summary>
        public decimal 介護医療保険料_控除額DA
        {
            get
            {
                // Notify介護医療保険料 announces this deduction after the three amounts.
                return _保険料控除Model.生命保険料控除.生命保険料控除額_介護医療;
            }
        }

        #region 新個人年金保険料

        /// <summary>
        /// 個人年金保険料の新旧区分1を設定、取得します。
        /// </summary>
        public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分 個人年金保険料_新旧区分1
        {
            get
            {
                // This reads the class of personal-pension row 1.
                return _保険料控除Model.生命保険料控除.個人年金保険料の区分1;
            }
            set
            {
                // The equality guard ends the nested pass started by Set.
                if (個人年金保険料_新旧区分1 != value)
                {
                    // The class is written into the declaration model, and Save copies it into the
                    // container.
                    _保険料控除Model.生命保険料控除.個人年金保険料の区分1 = value;
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 個人年金保険料_新旧区分1);
                    NotifyAllValues();
                    // Only the tax labels follow a class change.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 個人年金保険料の新旧区分を文字列で表現したものを取得します。
        /// </summary>
        public string 個人年金保険料_新旧区分1_String
        {
            get
            {
                // This text is not announced by NotifyAllValues.
                return CommonBizLogic.個人年金保険料区分を文字列で表現する(個人年金保険料_新旧区分1);
            }
        }

        /// <summary>
        /// 個人年金保険料の保険料額1を設定、取得します。
        /// </summary>
        public decimal? 個人年金保険料_保険料額1Amt
        {
            get
            {
                // This reads personal-pension amount 1.
                return _保険料控除Model.生命保険料控除.個人年金保険料の金額1;
            }
            set
            {
                if (個人年金保険料_保険料額1Amt != value)
                {
                    // A null input is stored as 0.
                    _保険料控除Model.生命保険料控除.個人年金保険料の金額1 = value ?? 0;
                    NotifyPropertyChanged(() => 個人年金保険料_保険料額1Amt);
                    // The combo flag follows the stored amount, so 0 disables the class combo.
                    Is個人年金保険料_保険料額1ComboItemSource = (個人年金保険料_保険料額1Amt > 0);
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyAllValues();
                    // The tax labels are checked after the reload.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 個人年金保険料_保険料額1を使用可能にするかをを設定、取得します。
        /// </summary>
        public bool Is個人年金保険料_保険料額1ComboItemSource
        {
            get
            {
                // This returns the backing field.
                return _is個人年金保険料_保険料額1ComboItemSource;
            }
            set
            {
                // An equal value returns without a notice.
                if (EqualityComparer<bool>.Default.Equals(_is個人年金保険料_保険料額1ComboItemSource, value))
                {
                    return;
                }

                _is個人年金保険料_保険料額1ComboItemSource = value;
                // The notice drives the personal-pension class-1 combo.
                NotifyPropertyChanged(() => Is個人年金保険料_保険料額1ComboItemSource);
            }
        }

        /// <summary>
        /// 個人年金保険料の新旧区分2を設定、取得します。
        /// </summary>
        public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分 個人年金保険料_新旧区分2
        {
            get
            {
                // This reads the class of personal-pension row 2.
                return _保険料控除Model.生命保険料控除.個人年金保険料の区分2;
            }
            set
            {
                // The guard stops repeats once the class matches.
                if (個人年金保険料_新旧区分2 != value)
                {
                    // The class is written into the declaration model.
                    _保険料控除Model.生命保険料控除.個人年金保険料の区分2 = value;
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 個人年金保険料_新旧区分2);
                    NotifyAllValues();
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 個人年金保険料の新旧区分を文字列で表現したものを取得します。
        /// </summary>
        public string 個人年金保険料_新旧区分2_String
        {
            get
            {
                // This text is not in NotifyAllValues.
                return CommonBizLogic.個人年金保険料区分を文字列で表現する(個人年金保険料_新旧区分2);
            }
        }

        /// <summary>
        /// 個人年金保険料の保険料額2を設定、取得します。
        /// </summary>
        public decimal? 個人年金保険料_保険料額2Amt
        {
            get
            {
                // This reads personal-pension amount 2.
                return _保険料控除Model.生命保険料控除.個人年金保険料の金額2;
            }
            set
            {
                if (個人年金保険料_保険料額2Amt != value)
                {
                    // A null input is stored as 0.
                    _保険料控除Model.生命保険料控除.個人年金保険料の金額2 = value ?? 0;
                    NotifyPropertyChanged(() => 個人年金保険料_保険料額2Amt);
                    // The flag follows the stored amount.
                    Is個人年金保険料_保険料額2ComboItemSource = (個人年金保険料_保険料額2Amt > 0);
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyAllValues();
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 個人年金保険料_保険料額2を使用可能にするかを設定、取得します。
        /// </summary>
        public bool Is個人年金保険料_保険料額2ComboItemSource
        {
            get
            {
                // This returns the backing field.
                return _is個人年金保険料_保険料額2ComboItemSource;
            }
            set
            {
                // An equal value returns without a notice.
                if (EqualityComparer<bool>.Default.Equals(_is個人年金保険料_保険料額2ComboItemSource, value))
                {
                    return;
                }

                _is個人年金保険料_保険料額2ComboItemSource = value;
                // The notice drives the class-2 combo.
                NotifyPropertyChanged(() => Is個人年金保険料_保険料額2ComboItemSource);
            }
        }

        /// <summary>
        /// 個人年金保険料の新旧区分3を設定、取得します。
        /// </summary>
        public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.個人年金保険料区分 個人年金保険料_新旧区分3
        {
            get
            {
                // This reads the class of personal-pension row 3.
                return _保険料控除Model.生命保険料控除.個人年金保険料の区分3;
            }
            set
            {
                // The guard ends the nested pass.
                if (個人年金保険料_新旧区分3 != value)
                {
                    // The class is written into the declaration model.
                    _保険料控除Model.生命保険料控除.個人年金保険料の区分3 = value;
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 個人年金保険料_新旧区分3);
                    NotifyAllValues();
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 個人年金保険料の新旧区分を文字列で表現したものを取得します。
        /// </summary>
        public string 個人年金保険料_新旧区分3_String
        {
            get
            {
                // This text is not in NotifyAllValues.
                return CommonBizLogic.個人年金保険料区分を文字列で表現する(個人年金保険料_新旧区分3);
            }
        }

        /// <summary>
        /// 個人年金保険料の保険料額3を設定、取得します。
        /// </summary>
        public decimal? 個人年金保険料_保険料額3Amt
        {
            get
            {
                // This reads personal-pension amount 3.
                return _保険料控除Model.生命保険料控除.個人年金保険料の金額3;
            }
            set
            {
                if (個人年金保険料_保険料額3Amt != value)
                {
                    // A null input is stored as 0.
                    _保険料控除Model.生命保険料控除.個人年金保険料の金額3 = value ?? 0;
                    NotifyPropertyChanged(() => 個人年金保険料_保険料額3Amt);
                    // The flag follows the stored amount.
                    Is個人年金保険料_保険料額3ComboItemSource = (個人年金保険料_保険料額3Amt > 0);
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyAllValues();
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 個人年金保険料_保険料額3を使用可能にするかを設定、取得します。
        /// </summary>
        public bool Is個人年金保険料_保険料額3ComboItemSource
        {
            get
            {
                // This returns the backing field.
                return _is個人年金保険料_保険料額3ComboItemSource;
            }
            set
            {
                // An equal value returns without a notice.
                if (EqualityComparer<bool>.Default.Equals(_is個人年金保険料_保険料額3ComboItemSource, value))
                {
                    return;
                }

                _is個人年金保険料_保険料額3ComboItemSource = value;
                // The notice drives the class-3 combo.
                NotifyPropertyChanged(() => Is個人年金保険料_保険料額3ComboItemSource);
            }
        }

        /// <summary>
        /// 個人年金保険料_控除額を設定、取得します。
        /// </summary>
        public decimal 個人年金保険料_控除額DA
        {
            get
            {
                // Notify個人年金保険料 announces this deduction after the rows.
                return _保険料控除Model.生命保険料控除.生命保険料控除額_個人年金;
            }
        }

        /// <summary>
        /// 個人年金保険料_新契約を設定、取得します。
        /// </summary>
        public decimal 個人年金保険料_新契約TA
        {
            get
            {
                // This new-contract total is not in NotifyAllValues.
                return _保険料控除Model.生命保険料控除.個人年金保険料_新契約;
            }
        }

        /// <summary>
        /// 個人年金保険料_旧契約を設定、取得します。
        /// </summary>
        public decimal 個人年金保険料_旧契約TA
        {
            get
            {
                // This old-contract total is not in NotifyAllValues either.
                return _保険料控除Model.生命保険料控除.個人年金保険料_旧契約;
            }
        }

        /// <summary>
        /// 生命保険料控除額_計を設定、取得します。
        /// </summary>
        public decimal 生命保険料控除額DA
        {
            get
            {
                // 生命保険料控除額_計 is the figure that RecalculateNenchoSummaryData copies into the
                // summary's 生命保険料控除.
                return _保険料控除Model.生命保険料控除.生命保険料控除額_計;
            }
        }

        #endregion 新個人年金保険料

        #region 地震保険料

        /// <summary>
        /// 地震保険料の区分1を設定、取得します。
        /// </summary>
        public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType 地震保険料_区分1
        {
            get
            {
                // This reads the class from the row-1 earthquake object held by the deduction
                // model.
                return _保険料控除Model.地震保険料控除.地震保険料1.地震保険料_旧長期損害保険料の区分;
            }
            set
            {
                // The guard ends the nested pass from Set when the class already matches.
                if (地震保険料_区分1 != value)
                {
                    // A new 地震保険料 object is assigned, not an edit of the existing one. It carries
                    // over the current amount and takes the new class.
                    _保険料控除Model.地震保険料控除.地震保険料1 =
                        new HokenryoKojoShinkokushoModel.地震保険料控除Model.地震保険料()
                        {
                            金額 = this.地震保険料_保険料額1Amt.Value,
                            地震保険料_旧長期損害保険料の区分 = value
                        };
                    // The summary is recalculated with the new row before Save.
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 地震保険料_区分1);
                    NotifyAllValues();
                    // Only the tax labels follow.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 地震保険料の区分を文字列で表現したものを取得します。
        /// </summary>
        public string 地震保険料_区分1_String
        {
            get
            {
                // This text is not in NotifyAllValues.
                return CommonBizLogic.地震保険料区分を文字列で表現する(地震保険料_区分1);
            }
        }

        /// <summary>
        /// 地震保険料の保険料額1を設定、取得します。
        /// </summary>
        public decimal? 地震保険料_保険料額1Amt
        {
            get
            {
                // This reads 金額 from the current row object. Setters replace the object, so a
                // reference to an old row does not see later edits.
                return _保険料控除Model.地震保険料控除.地震保険料1.金額;
            }
            set
            {
                // An equal amount returns at once.
                if (地震保険料_保険料額1Amt != value)
                {
                    // The class is copied from the current row before replacing it, so changing
                    // the amount keeps the selected class.
                    _保険料控除Model.地震保険料控除.地震保険料1 =
                        new HokenryoKojoShinkokushoModel.地震保険料控除Model.地震保険料()
                        {
                            金額 = value ?? 0,
                            地震保険料_旧長期損害保険料の区分 = this.地震保険料_区分1
                        };
                    NotifyPropertyChanged(() => 地震保険料_保険料額1Amt);
                    // The flag follows the new amount, so 0 disables the class combo.
                    Is地震保険料_保険料額1ComboItemSource = (地震保険料_保険料額1Amt > 0);
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyAllValues();
                    // The tax labels are checked after the reload.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 地震保険料_保険料額1を使用可能にするかを設定、取得します。
        /// </summary>
        public bool Is地震保険料_保険料額1ComboItemSource
        {
            get
            {
                // This returns the backing field.
                return _is地震保険料_保険料額1ComboItemSource;
            }
            set
            {
                // An equal value returns without a notice.
                if (EqualityComparer<bool>.Default.Equals(_is地震保険料_保険料額1ComboItemSource, value))
                {
                    return;
                }

                _is地震保険料_保険料額1ComboItemSource = value;
                // The notice drives the earthquake class-1 combo.
                NotifyPropertyChanged(() => Is地震保険料_保険料額1ComboItemSource);
            }
        }

        /// <summary>
        /// 地震保険料の区分2を設定、取得します。
        /// </summary>
        public HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType 地震保険料_区分2
        {
            get
            {
                // This reads the class from the row-2 earthquake object.
                return _保険料控除Model.地震保険料控除.地震保険料2.地震保険料_旧長期損害保険料の区分;
            }
            set
            {
                // The guard ends the nested pass from Set.
                if (地震保険料_区分2 != value)
                {
                    // Row 2 is replaced in the same way as row 1, keeping the current amount and
                    // taking the new class.
                    _保険料控除Model.地震保険料控除.地震保険料2 =
                        new HokenryoKojoShinkokushoModel.地震保険料控除Model.地震保険料()
                        {
                            金額 = this.地震保険料_保険料額2Amt.Value,
                            地震保険料_旧長期損害保険料の区分 = value
                        };
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 地震保険料_区分2);
                    NotifyAllValues();
                    // Only the tax labels follow.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 地震保険料金額を設定、取得します。
        /// </summary>
        public decimal 地震保険料額TA
        {
            get
            {
                // This total is not announced by NotifyAllValues.
                return _保険料控除Model.地震保険料控除.地震保険料合計;
            }
        }

        /// <summary>
        /// 旧長期損害保険料合計を設定、取得します。
        /// </summary>
        public decimal 旧長期損害保険料額TA
        {
            get
            {
                // This old long-term total is not announced by NotifyAllValues either.
                return _保険料控除Model.地震保険料控除.旧長期損害保険料合計;
            }
        }

        /// <summary>
        /// 地震保険料の区分を文字列で表現したものを取得します。
        /// </summary>
        public string 地震保険料_区分2_String
        {
            get
            {
                // This text is not in NotifyAllValues.
                return CommonBizLogic.地震保険料区分を文字列で表現する(地震保険料_区分2);
            }
        }

        /// <summary>
        /// 地震保険料額2を設定、取得します。
        /// </summary>
        public decimal? 地震保険料_保険料額2Amt
        {
            get
            {
                // This reads 金額 from the row-2 object.
                return _保険料控除Model.地震保険料控除.地震保険料2.金額;
            }
            set
            {
                // An equal amount returns at once.
                if (地震保険料_保険料額2Amt != value)
                {
                    // The class is copied from the current row 2 before it is replaced, so an
                    // amount edit keeps the selected class.
                    _保険料控除Model.地震保険料控除.地震保険料2 =
                        new HokenryoKojoShinkokushoModel.地震保険料控除Model.地震保険料()
                        {
                            金額 = value ?? 0,
                            地震保険料_旧長期損害保険料の区分 = this.地震保険料_区分2
                        };
                    NotifyPropertyChanged(() => 地震保険料_保険料額2Amt);
                    // The flag follows the new amount.
                    Is地震保険料_保険料額2ComboItemSource = (地震保険料_保険料額2Amt > 0);
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyAllValues();
                    // The tax labels are checked after the reload.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 地震保険料_保険料額2を使用可能にするかを設定、取得します。
        /// </summary>
        public bool Is地震保険料_保険料額2ComboItemSource
        {
            get
            {
                // This returns the backing field.
                return _is地震保険料_保険料額2ComboItemSource;
            }
            set
            {
                // An equal value returns without a notice.
                if (EqualityComparer<bool>.Default.Equals(_is地震保険料_保険料額2ComboItemSource, value))
                {
                    return;
                }

                _is地震保険料_保険料額2ComboItemSource = value;
                // The notice drives the earthquake class-2 combo.
                NotifyPropertyChanged(() => Is地震保険料_保険料額2ComboItemSource);
            }
        }

        /// <summary>
        /// 地震保険料控除額を設定、取得します。
        /// </summary>
        public decimal 地震保険料控除額DA
        {
            get
            {
                // This derives the earthquake deduction from the summed premium. 旧長期損害保険料控除額DA
                // below uses its own rule on the old long-term total.
                return HokenryoBizLogic.地震保険料の金額(_保険料控除Model.地震保険料控除.地震保険料合計);
            }
        }

        /// <summary>
        /// 旧長期損害保険料控除額を設定、取得します。
        /// </summary>
        public decimal 旧長期損害保険料控除額DA
        {
            get
            {
                // The old long-term deduction is derived from the old long-term total by its own
                // helper.
                return HokenryoBizLogic.旧長期損害保険料の金額(_保険料控除Model.地震保険料控除.旧長期損害保険料合計);
            }
        }

        /// <summary>
        /// 地震保険料等控除金額を設定、取得します。
        /// </summary>
        public decimal 地震保険料等控除額DA
        {
            get
            {
                // This figure is copied into the summary's 損害保険料控除 and passed to the
                // deduction-total and taxable-income helpers.
                return _保険料控除Model.地震保険料控除.地震保険料控除額;
            }
        }

        #endregion

        #region 社会保険料

        /// <summary>
        /// 社会保険料申告控除分1行目を設定、取得します。
        /// </summary>
        public bool 社会保険料申告控除分_1行目
        {
            get
            {
                // The bool is derived from the row's 区分 by the helper. The setter maps back
                // through Convert社会保険料控除国民年金該当, so the two helpers must agree.
                return NenchoMeisaiIchiranBizLogic.Is社会保険料控除国民年金該当(_保険料控除Model.社会保険料控除.社会保険料1.区分);
            }
            set
            {
                // An equal value returns at once.
                if (社会保険料申告控除分_1行目 != value)
                {
                    // The row is replaced as a whole. Its amount is kept, and its category is
                    // switched between national-pension and other through the Convert helper.
                    _保険料控除Model.社会保険料控除.社会保険料1
                        = new HokenryoKojoShinkokushoModel.社会保険料控除Model.社会保険料()
                        {
                            金額 = this.社会保険料申告控除分_1行目DA.Value,
                            区分 = NenchoMeisaiIchiranBizLogic.Convert社会保険料控除国民年金該当(value)
                        };
                    // The summary is recalculated before Save, since うち国民年金保険料等の金額Amt and the
                    // declared total may change.
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 社会保険料申告控除分_1行目);
                    NotifyAllValues();
                    // Only the tax labels follow.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 社会保険料申告控除分1行目を文字列で表現したものを取得します。
        /// </summary>
        public string 社会保険料申告控除分_1行目_String
        {
            get
            {
                // ○ means the row counts as national pension or similar, and × means it does not.
                if (社会保険料申告控除分_1行目)
                {
                    // This is reached when the row's 区分 counts as national pension or similar.
                    return "○";
                }
                else
                {
                    // Any other 区分 shows ×.
                    return "×";
                } 
            }
        }

        /// <summary>
        /// 社会保険料申告控除分1行目金額を設定、取得します。
        /// </summary>
        public decimal? 社会保険料申告控除分_1行目DA
        {
            get
            {
                // This reads 金額 of declared social-insurance row 1.
                return _保険料控除Model.社会保険料控除.社会保険料1.金額;
            }
            set
            {
                // An equal amount returns at once.
                if (社会保険料申告控除分_1行目DA != value)
                {
                    // The 区分 is read from the current row before the row is replaced, so an amount
                    // edit keeps the category.
                    _保険料控除Model.社会保険料控除.社会保険料1
                        = new HokenryoKojoShinkokushoModel.社会保険料控除Model.社会保険料()
                        {
                            金額 = value ?? 0,
                            区分 = _保険料控除Model.社会保険料控除.社会保険料1.区分
                        };
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 社会保険料申告控除分_1行目DA);
                    NotifyAllValues();
                    // The tax labels are checked after the reload.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 社会保険料申告控除分2行目を設定、取得します。
        /// </summary>
        public bool 社会保険料申告控除分_2行目
        {
            get
            {
                // This is derived from the row-2 区分 by the same helper as row 1.
                return NenchoMeisaiIchiranBizLogic.Is社会保険料控除国民年金該当(_保険料控除Model.社会保険料控除.社会保険料2.区分);
            }
            set
            {
                // An equal value returns at once.
                if (社会保険料申告控除分_2行目 != value)
                {
                    // Row 2 is replaced as a whole, keeping its amount and taking the converted
                    // 区分.
                    _保険料控除Model.社会保険料控除.社会保険料2
                       = new HokenryoKojoShinkokushoModel.社会保険料控除Model.社会保険料()
                       {
                           金額 = this.社会保険料申告控除分_2行目DA.Value,
                           区分 = NenchoMeisaiIchiranBizLogic.Convert社会保険料控除国民年金該当(value)
                       };
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 社会保険料申告控除分_2行目);
                    NotifyAllValues();
                    // Only the tax labels follow.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 社会保険料申告控除分2行目を文字列で表現したものを取得します。
        /// </summary>
        public string 社会保険料申告控除分_2行目_String
        {
            get
            {
                // ○ when row 2 counts as national pension or similar.
                if (社会保険料申告控除分_2行目)
                {
                    return "○";
                }
                else
                {
                    // × for any other 区分.
                    return "×";
                }
            }
        }

        /// <summary>
        /// 社会保険料申告控除分2行目金額を設定、取得します。
        /// </summary>
        public decimal? 社会保険料申告控除分_2行目DA
        {
            get
            {
                // This reads 金額 of declared social-insurance row 2.
                return _保険料控除Model.社会保険料控除.社会保険料2.金額;
            }
            set
            {
                // An equal amount returns at once.
                if (社会保険料申告控除分_2行目DA != value)
                {
                    // The 区分 is copied from the current row 2 before the row is replaced.
                    _保険料控除Model.社会保険料控除.社会保険料2
                        = new HokenryoKojoShinkokushoModel.社会保険料控除Model.社会保険料()
                        {
                            金額 = value ?? 0,
                            区分 = _保険料控除Model.社会保険料控除.社会保険料2.区分
                        };
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 社会保険料申告控除分_2行目DA);
                    NotifyAllValues();
                    // The tax labels are checked on the reloaded data.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 社会保険料申告控除分合計を設定、取得します。
        /// </summary>
        public decimal 社会保険料申告控除分合計TDA
        {
            get
            {
                // This total is copied into the summary's 社会保険料申告分合計 by
                // RecalculateNenchoSummaryData.
                return _保険料控除Model.社会保険料控除.社会保険料控除額合計;
            }
        }

        /// <summary>
        /// 社保合計のうち国民年金保険料等の合計を設定、取得します。
        /// </summary>
        public decimal うち国民年金保険料等の金額Amt
        {
            get
            {
                // Notify社会保険料申告控除分 announces this after the declared total.
                return _保険料控除Model.社会保険料控除.社保合計のうち国民年金保険料等の合計;
            }
        }

        #endregion

        #region 小規模企業共済等掛金

        /// <summary>
        /// 独立行政法人中小企業基盤機構の共済契約の掛金額を設定、取得します。
        /// </summary>
        public decimal? 独立行政法人中小企業基盤整備機構の共済契約の掛金Amt
        {
            get
            {
                // This reads one contribution from the small-business mutual aid part of the
                // declaration model.
                return _保険料控除Model.小規模企業共済等掛金控除.独立行政法人中小企業基盤整備機構の共済契約の掛金;
            }
            set
            {
                // An equal amount returns at once.
                if (独立行政法人中小企業基盤整備機構の共済契約の掛金Amt != value)
                {
                    // A null input is stored as 0.
                    _保険料控除Model.小規模企業共済等掛金控除.独立行政法人中小企業基盤整備機構の共済契約の掛金
                        = value ?? 0;
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(
                        () => 独立行政法人中小企業基盤整備機構の共済契約の掛金Amt);
                    NotifyAllValues();
                    // The tax labels are refreshed because this total lowers the taxable income.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 企業型年金加入者掛金を設定、取得します。
        /// </summary>
        public decimal? 企業型年金加入者掛金Amt
        {
            get
            {
                // This reads the corporate-type pension contribution.
                return _保険料控除Model.小規模企業共済等掛金控除.企業型年金加入者掛金;
            }
            set
            {
                // An equal amount returns at once.
                if (企業型年金加入者掛金Amt != value)
                {
                    // A null input is stored as 0.
                    _保険料控除Model.小規模企業共済等掛金控除.企業型年金加入者掛金
                        = value ?? 0;
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 企業型年金加入者掛金Amt);
                    NotifyAllValues();
                    // The tax labels are checked after the reload.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 個人型年金加入者掛金を設定、取得します。
        /// </summary>
        public decimal? 個人型年金加入者掛金Amt
        {
            get
            {
                // This reads the individual-type pension contribution.
                return _保険料控除Model.小規模企業共済等掛金控除.個人型年金加入者掛金;
            }
            set
            {
                // An equal amount returns at once.
                if (個人型年金加入者掛金Amt != value)
                {
                    // A null input is stored as 0.
                    _保険料控除Model.小規模企業共済等掛金控除.個人型年金加入者掛金
                        = value ?? 0;
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 個人型年金加入者掛金Amt);
                    NotifyAllValues();
                    // The tax labels are checked after the reload.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 心身障害者扶養共済制度に関する契約の掛金額を設定、取得します。
        /// </summary>
        public decimal? 心身障害者扶養共済制度に関する契約の掛金Amt
        {
            get
            {
                // This reads the disability mutual aid contribution.
                return _保険料控除Model.小規模企業共済等掛金控除.心身障害者扶養共済制度に関する契約の掛金;
            }
            set
            {
                // An equal amount returns at once.
                if (心身障害者扶養共済制度に関する契約の掛金Amt != value)
                {
                    // A null input is stored as 0.
                    _保険料控除Model.小規模企業共済等掛金控除.心身障害者扶養共済制度に関する契約の掛金
                        = value ?? 0;
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(
                        () => 心身障害者扶養共済制度に関する契約の掛金Amt);
                    NotifyAllValues();
                    // The tax labels are checked after the reload.
                    SetLabel年税額計算();
                }
            }
        }

        /// <summary>
        /// 小規模企業共済等掛金合計を設定、取得します。
        /// </summary>
        public decimal 小規模企業共済等掛金合計TDA
        {
            get
            {
                // This total is copied into the summary's 小規模企業共済等掛金控除合計.
                return _保険料控除Model.小規模企業共済等掛金控除.小規模企業共済等掛金控除合計;
            }
        }

        #endregion

        #region 基配所控除

        /// <summary>
        /// 本人給与所得収入の名称を取得します。
        /// </summary>
        public string 本人_給与所得_収入Label
        {
            get
            {
                // This is fixed text, so it is not in NotifyAllValues.
                return "(収入)";
            }
        }

        /// <summary>
        /// 本人給与所得収入の金額を設定、取得します。
        /// </summary>
        public decimal? 本人_給与所得_収入Amt
        {
            get
            {
                // This reads the taxpayer's salary income amount from the 基配所 declaration model.
                return _基配所控除Model.基配所控除.あなたの給与所得_収入金額等;
            }
            set
            {
                // An equal amount returns at once.
                if (本人_給与所得_収入Amt != value)
                {
                    // Typing an income amount turns off the hand-entered income flag, so the
                    // income figure is recomputed from this amount again. Switching the flag off
                    // goes through its own setter, which saves and reloads before the steps below.
                    _基配所控除Model.基配所控除.あなたの給与所得_収入金額等 =
                        value ?? 0;
                    // This is checked after the amount is stored. When it is true, the nested flag
                    // setter saves that amount and reloads, so the outer Save below runs on
                    // rebuilt models.
                    if (本人_給与所得_手入力する)
                    {
                        // Assigning false goes through the flag setter, so the nested save and
                        // reload run here.
                        本人_給与所得_手入力する = false;
                    }
                    // This recalculation reads the models rebuilt by the nested Load when the flag
                    // was reset.
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 本人_給与所得_収入Amt);
                    NotifyAllValues();
                    SetLabel年税額計算();
                    SetLabelSL115();
                    // SL119 is not refreshed after the taxpayer's own income edit.
                    SetLabelSL116();
                }
            }
        }

        /// <summary>
        /// 本人給与所得需要の手入力をするかを設定、取得します。
        /// </summary>
        public bool 本人_給与所得_手入力する
        {
            get
            {
                // This reads the taxpayer's hand-entry flag from the 基配所 declaration model.
                return _基配所控除Model.基配所控除.あなたの給与所得_所得金額_手入力;
            }
            set
            {
                // An equal value returns at once, which also stops the reset from the income
                // setter from running twice.
                if (本人_給与所得_手入力する != value)
                {
                    // The flag is written before the check below, so that check sees the new
                    // value.
                    _基配所控除Model.基配所控除.あなたの給与所得_所得金額_手入力 = value;
                    // When hand entry is switched on, the income field is seeded with the
                    // currently calculated value, so the user starts from that figure. This nested
                    // assignment saves and reloads on its own before the outer save.
                    if (本人_給与所得_手入力する)
                    {
                        // Seeded from calcData.あなたの所得.給与所得, read before the reload below.
                        本人_給与所得_所得Amt =
                            基配所控除Model.基配所控除.calcData.あなたの所得.給与所得;
                    }
                    // When the flag is switched off, nothing is seeded and the stored income
                    // amount is left as it was.
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 本人_給与所得_手入力する);
                    NotifyAllValues();
                    SetLabel年税額計算();
                    SetLabelSL115();
                    // The same labels as the income setters are refreshed.
                    SetLabelSL116();
                }
            }
        }

        /// <summary>
        /// 本人給与所得所得の名称を取得します。
        /// </summary>
        public string 本人_給与所得_所得Label
        {
            get
            {
                // This is fixed text, not in NotifyAllValues.
                return "(所得)";
            }
        }

        /// <summary>
        /// 本人給与所得の所得の金額を設定、取得します。
        /// </summary>
        public decimal? 本人_給与所得_所得Amt
        {
            get
            {
                // This reads the taxpayer's salary income figure.
                return _基配所控除Model.基配所控除.あなたの給与所得_所得金額;
            }
            set
            {
                // An equal amount returns at once.
                if (本人_給与所得_所得Amt != value)
                {
                    // Unlike the 収入 setter, this leaves the hand-entry flag as it is.
                    _基配所控除Model.基配所控除.あなたの給与所得_所得金額 =
                        value ?? 0;
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 本人_給与所得_所得Amt);
                    NotifyAllValues();
                    SetLabel年税額計算();
                    SetLabelSL115();
                    // SL119 is not refreshed here.
                    SetLabelSL116();
                }
            }
        }

        /// <summary>
        /// 本人給与所得以外所得の名称を取得します。
        /// </summary>
        public string 本人_給与所得以外_所得Label
        {
            get
            {
                // This is fixed text, not in NotifyAllValues.
                return "(所得)";
            }
        }

        /// <summary>
        /// 本人給与所得以外の所得の金額を設定、取得します。
        /// </summary>
        public decimal? 本人_給与所得以外_所得Amt
        {
            get
            {
                // This reads through the public 基配所控除Model property; it returns the same instance
                // as the field.
                return 基配所控除Model.基配所控除.あなたの給与所得以外の所得の合計額_所得金額;
            }
            set
            {
                // An equal amount returns at once.
                if (本人_給与所得以外_所得Amt != value)
                {
                    // A null input is stored as 0.
                    基配所控除Model.基配所控除.あなたの給与所得以外の所得の合計額_所得金額 =
                        value ?? 0;
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 本人_給与所得以外_所得Amt);
                    NotifyAllValues();
                    SetLabel年税額計算();
                    SetLabelSL115();
                    SetLabelSL116();
                    // Among the taxpayer's income setters, only this one refreshes SL120.
                    SetLabelSL120();
                }
            }
        }

        /// <summary>
        /// 本人合計所得金額を設定、取得します。
        /// </summary>
        public decimal 本人_合計所得TA
        {
            get
            {
                // A null total shows as 0 through GetValueOrDefault.
                return _基配所控除Model.基配所控除.あなたの合計所得金額.GetValueOrDefault();
            }
        }

        /// <summary>
        /// 配偶者給与所得収入の名称を取得します。
        /// </summary>
        public string 配偶者_給与所得_収入Label
        {
            get
            {
                // This is fixed text, not in NotifyAllValues.
                return "(収入)";
            }
        }

        /// <summary>
        /// 配偶者給与所得収入の金額を設定、取得します。
        /// </summary>
        public decimal? 配偶者_給与所得_収入Amt
        {
            get
            {
                // This reads the spouse's salary income amount.
                return _基配所控除Model.基配所控除.配偶者の給与所得_収入金額等;
            }
            set
            {
                // An equal amount returns at once.
                if (配偶者_給与所得_収入Amt != value)
                {
                    _基配所控除Model.基配所控除.配偶者の給与所得_収入金額等 =
                        value ?? 0;
                    // The same hand-entry reset as the taxpayer's income, applied to the spouse's
                    // flag. The nested flag setter saves and reloads first.
                    if (配偶者_給与所得_手入力する)
                    {
                        // Assigning false goes through the spouse flag setter.
                        配偶者_給与所得_手入力する = false;
                    }
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 配偶者_給与所得_収入Amt);
                    NotifyAllValues();
                    SetLabel年税額計算();
                    SetLabelSL115();
                    SetLabelSL116();
                    // The spouse's income affects the dependants, so SL119 is refreshed here. The
                    // taxpayer's own income edits do not do this.
                    SetLabelSL119();
                }
            }
        }

        /// <summary>
        /// 配偶者給与所得需要の手入力をするかを設定、取得します。
        /// </summary>
        public bool 配偶者_給与所得_手入力する
        {
            get
            {
                // This reads the spouse's hand-entry flag.
                return _基配所控除Model.基配所控除.配偶者の給与所得_所得金額_手入力;
            }
            set
            {
                // An equal value returns at once.
                if (配偶者_給与所得_手入力する != value)
                {
                    // The flag is written before the check below, so the check sees the new value.
                    _基配所控除Model.基配所控除.配偶者の給与所得_所得金額_手入力 = value;
                    // Only switching on seeds the income figure.
                    if (配偶者_給与所得_手入力する)
                    {
                        // Seeded from calcData.配偶者の所得.給与所得, read before the reload below. This
                        // nested assignment saves and reloads on its own.
                        配偶者_給与所得_所得Amt =
                            基配所控除Model.基配所控除.calcData.配偶者の所得.給与所得;
                    }
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 配偶者_給与所得_手入力する);
                    NotifyAllValues();
                    SetLabel年税額計算();
                    SetLabelSL115();
                    SetLabelSL116();
                    // Spouse edits also refresh SL119.
                    SetLabelSL119();
                }
            }
        }

        /// <summary>
        /// 配偶者給与所得所得の名称を取得します。
        /// </summary>
        public string 配偶者_給与所得_所得Label
        {
            get
            {
                // This is fixed text, not in NotifyAllValues.
                return "(所得)";
            }
        }

        /// <summary>
        /// 配偶者給与所得の所得の金額を設定、取得します。
        /// </summary>
        public decimal? 配偶者_給与所得_所得Amt
        {
            get
            {
                // This reads the spouse's salary income figure.
                return _基配所控除Model.基配所控除.配偶者の給与所得_所得金額;
            }
            set
            {
                // An equal amount returns at once.
                if (配偶者_給与所得_所得Amt != value)
                {
                    // This leaves the spouse's hand-entry flag as it is.
                    _基配所控除Model.基配所控除.配偶者の給与所得_所得金額 =
                        value ?? 0;
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 配偶者_給与所得_所得Amt);
                    NotifyAllValues();
                    SetLabel年税額計算();
                    SetLabelSL115();
                    SetLabelSL116();
                    // SL119 is refreshed, as in the other spouse setters.
                    SetLabelSL119();
                }
            }
        }

        /// <summary>
        /// 配偶者給与所得以外所得の名称を取得します。
        /// </summary>
        public string 配偶者_給与所得以外_所得Label
        {
            get
            {
                // This is fixed text, not in NotifyAllValues.
                return "(所得)";
            }
        }

        /// <summary>
        /// 配偶者給与所得以外の所得の金額を設定、取得します。
        /// </summary>
        public decimal? 配偶者_給与所得以外_所得Amt
        {
            get
            {
                // This reads the spouse's non-salary income.
                return _基配所控除Model.基配所控除.配偶者の給与所得以外の所得の合計額_所得金額;
            }
            set
            {
                // An equal amount returns at once.
                if (配偶者_給与所得以外_所得Amt != value)
                {
                    // A null input is stored as 0.
                    _基配所控除Model.基配所控除.配偶者の給与所得以外の所得の合計額_所得金額 =
                        value ?? 0;
                    RecalculateNenchoSummaryData();
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 配偶者_給与所得以外_所得Amt);
                    NotifyAllValues();
                    SetLabel年税額計算();
                    SetLabelSL115();
                    SetLabelSL116();
                    // SL119 is refreshed after the tax and spouse labels.
                    SetLabelSL119();
                }
            }
        }

        /// <summary>
        /// 配偶者合計所得金額を設定、取得します。
        /// </summary>
        public decimal 配偶者_合計所得TA
        {
            get
            {
                // A null total shows as 0.
                return _基配所控除Model.基配所控除.配偶者の合計所得金額.GetValueOrDefault();
            }
        }

        /// <summary>
        /// 配偶者特別控除額を設定、取得します。
        /// </summary>
        public decimal 配偶者_特別控除額DA
        {
            get
            {
                // Above 10,000,000 of salary income after the adjustment deduction, the special
                // spouse deduction shows as 0 whatever is stored. For example, 10,000,001 shows 0,
                // and exactly 10,000,000 shows the stored amount.
                if (this.給与所得控除後の金額_調整控除後Amt > 10000000m)
                {
                    // Example: 10,000,001 after the adjustment deduction returns 0 here.
                    return 0;
                }

                // A null stored deduction shows as 0.
                return _基配所控除Model.基配所控除.配偶者特別控除額 ?? 0;
            }
        }

        /// <summary>
        /// 配偶者控除を受けないかを設定、取得します。
        /// </summary>
        public bool 配偶者_配偶者控除を受けない
        {
            get
            {
                // This returns the backing field, which Set and Modify配偶者控除を受けない fill.
                return _配偶者_配偶者控除を受けない;
            }
            set
            {
                // Both spouse flags share one write path, so setting either one also sets the
                // other to the same value.
                if (_配偶者_配偶者控除を受けない != value)
                {
                    // Modify配偶者控除を受けない writes both backing fields first, so on the nested pass
                    // through Set this comparison finds them equal and stops.
                    Modify配偶者控除を受けない(value);
                }
            }
        }

        /// <summary>
        /// 配偶者控除を受けないかを文字列で取得します。
        /// </summary>
        public string 配偶者_配偶者控除を受けないString
        {
            get
            {
                // × when the flag is false, meaning the deduction is not declined.
                if (!配偶者_配偶者控除を受けない)
                {
                    return "×";
                }
                else
                {
                    // ○ when the flag is true.
                    return "○";
                }
            }
        }

        /// <summary>
        /// 配偶者特別控除を受けないかを設定、取得します。
        /// </summary>
        public bool 配偶者_配偶者特別控除を受けない
        {
            get
            {
                // This returns its own backing field, which Modify配偶者控除を受けない keeps equal to the
                // other flag.
                return _配偶者_配偶者特別控除を受けない;
            }
            set
            {
                if (_配偶者_配偶者特別控除を受けない != value)
                {
                    // This uses the same method as the other spouse flag, passing this value for
                    // both.
                    Modify配偶者控除を受けない(value);
                }
            }
        }

        /// <summary>
        /// 配偶者特別控除を受けないかを文字列で取得します。
        /// </summary>
        public string 配偶者_配偶者特別控除を受けないString
        {
            get
            {
                if (!配偶者_配偶者特別控除を受けない)
                {
                    // × when the flag is false.
                    return "×";
                }
                else
                {
                    // ○ when the flag is true.
                    return "○";
                }
            }
        }

        /// <summary>
        /// 配偶者情報を更新する。
        /// </summary>
        /// <param name="value">控除しないか。</param>
        private void Modify配偶者控除を受けない(bool value)
        {
            // The two backing fields are set before the reload. This stops the setters in Set from
            // seeing a difference and calling this method again.
            _配偶者_配偶者控除を受けない = value;
            // Both fields take the same value, so after this call the two spouse flags never
            // differ.
            _配偶者_配偶者特別控除を受けない = value;
            // This writes straight into the container, not through the declaration model, so it
            // survives the recreation of the sub-models inside Load.
            EmployeeModel.KihaishoKojoShinkokushoContainerData.input.配偶者控除を受けない = value;
            // The summary is recalculated with the new flag already in the container.
            RecalculateNenchoSummaryData();
            Save();
            Load();
            NotifyPropertyChanged(() => 配偶者_配偶者控除を受けない);
            // Both flag properties are announced, since one call changes both.
            NotifyPropertyChanged(() => 配偶者_配偶者特別控除を受けない);
            NotifyAllValues();

            // ロード時には、まだ呼ばれないように
            if (IsLoaded == true)
            {
                // During the first LoadOnce, IsLoaded is still false, so these labels are skipped
                // until loading ends.
                SetLabel年税額計算();
                SetLabelSL115();
                SetLabelSL116();
            }
        }

        /// <summary>
        /// 進捗入力_保険料控除を設定、取得します。
        /// </summary>
        public EmployeeNenchoStatusData.ShinkokushoStatus 進捗入力_保険料控除
        {
            get
            {
                // This reads the premium declaration progress from the EmployeeModel.
                return EmployeeModel.HokenryoKojoStatus;
            }
            set
            {
                // An equal value returns at once.
                if (進捗入力_保険料控除 != value)
                {
                    // A status change only saves and reloads; no recalculation or label check
                    // follows.
                    EmployeeModel.HokenryoKojoStatus = value;
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 進捗入力_保険料控除);
                    NotifyAllValues();
                }
            }
        }

        /// <summary>
        /// 進捗入力_保険料控除_Stringを設定、取得します。
        /// </summary>
        public string 進捗入力_保険料控除_String
        {
            get
            {
                // This text is not in NotifyAllValues.
                return CommonBizLogic.処理状態を文字列で表現する(進捗入力_保険料控除);
            }
        }

        /// <summary>
        /// 進捗入力_基配所控除を設定、取得します。
        /// </summary>
        public EmployeeNenchoStatusData.ShinkokushoStatus 進捗入力_基配所控除
        {
            get
            {
                // This reads the 基配所 declaration progress from the EmployeeModel.
                return EmployeeModel.HaigushaKojoStatus;
            }
            set
            {
                // An equal value returns at once.
                if (進捗入力_基配所控除 != value)
                {
                    // This saves and reloads with no label check.
                    EmployeeModel.HaigushaKojoStatus = value;
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 進捗入力_基配所控除);
                    NotifyAllValues();
                }
            }
        }

        /// <summary>
        /// 進捗入力_基配所控除_Stringを設定、取得します。
        /// </summary>
        public string 進捗入力_基配所控除_String
        {
            get
            {
                // This text is not in NotifyAllValues.
                return CommonBizLogic.処理状態を文字列で表現する(進捗入力_基配所控除);
            }
        }

        /// <summary>
        /// 進捗入力_扶養控除を設定、取得します。
        /// </summary>
        public EmployeeNenchoStatusData.ShinkokushoStatus 進捗入力_扶養控除
        {
            get
            {
                // This reads the fuyo declaration progress.
                return EmployeeModel.FuyoKojoStatus;
            }
            set
            {
                // An equal value returns at once.
                if (進捗入力_扶養控除 != value)
                {
                    // This saves and reloads with no label check.
                    EmployeeModel.FuyoKojoStatus = value;
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 進捗入力_扶養控除);
                    NotifyAllValues();
                }
            }
        }

        /// <summary>
        /// 進捗入力_扶養控除_Stringを設定、取得します。
        /// </summary>
        public string 進捗入力_扶養控除_String
        {
            get
            {
                // This text is not in NotifyAllValues.
                return CommonBizLogic.処理状態を文字列で表現する(進捗入力_扶養控除);
            }
        }

        /// <summary>
        /// 配偶者の控除額を設定、取得します。
        /// </summary>
        public decimal 配偶者の控除額DA
        {
            get
            {
                // Only the EmployeeModel is passed, unlike the other deduction getters that also
                // take NenchoSummaryData.
                return NenchoMeisaiIchiranBizLogic.Get配偶者の控除額(EmployeeModel);
            }
        }

        /// <summary>
        /// 扶養控除額を設定、取得します。
        /// </summary>
        public decimal 扶養控除額DA
        {
            get
            {
                // This is computed on each read from the EmployeeModel and the current summary.
                return NenchoMeisaiIchiranBizLogic.Get扶養控除額(EmployeeModel, NenchoSummaryData);
            }
        }

        /// <summary>
        /// 障害者控除額を設定、取得します。
        /// </summary>
        public decimal 障害者控除額DA
        {
            get
            {
                // This is computed on each read from the same two inputs.
                return NenchoMeisaiIchiranBizLogic.Get障害者控除額(EmployeeModel, NenchoSummaryData);
            }
        }

        /// <summary>
        /// 寡婦夫控除額を設定、取得します。
        /// </summary>
        public decimal 寡婦夫控除額DA
        {
            get
            {
                // This property calls Get寡婦ひとり親控除 on the helper.
                return NenchoMeisaiIchiranBizLogic.Get寡婦ひとり親控除(EmployeeModel, NenchoSummaryData);
            }
        }

        /// <summary>
        /// 勤労学生控除額を設定、取得します。
        /// </summary>
        public decimal 勤労学生控除額DA
        {
            get
            {
                // This is computed on each read.
                return NenchoMeisaiIchiranBizLogic.Get勤労学生控除額(EmployeeModel, NenchoSummaryData);
            }
        }

        /// <summary>
        /// 基礎控除額を設定、取得します。
        /// </summary>
        public decimal 基礎控除額DA
        {
            get
            {
                // This is computed on each read from the EmployeeModel and the summary.
                return NenchoMeisaiIchiranBizLogic.Get基礎控除額(EmployeeModel, NenchoSummaryData);
            }
        }

        /// <summary>
        /// 配偶者基礎扶養障害者等の合計を設定、取得します。
        /// </summary>
        public decimal 配偶者基礎扶養障害者等の合計TDA
        {
            get
            {
                // This total is computed by the helper, not by adding the getters above.
                return NenchoMeisaiIchiranBizLogic.Calc配偶者基礎扶養障害者等の合計(EmployeeModel, NenchoSummaryData);
            }
        }

        /// <summary>
        /// 所得控除額の合計額を設定、取得します。
        /// </summary>
        public decimal 所得控除額の合計額TDA
        {
            get
            {
                // The earthquake deduction is passed in from this model because the premium
                // declaration model is not among the helper's arguments.
                return NenchoMeisaiIchiranBizLogic.Calc所得控除額の合計額(EmployeeModel, EmployeeModel.PaymentSummaryData, NenchoSummaryData, this.地震保険料等控除額DA);
            }
        }

        /// <summary>
        /// 差引課税給与所得を設定、取得します。
        /// </summary>
        public decimal 差引課税給与所得Amt
        {
            get
            {
                // RecalculateNenchoSummaryData passes this figure to CalculateNenzeigaku, after it
                // has set the other summary fields this getter reads.
                return NenchoMeisaiIchiranBizLogic.Get差引課税給与所得(this.EmployeeModel, EmployeeModel.PaymentSummaryData,
                    this.NenchoSummaryData, this.地震保険料等控除額DA);
            }
        }

        /// <summary>
        /// 差引年税額を設定、取得します。
        /// </summary>
        public decimal 年税額TxA
        {
            get
            {
                // This getter has a side effect. Each read rewrites every field of
                // NenchoSummaryData, so binding it refreshes the summary whenever the view asks
                // for the tax.
                RecalculateNenchoSummaryData();
                // This returns the value just written into the summary.
                return this.NenchoSummaryData.年税額;
            }
        }

        # endregion 基配所控除

        # region 住宅ローン

        #region 住宅借入金特別控除

        /// <summary>
        /// 住宅借入金特別控除を適用するかを設定、取得します。
        /// </summary>
        public int? 住宅借入金特別控除_適用数
        {
            // Before CreateNenchoModels has run, this reads as null.
            get
            {
                // Before the sub-models exist, the housing-loan values read as null and not as 0.
                if (_jutakuLoanViewModel == null)
                {
                    return null;
                }

                // This reads the applied count straight from the housing-loan view model.
                return _jutakuLoanViewModel.住宅借入金特別控除適用数;
            }
            set
            {
                // Housing-loan setters only forward the value to the view model. Nothing is saved
                // or recalculated here.
                if (_jutakuLoanViewModel.住宅借入金特別控除適用数 != value)
                {
                    // Nothing is saved here; a later Save writes it through
                    // SaveJutakuLoanShinkokusho.
                    _jutakuLoanViewModel.住宅借入金特別控除適用数 = value;
                }
            }
        }

        /// <summary>
        /// 住宅借入金特別控除額_年末1回目を設定、取得します。
        /// </summary>
        public decimal? 住宅借入金特別控除額_1回目_DA
        {
            get
            {
                if (_jutakuLoanViewModel == null)
                {
                    return null;
                }

                // With no loans applied, the credit is 0 even if the view model still holds an
                // amount.
                if (_jutakuLoanViewModel.住宅借入金特別控除適用数 <= 0)
                {
                    // new decimal() is 0m.
                    return new decimal();
                }

                // With one or more loans, this returns the view model's total.
                return _jutakuLoanViewModel.住宅借入金等特別控除額_合計;
            }
            set
            {
                if (_jutakuLoanViewModel.住宅借入金等特別控除額_合計 != value.Value)
                {
                    // The value is forwarded without a save or recalculation.
                    _jutakuLoanViewModel.住宅借入金等特別控除額_合計 = value.Value;
                }
            }
        }

        /// <summary>
        /// 住宅借入金特別控除_居住開始年月日_1回目を設定、取得します。
        /// </summary>
        public DateTime? 住宅借入金特別控除_居住開始年月日_1回目
        {
            get
            {
                if (_jutakuLoanViewModel == null)
                {
                    return null;
                }

                if (_jutakuLoanViewModel.住宅借入金特別控除適用数 <= 0)
                {
                    // A count of zero or less shows no first move-in date.
                    return null;
                }

                // This returns the view model's first date as stored.
                return _jutakuLoanViewModel.居住開始年月日_1回目;
            }
            set
            {
                if (_jutakuLoanViewModel.居住開始年月日_1回目 != value)
                {
                    // The value is forwarded only; nothing is saved here.
                    _jutakuLoanViewModel.居住開始年月日_1回目 = value;
                }
            }
        }

        /// <summary>
        /// 住宅借入金特別控除_居住開始年月日_2回目を設定、取得します。
        /// </summary>
        public DateTime? 住宅借入金特別控除_居住開始年月日_2回目
        {
            get
            {
                if (_jutakuLoanViewModel == null)
                {
                    return null;
                }

                // The second move-in date is shown only when two or more loans are applied. With 1
                // it is null.
                if (_jutakuLoanViewModel.住宅借入金特別控除適用数 <= 1)
                {
                    // Example: a count of 1 returns null.
                    return null;
                }

                // Two or more loans show the stored second date.
                return _jutakuLoanViewModel.居住開始年月日_2回目;
            }
            set
            {
                if (_jutakuLoanViewModel.居住開始年月日_2回目 != value)
                {
                    // The value is forwarded only.
                    _jutakuLoanViewModel.居住開始年月日_2回目 = value;
                }
            }
        }

        /// <summary>
        /// 住宅借入金特別控除額を設定、取得します。
        /// </summary>
        public decimal? 住宅借入金特別控除額_合計_TDA
        {
            get
            {
                // The total starts at 0m and stays there when no loan applies.
                decimal result = new decimal();

                // ローンが1つ以上あるなら加算
                if (_jutakuLoanViewModel.住宅借入金特別控除適用数 >= 1)
                {
                    // 上段を加算
                    result += 住宅借入金特別控除額_1回目_DA.Value;
                }
                // Example: one applied loan with a first amount of 120000 returns 120000.
                return result;
            }
        }

        #endregion 住宅借入金特別控除

        /// <summary>
        /// 進捗入力_住宅ローンを設定、取得します。
        /// </summary>
        public EmployeeNenchoStatusData.ShinkokushoStatus 進捗入力_住宅ローン
        {
            get
            {
                // This reads the housing-loan progress from the EmployeeModel.
                return EmployeeModel.JutakuLoanStatus;
            }
            set
            {
                // An equal value returns at once.
                if (進捗入力_住宅ローン != value)
                {
                    // This saves and reloads with no label check.
                    EmployeeModel.JutakuLoanStatus = value;
                    Save();
                    Load();
                    NotifyPropertyChanged(() => 進捗入力_住宅ローン);
                    NotifyAllValues();
                }
            }
        }

        /// <summary>
        /// 進捗入力_住宅ローン_Stringを設定、取得します。
        /// </summary>
        public string 進捗入力_住宅ローン_String
        {
            get
            {
                // This text is not in NotifyAllValues.
                return CommonBizLogic.処理状態を文字列で表現する(進捗入力_住宅ローン);
            }
        }

        # endregion 住宅ローン

        # region 所得税（請求書兼納付書）

        /// <summary>
        /// 差引年税額。
        /// </summary>
        public decimal 差引年税額TxA
        {
            get
            {
                // This is computed on each read from the EmployeeModel and the summary.
                return NenchoMeisaiIchiranBizLogic.Calc差引年税額(EmployeeModel, NenchoSummaryData);
            }
        }

        /// <summary>
        /// 確定年税額。
        /// </summary>
        public decimal 確定年税額TxA
        {
            get
            {
                // This is computed on each read.
                return NenchoMeisaiIchiranBizLogic.Calc確定年税額(EmployeeModel, NenchoSummaryData);
            }
        }

        /// <summary>
        /// 差引過不足（税額・額面）。
        /// </summary>
        public decimal 差引過不足_税額_絶対値TxA
        {
            get
            {
                // The sign is dropped for display. Whether the amount is a shortfall or an excess
                // is shown separately by 差引過不足_超過不足.
                return Math.Abs(NenchoMeisaiIchiranBizLogic.Calc差引過不足_税額(EmployeeModel, EmployeeModel.PaymentSummaryData, NenchoSummaryData));
            }
        }

        /// <summary>
        /// 差引過不足_税額。
        /// </summary>
        public decimal 差引過不足_税額TxA
        {
            get
            {
                // This keeps the sign. A positive value is shown as 不足, a negative one as 超過.
                return NenchoMeisaiIchiranBizLogic.Calc差引過不足_税額(EmployeeModel, EmployeeModel.PaymentSummaryData, NenchoSummaryData);
            }
        }

        public string 差引過不足_超過不足
        {
            get
            {
                // Employees who are not targets, are in the otsu column, or earn over 20 million
                // show (年調未済) instead of a direction.
                bool value = this.年調対象;

                // Example: a target employee in the otsu column gets value false, so (年調未済) is
                // shown.
                if (年調対象)
                {
                    if (Is乙欄該当 || Is課税支給額の合計が2000万円超)
                    {
                        // This overrides a true target flag for otsu or over-limit employees.
                        value = false;
                    }
                }
                if (value)
                {
                    // this.Calc差引過不足_税額は、絶対値にしているため、値がプラスだからマイナスだからといって意味がもてない
                    // よって絶対値ではない値をとってくる
                    decimal 差引過不足_税額_絶対値 = NenchoMeisaiIchiranBizLogic.Calc差引過不足_税額(EmployeeModel, EmployeeModel.PaymentSummaryData, NenchoSummaryData);

                    // This starts empty, and an exact zero stays empty.
                    string result = string.Empty;
                    // 差引過不足(税額)がプラス値なら不足
                    // 差引過不足(税額)がマイナス値なら超過
                    // 差引過不足(税額)が0なら「」
                    if (差引過不足_税額_絶対値 > 0)
                    {
                        // Example: 5000 gives 不足.
                        result = "不足";
                    }
                    else if (差引過不足_税額_絶対値 < 0)
                    {
                        // Example: -5000 gives 超過.
                        result = "超過";
                    }
                    else
                    {
                        result = string.Empty;
                    }

                    // The direction text is returned only for target employees who are neither
                    // otsu nor over the limit.
                    return result;
                }
                else
                {
                    // This is also shown whenever the target flag is false.
                    return "(年調未済)";
                }
            }
        }

        # endregion 所得税（請求書兼納付書）

        /// <summary>
        /// 全てのプロパティ変更通知を送る
        /// </summary>
        public void NotifyAllValues()
        {
            // Every bound value is re-announced because one edit can change many derived amounts.
            // Reading 年税額TxA among them also recalculates the summary.
            NotifyPropertyChanged(() => 氏名);
            // The icon is re-announced on every pass, even when no label changed.
            NotifyPropertyChanged(() => ふせんIcon);
            NotifyPropertyChanged(() => 年調対象);
            // The income-limit flag and its text follow the target flag.
            NotifyPropertyChanged(() => Is課税支給額2000万超又は乙欄の従業員);
            NotifyPropertyChanged(() => 課税支給額2000万超又は乙欄の表示);

            // Each group helper announces its inputs before its totals.
            Notify給与();
            Notify社会保険料給与控除分();
            Notify源泉徴収額();

            NotifyPropertyChanged(() => 進捗入力_前職分);

            // The insurance groups come after the income tab.
            Notify一般の生命保険料();
            Notify介護医療保険料();
            Notify個人年金保険料();
            Notify生命保険料控除額();
            Notify地震保険料();
            Notify社会保険料申告控除分();
            Notify小規模企業共済等掛金();

            // The spouse group is announced before the taxpayer group.
            Notify配偶者();
            Notify本人();

            // The progress statuses are announced as enum values; their _String properties are
            // not.
            NotifyPropertyChanged(() => 進捗入力_保険料控除);
            NotifyPropertyChanged(() => 進捗入力_基配所控除);
            NotifyPropertyChanged(() => 進捗入力_扶養控除);

            // The deduction amounts follow the declaration groups they draw on.
            NotifyPropertyChanged(() => 配偶者の控除額DA);
            NotifyPropertyChanged(() => 扶養控除額DA);
            NotifyPropertyChanged(() => 障害者控除額DA);
            NotifyPropertyChanged(() => 寡婦夫控除額DA);
            NotifyPropertyChanged(() => 勤労学生控除額DA);
            NotifyPropertyChanged(() => 基礎控除額DA);
            NotifyPropertyChanged(() => 配偶者基礎扶養障害者等の合計TDA);
            NotifyPropertyChanged(() => 所得控除額の合計額TDA);
            // The taxable income comes right before 年税額TxA.
            NotifyPropertyChanged(() => 差引課税給与所得Amt);
            // Notifying 年税額TxA makes the view read it, and that read runs
            // RecalculateNenchoSummaryData again.
            NotifyPropertyChanged(() => 年税額TxA);

            // The housing-loan values are announced together.
            NotifyPropertyChanged(() => 進捗入力_住宅ローン);
            NotifyPropertyChanged(() => 住宅借入金特別控除_適用数);
            NotifyPropertyChanged(() => 住宅借入金特別控除_居住開始年月日_1回目);
            NotifyPropertyChanged(() => 住宅借入金特別控除_居住開始年月日_2回目);
            NotifyPropertyChanged(() => 住宅借入金特別控除額_合計_TDA);

            // The tax results come after 年税額TxA in this sequence.
            Notify差引年税額();
            Notify確定年税額();
            Notify差引過不足_税額();
            Notify差引過不足_超過不足();
            // The date format is announced last.
            NotifyPropertyChanged(() => 日付書式);
        }

        /// <summary>
        /// The raw fields are notified before their totals and the derived after-deduction amounts,
        /// so the derived values are read after the inputs they are built from.
        /// </summary>
        public void Notify給与()
        {
            // The three taxable parts and the previous-job total come first.
            NotifyPropertyChanged(() => 課税支給額_給与TA);
            NotifyPropertyChanged(() => 課税支給額_賞与TA);
            NotifyPropertyChanged(() => 課税支給額_現物TA);
            NotifyPropertyChanged(() => 課税支給額_前職分Amt);
            NotifyPropertyChanged(() => 非課税支給額_給与TA);
            NotifyPropertyChanged(() => 非課税支給額_賞与TA);
            // The totals follow the parts they add up.
            Notify課税支給額_合計();
            Notify非課税支給額_合計();
            Notify支給額総計();
            // The after-deduction amounts follow the totals.
            Notify給与所得控除後の金額();
            Notify所得金額調整控除額();
            Notify給与所得控除後の金額_調整控除後();
        }

        public void Notify社会保険料給与控除分()
        {
            // The payroll social-insurance parts come before their total.
            NotifyPropertyChanged(() => 社会保険料給与控除分_給与TA);
            NotifyPropertyChanged(() => うち確定拠出年金TA);
            NotifyPropertyChanged(() => 社会保険料給与控除分_賞与TA);
            NotifyPropertyChanged(() => 社会保険料給与控除分_前職分Amt);
            // The total is announced after all four parts.
            Notify社会保険料給与控除分_合計();
        }

        public void Notify源泉徴収額()
        {
            // The three withheld parts come before their total.
            NotifyPropertyChanged(() => 源泉徴収額_給与TA);
            NotifyPropertyChanged(() => 源泉徴収額_賞与TA);
            NotifyPropertyChanged(() => 源泉徴収額_前職分Amt);
            // The total is announced last.
            Notify源泉徴収額_合計();
        }

        public void Notify一般の生命保険料()
        {
            // The combo flags are announced before the classes they enable.
            NotifyPropertyChanged(() => Is一般生命保険料区分1ComboItemSource);
            NotifyPropertyChanged(() => Is一般生命保険料区分2ComboItemSource);
            NotifyPropertyChanged(() => Is一般生命保険料区分3ComboItemSource);
            NotifyPropertyChanged(() => Is一般生命保険料区分4ComboItemSource);
            NotifyPropertyChanged(() => 一般の生命保険料_新旧区分1);
            NotifyPropertyChanged(() => 一般の生命保険料_保険料額1Amt);
            NotifyPropertyChanged(() => 一般の生命保険料_新旧区分2);
            NotifyPropertyChanged(() => 一般の生命保険料_保険料額2Amt);
            NotifyPropertyChanged(() => 一般の生命保険料_新旧区分3);
            NotifyPropertyChanged(() => 一般の生命保険料_保険料額3Amt);
            NotifyPropertyChanged(() => 一般の生命保険料_新旧区分4);
            NotifyPropertyChanged(() => 一般の生命保険料_保険料額4Amt);
            // The general-life deduction is announced after its rows.
            Notify一般の生命保険料_控除額();
        }

        public void Notify介護医療保険料()
        {
            // The three medical-care amounts come first.
            NotifyPropertyChanged(() => 介護医療保険料_保険料額1Amt);
            NotifyPropertyChanged(() => 介護医療保険料_保険料額2Amt);
            NotifyPropertyChanged(() => 介護医療保険料_保険料額3Amt);
            // The deduction follows the amounts.
            Notify介護医療保険料_控除額();
        }

        public void Notify個人年金保険料()
        {
            // The three combo flags come first.
            NotifyPropertyChanged(() => Is個人年金保険料_保険料額1ComboItemSource);
            NotifyPropertyChanged(() => Is個人年金保険料_保険料額2ComboItemSource);
            NotifyPropertyChanged(() => Is個人年金保険料_保険料額3ComboItemSource);
            NotifyPropertyChanged(() => 個人年金保険料_新旧区分1);
            NotifyPropertyChanged(() => 個人年金保険料_保険料額1Amt);
            NotifyPropertyChanged(() => 個人年金保険料_新旧区分2);
            NotifyPropertyChanged(() => 個人年金保険料_保険料額2Amt);
            NotifyPropertyChanged(() => 個人年金保険料_新旧区分3);
            NotifyPropertyChanged(() => 個人年金保険料_保険料額3Amt);
            // The personal-pension deduction follows its rows.
            Notify個人年金保険料_控除額();
        }

        public void Notify地震保険料()
        {
            // The two combo flags come first.
            NotifyPropertyChanged(() => Is地震保険料_保険料額1ComboItemSource);
            NotifyPropertyChanged(() => Is地震保険料_保険料額2ComboItemSource);
            NotifyPropertyChanged(() => 地震保険料_区分1);
            NotifyPropertyChanged(() => 地震保険料_保険料額1Amt);
            NotifyPropertyChanged(() => 地震保険料_区分2);
            NotifyPropertyChanged(() => 地震保険料_保険料額2Amt);
            // The three deduction figures follow the rows.
            Notify地震保険料控除額();
            Notify旧長期損害保険料控除額();
            Notify地震保険料等控除額();
        }

        public void Notify社会保険料申告控除分()
        {
            // Each row's flag comes before its amount.
            NotifyPropertyChanged(() => 社会保険料申告控除分_1行目);
            NotifyPropertyChanged(() => 社会保険料申告控除分_1行目DA);
            NotifyPropertyChanged(() => 社会保険料申告控除分_2行目);
            NotifyPropertyChanged(() => 社会保険料申告控除分_2行目DA);
            // The totals follow the two rows.
            Notify社会保険料申告控除分合計();
            Notifyうち国民年金保険料等の金額();
        }

        public void Notify小規模企業共済等掛金()
        {
            // The four contributions come before their total.
            NotifyPropertyChanged(() => 独立行政法人中小企業基盤整備機構の共済契約の掛金Amt);
            NotifyPropertyChanged(() => 企業型年金加入者掛金Amt);
            NotifyPropertyChanged(() => 個人型年金加入者掛金Amt);
            NotifyPropertyChanged(() => 心身障害者扶養共済制度に関する契約の掛金Amt);
            // The total is announced last.
            Notify小規模企業共済等掛金合計();
        }

        public void Notify配偶者()
        {
            // The spouse's amounts and hand-entry flag come first.
            NotifyPropertyChanged(() => 配偶者_給与所得_収入Amt);
            NotifyPropertyChanged(() => 配偶者_給与所得以外_所得Amt);
            NotifyPropertyChanged(() => 配偶者_給与所得_手入力する);
            // The derived spouse figures follow.
            Notify配偶者_給与所得_所得();
            Notify配偶者_合計所得();
            Notify配偶者_特別控除額();
        }

        public void Notify本人()
        {

            // The taxpayer's amounts and flag come first.
            NotifyPropertyChanged(() => 本人_給与所得_収入Amt);
            NotifyPropertyChanged(() => 本人_給与所得以外_所得Amt);
            NotifyPropertyChanged(() => 本人_給与所得_手入力する);
            // The derived figures follow.
            Notify本人_給与所得_所得();
            Notify本人_合計所得();
        }

        public void Notify課税支給額_合計()
        {
            // This announces the taxable total.
            NotifyPropertyChanged(() => 課税支給額_合計TA);
        }

        public void Notify非課税支給額_合計()
        {
            // This announces the non-taxable total.
            NotifyPropertyChanged(() => 非課税支給額_合計TA);
        }

        public void Notify支給額総計()
        {
            // This announces the grand total.
            NotifyPropertyChanged(() => 支給額総計TA);
        }

        public void Notify給与所得控除後の金額()
        {
            // This announces the after-deduction amount.
            NotifyPropertyChanged(() => 給与所得控除後の金額Amt);
        }

        public void Notify所得金額調整控除額()
        {
            // This announces the adjustment deduction.
            NotifyPropertyChanged(() => 所得金額調整控除額Amt);
        }

        public void Notify給与所得控除後の金額_調整控除後()
        {
            // This announces the adjusted amount.
            NotifyPropertyChanged(() => 給与所得控除後の金額_調整控除後Amt);
        }

        public void Notify社会保険料給与控除分_合計()
        {
            // This announces the payroll social-insurance total.
            NotifyPropertyChanged(() => 社会保険料給与控除分_合計TA);
        }

        public void Notify源泉徴収額_合計()
        {
            // This announces the withheld total.
            NotifyPropertyChanged(() => 源泉徴収額_合計TA);
        }

        public void Notify一般の生命保険料_控除額()
        {
            // This announces the general-life deduction.
            NotifyPropertyChanged(() => 一般の生命保険料_控除額DA);
        }

        public void Notify介護医療保険料_控除額()
        {
            // This announces the medical-care deduction.
            NotifyPropertyChanged(() => 介護医療保険料_控除額DA);
        }

        public void Notify個人年金保険料_控除額()
        {
            // This announces the personal-pension deduction.
            NotifyPropertyChanged(() => 個人年金保険料_控除額DA);
        }

        public void Notify生命保険料控除額()
        {
            // This announces the life premium deduction total.
            NotifyPropertyChanged(() => 生命保険料控除額DA);
        }

        public void Notify地震保険料控除額()
        {
            // This announces the earthquake deduction.
            NotifyPropertyChanged(() => 地震保険料控除額DA);
        }

        public void Notify旧長期損害保険料控除額()
        {
            // This announces the old long-term deduction.
            NotifyPropertyChanged(() => 旧長期損害保険料控除額DA);
        }

        public void Notify地震保険料等控除額()
        {
            // This announces the combined earthquake-and-similar deduction.
            NotifyPropertyChanged(() => 地震保険料等控除額DA);
        }

        public void Notify社会保険料申告控除分合計()
        {
            // This announces the declared social-insurance total.
            NotifyPropertyChanged(() => 社会保険料申告控除分合計TDA);
        }

        public void Notifyうち国民年金保険料等の金額()
        {
            // This announces the national-pension share.
            NotifyPropertyChanged(() => うち国民年金保険料等の金額Amt);
        }

        public void Notify小規模企業共済等掛金合計()
        {
            // This announces the small-business contribution total.
            NotifyPropertyChanged(() => 小規模企業共済等掛金合計TDA);
        }

        public void Notify配偶者_給与所得_所得()
        {
            // This announces the spouse's salary income figure.
            NotifyPropertyChanged(() => 配偶者_給与所得_所得Amt);
        }

        public void Notify配偶者_合計所得()
        {
            // This announces the spouse's total income.
            NotifyPropertyChanged(() => 配偶者_合計所得TA);
        }

        public void Notify配偶者_特別控除額()
        {
            // This announces the special spouse deduction.
            NotifyPropertyChanged(() => 配偶者_特別控除額DA);
        }

        public void Notify本人_給与所得_所得()
        {
            // This announces the taxpayer's salary income figure.
            NotifyPropertyChanged(() => 本人_給与所得_所得Amt);
        }

        public void Notify本人_合計所得()
        {
            // This announces the taxpayer's total income.
            NotifyPropertyChanged(() => 本人_合計所得TA);
        }

        public void Notify差引年税額()
        {
            // This announces the net annual tax.
            NotifyPropertyChanged(() => 差引年税額TxA);
        }

        public void Notify確定年税額()
        {
            // This announces the final annual tax.
            NotifyPropertyChanged(() => 確定年税額TxA);
        }

        public void Notify差引過不足_税額()
        {
            // Only the absolute-value property is announced. 差引過不足_税額TxA itself gets no notice.
            NotifyPropertyChanged(() => 差引過不足_税額_絶対値TxA);
        }

        public void Notify差引過不足_超過不足()
        {
            // This announces the shortfall or excess text.
            NotifyPropertyChanged(() => 差引過不足_超過不足);
        }
    }
}

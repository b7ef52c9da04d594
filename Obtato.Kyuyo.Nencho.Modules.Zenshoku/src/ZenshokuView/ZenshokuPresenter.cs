/*
 * Presenter for the Zenshoku screen. It builds a ZenshokuModel from the base class's PresenterArg,
 * event aggregator, master model and label filters, loads it for the current employee and asks the
 * view to bind it. Activation reloads the screen, while closing, state changes, label changes and
 * employee selection call Save. doSave copies the three amounts into the employee's payment
 * summary, persists it, discards NenchoSummaryData, reloads basic info and refreshes the labels.
 * Load must replace the model before View.BindData, because the view reads ZenshokuModel from this
 * presenter.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;

namespace Obtato.Kyuyo.Nencho.Modules.Zenshoku.ZenshokuView
{
    /// <summary>
    /// 前職情報入力のプレゼンター
    /// </summary>
    public class ZenshokuPresenter : ShinkokushoPresenterBase<IZenshokuView>
    {
        #region privateフィールド
        /// <summary>前職モデル</summary>
        private ZenshokuModel zenshokuModel;

        #endregion

        #region publicプロパティ

        /// <summary>前職モデル</summary>
        public ZenshokuModel ZenshokuModel
        {
            get
            {
                // With lazy creation, reading the property before any Load still yields a model,
                // built from whatever PresenterArg holds at that moment.
                if (zenshokuModel == null)
                {
                    zenshokuModel = createZenshokuModel();
                }
                return zenshokuModel;
            }
            set
            {
                zenshokuModel = value;
            }
        }

        #endregion

        #region 前職モデル生成メソッド

        /// <summary>前職モデル生成メソッド</summary>
        /// <returns>前職モデル</returns>
        private ZenshokuModel createZenshokuModel()
        {
            return new ZenshokuModel(PresenterArg, EventAggregator, CommonMasterModel, LabelFilterModelCollection);
        }

        #endregion

        #region ZenshokuPresenterコンストラクタ

        /// <summary>前職情報入力のプレゼンタークラスのコンストラクタ</summary>
        /// <param name="container">DIコンテナ</param>
        /// <param name="regionManager">リージョンマネージャ</param>
        /// <param name="eventAggregator">イベントアグリゲータ</param>
        /// <param name="commonMasterModel">共通マスタモデル</param>
        /// <param name="labelFilterModelCollection">付箋フィルタモデルコレクション</param>
        public ZenshokuPresenter(
            IUnityContainer container, IRegionManager regionManager, IEventAggregator eventAggregator, CommonMasterModel commonMasterModel,
            LabelFilterModelCollection labelFilterModelCollection)
            : base(container, regionManager, eventAggregator, "ZenshokuView", commonMasterModel, labelFilterModelCollection)
        {
        }

        #endregion

        #region "public"メソッド

        /// <summary>初期処理を行う</summary>
        public override void Initialize()
        {
            // 特に処理はない
        }
        
        /// <summary>データを読み込む</summary>
        public override void Load()
        {
            // When PresenterArg reports HasRemoved, the previous model and binding stay as they
            // are.
            if (PresenterArg.HasRemoved)
            {
                return;
            }

            // A fresh model is built on every load so nothing from the previous employee carries
            // over. Assigning through the setter skips the lazy path.
            ZenshokuModel = createZenshokuModel();
            ZenshokuModel.EmployeeModel = PresenterArg;

            // Data is loaded only after EmployeeModel is set, and the view binds only after
            // loading, so it shows the filled values.
            ZenshokuModel.LoadZenshokuInfo();

            View.BindData();

            // Runs after binding, on the same employee model.
            ZenshokuModel.EmployeeModel.LoadKihaishoKojoShinkokusho();
        }

        #endregion

        #region "protected"メソッド

        /// <summary>メインウィンドウがアクティベートされた場合の処理</summary>
        protected override void DoBeforeActivate()
        {
            // Initialize does nothing, so activation amounts to reloading the current
            // PresenterArg.
            Initialize();
            Load();

            // 年末調整の計算を使用しないのに、関連する情報を入力した場合、表示する
            ZenshokuModel.ShowOrHide年調計算未使用注意メッセージ();
        }

        /// <summary>前職情報更新、前職情報表示用付箋更新して画面を閉じる</summary>
        protected override void Close()
        {
            Save();
        }

        /// <summary>従業員が選択された場合の処理</summary>
        /// <param name="arg">イベント引数</param>
        protected override void SelectEmployee(EmployeeSelectedEventArg arg)
        {
            // The current employee's edits are saved before switching. If Save returns false, the
            // current employee stays and the new one is not loaded.
            if (!Save())
            {
                return;
            }

            // A null selection also leaves PresenterArg and the model untouched, after the save
            // has already run.
            if (arg.EmployeeModel == null)
            {
                return;
            }

            PresenterArg = arg.EmployeeModel;

            Load();

            // 年末調整の計算を使用しないのに、関連する情報を入力した場合、表示する
            ZenshokuModel.ShowOrHide年調計算未使用注意メッセージ();
        }

        /// <summary>状態更新や年調クリアが行われた場合の処理</summary>
        /// <param name="arg">イベント引数</param>
        protected override void ChangeState(ShinkokushoStatusChangedEventArg arg)
        {
            Save();
        }

        /// <summary>ヘルプを開く</summary>
        protected override void ShowHelp()
        {
            HelpManager.Instance.ShowHelp(HelpTopicID.前職情報);
            OperationLogger.WriteHelpLog(OperationLogger.DISPID_前職情報);
        }

        /// <summary>付箋が変更された場合の処理（前職情報表示用付箋更新）</summary>
        /// <param name="arg">付箋モデルを保持するイベント引数</param>
        protected override void ChangeLabel(FusenModelModifiedEventArg arg)
        {
            Save();
        }

        /// <summary>前職情報更新</summary>
        /// <returns>保存処理に成功した場合に<c>true</c>、それ以外の場合に<c>false</c></returns>
        protected override bool doSave()
        {
            // 登録処理
            try
            {
                // Validationを実行する
                if (!ZenshokuModel.SaveZenshokuInfo())
                {
                    // Validationエラーの場合は直ちにリターンする
                    return true;
                }

                // 前職情報更新
                var paymentSummaryData = ZenshokuModel.EmployeeModel.PaymentSummaryData;

                // 年調計算に使用される場合
                if (ZenshokuModel.Is年調計算に使用される)
                {
                    // GetValueOrDefault turns an empty nullable amount into 0, so blank fields are
                    // stored as zero.
                    paymentSummaryData.PreviousJob.TotalPaymentAmount = ZenshokuModel.支払金額.GetValueOrDefault();
                    paymentSummaryData.PreviousJob.TotalSocialInsAmount = ZenshokuModel.社会保険料等の金額.GetValueOrDefault();
                    paymentSummaryData.PreviousJob.IncomeTax = ZenshokuModel.源泉徴収税額.GetValueOrDefault();
                }
                    // 年調計算に使用されない場合
                else
                {
                    // When the amounts are not used in the year-end calculation, all three stored
                    // totals are zeroed even if the screen still holds values.
                    paymentSummaryData.PreviousJob.TotalPaymentAmount = new decimal(0);
                    paymentSummaryData.PreviousJob.TotalSocialInsAmount = new decimal(0);
                    paymentSummaryData.PreviousJob.IncomeTax = new decimal(0);
                }

                // The summary is written back and saved before NenchoSummaryData is cleared and
                // the basic info is reloaded.
                ZenshokuModel.EmployeeModel.PaymentSummaryData = paymentSummaryData;
                ZenshokuModel.EmployeeModel.SavePaymentSummaryData();

                // 年調サマリーデータを廃棄する
                ZenshokuModel.EmployeeModel.NenchoSummaryData = null;

                // 従業員情報を更新する
                ZenshokuModel.EmployeeModel.LoadEmployeeBasicInfo();

                // 付箋の更新
                ZenshokuModel.SetLabelSL120();
                // Labels are refreshed after the save and reload, so they reflect the stored
                // amounts.
                ZenshokuModel.SetLabelSL115();
                zenshokuModel.SetLabelSL116();
                
                // 付箋の生成_SL119_源泉徴収票と前職が異なるとき
                var fuyo = new FuyoKojoShinkokushoModel(zenshokuModel.EmployeeModel);
                // SetLabelSL119 receives a FuyoKojoShinkokushoModel built from the same employee
                // model.
                zenshokuModel.SetLabelSL119(fuyo);
            }
            catch (Exception ex)
            {
                // Any exception is logged, a message naming the screen is shown and the
                // application exits. False tells the caller the save failed.
                Logger.Instance.Error(ex.Message, ex);
                MessageUtil.Instance.MSG910("前職情報入力");
                ExitApplication();
                return false;
            }
            // The validation branch above also returns true, so callers such as SelectEmployee go
            // on after a validation error.
            return true;
        }

        /// <summary>付箋を追加する場合の処理</summary>
        protected override void AddNewUserFusen()
        {
            // Passed to the view, which hands it to the fusen layer.
            View.AddNewUserFusen();
        }
        
        #endregion
    }
}

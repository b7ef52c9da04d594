/*
 * Drives the home-loan deduction declaration screen. It owns a JutakuLoanViewModel, loads it for
 * the employee in PresenterArg and binds it to the view. It saves when the screen closes, the
 * employee or status changes, or a label changes. A save that throws is logged and reported, then
 * the application is shut down. Department changes reload the current employee and loan data, but
 * only while the view is active.
 */
using System;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Regions;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Common;
using Obtato.Kyuyo.Nencho.BizService;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.MainWindowLib.UserControls;
using Obtato.Kyuyo.Nencho.Modules.JutakuLoan.JutakuLoanView.Models;

namespace Obtato.Kyuyo.Nencho.Modules.JutakuLoan.JutakuLoanView
{
	/// <summary>
	/// 住宅借入金特別控除申告書の画面クラスです。
	/// </summary>
	public class JutakuLoanPresenter : ShinkokushoPresenterBase<IJutakuLoanView>
	{
        #region メンバ
		private JutakuLoanViewModel jutakuLoanModel;
        #endregion メンバ
	
        #region プロパティ

        /// <summary>
        /// ViewModelを取得、設定します。
        /// </summary>
		public JutakuLoanViewModel JutakuLoanModel
		{
			get
			{
				// The model is created lazily when none exists, so readers such as the view's
				// BindData never receive null.
				if(jutakuLoanModel == null)
				{
                    jutakuLoanModel = createJutakuLoanViewModel();
				}

				return jutakuLoanModel;
			}
            set
            {
                jutakuLoanModel = value;
            }
		}
        #endregion プロパティ

        /// <summary>
        /// ViewModelのインスタンスを作成する
        /// </summary>
        private JutakuLoanViewModel createJutakuLoanViewModel()
        {
            return new JutakuLoanViewModel(PresenterArg, EventAggregator, CommonMasterModel, LabelFilterModelCollection);
        }

        #region コンストラクタ
		/// <summary>
		/// コンストラクタです。
		/// </summary>
		/// <param name="container">IoC コンテナです。</param>
		/// <param name="regionManager">リージョンマネージャです。</param>
		/// <param name="eventAggregator">イベント アグリゲータです。</param>
		/// <param name="commonMasterModel">共通マスタです。</param>
		public JutakuLoanPresenter(IUnityContainer container, IRegionManager regionManager,
			IEventAggregator eventAggregator, CommonMasterModel commonMasterModel,
			LabelFilterModelCollection labelFilterModelCollection)
			: base(container, regionManager, eventAggregator, "JutakuLoanView", commonMasterModel, labelFilterModelCollection)
        {
		}
		#endregion コンストラクタ

		/// <summary>
		/// 部署変更時の処理を行います。
		/// </summary>
		protected virtual void EmployeeDeparmentChanged(int dummy)
		{
			// 画面にロードされていない
			if (!this.IsViewActive)
			{
				return;
			}

			// 従業員情報を再読み込み
			this.JutakuLoanModel.UpdateCurrentEmployee();

			// 従業員がいない場合、何もしない
			if (this.JutakuLoanModel.EmployeeModel == null)
			{
				return;
			}

			// 住宅ローン情報を再読み込みする
			this.JutakuLoanModel.LoadJutakuLoanInfo();

		}

		protected override void DepartmentModifiedEventHandler(int dummy)
		{
			// Department changes are routed to the overridable EmployeeDeparmentChanged.
			this.EmployeeDeparmentChanged(dummy);
		}

		/// <summary>
		/// 初期化処理を行います。
		/// </summary>
		public override void Initialize()
		{
		}

		/// <summary>
		/// ロード処理を行います。
		/// </summary>
		public override void Load()
		{
			// An employee flagged HasRemoved is not loaded, so the current model and binding stay
			// as they are.
			if (PresenterArg.HasRemoved)
			{
				return;
			}

            // A fresh model replaces the previous one on every load. It must be filled before
            // View.BindData runs, because BindData reads JutakuLoanModel.
            JutakuLoanModel = createJutakuLoanViewModel();
			this.JutakuLoanModel.EmployeeModel = PresenterArg;
			this.JutakuLoanModel.LoadJutakuLoanInfo();
			View.BindData();
		}

		/// <summary>
		/// 閉じる処理を行います。
		/// </summary>
		protected override void Close()
		{
			// Closing saves without checking the result.
			this.Save();
		}

		/// <summary>
		/// 社員選択の要求を受け取ります。
		/// </summary>
		protected override void SelectEmployee(EmployeeSelectedEventArg arg)
		{
			// Switching stops if saving the current employee fails. A save is still attempted when
			// the new employee is null.
			if (!Save())
			{
				return;
			}

			if (arg.EmployeeModel == null)
			{
				return;
			}

			// PresenterArg is changed before Load, because Load builds the new model from it.
			PresenterArg = arg.EmployeeModel;
			Load();
		}

		/// <summary>
		/// 状態変更要求を受け取ります。
		/// </summary>
		protected override void ChangeState(ShinkokushoStatusChangedEventArg arg)
		{
			this.Save();
		}

		protected override void ShowHelp()
		{
			HelpManager.Instance.ShowHelp(HelpManager.住宅ローン控除等申告書);
			OperationLogger.WriteHelpLog(OperationLogger.DISPID_住宅ローン);
		}

		protected override void ChangeLabel(FusenModelModifiedEventArg arg)
		{
			Save();
		}

		/// <summary>
		/// 保存処理を行います。
		/// </summary>
		protected override bool doSave()
		{
			try
			{
				if (!this.JutakuLoanModel.SaveJutakuLoanInfo())
				{
					// 全件未入力の場合、ここにくる。処理続行する。
					// エラー表示しない
					return true;
				}
			}
			catch (Exception ex)
			{
				// 保存に失敗した場合
				Logger.Instance.Error((object)ex.Message, ex);
				MessageUtil.Instance.MSG910("住宅ローン控除等申告書");

				//強制終了する
				ExitApplication();
				return false;
			}

			return true;
		}

        /// <summary>
        /// 付箋追加要求を受け取ります。
        /// </summary>
        protected override void AddNewUserFusen()
        {
            // Forwards the request to the view, which passes it down to the sticky-note layer.
            View.AddNewUserFusen();
        }
    }
}

/*
 * View model for the insurance premium deduction declaration: it builds a
 * HokenryoKojoShinkokushoModel on each load, tracks unsaved edits, saves changes and toggles the
 * old/new kind of single premium rows. Load calls Load保険料控除情報, which creates the model, wires
 * PropertyChanged on its four deduction sections to SetIsDirty, and loads data under the
 * IsInLoadingLoad年調系情報 flag so that loading does not mark the view dirty. Save persists the
 * declaration only when the model reports changed values, then updates labels and the fusen model
 * and clears IsDirty.
 */
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.DataContract;
using LifeInsuranceDeductInfoData = Obtato.Kyuyo.DataContract.HokenryoKojoShinkokushoContainerData.LifeInsuranceDeductInfoData;
using Obtato.Kyuyo.Nencho.BizService;
using Obtato.Kyuyo.Common;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Events;

namespace Obtato.Kyuyo.Nencho.Modules.HokenryoKojo.HokenryoKojoView.Models
{
	public class HokenryoViewModel : ShinkokushoModelBase
	{
		protected IUnityContainer _container;

		/// <summary>
		/// A new instance replaces this on every Load保険料控除情報 call, and it is null before the first
		/// load, so Save and ToggleCircleButton need a prior Load.
		/// </summary>
		public HokenryoKojoShinkokushoModel HokenryoKojoShinkokusho { get; set; }

		public HokenryoViewModel(IUnityContainer container, IEventAggregator eventAggregator, EmployeeModel employModel, CommonMasterModel commonMasterModel, LabelFilterModelCollection labelFilterModelCollection) : base(eventAggregator, employModel, commonMasterModel, labelFilterModelCollection)
		{
			this._container = container;
		}

		/// <summary>
		/// Once IsDirty is true the OR keeps it true; only Save and Load年調系情報 reset it. While
		/// Load年調系情報 runs the check is skipped, so PropertyChanged events raised by filling in
		/// loaded values are not counted as edits.
		/// </summary>
		protected virtual void SetIsDirty()
		{
			if (!this.IsInLoadingLoad年調系情報)
			{
				base.IsDirty = (base.IsDirty || HokenryoKojoShinkokusho.IsUpdated());
			}
		}

		/// <summary>
		/// Hooked to the matching section's PropertyChanged in createHokenryoKojoShinkokushoModel;
		/// like the other three section handlers it only calls SetIsDirty.
		/// </summary>
		protected void 生命保険料控除Changed()
		{
			SetIsDirty();
		}

		protected void 地震保険料Changed()
		{
			SetIsDirty();
		}

		protected void 小規模企業共済等掛金控除Changed()
		{
			SetIsDirty();
		}

		protected void 社会保険料控除Changed()
		{
			SetIsDirty();
		}

		/// <summary>
		/// The portal employee container is saved on every call, but the declaration save, the
		/// summary reset, the labels and the usage log happen only when
		/// UpdateContainerIfValueChanged reports a change.
		/// </summary>
		public virtual void Save()
		{
			this.EmployeeModel.SavePortalEmployeeContainer();
			if (HokenryoKojoShinkokusho.UpdateContainerIfValueChanged())
			{
				HokenryoKojoShinkokusho.Save();
				// Cleared only after a save of changed values; when nothing changed the summary is
				// left as it was.
				this.EmployeeModel.NenchoSummaryData = null;
				this.SetLabelSL102(LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.HokenryoKojo);
				this.SetLabelSL108();

				OperationLogger.WriteFrequencyOfUseLog(OperationLogger.DISPID_保険料控除申告書_保存);
			}

			// Fusen changes are written even when no declaration value changed, provided a fusen
			// model exists.
			if (this.fusenModel != null)
			{
				UpdateFusenModel(this.fusenModel, LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.HokenryoKojo);
			}
			// Every path that reaches this line clears IsDirty, including the case where nothing
			// was saved.
			IsDirty = false;
		}

		public virtual void Load(EmployeeModel employeeModel)
		{
			this.EmployeeModel = employeeModel;

			Load保険料控除情報();
			// Fusen visibility is read from the previous FusenModel before it is replaced, so it
			// carries over across reloads, and it defaults to true when there was no earlier
			// model. Example: hidden (false) before the reload gives a new model with IsShowFusen
			// false.
			bool isShowFusen = this.FusenModel == null ? true : base.FusenModel.IsShowFusen;
			this.FusenModel = new FusenModel();
			FillFusenModel(this.FusenModel, 
				LabelFilterContainerData.FilteringConditionData.FilteringConditionAttachedItemData.AttachDestination.HokenryoKojo);
			this.FusenModel.IsShowFusen = isShowFusen;
		}

		/// <summary>
		/// Each call builds a fresh model and subscribes the four section handlers, so edits in any
		/// section reach SetIsDirty. An override that skips these subscriptions leaves edits unable
		/// to set IsDirty.
		/// </summary>
		protected virtual HokenryoKojoShinkokushoModel createHokenryoKojoShinkokushoModel(EmployeeModel employeeModel)
		{
			var hokenryoKojoShinkokusho = new HokenryoKojoShinkokushoModel(employeeModel, CommonMasterModel);
			hokenryoKojoShinkokusho.生命保険料控除.PropertyChanged += (s, e) => this.生命保険料控除Changed();
			hokenryoKojoShinkokusho.地震保険料控除.PropertyChanged += (s, e) => this.地震保険料Changed();
			hokenryoKojoShinkokusho.小規模企業共済等掛金控除.PropertyChanged += (s, e) => this.小規模企業共済等掛金控除Changed();
			hokenryoKojoShinkokusho.社会保険料控除.PropertyChanged += (s, e) => this.社会保険料控除Changed();

			return hokenryoKojoShinkokusho;
		}

		/// <summary>
		/// The model is created and wired before the employee's declaration info and Load年調系情報 run,
		/// so its events are live while values are filled in, and the loading flag then suppresses
		/// them.
		/// </summary>
		public virtual void Load保険料控除情報()
		{
			HokenryoKojoShinkokusho = createHokenryoKojoShinkokushoModel(this.EmployeeModel);
			this.EmployeeModel.LoadShinkokushoEmployeeInfo();
			Load年調系情報();
		}

		public virtual void Load年調系情報()
		{
			this.IsInLoadingLoad年調系情報 = true;
			try
			{
				HokenryoKojoShinkokusho.Load();
			}
			finally
			{
				// Placed in finally so that even if Load throws, IsDirty ends false and the flag
				// is cleared; a flag stuck at true would stop SetIsDirty from ever recording
				// edits.
				IsDirty = false;
				this.IsInLoadingLoad年調系情報 = false;
			}
		}

		#region Toggle check box/radio button

		/// <summary>
		/// controlName selects a row and the clicked kind: the suffix 旧 passes Old and 新 passes
		/// New, and for earthquake rows 旧長期 passes LongTermAccidentInsuranceType.Old and 地震 passes
		/// New. The matching Toggle method receives the row's current kind, the clicked kind and
		/// the row's amount, and its result becomes the row's new kind. A name that matches no case
		/// does nothing. Example: 一般生命保険料2_新 updates 一般生命保険料の区分2 using 一般生命保険料の金額2.
		/// </summary>
		public void ToggleCircleButton(string controlName)
		{
			switch (controlName)
			{
				case "一般生命保険料1_旧":
					{
						HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の区分1 =
							Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.NenchoMeisaiIchiranBizLogic.Toggle一般生命保険料区分(
								HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の区分1,
								LifeInsuranceDeductInfoData.一般生命保険料区分.Old,
								HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の金額1);
						break;
					}
				case "一般生命保険料1_新":
					{
						HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の区分1 =
							Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.NenchoMeisaiIchiranBizLogic.Toggle一般生命保険料区分(
								HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の区分1,
								LifeInsuranceDeductInfoData.一般生命保険料区分.New,
								HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の金額1);
						break;
					}
				case "一般生命保険料2_旧":
					{
						HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の区分2 =
							Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.NenchoMeisaiIchiranBizLogic.Toggle一般生命保険料区分(
								HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の区分2,
								LifeInsuranceDeductInfoData.一般生命保険料区分.Old,
								HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の金額2);
						break;
					}
				case "一般生命保険料2_新":
					{
						HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の区分2 =
							Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.NenchoMeisaiIchiranBizLogic.Toggle一般生命保険料区分(
								HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の区分2,
								LifeInsuranceDeductInfoData.一般生命保険料区分.New,
								HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の金額2);
						break;
					}
				case "一般生命保険料3_旧":
					{
						HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の区分3 =
							Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.NenchoMeisaiIchiranBizLogic.Toggle一般生命保険料区分(
								HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の区分3,
								LifeInsuranceDeductInfoData.一般生命保険料区分.Old,
								HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の金額3);
						break;
					}
				case "一般生命保険料3_新":
					{
						HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の区分3 =
							Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.NenchoMeisaiIchiranBizLogic.Toggle一般生命保険料区分(
								HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の区分3,
								LifeInsuranceDeductInfoData.一般生命保険料区分.New,
								HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の金額3);
						break;
					}
				case "一般生命保険料4_旧":
					{
						HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の区分4 =
							Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.NenchoMeisaiIchiranBizLogic.Toggle一般生命保険料区分(
								HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の区分4,
								LifeInsuranceDeductInfoData.一般生命保険料区分.Old,
								HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の金額4);
						break;
					}
				case "一般生命保険料4_新":
					{
						HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の区分4 =
							Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.NenchoMeisaiIchiranBizLogic.Toggle一般生命保険料区分(
								HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の区分4,
								LifeInsuranceDeductInfoData.一般生命保険料区分.New,
								HokenryoKojoShinkokusho.生命保険料控除.一般生命保険料の金額4);
						break;
					}

				case "個人年金保険料1_旧":
					{
						HokenryoKojoShinkokusho.生命保険料控除.個人年金保険料の区分1 =
							Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.NenchoMeisaiIchiranBizLogic.Toggle個人年金保険料区分(
								HokenryoKojoShinkokusho.生命保険料控除.個人年金保険料の区分1,
								LifeInsuranceDeductInfoData.個人年金保険料区分.Old,
								HokenryoKojoShinkokusho.生命保険料控除.個人年金保険料の金額1);
						break;
					}
				case "個人年金保険料1_新":
					{
						HokenryoKojoShinkokusho.生命保険料控除.個人年金保険料の区分1 =
							Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.NenchoMeisaiIchiranBizLogic.Toggle個人年金保険料区分(
								HokenryoKojoShinkokusho.生命保険料控除.個人年金保険料の区分1,
								LifeInsuranceDeductInfoData.個人年金保険料区分.New,
								HokenryoKojoShinkokusho.生命保険料控除.個人年金保険料の金額1);
						break;
					}
				case "個人年金保険料2_旧":
					{
						HokenryoKojoShinkokusho.生命保険料控除.個人年金保険料の区分2 =
							Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.NenchoMeisaiIchiranBizLogic.Toggle個人年金保険料区分(
								HokenryoKojoShinkokusho.生命保険料控除.個人年金保険料の区分2,
								LifeInsuranceDeductInfoData.個人年金保険料区分.Old,
								HokenryoKojoShinkokusho.生命保険料控除.個人年金保険料の金額2);
						break;
					}
				case "個人年金保険料2_新":
					{
						HokenryoKojoShinkokusho.生命保険料控除.個人年金保険料の区分2 =
							Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.NenchoMeisaiIchiranBizLogic.Toggle個人年金保険料区分(
								HokenryoKojoShinkokusho.生命保険料控除.個人年金保険料の区分2,
								LifeInsuranceDeductInfoData.個人年金保険料区分.New,
								HokenryoKojoShinkokusho.生命保険料控除.個人年金保険料の金額2);
						break;
					}
				case "個人年金保険料3_旧":
					{
						HokenryoKojoShinkokusho.生命保険料控除.個人年金保険料の区分3 =
							Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.NenchoMeisaiIchiranBizLogic.Toggle個人年金保険料区分(
								HokenryoKojoShinkokusho.生命保険料控除.個人年金保険料の区分3,
								LifeInsuranceDeductInfoData.個人年金保険料区分.Old,
								HokenryoKojoShinkokusho.生命保険料控除.個人年金保険料の金額3);
						break;
					}
				case "個人年金保険料3_新":
					{
						HokenryoKojoShinkokusho.生命保険料控除.個人年金保険料の区分3 =
							Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.NenchoMeisaiIchiranBizLogic.Toggle個人年金保険料区分(
								HokenryoKojoShinkokusho.生命保険料控除.個人年金保険料の区分3,
								LifeInsuranceDeductInfoData.個人年金保険料区分.New,
								HokenryoKojoShinkokusho.生命保険料控除.個人年金保険料の金額3);
						break;
					}
				// Earthquake rows read the current kind from the 地震保険料1 or 地震保険料2 entry's own
				// field but write the result through 地震保険料1_区分 or 地震保険料2_区分 on the section.
				case "地震保険料1_旧長期":
					{
						HokenryoKojoShinkokusho.地震保険料控除.地震保険料1_区分 =
							Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.NenchoMeisaiIchiranBizLogic.Toggle地震保険料_旧長期損害保険料の区分(
								HokenryoKojoShinkokusho.地震保険料控除.地震保険料1.地震保険料_旧長期損害保険料の区分,
								LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.Old,
								HokenryoKojoShinkokusho.地震保険料控除.地震保険料1.金額);
						break;
					}
				case "地震保険料1_地震":
					{
						HokenryoKojoShinkokusho.地震保険料控除.地震保険料1_区分 =
							Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.NenchoMeisaiIchiranBizLogic.Toggle地震保険料_旧長期損害保険料の区分(
								HokenryoKojoShinkokusho.地震保険料控除.地震保険料1.地震保険料_旧長期損害保険料の区分,
								LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.New,
								HokenryoKojoShinkokusho.地震保険料控除.地震保険料1.金額);
						break;
					}
				case "地震保険料2_旧長期":
					{
						HokenryoKojoShinkokusho.地震保険料控除.地震保険料2_区分 =
							Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.NenchoMeisaiIchiranBizLogic.Toggle地震保険料_旧長期損害保険料の区分(
								HokenryoKojoShinkokusho.地震保険料控除.地震保険料2.地震保険料_旧長期損害保険料の区分,
								LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.Old,
								HokenryoKojoShinkokusho.地震保険料控除.地震保険料2.金額);
						break;
					}
				case "地震保険料2_地震":
					{
						HokenryoKojoShinkokusho.地震保険料控除.地震保険料2_区分 =
							Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.NenchoMeisaiIchiranBizLogic.Toggle地震保険料_旧長期損害保険料の区分(
								HokenryoKojoShinkokusho.地震保険料控除.地震保険料2.地震保険料_旧長期損害保険料の区分,
								LifeInsuranceDeductInfoData.LongTermAccidentInsuranceType.New,
								HokenryoKojoShinkokusho.地震保険料控除.地震保険料2.金額);
						break;
					}
			}
		}

		#endregion

		/// <summary>
		/// The property is public and settable, so callers can also suppress dirty tracking;
		/// Load年調系情報 sets it to true and, through finally, back to false.
		/// </summary>
		public bool IsInLoadingLoad年調系情報 { get; set; }
	}
}

/*
 * Dialog model that holds one 住宅ローンModel, built from the employee, event aggregator, common master
 * and label filters passed to the base class. Load must run before GetTitle, HasError or Save,
 * because each of them dereferences 住宅ローンModel. Save and HasError simply forward to that object.
 */
using System;
using Microsoft.Practices.Unity;
using Microsoft.Practices.Composite.Events;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Util;

namespace Obtato.Kyuyo.Nencho.Dialogs.JutakuLoanInputDialog.Models
{
    public class JutakuLoanInputDialogModel : ShinkokushoModelBase
    {
        private IUnityContainer container;

        #region プロパティ

        public JutakuLoanModel 住宅ローンModel;

        #endregion

        public JutakuLoanInputDialogModel(IUnityContainer container,EmployeeModel employModel, IEventAggregator eventAggregator, CommonMasterModel commonMasterModel, LabelFilterModelCollection labelFilterModelCollection)
            : base(eventAggregator, employModel, commonMasterModel, labelFilterModelCollection)
        {
			this.container = container;
		}

        public void Load()
        {
             // Each call replaces the object, so reloading discards unsaved edits. Stored info is
             // read only when the employee's Id is in EmployeeModel.Parent; otherwise the new
             // model stays as constructed.
             this.住宅ローンModel = new JutakuLoanModel(this.EmployeeModel, this.EventAggregator, this.CommonMasterModel,this.LabelFilterModelCollection);

             if (this.EmployeeModel.Parent.Contains(this.EmployeeModel.Id))
             {
                  this.住宅ローンModel.LoadJutakuLoanInfo();
             }
        }

        public bool Save()
        {
            return this.住宅ローンModel.SaveJutakuLoanInfo();
        }

        public string GetTitle()
        {
            return "住宅借入金等特別控除情報入力" + " - " + this.住宅ローンModel.EmployeeModel.FamilyName + "　" + this.住宅ローンModel.EmployeeModel.PersonalName + " -";
        }
		
		public bool HasError()
        {
            return 住宅ローンModel.HasError;
        }
    }
}

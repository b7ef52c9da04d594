/*
 * Builds one PCdesk employee model for each employee returned by the default selector, while a
 * progress dialog is shown over a disabled owner window. Each model combines a source-withholding
 * model built on a collection shared by the whole run, three pieces of data fetched from
 * IKyuyoService, and a default output form type. Everything is resolved from the Unity container
 * passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.View.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Logic
{
    /// <summary>
    /// PCdeskで利用される従業員情報モデルを読み込むクラスです
    /// </summary>
    public class PCdeskEmployeeModelLoader
    {
        ///<summary>
        ///従業員情報モデルの読み込みを行います
        ///</summary>
        ///<param name="unityContainer">コンテナ</param>
        ///<param name="owner">ダイアログのオーナー</param>
        ///<returns>従業員情報モデルのリスト</returns>
        public static List<IPCdeskEmployeeModel> LoadEmployeeModel(IUnityContainer unityContainer, Window owner)
        {
            // Returned empty when there is no container, so callers get an empty list rather than
            // null.
            List<IPCdeskEmployeeModel> returnEmployeeModels = new List<IPCdeskEmployeeModel>();

            if (unityContainer == null)
            {
                return returnEmployeeModels;
            }

            using (PCdeskProgressDialogManager progressDialogManager = new PCdeskProgressDialogManager(unityContainer))
            {
                // The flag is set here and is not cleared by this method; it is still true on
                // return.
                unityContainer.Resolve<PCdeskDialogPresenter>().IsDataReading = true;

                // Dispatcher.Invoke runs the change synchronously on the UI thread, whichever
                // thread calls this. The owner is still disabled when the method returns.
                Application.Current.Dispatcher.Invoke(() =>
                {
                    owner.IsEnabled = false;
                });
                progressDialogManager.ShowProgressDialog(owner);
                
                // The dialog is shown first; its texts are filled in afterwards.
                progressDialogManager.SetIsVisibleText(true);
                progressDialogManager.SetTitle("電子提出用CSV出力");
                progressDialogManager.SetBaseMessage("従業員情報読み込み中...");
                progressDialogManager.SetWarningLabel("読み込み中は給与ソフトでデータの変更をしないで下さい。");

                List<PCdeskEmployeeModel> emps = new List<PCdeskEmployeeModel>();

                IEnumerable<EmployeeModel> employees = unityContainer.Resolve<EmployeeModelManager>().GetEmployeeModelsByDefaultSelector();
                CommonMasterModel cmm = unityContainer.Resolve<CommonMasterModel>();
                GensenChoshuhyoModelCollection gmsc = new GensenChoshuhyoModelCollection(unityContainer, cmm);

                // Prepared once before the loop. Every per-employee GensenChoshuhyoModel below
                // receives this same collection.
                gmsc.InitializeForEDataFile();

                IKyuyoService service = unityContainer.Resolve<IKyuyoService>();

                int count = 0;
                // Example with three employees: this reads "0 / 3", then "1 / 3", "2 / 3" and "3 /
                // 3" as each model is added. employees.Count() is evaluated again at every update.
                progressDialogManager.SetProgressMessage(string.Format("{0} / {1}", count, employees.Count()));
                foreach (EmployeeModel employee in employees)
                {
                    GensenChoshuhyo.Models.GensenChoshuhyoModel gensenChoshuhyoModel =
                        new GensenChoshuhyo.Models.GensenChoshuhyoModel(unityContainer, employee, gmsc, new GensenChoshuhyoInfoData());
                    // Runs before GensenChoshuhyoInfo is read for the form type below.
                    gensenChoshuhyoModel.UpdateProperties(false);

                    // Three service calls are made per employee: two keyed by employee Id and
                    // cmm.NenchoYear, and one keyed by Id only.
                    PCDeskRenkeiModel pcDeskRenkeiModel
                        = new PCDeskRenkeiModel(service.GetPCDeskRenkeiDataByEmpIDAndNenchoNendo(employee.Id, cmm.NenchoYear));
                    OtherSalaryPayerData otherSalaryPayerData = service.GetOtherSalaryPayerData(employee.Id, cmm.NenchoYear);
                    FuyoKojoShinkokushoContainerData fuyoKojoShinkokushoContainerData = service.GetFuyoKojoShinkokushoContainerData(employee.Id);

                    // The default form type depends on the employee and on the 税務署提出有無 value of
                    // the model updated above.
                    OutputFormTypeManager formTypeManager = new OutputFormTypeManager(employee, gensenChoshuhyoModel.GensenChoshuhyoInfo.税務署提出有無);
                    PCDeskOutputFormType formType = formTypeManager.Default;
                    PCdeskEmployeeModel model = new PCdeskEmployeeModel(null, employee, gensenChoshuhyoModel, cmm, pcDeskRenkeiModel, otherSalaryPayerData, fuyoKojoShinkokushoContainerData)
                    {
                        FormType = formType,
                    };

                    emps.Add(model);

                    count++;
                    progressDialogManager.SetProgressMessage(string.Format("{0} / {1}", count, employees.Count()));
                }
                // Copies the models into the interface-typed list that is returned, keeping the
                // selector's order.
                emps.ForEach(p => returnEmployeeModels.Add(p));

                // Reached only on the normal path; if an exception occurs, the using block still
                // disposes the manager.
                progressDialogManager.CloseImpl();
            }
            // With no employees, the result is an empty list, after the dialog has been shown and
            // closed.
            return returnEmployeeModels;
        }

    }
}

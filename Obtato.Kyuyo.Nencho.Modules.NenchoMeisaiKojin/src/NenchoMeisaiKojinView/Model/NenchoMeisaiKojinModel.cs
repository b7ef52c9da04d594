using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Events;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiIchiran.Models;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.NenchoMeisaiKojinView.Model
{
    /// <summary>
    /// <para>年調対象者の明細表予定枠モデルです。
    /// </para>
    /// </summary>
    public class NenchoMeisaiKojinModel : NenchoMeisaiIchiranModel
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NenchoMeisaiKojinModel()
        {

        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public NenchoMeisaiKojinModel(EmployeeModel employeeModel, IUnityContainer container, IEventAggregator eventAggregator, CommonMasterModel commonMasterModel, LabelFilterModelCollection labelFilterModelCollection)
            :base(employeeModel, container, eventAggregator, commonMasterModel, labelFilterModelCollection)
        {
        }
    }
}

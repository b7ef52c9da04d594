using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Practices.Unity;
using Nencho.Obtato.Kyuyo.ServiceContract;
using Obtato.Kyuyo.DataContract;

namespace Obtato.Kyuyo.Nencho.BizService.Models
{
    /// <summary>
    /// The individual numbers (マイナンバー) of one employee and of the people on the employee's forms,
    /// read from the payroll program's KyuyoService. The service hands each number over as the
    /// bytes of its digits; a number that is not registered comes back as an empty string.
    /// </summary>
    public class MynumberIchiranContainerModel
    {
        private readonly IUnityContainer _container;
        private readonly long _employeeId;
        private MynumberIchiranContainerData _data = new MynumberIchiranContainerData();

        public MynumberIchiranContainerModel(IUnityContainer container, long employeeId)
        {
            _container = container;
            _employeeId = employeeId;
        }

        private IKyuyoService Service
        {
            get { return _container.Resolve<IKyuyoService>(); }
        }

        /// <summary>
        /// Reads the numbers of the employee given to the constructor.
        /// </summary>
        public void Load()
        {
            _data = Service.GetMynumberIchiranContainerData(new List<long> { _employeeId }) ?? new MynumberIchiranContainerData();
        }

        public string GetEmployeeMynumber(long employeeId)
        {
            var info = Find(employeeId);
            return info == null ? string.Empty : ToText(info.本人マイナンバー情報.従業員の個人番号);
        }

        public string GetMateMynumber(long employeeId)
        {
            var info = Find(employeeId);
            return info == null ? string.Empty : ToText(info.配偶者マイナンバー情報.配偶者の個人番号);
        }

        public string GetDepentantMynumber(long employeeId, long dependantId)
        {
            var info = Find(employeeId);
            var dependant = info == null ? null : info.扶養親族マイナンバーリスト.FirstOrDefault(d => d.扶養親族ID == dependantId);
            return dependant == null ? string.Empty : ToText(dependant.扶養親族等の個人番号);
        }

        public string GetIaaDependentMynumber(long employeeId)
        {
            var info = Find(employeeId);
            return info == null ? string.Empty : ToText(info.所得金額調整_扶養親族マイナンバー情報.個人番号);
        }

        public string GetDepRetirementMynumber(long employeeId, long dependantId)
        {
            var info = Find(employeeId);
            var dependant = info == null ? null : info.退職手当等を有する配偶者扶養親族マイナンバーリスト.FirstOrDefault(d => d.扶養親族ID == dependantId);
            return dependant == null ? string.Empty : ToText(dependant.個人番号);
        }

        public string GetSalaryPayerMynumber()
        {
            var payer = Service.GetMynumberSalaryPayerContainerData();
            return payer == null ? string.Empty : ToText(payer.給与支払者の個人番号);
        }

        /// <summary>
        /// Whether any employee other than the salary payer has a number registered.
        /// </summary>
        public bool IsRegisterMynumberExceptSalaryPayer()
        {
            return Service.EntriedMynumberExceptSalaryPayer();
        }

        /// <summary>
        /// Whether the salary payer's number is registered.
        /// </summary>
        public bool IsRegisterPayerMynumber()
        {
            return GetSalaryPayerMynumber().Length > 0;
        }

        private 従業員マイナンバー情報Type Find(long employeeId)
        {
            return _data.従業員マイナンバーList.FirstOrDefault(e => e.従業員ID == employeeId);
        }

        private static string ToText(byte[] number)
        {
            return number == null ? string.Empty : Encoding.ASCII.GetString(number);
        }
    }
}

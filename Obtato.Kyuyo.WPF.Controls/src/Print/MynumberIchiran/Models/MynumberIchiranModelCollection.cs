using System.Collections.Generic;
using System.Linq;
using System.Printing;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.MainUnit.BizService;
using Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Config;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models
{
    /// <summary>
    /// The lines of the my-number list of the employees chosen in the payroll program, read
    /// through IKyuyoWPFPrintService, and the list's print settings (MyNumberPrintConfig.xml).
    /// </summary>
    public class MynumberIchiranModelCollection : List<MynumberIchiranModel>, IModelCollectionForPrint
    {
        private readonly IUnityContainer _container;

        public MynumberIchiranModelCollection(IUnityContainer container)
        {
            _container = container;
            Config = new MynumberIchiranPrintConfig();
            EmployeeIds = new List<long>();
        }

        /// <summary>
        /// 印刷設定
        /// </summary>
        public MynumberIchiranPrintConfig Config { get; private set; }

        /// <summary>
        /// The employees to list, in the order given.
        /// </summary>
        public List<long> EmployeeIds { get; set; }

        private IKyuyoWPFPrintService Service
        {
            get { return _container.Resolve<IKyuyoWPFPrintService>(); }
        }

        public ProductKind ProductKind
        {
            get { return Service.GetCommonMasterContainerData().製品グレード; }
        }

        public IEnumerable<IModelForPrint> ModelForPrintEnum
        {
            get { return this.Cast<IModelForPrint>(); }
        }

        public PrintViewModel ParentModel { get; set; }

        public bool DefaultPrintSettingDisplay
        {
            get { return true; }
        }

        public bool DefaultEmployeeSelectionDisplay
        {
            get { return false; }
        }

        /// <summary>
        /// The list is printed on A4 portrait.
        /// </summary>
        public PageOrientation? DefaultPageOrientation
        {
            get { return PageOrientation.Portrait; }
        }

        public bool ExecutesStartingChecking
        {
            get { return false; }
        }

        public int? EmployeeCount
        {
            get { return EmployeeIds.Count; }
        }

        /// <summary>
        /// Reads the numbers of the chosen employees and makes the lines: the employee, the
        /// spouse where there is one, then the dependants.
        /// </summary>
        public void Initialize(PrintViewModel viewmodel)
        {
            ParentModel = viewmodel;
            Clear();
            var data = Service.GetMynumberIchiranContainerData(EmployeeIds) ?? new MynumberIchiranContainerData();
            foreach (long id in EmployeeIds)
            {
                var info = data.従業員マイナンバーList.FirstOrDefault(x => x.従業員ID == id);
                if (info != null)
                {
                    AddRange(MynumberIchiranModel.Lines(info));
                }
            }
        }

        public void LoadPrintConfigFile()
        {
            Config.Read();
        }

        public void SavePrintConfigFile()
        {
            Config.Write();
        }
    }
}

using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Models.FixedValueModel;
using Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.PrintForm.Model;

namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.PrintForm
{
    /// <summary>
    /// 給与支払報告書総括表の印刷フォームの基底クラス。
    /// A sheet of paper takes MappingNum municipalities (the printer counts the jobs the same way):
    /// the summary sheets themselves, or the envelope labels addressed to the municipalities.
    /// </summary>
    public abstract class SokatsuhyoPrintFormBase : IPrintForm
    {
        /// <param name="formName">the name the print screen's form choice gives the form</param>
        /// <param name="mappingNum">how many municipalities one sheet of paper takes</param>
        /// <param name="isAddressForm">whether the sheet holds envelope labels rather than summary sheets</param>
        protected SokatsuhyoPrintFormBase(IUnityContainer container, string formName, int mappingNum, bool isAddressForm)
        {
            this.localContainer = container;
            this.FormName = formName;
            this.MappingNum = mappingNum;
            this.IsAddressForm = isAddressForm;
        }

        protected IUnityContainer localContainer { get; private set; }

        public string FormName { get; private set; }

        protected int MappingNum { get; private set; }

        protected bool IsAddressForm { get; private set; }

        public string ReportName
        {
            get { return SokatsuhyoModule.ReportName; }
        }

        public bool CanTestPrint
        {
            get { return true; }
        }

        public bool CanPrintMynumber
        {
            get { return false; }
        }

        public bool CanPrintIgnoreMynumber
        {
            get { return false; }
        }

        public bool CanSeparateJobs
        {
            get { return true; }
        }

        /// <summary>
        /// A sheet of paper with the models in its places; places left over stay blank.
        /// </summary>
        protected PrintPage CreatePage(IEnumerable<SokatsuhyoPrintModel> models)
        {
            var target = ((SokatsuhyoPrintViewModel)this.localContainer.Resolve<GenericControlViewModel>(ReportName)).PrintTarget;
            var places = models.ToList();
            places.ForEach(m => m.SetPrintTarget(target));
            var page = new SokatsuhyoPrintPage(this.IsAddressForm, this.MappingNum);
            page.DataContext = places;
            return page.PrintPage;
        }

        public IEnumerable<PrintPage> GetSourceVisualPreview()
        {
            var pages = new List<PrintPage>(1);
            var model = this.localContainer.GetSelectedModelForPrint<ILocalGovernmentModelForPrint>() as SokatsuhyoPrintModel;
            if (model != null)
            {
                pages.Add(this.CreatePage(new[] { model }));
            }
            return pages;
        }

        /// <summary>
        /// The sample sheet: long values in every place.
        /// </summary>
        public IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
        {
            return new List<PrintPage> { this.CreatePage(new SokatsuhyoFixedValueModelCollection(this.localContainer)) };
        }

        public IEnumerable<PrintPage> GetSourceVisualPrint()
        {
            var printing = this.localContainer.GetPrintingModelForPrintEnum<ILocalGovernmentModelForPrint>().OfType<SokatsuhyoPrintModel>().ToList();
            for (int i = 0; i < printing.Count; i += this.MappingNum)
            {
                yield return this.CreatePage(printing.Skip(i).Take(this.MappingNum));
            }
        }

        public void OnShow()
        {
        }

        public void OnClosed()
        {
        }
    }
}

/*
 * Builds the pages that are shown in preview, test print and real print, and records My Number
 * show and print log entries. Each derived form supplies its page object through
 * CreatePrintPageObject. GeneratePrintablePage then optionally hides the form layer, binds the
 * model and sets the print ticket to landscape. A static list of employee IDs is shared by every
 * form and suppresses repeat show log entries. Preview resets that list to the current employee,
 * and OnClosed clears it. The print path is a lazy iterator, so each page is built and logged only
 * when enumeration reaches it.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm
{
  using System.Collections.Generic;
  using System.Linq;
  using System.Printing;
  using System.Windows;
  using System.Windows.Controls;
  using Microsoft.Practices.Unity;
  using Obtato.CommonApp.Print.OutputDevice.Controls;
  using Obtato.CommonApp.Print.Window;
  using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
  using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models.BizLogics;
  using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
  using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
  using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
  using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
  using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

  public abstract class GensenChoshuhyoPrintFormBase : IPrintForm
  {
    /// <summary>
    /// Static, so one list is shared by all instances of every derived form. CanOutputMynumberLog
    /// checks it to skip employees whose show log entry is already recorded.
    /// </summary>
    protected static List<long> PrevShowLogEntriedEmployeeIds = new List<long>();

    /// <summary>
    /// True keeps the form layer visible in preview, because GetSourceVisualPreview passes its
    /// negation as hidesBorder.
    /// </summary>
    protected bool showsBorderInPreview = true;
    /// <summary>
    /// Passed straight as hidesBorder in GetSourceVisualPrint, so true prints only the data without
    /// the form layer.
    /// </summary>
    protected bool printsNotBorder = true;

    public GensenChoshuhyoPrintFormBase(IUnityContainer container)
    {
      this.localContainer = container;
    }

    public abstract string FormName { get; }

    public string ReportName
    {
      get { return "源泉徴収票#"; }
    }

    public bool CanTestPrint
    {
      get { return true; }
    }
    public virtual bool CanPrintMynumber
    {
      get { return true; }
    }
    public bool CanPrintIgnoreMynumber
    {
      get { return false; }
    }
    public bool CanSeparateJobs
    {
      get { return true; }
    }

    protected IUnityContainer localContainer { get; set; }

    protected GensenChosyuhyoPrintPageBase GeneratePrintablePage(bool hidesBorder, object model)
    {
      GensenChosyuhyoPrintPageBase page = this.CreatePrintPageObject();
      // Hidden, unlike Collapsed, still reserves layout space, so data fields keep their
      // positions. SetNenbunVisibility does nothing unless a derived page overrides it.
      if (hidesBorder)
      {
        page.FormLayer.Visibility = Visibility.Hidden;
        page.SetNenbunVisibility(false);
      }
      page.DataContext = model;
      this.ApplyPrintTicket(page.PrintPage);
      return page;
    }

    protected abstract GensenChosyuhyoPrintPageBase CreatePrintPageObject();

    /// <summary>
    /// If logging is allowed, the list is reset to just this ID. Example: preview A logs and gives
    /// [A]; preview A again is skipped; preview B logs and gives [B].
    /// </summary>
    public virtual IEnumerable<PrintPage> GetSourceVisualPreview()
    {
      List<PrintPage> pages = new List<PrintPage>(1);
      GensenChoshuhyoModel model = (this.localContainer.GetSelectedModelForPrint<IEmployeeModelForPrint>() as GensenChoshuhyoModel);
      model.FormName = this.FormName;
      model.UpdateProperties(false);
      GensenChosyuhyoPrintPageBase bPage = this.GeneratePrintablePage(!this.showsBorderInPreview, model);
      pages.Add(bPage.PrintPage);

      PrintViewPresenter presenter = this.localContainer.Resolve<PrintViewPresenter>();
      if (this.CanOutputMynumberLog(presenter, model))
      {
        KyuyoPrintUtil.EntryMynumberShowLog(this.localContainer, presenter.ViewModel.FormTitle, model);
        PrevShowLogEntriedEmployeeIds.Clear();
        PrevShowLogEntriedEmployeeIds.Add(model.Id);
      }
      return pages;
    }

    /// <summary>
    /// Only updates the list and writes no log entries itself. Null models are skipped. IDs not
    /// among the current models are pruned. Example: list [1,2] and models [2,3] with 3 loggable
    /// give [1,2,3], then 1 is found at index -1 and removed, leaving [2,3].
    /// </summary>
    protected void SetPrevShowLogEntriedEmployeeIDFor2x1(PrintViewPresenter presenter, List<GensenChoshuhyoModel> models)
    {
      models.ForEach(m =>
      {
        if (m == null) { return; }
        if (this.CanOutputMynumberLog(presenter, m))
        {
          PrevShowLogEntriedEmployeeIds.Add(m.Id);
        }
      });

      Dictionary<long, int> idIndexTableOfLog = new Dictionary<long, int>();
      PrevShowLogEntriedEmployeeIds.ForEach((id) =>
      {
        idIndexTableOfLog.Add(id, models.FindIndex(m => m != null && m.Id == id));
      });

      //印刷対象になかったIDを見てリストから除外
      List<long> omitIds = new List<long>();
      idIndexTableOfLog.ToList().ForEach(kvp => { if (kvp.Value == -1) { omitIds.Add(kvp.Key); } });
      omitIds.ForEach(oi => { PrevShowLogEntriedEmployeeIds.Remove(oi); });
    }

    /// <summary>
    /// True only for a non-null model, with My Number printing switched on, that passes
    /// IsEntriedEmployeeDependantMynumber and whose ID is not yet in the shared list.
    /// </summary>
    protected bool CanOutputMynumberLog(PrintViewPresenter presenter, GensenChoshuhyoModel model)
    {
      if (model == null) { return false; }
      if (!presenter.ViewModel.IsPrintMynumber) { return false; }
      if (!GensenChoshuhyoBizLogic.IsEntriedEmployeeDependantMynumber(model)) { return false; }

      return !PrevShowLogEntriedEmployeeIds.Any(m => { return m == model.Id; });
    }

    /// <summary>
    /// Sets landscape only when the current writer's output device wraps a PrintTicket; otherwise
    /// it leaves the device unchanged.
    /// </summary>
    protected virtual void ApplyPrintTicket(PrintPage page)
    {
      PrintTicket ticket = ((PrintControlBase)this.localContainer.Resolve<PrintViewPresenter>().PrinterControl).CurrentWriter.OutputDeviceInfo.InternalObject as PrintTicket;
      if (ticket != null)
      {
        ticket.PageOrientation = PageOrientation.Landscape;
      }
    }

    /// <summary>
    /// Uses the container's test model and writes no log. A test preview keeps the form layer,
    /// while a test printout hides it.
    /// </summary>
    public virtual IEnumerable<PrintPage> GetSourceVisualTest(bool isPreview)
    {
      List<PrintPage> pages = new List<PrintPage>(1);

      GensenChoshuhyoModel model = this.localContainer.GetForTestPrintGensenChoshuhyoModel();

      GensenChosyuhyoPrintPageBase bPage = GeneratePrintablePage(!isPreview, model);
      pages.Add(bPage.PrintPage);

      return pages;
    }

    /// <summary>
    /// Items that are not GensenChoshuhyoModel are skipped. The print log is written for every
    /// qualifying page, with no check against the shared list, and it is written before the page is
    /// yielded.
    /// </summary>
    public virtual IEnumerable<PrintPage> GetSourceVisualPrint()
    {
      foreach (IEmployeeModelForPrint model in this.localContainer.GetPrintingModelForPrintEnum<IEmployeeModelForPrint>())
      {
        if ((model as GensenChoshuhyoModel) == null) { continue; }

        GensenChoshuhyoModel selectedModel = model as GensenChoshuhyoModel;
        selectedModel.FormName = this.FormName;
        selectedModel.UpdateProperties(false);
        GensenChosyuhyoPrintPageBase bPage = GeneratePrintablePage(this.printsNotBorder, selectedModel);

        if (this.localContainer.Resolve<PrintViewPresenter>().ViewModel.IsPrintMynumber
            && GensenChoshuhyoBizLogic.IsEntriedEmployeeDependantMynumber(selectedModel))
        {
          KyuyoPrintUtil.EntryMynumberPrintLog(this.localContainer, "源泉徴収票/給与支払報告書（個人別明細書）", selectedModel);
        }

        yield return bPage.PrintPage;
      }
    }

    /// <summary>
    /// Nothing needs preparing when the form is shown.
    /// </summary>
    public void OnShow()
    {
    }

    public void OnClosed()
    {
      PrintViewModel viewModel = this.localContainer.GetPrintViewModel();
      // An early return here also skips the list clear below.
      if (viewModel.GridViewModelCollection == null) { return; } //grid形状で扱われなかった場合は何もしない。

      foreach (GridViewModelBase gvmb in viewModel.GridViewModelCollection)
      {
        GensenChoshuhyoModel item = gvmb.ModelForPrint as GensenChoshuhyoModel;
      }

      PrevShowLogEntriedEmployeeIds.Clear();
    }
  }

  /// <summary>
  /// Derived pages expose the PrintPage handed to callers, the FormLayer hidden when borders are
  /// suppressed, and a static layer.
  /// </summary>
  public abstract class GensenChosyuhyoPrintPageBase : Page
  {
    public abstract PrintPage PrintPage { get; }
    public abstract UserControl FormLayer { get; }
    public abstract UserControl StaticLayer { get; }
    public virtual void SetNenbunVisibility(bool isvisible) { }
  }
}

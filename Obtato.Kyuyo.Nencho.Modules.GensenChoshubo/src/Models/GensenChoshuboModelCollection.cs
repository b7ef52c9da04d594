/*
 * Holds the GensenChoshuboModel entries for the employees being printed and serves them to the
 * print frame. Initialize resolves the shared managers from the Unity container, then Load
 * rebuilds the list with one model per employee id. Each model is built with no preloaded data, so
 * it fetches its own data when read. Each model reads CommonMasterModel, Departments and
 * MeisaiKomokuManager from this collection through its Parent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Config;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.BizLogics;
using Obtato.Kyuyo.Nencho.BizService.PresentationCommon;
using Obtato.Kyuyo.Nencho.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

using Nencho.Obtato.Kyuyo.ServiceContract;
using M = Obtato.Kyuyo.DataContract.EmployeeBasicInfoData;
using System.ComponentModel;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models
{
  public class GensenChoshuboModelCollection : List<GensenChoshuboModel>,
    IEmployeeModelCollectionForPrint, IModelCollectionForPrint, INotifyPropertyChanged
  {

    #region Constructer
    public GensenChoshuboModelCollection(IUnityContainer container)
    {
      this._container = container;
    }
    #endregion Constructer

    #region IModelCollectionForPrint implementation
    public virtual bool DefaultPrintSettingDisplay
    { get { return false; } }
    public virtual bool DefaultEmployeeSelectionDisplay
    { get { return false; } }
    public virtual System.Printing.PageOrientation? DefaultPageOrientation
    { get { return null; } }
    #endregion

    #region IEmployeeModelCollectionForPrint implementation
    public IDepartmentModelManager Departments { get; set; }
    #endregion
    #region Temporary default implementation
    private IUnityContainer _container;
    public PrintViewModel ParentModel { get; set; }
    public MeisaiKomokuModelManager MeisaiKomokuManager { get; set; }
    public PrintConfig.PrintTarget PrintTarget { get; set; }
    public bool ExecutesStartingChecking { get { return true; } }
    public virtual int? EmployeeCount { get { return null; } }
    /// <summary>
    /// True only when the common master's NenchoYear equals ModuleInfo.対応年調年度. For example, a
    /// NenchoYear one below that value hides the layer for all employees, except those who are not
    /// 年調対象.
    /// </summary>
    public virtual bool DoShowNenchoLayer { get { return GetCommonMasterModel().NenchoYear == ModuleInfo.対応年調年度; } }
    private void Load(EmployeeModel[] employeeModels)
    {
      // Clearing first means that calling Initialize again replaces the entries rather than
      // appending to them.
      Clear();

      List<long> empIDs = new List<long>();
      employeeModels.ToList().ForEach(emp =>
        {
          empIDs.Add(emp.Id);
        });

      // Both lists are loaded once for the batch before any model is created, and the models share
      // them through MeisaiKomokuManager.
      MeisaiKomokuManager.LoadMeisaiKomokuList();
      MeisaiKomokuManager.LoadGensenSetteiItems();

      // Runs only when there is at least one employee, and only on the first employee model.
      if (empIDs.Count != 0)
        employeeModels[0].ClearCache();

      empIDs.ForEach(id =>
      {
        // With duplicate ids, FirstOrDefault returns the first match each time, so the same
        // employee model backs each duplicate entry.
        EmployeeModel model
          = employeeModels.ToList().FirstOrDefault<EmployeeModel>(m => m.Id == id);
        // Passing null for all four data arguments makes each model fetch its own data per
        // employee on first use.
        this.Add(new GensenChoshuboModel(this, _container, model, null, null, null, null));
      });

    }
    #endregion
    /// <summary>
    /// Resolved from the container on every call rather than stored.
    /// </summary>
    public CommonMasterModel GetCommonMasterModel()
    {
      return _container.Resolve<CommonMasterModel>();
    }
    #region IModelCollectionForPrint implementation
    public ProductKind ProductKind
    {
      get { return ProductKind.NenchoZenbu; }
    }
    public IEnumerable<IModelForPrint> ModelForPrintEnum
    {
      get
      {
        foreach (GensenChoshuboModel model in this)
          yield return model;
      }
    }
    /// <summary>
    /// MeisaiKomokuManager and Departments must be set before Load, because Load uses the former
    /// and each model's constructor reads the latter.
    /// </summary>
    public void Initialize(PrintViewModel viewModel)
    {
      this.MeisaiKomokuManager = _container.Resolve<MeisaiKomokuModelManager>();
      this.ParentModel = viewModel;
      this.Departments = _container.Resolve<IDepartmentModelManager>();
      var employeeModels = viewModel.EmployeeModels;

      this.Load(employeeModels);
    }

    public void LoadPrintConfigFile()
    { }
    public void SavePrintConfigFile()
    { }
    #endregion
    #region INotifyPropertyChanged
    public event PropertyChangedEventHandler PropertyChanged;
    protected void NotifyPropertyChanged(PropertyChangedEventArgs args)
    {
      if (PropertyChanged != null)
        PropertyChanged(this, args);
    }
    public void NotifyPropertyChanged(String propertyName)
    {
      // Copying the handler to a local means the instance that was checked for null is the same
      // one that is invoked.
      var theEvent = PropertyChanged;
      if (theEvent != null)
        theEvent(this, new PropertyChangedEventArgs(propertyName));
    }
    public void NotifyPropertyChanged<T>(Expression<Func<T>> propertyExpression)
    {
      // The property name is taken from the lambda's member expression, so a rename of the
      // property carries through to the notification.
      String propName = PropertySupport.ExtractPropertyName(propertyExpression);
      NotifyPropertyChanged(propName);
    }
    #endregion
  }
}

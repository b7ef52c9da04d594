/*
 * Header/footer model for this report that sets the settings heading at construction and reads or
 * writes the company-name output flag through NenchoMeisaiKojinPrintConfig. Both constructors
 * share the same initialization.
 */
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.Config;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.NenchoMeisaiKojin.PrintForm.Model
{
  public class NenchoMeisaiKojinHeaderViewModel : HeaderFooterModel
  {
    public NenchoMeisaiKojinHeaderViewModel(IUnityContainer container)
      : base(container)
    {
      this.Initialize();
    }

    public NenchoMeisaiKojinHeaderViewModel() 
    {
      this.Initialize();
    }

    /// <summary>
    /// 初期化処理
    /// </summary>
    private void Initialize()
    {
      this.settingHeaderName = "印刷内容を設定しましょう";
    }

    public override void LoadConfig()
    {
      NenchoMeisaiKojinPrintConfig config = new NenchoMeisaiKojinPrintConfig();
      // When Read returns false the config values are still copied, then the company-name flag is
      // forced on, so a failed read defaults to printing it.
      if (config.Read() == false)
      {
        CopyFromConfig(config);
        this._outputs事業所名 = true;
      }
      else
      {
        CopyFromConfig(config);
      }

      // Runs on both branches so the master model sees the final flag.
      UpdateMasterModelAttribute();
    }

    /// <summary>
    /// コンフィグからコピー
    /// </summary>
    private void CopyFromConfig(NenchoMeisaiKojinPrintConfig config)
    {
      if (config != null)
      {
        this._outputs事業所名 = config.Outputs事業所名;
      }
    }

    public override void SaveToConfigFile()
    {
      new NenchoMeisaiKojinPrintConfig(this).Write();
    }

  }
}

/*
 * Concrete form that supplies its FormName and its page type; preview, print and My Number logging
 * are all inherited from GensenChoshuhyoPrintFormBase.
 */
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Kalbas.ObtatoPage_KyuyoShiharai;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Kalbas.ObtatoPage_KyuyoShiharai
{
  using Microsoft.Practices.Unity;

  public class KalbasPage_KyuyoShiharaiPageForm : GensenChoshuhyoPrintFormBase
  {
    public override string FormName
    {
      // The base copies this onto each model before UpdateProperties runs.
      get { return "ページ_弥生給与支払報告書(個人別明細書)"; }
    }

    public KalbasPage_KyuyoShiharaiPageForm(IUnityContainer container)
      : base(container)
    {
    }

    /// <summary>
    /// A new page instance is created for every generated page.
    /// </summary>
    protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
    {
      return new KalbasPage_KyuyoShiharaiPage();
    }
  }
}

using Microsoft.Practices.Unity;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.A4.A4_KyuyoShiharai
{
    /// <summary>
    /// Colour version of the A4 salary payment report. It differs from the monochrome form only in
    /// its name, from which A4PrintFormModel picks the colours.
    /// </summary>
    class A4KyuyoShiharaiColorPageForm : A4KyuyoShiharaiMonochromePageForm
    {
        public override string FormName { get { return "A4単票_普通紙給与支払報告書(個人別明細書)_カラー"; } }

        public A4KyuyoShiharaiColorPageForm(IUnityContainer container) : base(container)
        {
        }
    }
}

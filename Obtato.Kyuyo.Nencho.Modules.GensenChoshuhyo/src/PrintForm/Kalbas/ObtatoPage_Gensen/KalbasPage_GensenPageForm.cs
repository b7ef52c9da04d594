/*
 * Defines the page-type print form for the withholding slip, giving a fixed form name and the page
 * class the base should build.
 */
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models.DispRender;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;
using Obtato.CommonApp.Print.OutputDevice.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.Kalbas.ObtatoPage_Gensen
{
    /// <summary>
    /// 給与所得の源泉徴収票
    /// ページ用プリントフォーム
    /// </summary>
    public class KalbasPage_GensenPageForm : GensenChoshuhyoPrintFormBase
    {
        public override string FormName { get { return "ページ_弥生給与所得の源泉徴収票"; } }

        public KalbasPage_GensenPageForm(IUnityContainer container)
            : base(container)
        {
           
        }

        /// <summary>
        /// Unlike the A4 form, this one returns a bare page with no preview scaling, data context
        /// or print color set here.
        /// </summary>
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            return new KalbasPage_GensenPage();
        }
    }
}

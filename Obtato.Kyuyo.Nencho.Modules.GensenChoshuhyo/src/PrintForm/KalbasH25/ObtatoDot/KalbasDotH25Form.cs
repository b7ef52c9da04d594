/*
 * Defines a dot-printer layout on the shared print-form base by giving its display name and
 * supplying the page that CreatePrintPageObject builds.
 */
using System.Windows;
using System.Windows.Automation;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Models;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.KalbasH25.ObtatoDot
{
    public class KalbasDotH25Form : GensenChoshuhyoPrintFormBase
    {
        public override string FormName
        {
            get { return "ミドリ社ドットプリンタ用源泉徴収票"; }
        }

        public KalbasDotH25Form(IUnityContainer container) : base(container)
        {
        }

        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            // Unlike the A4 forms, this sets no scale or model; the page is returned exactly as
            // constructed.
            return new KalbasDotH25Page();
        }
    }
}

/*
 * Print form that plugs a dot-printer withholding slip layout into GensenChoshuhyoPrintFormBase.
 * It adds two things: the display name returned by FormName, and the page type built by the
 * CreatePrintPageObject override. Everything else comes from the base class.
 */
using System.Windows;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Vm;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.KalbasH24.ObtatoDot
{
    public class KalbasDotH24Form : GensenChoshuhyoPrintFormBase
    {
        #region 継承メソッド

        public override string FormName
        {
            get { return "ミナモドットプリンタ用源泉徴収票"; }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// The container goes to the base constructor unchanged, and this class keeps no fields of
        /// its own.
        /// </summary>
        public KalbasDotH24Form(IUnityContainer container)
            : base(container)
        {
        }

        #endregion


        /// <summary>
        /// Each call returns a new KalbasDotH24Page, so no page instance is shared between calls.
        /// </summary>
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            return new KalbasDotH24Page();
        }
    }
}

/*
 * Print form for the MC-3 layout, built on GensenChoshuhyoPrintFormBase. It contributes only a
 * display name and the page class produced in CreatePrintPageObject, and the base class receives
 * the container.
 */
using System.Windows;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Vm;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.NihonHoreiH24.MC_3
{
    /// <summary>
    /// 日本法令H24 MC-3 
    /// </summary>
    public class NihonHoreiH24MC3Form : GensenChoshuhyoPrintFormBase
    {
        #region 継承メソッド

        public override string FormName
        {
            get { return "日本法令 MC-3"; }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// The container passes straight to the base constructor, and this subclass holds no
        /// fields.
        /// </summary>
        public NihonHoreiH24MC3Form(IUnityContainer container)
            : base(container)
        {
        }

        #endregion


        /// <summary>
        /// Each call returns a fresh NihonHoreiH24MC3Page, so no page is shared between calls.
        /// </summary>
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            return new NihonHoreiH24MC3Page();
        }
    }
}

/*
 * Print form for the page-printer withholding slip layout, built on GensenChoshuhyoPrintFormBase.
 * It supplies the display name and the page type, and leaves container handling and everything
 * else to the base class.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Unity;
using Obtato.CommonApp.Print.OutputDevice.Controls;
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.Utilities;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Controls;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Utilities;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.KalbasH25.ObtatoPage
{
    public class KalbasPageH25Form : GensenChoshuhyoPrintFormBase
    {
        #region 継承メソッド

        public override string FormName
        {
            get { return "ミナモページプリンタ用源泉徴収票"; }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// The Unity container is forwarded to the base class, and no other state is kept here.
        /// </summary>
        public KalbasPageH25Form(IUnityContainer container)
            : base(container)
        {
        }

        #endregion


        /// <summary>
        /// A new KalbasPageH25Page is created on every call, so each caller gets its own page
        /// instance.
        /// </summary>
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            return new KalbasPageH25Page();
        }
    }
}

/*
 * Defines a print form by pairing a fixed form name with a page factory, on top of the shared form
 * base, which receives the Unity container. CreatePrintPageObject builds a new page on every call,
 * so page instances are never shared.
 */
using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintModel;
using KTModResource = Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract.FileIO;
using EmpShukeiServiceContract = Obtato.Kyuyo.Nencho.ServiceContract.Shukei.EmployeeShukei;
using Obtato.Kyuyo.Nencho.BizService.Shukei.EmployeeShukei;
using Obtato.Kyuyo.DataContract.Employee;
using System.Windows;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PrintForm.NihonHorei.MC_3_A4_KyuyoShiharai
{
    // MC_3_給与支払報告書_A4
    public class NihonHoreiMC3A4_KyuyoShiharaiPageForm : GensenChoshuhyoPrintFormBase
    {
        /// <summary>
        /// The name is a constant string, returned the same on every read.
        /// </summary>
        public override string FormName => "H28ページ_日本法令給与支払報告書(個人別明細書)";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">Unityコンテナの参照</param>
        public NihonHoreiMC3A4_KyuyoShiharaiPageForm(IUnityContainer container) : base(container)
        { }

        /// <summary>
        /// 印刷プレビューページオブジェクトを生成します
        /// </summary>
        /// <returns></returns>
        protected override GensenChosyuhyoPrintPageBase CreatePrintPageObject()
        {
            // The page's constructor loads its XAML, so the returned page already has its print
            // page and both layers in place.
            return new NihonHoreiMC3A4_KyuyoShiharaiPage();
        }
    }
}

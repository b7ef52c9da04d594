/*
 * Builds a grid record that carries only an annotation, flagged by IsAnnotationModel returning
 * true. The constructor is private, so records come only from the static factory, which resolves
 * the employee manager and presenter from the Unity container and writes the shown count over the
 * total employee count into 注記.
 */
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.KinsyuhyoView;
using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Config;

namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Models
{
    /// <summary>
    /// 金種表注記用モデル
    /// </summary>
    public class KinsyuhyoAnnotationModel : KinsyuhyoRecordModel
    {
        /// <summary>
        /// 注記用モデルフラグ
        /// </summary>
        public override bool IsAnnotationModel { get { return true; } }

        /// <summary>
        /// 生成メソッド
        /// </summary>
        private KinsyuhyoAnnotationModel(RecordKind recordKind) : base(recordKind) { }

        /// <summary>
        /// 合計人数生成
        /// </summary>
        public static KinsyuhyoAnnotationModel Create合計人数(IUnityContainer container)
        {
            IEmployeeModelManager employeeManager = container.Resolve<IEmployeeModelManager>();
            KinsyuhyoPresenter presenter = container.Resolve<KinsyuhyoPresenter>();

            // The record kind is GrandTotal; with 12 employees shown out of 40, 注記 becomes
            // "12名/40名中".
            var retValue = new KinsyuhyoAnnotationModel(RecordKind.GrandTotal)
            {
                注記 = string.Format("{0}名/{1}名中",
                       presenter.ViewModel.EmployeeShowCount.ToString(),
                       employeeManager.GetEmployeeModelsCountAll())
            };

            return retValue;
        }
    }
}

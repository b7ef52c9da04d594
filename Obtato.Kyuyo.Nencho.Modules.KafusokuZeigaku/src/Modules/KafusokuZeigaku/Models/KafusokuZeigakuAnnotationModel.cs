/*
 * Builds extra rows for the printed surplus/shortfall tax list whose only content is a text in the
 * 精算方法 field. Create内訳人数 counts the non-total rows with a positive over-paid or short amount, and
 * Create合計人数 sets the displayed employee count against the overall count, taking both from the
 * Unity container.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.Practices.Unity;
using Obtato.Kyuyo.DataContract;
using Obtato.Kyuyo.Nencho.BizService.Models;
using Obtato.Kyuyo.Nencho.BizService.Models.Employee;
using Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.View;

namespace Obtato.Kyuyo.Nencho.Modules.KafusokuZeigaku.Models
{
    /// <summary>
    /// 印刷における過不足額（精算方法）のModel
    /// </summary>
    public class KafusokuZeigakuAnnotationModel : KafusokuZeigakuModel
    {
        /// <summary>
        /// 注釈モデルであるか
        /// </summary>
        public override bool IsAnnotationModel
        {
            // Overrides the base value, so every instance of this subclass reports itself as an
            // annotation row.
            get { return true; }
        }

        /// <summary>
        /// Private, so instances come only from the two factory methods, which fill _精算方法 in their
        /// object initializers.
        /// </summary>
        private KafusokuZeigakuAnnotationModel()
        {
        }

        #region 過不足額注釈モデルファクトリーメソッド

        /// <summary>
        /// 印刷における内訳人数の注釈を行うモデルを作成する
        /// </summary>
        public static KafusokuZeigakuAnnotationModel Create内訳人数(IList<KafusokuZeigakuModel> modelCollection)
        {
            // Total rows are excluded; an employee with both amounts above zero would be counted
            // in both numbers.
            return new KafusokuZeigakuAnnotationModel
            {
                _精算方法 = string.Format("過納税額者数：{0}名　不足税額者数：{1}名", 
                    modelCollection.Count(m => !m.IsTotalModel && m.過納税額 > 0),
                    modelCollection.Count(m => !m.IsTotalModel && m.不足税額 > 0))
            };
        }

        /// <summary>
        /// 印刷における表示人数の注釈を行うモデルを作成する
        /// </summary>
        public static KafusokuZeigakuAnnotationModel Create合計人数(IUnityContainer container)
        {
            // The manager's count is of all employees, not the filtered view, giving for example
            // 12 shown and 40 overall as "12名/40名中".
            var employeeModel = container.Resolve<IEmployeeModelManager>();
            var viewModel = container.Resolve<KafusokuZeigakuIchiranPresenter>();

            //ビューは絞込みされているため、対象者数は(●●名/全体対象者数中)の形となる
            return new KafusokuZeigakuAnnotationModel
            {
                _精算方法 = string.Format("{0}名/{1}名中", viewModel.ViewModel.表示人数, employeeModel.GetEmployeeModelsCountAll())
            };
        }
        #endregion
        
    }
}

using System.Collections.Generic;

namespace Obtato.Kyuyo.Nencho.BizService.Models.Employee
{
    public interface IEmployeeModelManager
    {
        /// <summary>
        /// 保有している従業員情報(EmployeeModel)を再読込する。
        /// </summary>
        void Load();

        /// <summary>
        /// 全従業員の年末調整情報をクリアする
        /// </summary>
        void ClearNenchoInfo();

        /// <summary>
        /// 全従業員情報を取得する。
        /// </summary>
        IEnumerable<EmployeeModel> GetEmployeeModelsAll();

        /// <summary>
        /// Selector指定なしで取得した場合の従業員一覧 (Selector.HasAnyFilterがfalseを返す)
        /// </summary>
        IEnumerable<EmployeeModel> GetEmployeeModelsByDefaultSelector();

        /// <summary>
        /// 保有している従業員情報を指定した条件で絞った結果を返す。
        /// </summary>
        /// <param name="selector">絞り込み条件</param>
        IEnumerable<EmployeeModel> GetEmployeeModelsBySelector(IEmployeeSelector selector);

        /// <summary>
        /// 全従業員数を取得する
        /// </summary>
        int GetEmployeeModelsCountAll();

        /// <summary>
        /// Selector指定なしで取得ひした場合の従業員数
        /// </summary>
        int GetEmployeeModelsCountByDefaultSelector();

        /// <summary>
        /// 保有している従業員数を指定のSelectorで絞り込んだ数を取得する。
        /// </summary>
        /// <param name="selector">Selector指定がnullの場合は、GetEmployeeModelsCountAllの戻り値を返す</param>
        int GetEmployeeModelsCountBySelector(IEmployeeSelector selector);


        /// <summary>
        /// 既定のSelectorを取得する
        /// </summary>
        IEmployeeSelector GetDefaultSelector();

        /// <summary>
        /// 指定した従業員IDを保持しているか判定する。
        /// </summary>
        bool Contains(long employeeId);

        /// <summary>
        /// 指定した従業員IDの従業員情報を取得する。
        /// </summary>
        EmployeeModel Find(long employeeId);
    }
}

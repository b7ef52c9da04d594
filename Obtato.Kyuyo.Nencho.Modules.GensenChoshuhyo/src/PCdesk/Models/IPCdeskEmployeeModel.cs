using System.Collections.Generic;
using Obtato.Kyuyo.Nencho.BizService.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models
{
    /// <summary>
    /// PCdesk用社員Modelのインターフェイス
    /// </summary>
    public interface IPCdeskEmployeeModel
    {
        /// <summary>
        /// 出力対象かどうか
        /// </summary>
        bool IsOutput { get; set; }

        /// <summary>
        /// CSVデータ取得
        /// </summary>
        /// <returns>csvデータ</returns>
        List<string> GetCSVData();

        /// <summary>
        /// シーケンス
        /// </summary>
        long? Sequence { get; }

        /// <summary>
        /// 社員Model
        /// </summary>
        EmployeeModel EmployeeModel { get; }
    }
}

using Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models
{
    /// <summary>
    /// [印刷] PCdesk用Modelのインターフェイス
    /// </summary>
    public interface IPCdeskEmployeeModelForPrint : IModelForPrint
    {
        /// <summary>
        /// ID
        /// </summary>
        long Id { get; }

        /// <summary>
        /// 出力対象かどうか
        /// </summary>
        bool IsOutput { get; set; }

        /// <summary>
        /// 社員コード
        /// </summary>
        string Code { get; }

        /// <summary>
        /// 姓
        /// </summary>
        string FamilyName { get; }

        /// <summary>
        /// 名
        /// </summary>
        string PersonalName { get; }

        /// <summary>
        /// 読み
        /// </summary>
        string Ruby { get; }

        /// <summary>
        /// 提出区分種別
        /// </summary>
        byte SubmissionType { get; set; }

        /// <summary>
        /// 書式タイプ
        /// </summary>
        PCDeskOutputFormType FormType { get; set; }
    }
}

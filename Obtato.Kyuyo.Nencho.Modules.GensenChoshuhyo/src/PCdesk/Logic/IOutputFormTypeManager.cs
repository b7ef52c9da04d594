using Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Models;

namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Logic
{
    /// <summary>
    /// 様式マネージャーのインターフェース定義
    /// </summary>
    public interface IOutputFormTypeManager
    {
        /// <summary>
        /// 初期に選択している様式を返す
        /// </summary>
        PCDeskOutputFormType Default { get; }
    }
}

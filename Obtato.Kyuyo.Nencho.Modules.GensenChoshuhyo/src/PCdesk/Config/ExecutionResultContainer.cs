/*
 * Pairs an ExecutionResult with an optional message; both are fixed at construction, and Message
 * stays null when the caller passes none.
 */
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshuhyo.PCdesk.Config
{
    public class ExecutionResultContainer
    {
        public ExecutionResultContainer(ExecutionResult result, string message = null)
        {
            this.Result = result;
            this.Message = message;
        }
        /// <summary>
        /// 処理結果
        /// </summary>
        public ExecutionResult Result { get; private set; }

        /// <summary>
        /// 理由
        /// </summary>
        public string Message { get; private set; }
    }
}

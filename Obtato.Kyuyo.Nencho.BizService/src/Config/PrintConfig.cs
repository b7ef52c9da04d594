/*
 * Holds one print setting, choosing between the PrintTarget values All and NenchoOnly through a
 * property over a backing field.
 */
namespace Obtato.Kyuyo.Nencho.BizService.Config
{
    public class PrintConfig
    {
        private PrintTarget _印字対象;
        public PrintTarget 印字対象
        {
            get
            {
                return _印字対象;
            }
            set
            {
                _印字対象 = value;
            }
        }
        public enum PrintTarget
        {
            All = 0,
            NenchoOnly = 1,
        }
    }
}

/*
 * Declares a view model class whose only member is an empty constructor.
 */
namespace Obtato.Kaikei.EtaxModule.SousaYokusei.ViewModel
{
    public class SousaYokuseiViewModel
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SousaYokuseiViewModel()
        {
        }
    }
}

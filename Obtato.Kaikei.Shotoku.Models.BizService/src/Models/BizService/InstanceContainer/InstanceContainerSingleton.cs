/*
 * Lazily creates one InstanceContainer on the first read of Container and returns that same object
 * on every later read.
 */
namespace Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer
{
    public class InstanceContainerSingleton
    {
        private static IInstanceContainer _container;
        public static IInstanceContainer Container
        {
            get
            {
                if (_container == null)
                {
                    _container = new InstanceContainer();
                }
                return _container;
            }
        }
    }
}

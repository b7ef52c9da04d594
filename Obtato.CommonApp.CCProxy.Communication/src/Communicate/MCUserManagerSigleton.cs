/*
 * Hands out one shared IMCUserManager, built as an MCUserManager on the first read of Instance and
 * returned as the same object on every later read.
 */
using Obtato.CommonApp.CCProxy.Communication.Communicate;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate
{
    public static class MCUserManagerSigleton
    {
        private static IMCUserManager instance;

        static MCUserManagerSigleton()
        {
        }

        public static IMCUserManager Instance
        {
            get
            {
                // No manager is created until Instance is first read.
                if (instance == null)
                {
                    instance = new MCUserManager();
                }
                return instance;
            }
        }
    }
}

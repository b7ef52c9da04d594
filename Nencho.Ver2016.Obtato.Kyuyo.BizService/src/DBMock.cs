/*
 * Keeps a single DBMock instance, created when the type first loads and returned by GetInstance.
 */
namespace Nencho.Ver2016.Obtato.Kyuyo.BizService
{
    public class DBMock
    {
        private static DBMock singleton = new DBMock();

        public static DBMock GetInstance()
        {
            return singleton;
        }

        /// <summary>
        /// Private, so no other instances can be made.
        /// </summary>
        private DBMock()
        {
        }
    }
}

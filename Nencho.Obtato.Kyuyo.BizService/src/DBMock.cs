/*
 * A single instance is created once by the static initializer, and GetInstance is the only way to
 * obtain it.
 */
namespace Nencho.Obtato.Kyuyo.BizService
{
    public class DBMock
    {
        public static DBMock GetInstance()
        {
            return singleton;
        }

        private DBMock()
        {
        }

        static DBMock singleton = new DBMock();
    }
}

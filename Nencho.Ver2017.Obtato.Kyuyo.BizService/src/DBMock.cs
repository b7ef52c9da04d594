namespace Nencho.Ver2017.Obtato.Kyuyo.BizService
{
    /// <summary>
    /// DBシングルトン
    /// </summary>
    public class DBMock
    {
        /// <summary>
        /// The static initializer creates one instance when the type is first used, and the private
        /// constructor means no other instance can be created.
        /// </summary>
        private static DBMock singleton = new DBMock();

        /// <summary>
        ///DBシングルトンを取得する
        /// </summary>
        /// <returns>DBシングルトン</returns>
        public static DBMock GetInstance()
        {
            // Every call returns that same instance and never null.
            return singleton;
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        private DBMock()
        {
        }
    }
}

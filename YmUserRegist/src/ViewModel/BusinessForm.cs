namespace Obtato.UserRegistration.ViewModel
{
    /// <summary>
    /// 登録者属性の種類を表す列挙型です。
    /// </summary>
    public enum BusinessForm
    {
        /// <summary>
        /// 個人ユーザー登録
        /// </summary>
        Person,

        /// <summary>
        /// 法人ユーザー登録
        /// </summary>
        Corporative
    }
}
